using System.Data.OleDb;

namespace VelmeNix.DB
{
    public class DBHelper
    {
        private readonly OleDbConnection _dbConnection;
        private readonly string _dbConnStr = "";

        public DBHelper(string conString)
        {
            // The argument is a file path, not a full connection string; the provider prefix is
            // added here.
            _dbConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + conString;
            // A single connection is shared by every method, so calls must not overlap, and one
            // instance must not be used from more than one thread.
            _dbConnection = new OleDbConnection(_dbConnStr);
        }

        public void CloseConnection()
        {
            _dbConnection.Close();
        }

        /// <summary>
        /// Executes a SELECT SQL query and returns a data reader over the resulting rows
        /// </summary>
        /// <param name="selectStatement">SELECT statement executed</param>
        /// <returns>An open data reader; the connection stays open until CloseConnection is called</returns>
        public OleDbDataReader GetDataReader(string selectStatement)
        {
            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            var dbCommand = new OleDbCommand(selectStatement, _dbConnection);

            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            var dbReader = dbCommand.ExecuteReader();

            return dbReader;
        }

        /// <summary>
        /// Gets a string from a SELECT SQL query that should only select one string
        /// </summary>
        /// <param name="selectStatement">SELECT SQL query</param>
        /// <returns>string value retrieved</returns>
        public string GetString(string selectStatement)
        {
            var returnValue = string.Empty;

            var dbCommand = new OleDbCommand(selectStatement, _dbConnection);

            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            // The query runs twice, once for the null test and once for the value. A DBNull result
            // is not null, so it comes back as the empty string.
            if (dbCommand.ExecuteScalar() != null)
            {
                returnValue = dbCommand.ExecuteScalar().ToString();
            }

            _dbConnection.Close();
            return returnValue;
        }

        /// <summary>
        /// Uses an INSERT SQL string to put text into a database table that has no query return
        /// </summary>
        /// <param name="selectStatement">INSERT SQL command</param>
        public void NonQuery(string selectStatement)
        {
            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            var dbCommand = new OleDbCommand(selectStatement, _dbConnection);

            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            dbCommand.ExecuteNonQuery();

            _dbConnection.Close();
        }

        /// <summary>
        /// Uses and Aggregate SQL query to get a value of type T from the database(e.g. strength)
        /// </summary>
        /// <typeparam name="T">Generic type that the query returns, string, double, int etc</typeparam>
        /// <param name="selectStatement">SELECT SQL query expected to return a single value</param>
        /// <returns>The result of the query cast to type T</returns>
        public T ScalarQuery<T>(string selectStatement)
        {
            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            var dbCommand = new OleDbCommand(selectStatement, _dbConnection);

            if (_dbConnection.State == System.Data.ConnectionState.Closed)
            {
                _dbConnection.Open();
            }

            // The unboxing cast needs the exact stored type: an Access Long needs int and a Double
            // needs double. A DBNull or empty result throws, and the connection then stays open.
            var returnValue = (T)dbCommand.ExecuteScalar();

            _dbConnection.Close();

            return returnValue;
        }
    }
}
