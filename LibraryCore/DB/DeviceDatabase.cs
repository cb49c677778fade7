using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace LibraryCore.DB
{
    /// <summary>
    /// Reads DB/Devices.xml beside LibraryCore.dll: its Device, Restriction and DriveStrength rows.
    /// </summary>
    public class DeviceDatabase
    {
        private static DataSet _data;

        public static DataSet Data
        {
            get
            {
                if (_data == null)
                {
                    // CodeBase, not Location: a test runner may load a shadow copy of the DLL.
                    DataSet data = new DataSet();
                    data.ReadXml(Path.Combine(Path.GetDirectoryName(new Uri(typeof(DeviceDatabase).Assembly.CodeBase).LocalPath), "DB", "Devices.xml"));
                    _data = data;
                }
                return _data;
            }
        }

        /// <summary>
        /// The rows of one kind, of one family when a family is given.
        /// </summary>
        public static List<DataRow> GetRows(string table, string family)
        {
            List<DataRow> rows = new List<DataRow>();
            if (!Data.Tables.Contains(table))
                return rows;

            foreach (DataRow row in Data.Tables[table].Rows)
            {
                if (family == null || family.Equals(GetString(row, "Family")))
                    rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The column's text, or null when the row has no such column.
        /// </summary>
        public static string GetString(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return null;
            return row[column].ToString();
        }

        /// <summary>
        /// A list column split at the divider; an absent column gives an empty list.
        /// </summary>
        public static List<string> GetList(DataRow row, string column)
        {
            string value = GetString(row, column);
            return value == null ? new List<string>() : new List<string>(value.Split(Core.CoreFunctions.ListDivider));
        }
    }
}
