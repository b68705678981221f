// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// DbCommandBuilder makes the UPDATE/INSERT/DELETE from the adapter's SELECT, with ? marks.
using System.Data;
using System.Data.Common;

namespace Jet
{
    public class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder()
        {
            // Rows are found by their key alone (all columns where a table has none): SQLite
            // does not always keep a value as exactly the type it is read back as.
            ConflictOption = ConflictOption.OverwriteChanges;
        }

        public OleDbCommandBuilder(OleDbDataAdapter adapter) : this()
        {
            DataAdapter = adapter;
        }

        public new OleDbCommand GetUpdateCommand()
        {
            return (OleDbCommand)base.GetUpdateCommand();
        }

        public new OleDbCommand GetInsertCommand()
        {
            return (OleDbCommand)base.GetInsertCommand();
        }

        public new OleDbCommand GetDeleteCommand()
        {
            return (OleDbCommand)base.GetDeleteCommand();
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "?";
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            // Called with the old adapter (still DataAdapter) to let go, then with the new one.
            var jetAdapter = (OleDbDataAdapter)adapter;
            if (jetAdapter == DataAdapter) jetAdapter.Updating -= RowUpdatingHandler;
            else jetAdapter.Updating += RowUpdatingHandler;
        }
    }
}
