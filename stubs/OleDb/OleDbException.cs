// Stand-in for the Access database engine's OLE DB provider, working on SQLite: the error the
// engine raises (the SQLite error is kept as the inner exception).
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string sMessage, Exception inner)
            : base(sMessage, inner)
        {
        }
    }
}
