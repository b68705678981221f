// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// The Jet SQL is rewritten (JetSql) and run by SQLite; a failed command throws OleDbException.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    public class OleDbCommand : DbCommand
    {
        private OleDbConnection _connection;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText)
        {
            CommandText = commandText;
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            _connection = connection;
        }

        public override string CommandText { get; set; } = "";
        /// <summary>
        /// The timeout is kept but never handed to the SQLite command, so it has no effect here,
        /// unlike OleDb, which passes it to the provider.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; } = true;
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        /// <summary>
        /// The transaction is stored but not passed on. A command runs inside whatever the SQLite
        /// connection holds, and nothing checks that it is set while the connection has a pending
        /// transaction, a check OleDb makes.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Does nothing here, where OleDb asks the provider to stop a running command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing here, even with no open connection. OleDb instead prepares the command on
        /// the provider and throws InvalidOperationException when the connection is not open.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand command = CreateSqliteCommand();
            try
            {
                // KeyInfo would make SQLite add hidden rowid columns; the key comes from the schema.
                return new OleDbDataReader(_connection, command, command.ExecuteReader(behavior & ~CommandBehavior.KeyInfo & ~CommandBehavior.CloseConnection), behavior);
            }
            catch (SqliteException ex)
            {
                command.Dispose();
                throw Failed(ex);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            Match selectInto = JetSql.SelectIntoIn.Match(CommandText ?? "");
            if (selectInto.Success) return SelectIntoIn(selectInto);
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw Failed(ex);
                }
            }
        }

        /// <summary>The first column of the first row, typed as Jet gives it; null when no row.</summary>
        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            if (_connection == null || _connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
            var command = new SqliteCommand(JetSql.Translate(CommandText ?? ""), _connection.Sqlite);
            foreach (OleDbParameter parameter in _parameters)
            {
                // Unnamed SQLite parameters fill the ? marks in order.
                command.Parameters.Add(new SqliteParameter { Value = JetSql.ToSqlite(parameter.Value) });
            }
            return command;
        }

        internal static OleDbException Failed(SqliteException ex)
        {
            return new OleDbException(ex.Message, OleDbException.ErrorsInCommand, ex);
        }

        /// <summary>
        /// SELECT f.* INTO t FROM t AS f IN 'file': the table is made in this database with the
        /// columns and types it has in the other file, then filled from it.
        /// </summary>
        private int SelectIntoIn(Match m)
        {
            string file = JetSql.FilePath(m.Groups["file"].Value.Replace("''", "'"));
            if (!File.Exists(file))
                throw new OleDbException("Could not find file '" + file + "'.", OleDbException.ErrorsInCommand);
            string into = m.Groups["into"].Value, from = m.Groups["from"].Value, cols = m.Groups["cols"].Value.Trim();
            string alias = m.Groups["alias"].Success ? m.Groups["alias"].Value : from;
            string bare = from.Trim('[', ']');
            bool allColumns = cols == "*" || cols.Replace(" ", "").Equals(alias + ".*", StringComparison.OrdinalIgnoreCase);
            SqliteConnection sqlite = _connection.Sqlite;
            Run(sqlite, "ATTACH DATABASE ? AS jet_in", file);
            try
            {
                string create = null;
                if (allColumns && string.Equals(into.Trim('[', ']'), bare, StringComparison.OrdinalIgnoreCase))
                {
                    using (var command = new SqliteCommand("SELECT sql FROM jet_in.sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", sqlite))
                    {
                        command.Parameters.Add(new SqliteParameter { Value = bare });
                        create = command.ExecuteScalar() as string;
                    }
                }
                string source = " FROM jet_in." + from + " AS " + alias;
                if (create == null)
                    return Run(sqlite, "CREATE TABLE main." + into + " AS SELECT " + cols + source, null);
                Run(sqlite, create, null);
                return Run(sqlite, "INSERT INTO main." + into + " SELECT " + cols + source, null);
            }
            finally
            {
                Run(sqlite, "DETACH DATABASE jet_in", null);
            }
        }

        private static int Run(SqliteConnection sqlite, string sql, object value)
        {
            using (var command = new SqliteCommand(sql, sqlite))
            {
                if (value != null) command.Parameters.Add(new SqliteParameter { Value = value });
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw Failed(ex);
                }
            }
        }
    }
}
