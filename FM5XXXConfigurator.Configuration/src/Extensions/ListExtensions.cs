/*
 * Converts a list into a DataView over a new DataTable named after T. The table has one column per
 * public instance property and one row per item. A Nullable value type property becomes a column
 * of its underlying type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace FM5XXXConfigurator.Configuration.Extensions
{
    public static class ListExtensions
    {
        public static DataView ToDataView<T>(this List<T> list)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);
            //Get all the properties
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo prop in Props)
            {
                //Setting column names as Property names
                Type t = GetCoreType(prop.PropertyType);

                dataTable.Columns.Add(prop.Name, t);
            }
            foreach (T item in list)
            {
                // Values follow the order of Props, so each lines up with the column added for
                // that property.
                var values = new object[Props.Length];
                for (int i = 0; i < Props.Length; i++)
                {
                    //inserting property values to datatable rows
                    values[i] = Props[i].GetValue(item, null);
                }
                dataTable.Rows.Add(values);
            }

            return new DataView(dataTable);
        }

        /// <summary>
        /// Example: int? gives int; string, other reference types and plain value types such as int
        /// come back unchanged, and null returns null.
        /// </summary>
        public static Type GetCoreType(Type t)
        {
            if (t != null && IsNullable(t))
            {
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
                return t;
            }
        }

        public static bool IsNullable(Type t)
        {
            // True for any reference type or Nullable<>; t must not be null here.
            return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }
    }
}
