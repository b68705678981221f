// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// The connection string's Data Source names the database file, which is an SQLite file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Jet
{
    public class OleDbConnection : DbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _sqlite;
        private readonly List<OleDbDataReader> _readers = new List<OleDbDataReader>();

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            _connectionString = connectionString ?? "";
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string DataSource
        {
            get { return JetSql.DataSource(_connectionString); }
        }

        public override string Database
        {
            get { return ""; }
        }

        /// <summary>
        /// A fixed string, given even while closed, unlike OleDb, which reads the version from the
        /// provider and throws InvalidOperationException on a closed connection.
        /// </summary>
        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return _sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (_sqlite == null) throw new InvalidOperationException("The connection is closed.");
                return _sqlite;
            }
        }

        /// <summary>Jet fails on a missing file, where SQLite would make a new one.</summary>
        public override void Open()
        {
            if (_sqlite != null) throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            if (path.Length == 0 || !File.Exists(path))
                throw new OleDbException("Could not find file '" + path + "'.", OleDbException.Fail);
            var sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
            try
            {
                sqlite.Open();
            }
            catch (SqliteException ex)
            {
                sqlite.Dispose();
                throw new OleDbException(ex.Message, OleDbException.Fail, ex);
            }
            _sqlite = sqlite;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        /// <summary>Readers still open on the connection end with it, as under Jet.</summary>
        public override void Close()
        {
            if (_sqlite == null) return;
            foreach (var reader in _readers.ToArray()) reader.Close();
            _sqlite.Dispose();
            _sqlite = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        internal void Track(OleDbDataReader reader, bool open)
        {
            if (open) _readers.Add(reader);
            else _readers.Remove(reader);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is ignored, and the result is SQLite's own transaction, not the
            // OleDbTransaction that OleDb returns.
            return Sqlite.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
