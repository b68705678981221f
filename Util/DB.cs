using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using VelmeNix.DB;

namespace Util
{
    /// <summary>
    /// The program's databases. With a Database alone the file comes from the registry: the
    /// settings file (Settings.mdb) or the article file (VelmeNix.mdb). With a connection string
    /// its Data Source is used and the Database only says which kind it is.
    /// </summary>
    public class DB : DBHelper, IDB, IDisposable
    {
        public enum Database
        {
            DefaultPortable,
            RecentFiles,
            Settings,
            SupplierInfo,
            SpecData,
            WelvorioData,
            Access,
            OleDb,
            VelmeNix,
            Customers,
            Local
        }

        public DB(Database database) : base(PathOf(database))
        {
        }

        public DB(string connectionString, Database database) : base(Regex.Match(connectionString, "data source\\s*=\\s*\"?([^\";]*)", RegexOptions.IgnoreCase).Groups[1].Value)
        {
        }

        private static string PathOf(Database database)
        {
            switch (database)
            {
                case Database.RecentFiles:
                case Database.Settings:
                case Database.DefaultPortable:
                    return RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths);
                default:
                    return RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths);
            }
        }

        /// <summary>
        /// One T per row. A Tuple takes the columns in order; any other T takes the first column.
        /// </summary>
        public List<T> Query<T>(string sql)
        {
            var rows = new List<T>();
            var types = typeof(T).Name.StartsWith("Tuple`") ? typeof(T).GetGenericArguments() : new[] { typeof(T) };
            try
            {
                using (var reader = GetDataReader(sql))
                {
                    while (reader.Read())
                    {
                        var values = types.Select((type, i) => ConvertTo(reader.GetValue(i), type)).ToArray();
                        rows.Add(types.Length == 1 && types[0] == typeof(T) ? (T)values[0] : (T)Activator.CreateInstance(typeof(T), values));
                    }
                }
            }
            finally
            {
                CloseConnection();
            }
            return rows;
        }

        /// <summary>
        /// The first column of the first row, or default(T) when there is no row or it is NULL.
        /// </summary>
        public new T ScalarQuery<T>(string sql)
        {
            var values = Query<T>(sql);
            return values.Count == 0 ? default(T) : values[0];
        }

        public string GetStringFromSql(string sql)
        {
            return ScalarQuery<string>(sql);
        }

        /// <summary>
        /// The first column of every row, or null when there is no row.
        /// </summary>
        public string[] GetStringAryFromSql(string sql)
        {
            var values = Query<string>(sql);
            return values.Count == 0 ? null : values.ToArray();
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string))
                return value.ToString();
            return Convert.ChangeType(value, type);
        }

        public void Dispose()
        {
            CloseConnection();
        }
    }
}
