/*
 * Runs one SQL string against the database file whose path is given to the constructor, through
 * the Jet OLE DB 4.0 provider. It returns either a filled DataSet or a single string from the
 * first row. Each call opens its own connection. Any exception is caught and its message written
 * to the console, and the method then returns whatever its result held at that point.
 */
using System;
using System.Data;
using System.Data.OleDb;


namespace VelmeNix.DB
{
    public class DBController
    {
        private OleDbConnection _dbConnection;
        private OleDbDataAdapter _dbAdapter;
        private readonly string _conString = "";
        /// <summary>
        /// Starts as an empty DataSet. GetDataSet returns it if a call fails before a new DataSet
        /// is assigned, so a failed open returns the previous call's result.
        /// </summary>
        private DataSet _dbDataSet = new DataSet();

        public DBController(string databasePath)
        {
            _conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databasePath;
        }

        /// <summary>
        /// Gets a dataset(table) back from a SELECT SQL string
        /// </summary>
        /// <param name="sqlString">The SQL SELECT string</param>
        /// <param name="tableName">Table name for the filled table</param>
        public DataSet GetDataSet(String sqlString, String tableName)
        {
            try
            {
                _dbConnection = new OleDbConnection(_conString);
                _dbConnection.Open();
                _dbDataSet = new DataSet();
                _dbAdapter = new OleDbDataAdapter(sqlString, _dbConnection);
                // The filled table is named tableName inside the new DataSet.
                _dbAdapter.Fill(_dbDataSet, tableName);
                _dbConnection.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return _dbDataSet;
        }

        public string GetStringFromDb(string sqlString, int ordial)
        {
            var value = "";

            try
            {
                _dbConnection = new OleDbConnection(_conString);

                var dbCommand = _dbConnection.CreateCommand();
                dbCommand.CommandText = sqlString;

                _dbConnection.Open();

                var dbReader = dbCommand.ExecuteReader();

                if (dbReader != null)
                {
                    dbReader.Read();
                    // Reads column ordial of the first row only. If there are no rows, or the
                    // value is not a string (including DBNull), this throws. The catch below then
                    // leaves value as "".
                    value = (string)dbReader.GetValue(ordial);
                }
                else
                {
                    throw new ArgumentOutOfRangeException("dbReader");
                }
                _dbConnection.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return value;
        }
    }
}
