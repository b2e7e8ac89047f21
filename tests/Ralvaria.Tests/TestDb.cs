using System;
using System.Data;
using System.IO;
using fenriza.daolib.core;
using Xunit;

// OleGate and DBHelper are process-wide, so test classes do not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralvaria.Tests
{
    /// <summary>
    /// Project files for tests: each test takes its own copy of the template DB/pipedata.accdb.org
    /// that the build puts beside the tests.
    /// </summary>
    internal static class TestDb
    {
        public const string Provider = "Microsoft.ACE.OLEDB.12.0";

        private static readonly object s_lock = new object();
        private static bool s_bLoaded;

        /// <summary>
        /// The tests' scratch folder beside the runner (the tests' output folder), emptied of the
        /// files an earlier run left there.
        /// </summary>
        public static readonly string Folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "TestScratch");

        static TestDb()
        {
            if (Directory.Exists(Folder)) { Directory.Delete(Folder, true); }
            Directory.CreateDirectory(Folder);
        }

        /// <summary>
        /// A fresh copy of the project template; returns its path.
        /// </summary>
        public static string NewProject()
        {
            string sPath = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".accdb");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "pipedata.accdb.org"), sPath);
            return sPath;
        }

        /// <summary>
        /// Loads DBHelper's dictionaries (사업정보, 보고서정보, 이상정보) from the template, once a
        /// process, as FrmMain does at start.
        /// </summary>
        public static void LoadDBHelper()
        {
            lock (s_lock)
            {
                if (s_bLoaded) { return; }
                DBHelper.LoadSQLColumnsType(Provider, NewProject(), new string[] { DBHelper.TableBiz, DBHelper.TableRpt, DBHelper.TableDefect });
                s_bLoaded = true;
            }
        }

        /// <summary>
        /// Adds a row to a table of the project through OleGate.SaveData; nameValues holds column
        /// name and value pairs, the other columns keep OleGate's defaults. Leaves OleGate on sPath.
        /// </summary>
        public static void AddRow(string sPath, string sTable, params object[] nameValues)
        {
            OleGate.ResetInstance();
            OleGate gate = OleGate.Instance(Provider, sPath);
            DataTable dt = gate.ExecuteQueryTable(sTable, "*", "WHERE 1=0", -1, "");
            DataRow row = dt.NewRow();
            for (int i = 0; i < nameValues.Length; i += 2) { row[(string)nameValues[i]] = nameValues[i + 1]; }
            dt.Rows.Add(row);
            gate.SaveData(sTable, "*", "", dt);
        }
    }
}
