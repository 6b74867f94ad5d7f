using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Products
{
    /// <summary>
    /// The local database: an SQLite file beside the program, made from the shipped script
    /// Database.sql when it is missing. Values of new SQL go in as parameters @p0, @p1, ...
    /// </summary>
    public static class DB
    {
        public enum ConnectType
        {
            ct_OLE
        }

        public static bool isOpen = false;
        public static string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Products.db");
        private static SqliteConnection connection;

        public static void Open(ConnectType connectType)
        {
            bool isNew = !File.Exists(fileName);
            connection = new SqliteConnection("Data Source=" + fileName + ";Version=3");
            connection.Open();
            if (isNew)
                using (Stream stream = typeof(DB).Assembly.GetManifestResourceStream("Products.Database.sql"))
                using (StreamReader reader = new StreamReader(stream))
                    ExecuteNonQuery(reader.ReadToEnd(), connectType);
            isOpen = true;
        }

        private static SqliteCommand Command(string sql, object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
            return command;
        }

        /// <summary>
        /// The first cell as text; "" when there is no row or the cell is empty.
        /// </summary>
        public static string ExecuteString(string sql, ConnectType connectType, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
            {
                object result = command.ExecuteScalar();
                return result == null || result == DBNull.Value ? "" : result.ToString();
            }
        }

        /// <summary>
        /// The first cell as a number; 0 when there is no row.
        /// </summary>
        public static int ExecuteInt(string sql, ConnectType connectType, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
            {
                object result = command.ExecuteScalar();
                return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// The first row, or null when there is none.
        /// </summary>
        public static DataRow ExecuteDataRow(string sql, ConnectType connectType, params object[] values)
        {
            DataTable dataTable = ExecuteDataTable(sql, connectType, values);
            return dataTable.Rows.Count > 0 ? dataTable.Rows[0] : null;
        }

        public static DataTable ExecuteDataTable(string sql, ConnectType connectType, params object[] values)
        {
            DataTable dataTable = new DataTable();
            using (SqliteCommand command = Command(sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
                dataTable.Load(reader);
            return dataTable;
        }

        public static int ExecuteNonQuery(string sql, ConnectType connectType, params object[] values)
        {
            using (SqliteCommand command = Command(sql, values))
                return command.ExecuteNonQuery();
        }
    }
}
