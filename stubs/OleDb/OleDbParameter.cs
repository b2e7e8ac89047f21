// Stand-in for the Access database engine's OLE DB provider, working on SQLite: a command
// parameter. As with ACE, parameters are bound by position, in the order they were added; their
// names are not matched against the statement.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter(string sName, object value)
        {
            ParameterName = sName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        private List<OleDbParameter> m_list = new List<OleDbParameter>();

        internal OleDbParameterCollection()
        {
        }

        internal List<OleDbParameter> List
        {
            get { return m_list; }
        }

        public OleDbParameter Add(OleDbParameter param)
        {
            m_list.Add(param);
            return param;
        }

        public void Clear()
        {
            m_list.Clear();
        }
    }
}
