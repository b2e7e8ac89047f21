// Stand-in for the Access database engine's OLE DB provider, working on SQLite: the text driver
// (Extended Properties=Text) reading one CSV file as a table.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    internal static class OleDbTextTable
    {
        /// <summary>
        /// Comma-separated fields, optionally in double quotes ("" for a quote); the first line
        /// names the columns (HDR=Yes) or they are F1, F2, ... (HDR=No). A column whose values are
        /// all whole numbers is Int32, all numbers Double, otherwise String; an empty field is null.
        /// </summary>
        public static DataTable Read(string sPath, bool bHeader)
        {
            List<List<string>> lines = Split(File.ReadAllText(sPath));
            int nFirst = (bHeader && lines.Count > 0) ? 1 : 0;
            int nCols = 0;
            foreach (List<string> line in lines) { nCols = Math.Max(nCols, line.Count); }

            DataTable dt = new DataTable();
            for (int c = 0; c < nCols; c++)
            {
                string sName = (nFirst == 1 && c < lines[0].Count && lines[0][c] != "") ? lines[0][c] : "F" + (c + 1);
                dt.Columns.Add(sName, GuessType(lines, nFirst, c));
            }
            for (int r = nFirst; r < lines.Count; r++)
            {
                DataRow row = dt.NewRow();
                for (int c = 0; c < lines[r].Count; c++)
                {
                    if (lines[r][c] != "") { row[c] = Convert.ChangeType(lines[r][c], dt.Columns[c].DataType, CultureInfo.InvariantCulture); }
                }
                dt.Rows.Add(row);
            }
            dt.AcceptChanges();
            return dt;
        }

        private static Type GuessType(List<List<string>> lines, int nFirst, int nCol)
        {
            bool bInt = true, bDouble = true, bAny = false;
            int n;
            double d;
            for (int r = nFirst; r < lines.Count; r++)
            {
                if (nCol >= lines[r].Count || lines[r][nCol] == "") { continue; }
                bAny = true;
                bInt &= int.TryParse(lines[r][nCol], NumberStyles.Integer, CultureInfo.InvariantCulture, out n);
                bDouble &= double.TryParse(lines[r][nCol], NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            }
            return !bAny ? typeof(string) : bInt ? typeof(int) : bDouble ? typeof(double) : typeof(string);
        }

        /// <summary>
        /// Lines of fields; a line break inside quotes stays in the field, blank lines are skipped.
        /// </summary>
        private static List<List<string>> Split(string sText)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> line = new List<string>();
            StringBuilder sbField = new StringBuilder();
            bool bQuoted = false;
            for (int i = 0; i <= sText.Length; i++)
            {
                char c = i < sText.Length ? sText[i] : '\n';
                if (bQuoted)
                {
                    if (c != '"') { sbField.Append(c); }
                    else if (i + 1 < sText.Length && sText[i + 1] == '"') { sbField.Append(c); i++; }
                    else { bQuoted = false; }
                }
                else if (c == '"') { bQuoted = true; }
                else if (c == ',') { line.Add(sbField.ToString()); sbField.Length = 0; }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < sText.Length && sText[i + 1] == '\n') { i++; }
                    line.Add(sbField.ToString());
                    sbField.Length = 0;
                    if (line.Count > 1 || line[0] != "") { lines.Add(line); }
                    line = new List<string>();
                }
                else { sbField.Append(c); }
            }
            return lines;
        }
    }
}
