using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DeraggerSoftware.Utilities
{
    public static class DataHandling
    {
        /// <summary>
        /// An extension to get a value of the bit in the get and set registers of the deragger
        /// </summary>
        /// <typeparam name="T">Enum</typeparam>
        /// <param name="t"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsBitSet<T>(this T t, int pos) where T : struct, IConvertible
        {
            long value;
            value = t.ToInt64(CultureInfo.CurrentCulture);
            // The shift is done on an int, so pos is taken modulo 32; bits above 31 of the 64-bit
            // value are never tested.
            return (value & (1 << pos)) == 0 ? false : true;
        }


        /// <summary>
        /// A generic extension method that converts the given collection into a datatable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(this IList<T> data)
        {
            // Columns follow the public properties of T, not the runtime type of each item, so
            // derived-type properties are dropped.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                // Nullable property types become their underlying type because DataTable columns
                // cannot be Nullable<T>; nulls are stored as DBNull.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            // An empty list yields a table with columns but no rows.
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                {
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
