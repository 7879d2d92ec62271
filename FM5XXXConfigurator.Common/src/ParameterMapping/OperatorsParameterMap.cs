/*
 * Maps one configuration parameter, identified within a profile by a 16-bit id, onto an ordered
 * list of data set cells and exposes them as one comma-separated string. GetValue reads every cell
 * in list order and joins the results with commas. SetValue splits the incoming string on commas
 * and writes each piece back to the cell at the same position, so the list order defines the
 * string layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalterex.Configurator.Mapping;

namespace FM5XXXConfigurator.Common.ParameterMapping
{
    public class OperatorsParameterMap : IParameterMap
    {
        public ConfigurationProfile ConfigurationProfile { get; private set; }
        public UInt16 Id { get; private set; }

        private readonly IList<IDataSetCell> _dataSetCellList;

        public OperatorsParameterMap(ConfigurationProfile configurationProfile, Int32 id, IList<IDataSetCell> dataSetCellList)
        {
            ConfigurationProfile = configurationProfile;
            // Range check runs before the cast, so an id such as 70000 throws instead of wrapping
            // to 4464.
            if (id < UInt16.MinValue || UInt16.MaxValue < id)
            {
                throw new ArgumentOutOfRangeException(string.Format("Parameter ID is out of allowed range [{0}-{1}]", UInt16.MinValue, UInt16.MaxValue));
            }
            Id = (UInt16) id;

            _dataSetCellList = dataSetCellList;
        }

        public virtual object GetValue(DataSet dataSet)
        {
            var values = _dataSetCellList.Select(dataSetCell => dataSetCell.GetValue(dataSet).ToString()).ToArray();
            return string.Join(",", values);
        }

        public virtual void SetValue(DataSet dataSet, string value)
        {
            var values = value.Split(',');
            // Piece count must equal cell count; "1,2" against three cells throws before any cell
            // is written.
            if (values.Length != _dataSetCellList.Count)
            {
                throw new ArgumentException("ParameterMultiMap() value you are trying to set does not meet mapped DataSetCell list");
            }
            for (var i = 0; i < _dataSetCellList.Count; i++)
            {
                _dataSetCellList[i].SetValue(dataSet, values[i]);
            }
        }
    }
}
