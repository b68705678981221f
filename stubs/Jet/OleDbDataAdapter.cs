// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// Fill and Update come from DbDataAdapter, running the OleDbCommands below.
using System;
using System.Data.Common;

namespace Jet
{
    public class OleDbDataAdapter : DbDataAdapter
    {
        /// <summary>Raised before each row is written; OleDbCommandBuilder supplies the command here.</summary>
        internal event Action<RowUpdatingEventArgs> Updating;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            Updating?.Invoke(value);
        }
    }
}
