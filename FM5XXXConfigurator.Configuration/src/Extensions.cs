using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

namespace FM5XXXConfigurator.Configuration
{
    public static class ListExtensions
    {
        /// <summary>
        /// Convert List<T> to DataView
        /// </summary>
        /// <typeparam name="T">List type</typeparam>
        /// <param name="list">List to convert</param>
        /// <returns>DataView that represents list</returns>
        public static DataView ToDataView<T>(this List<T> list)
        {
            // The table is named after the element type and gets one column per public instance
            // property.
            DataTable dataTable = new DataTable(typeof(T).Name);

            // Get all the properties
            PropertyInfo[] propInfo = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo pi in propInfo)
            {
                Type colType = pi.PropertyType;
                // Nullable value types become their underlying type, because a DataTable column
                // cannot be Nullable<T>.
                colType = GetCoreType(colType);
                dataTable.Columns.Add(pi.Name, colType);
            }

            // Add the data
            foreach (T item in list)
            {
                var values = new object[propInfo.Length];
                for (int i = 0; i < propInfo.Length; i++)
                {
                    // Values are taken in the same order as the columns, so each one lands in its
                    // own column.
                    values[i] = propInfo[i].GetValue(item, null);
                }

                dataTable.Rows.Add(values);
            }

            // The view shows current rows with no filter and no sort.
            return new DataView(dataTable, null, null, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Gets type (check for nullable)
        /// </summary>
        /// <param name="t">Type</param>
        /// <returns>Coretype</returns>
        public static Type GetCoreType(Type t)
        {
            if (t != null && IsNullable(t))
            {
                // Reference types are already nullable and are returned unchanged.
                if (!t.IsValueType)
                {
                    return t;
                }
                else
                {
                    return Nullable.GetUnderlyingType(t);
                }
            }
            else
            {
                // A null type comes back as null.
                return t;
            }
        }

        /// <summary>
        /// Checking for nullable
        /// </summary>
        /// <param name="t">Type</param>
        /// <returns>true if nullable</returns>
        public static Boolean IsNullable(Type t)
        {
            // True for every reference type and for Nullable<T>; false for plain value types such
            // as int.
            return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }
    }

}
