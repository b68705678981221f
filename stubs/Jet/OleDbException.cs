// Stand-in for System.Data.OleDb with the Jet provider, handing on to SQLite (Mono.Data.Sqlite).
// The error Jet raises; ErrorCode is the HRESULT (-2147217900 for a failed command).
using System;
using System.Data.Common;

namespace Jet
{
    public class OleDbException : DbException
    {
        /// <summary>DB_E_ERRORSINCOMMAND: syntax error, missing table, table exists, constraint.</summary>
        internal const int ErrorsInCommand = -2147217900;
        /// <summary>E_FAIL: the database file could not be opened.</summary>
        internal const int Fail = -2147467259;

        internal OleDbException(string message, int errorCode, Exception inner = null)
            : base(message, inner)
        {
            HResult = errorCode;
        }
    }
}
