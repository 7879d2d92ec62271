// Stand-in for the maker's library Jalterex.Configurator.Mapping: a parameter id mapped onto a
// cell of a DataSet (table, row key, column).
using System;
using System.Data;
using System.Linq.Expressions;

namespace Jalterex.Configurator.Mapping
{
    /// <summary>Marks a DataSet that holds a device configuration.</summary>
    public interface IProfile
    {
    }

    /// <summary>Which part of the configuration a parameter belongs to.</summary>
    public enum ConfigurationProfile
    {
        Global,
        Profile1,
        Profile2,
        Profile3,
        Profile4
    }

    public interface IDataSetCell
    {
        object GetValue(DataSet dataSet);
        void SetValue(DataSet dataSet, string value);
    }

    public static class DataSetCell<TDataSet> where TDataSet : DataSet
    {
        /// <summary>The cell in column <paramref name="column"/> of the row whose primary key is <paramref name="key"/>.</summary>
        public static IDataSetCell Create<TRow>(Expression<Func<TDataSet, DataTable>> table, Expression<Func<TRow, object>> column, int key) where TRow : DataRow
        {
            var body = column.Body is UnaryExpression unary ? unary.Operand : column.Body;
            return new Cell(table.Compile(), ((MemberExpression)body).Member.Name, key);
        }

        private sealed class Cell : IDataSetCell
        {
            private readonly Func<TDataSet, DataTable> _table;
            private readonly string _column;
            private readonly int _key;

            public Cell(Func<TDataSet, DataTable> table, string column, int key)
            {
                _table = table;
                _column = column;
                _key = key;
            }

            private DataRow Row(DataSet dataSet)
            {
                var row = _table((TDataSet)dataSet).Rows.Find(_key);
                if (row == null)
                    throw new ArgumentException(string.Format("No row with key {0} in the mapped table", _key));
                return row;
            }

            public object GetValue(DataSet dataSet) => Row(dataSet)[_column];

            public void SetValue(DataSet dataSet, string value) => Row(dataSet)[_column] = value;
        }
    }

    public interface IParameterMap
    {
        ConfigurationProfile ConfigurationProfile { get; }
        UInt16 Id { get; }
        object GetValue(DataSet dataSet);
        void SetValue(DataSet dataSet, string value);
    }

    /// <summary>One parameter id mapped onto one cell.</summary>
    public class ParameterMap : IParameterMap
    {
        private readonly IDataSetCell _dataSetCell;

        public ConfigurationProfile ConfigurationProfile { get; private set; }
        public UInt16 Id { get; private set; }

        public ParameterMap(ConfigurationProfile configurationProfile, int id, IDataSetCell dataSetCell)
        {
            if (id < UInt16.MinValue || UInt16.MaxValue < id)
                throw new ArgumentOutOfRangeException(string.Format("Parameter ID is out of allowed range [{0}-{1}]", UInt16.MinValue, UInt16.MaxValue));
            ConfigurationProfile = configurationProfile;
            Id = (UInt16)id;
            _dataSetCell = dataSetCell;
        }

        public virtual object GetValue(DataSet dataSet) => _dataSetCell.GetValue(dataSet);

        public virtual void SetValue(DataSet dataSet, string value) => _dataSetCell.SetValue(dataSet, value);
    }
}
