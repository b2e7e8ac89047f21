/*
 * Loads a CSV file into a DataTable through the Jet OLE DB text driver, which treats the file's
 * folder as the database and the file name as the table.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Globalization;

namespace fenriza.daolib.core
{
	/// <summary>
	/// CSV Manager 입니다
	/// </summary>
	public class CsvBase
	{
		public static DataTable GetDataTableFromCsv(string path, bool isFirstRowHeader)
		{
			// HDR=Yes makes the first line supply the column names; with No, the driver names the
			// columns itself.
			string header = isFirstRowHeader ? "Yes" : "No";

			string pathOnly = Path.GetDirectoryName(path);
			string fileName = Path.GetFileName(path);
			string sql = @"SELECT * FROM [" + fileName + "]";

			using (OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathOnly + ";Extended Properties=\"Text;HDR=" + header + "\""))
			using (OleDbCommand command = new OleDbCommand(sql, connection))
			using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
			{
				DataTable dataTable = new DataTable();
				dataTable.Locale = CultureInfo.CurrentCulture;
				adapter.Fill(dataTable);
				
				return dataTable;
			}
		}
	}
}
