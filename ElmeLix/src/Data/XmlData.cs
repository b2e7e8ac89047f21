/*
 * Loads every .xml table found one folder level below the configured XML folder into an in-memory
 * DataTable cache, and writes tables back on request. LoadXml fills two dictionaries keyed by file
 * name without extension. One holds the table, read with its same-named .xsd schema; the other
 * holds the subfolder name, which SaveData uses to rebuild the file path. The config getters and
 * setters treat a table's first row as a set of named settings, and each setter edits that row and
 * saves the whole table to disk at once. One shared instance is created on first access to
 * Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

using ElmeLix.Net;
using ElmeLix.Common;
using ElmeLix.Apps;

namespace ElmeLix.Data
{
    class XmlData
    {
        private static XmlData m_instance;
        /// <summary>
        /// Maps each table name to the subfolder it was loaded from, which is needed to find the
        /// file again when saving.
        /// </summary>
        private Dictionary<string, string> m_dicDataType = new Dictionary<string, string>();
        private Dictionary<string, DataTable> m_dicData = new Dictionary<string, DataTable>();

        public static XmlData Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new XmlData();
                return m_instance;
            }
        }

        private XmlData()
        {
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }

        public Dictionary<string, string> DicDataType
        {
            get
            {
                return m_dicDataType;
            }
        }
        public Dictionary<string, DataTable> DicData
        {
            get
            {
                return m_dicData;
            }
        }

        public enum enXMLType
        {
            Config = 0,
            Combo = 1,
            Grid = 2,
            Net = 3
        }

        public enum enColType
        {
            String = 0,
            Int32 = 1,
            Double = 2,
            Boolean = 3,
        }

        /// <summary>
        /// Only direct subfolders are scanned, so files sitting in the XML folder itself are
        /// ignored. Calling this again without ResetInstance makes Add throw on the first name
        /// already loaded.
        /// </summary>
        public void LoadXml()
        {
            if (!Directory.Exists(Constant.XMLFolder))
            {
                MessageBox.Show("XML folder not exists, re-install."); return;
            }
            string sPureFileName = null;
            try
            {
                DirectoryInfo dirinfo = new DirectoryInfo(Constant.XMLFolder);
                foreach (DirectoryInfo dir in dirinfo.GetDirectories())
                {
                    // 한개의 폴더
                    foreach (FileInfo file in dir.GetFiles())
                    {
                        // 폴더내 파일
                        if (file.Extension.ToLower() == ".xml")
                        {
                            DataTable dt = new DataTable();
                            sPureFileName = Utility.GetPureNameFromFileName(file.Name);
                            // The schema is read first so the data columns get their declared
                            // types. A missing .xsd throws and ends the whole load, leaving only
                            // the tables added so far.
                            dt.ReadXmlSchema(Constant.XMLFolder + "\\" + dir.Name + "\\" + sPureFileName + ".xsd");
                            dt.ReadXml(Constant.XMLFolder + "\\" + dir.Name + "\\" + sPureFileName + ".xml");
                            // Marks the loaded rows as unchanged, so only later edits count as
                            // pending changes.
                            dt.AcceptChanges();

                            // Names must be unique across all subfolders. A second file with the
                            // same name makes Add throw ArgumentException, which the catch below
                            // reports, and loading stops there.
                            m_dicData.Add(sPureFileName, dt);
                            m_dicDataType.Add(sPureFileName, dir.Name);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + ":XML Data loading failed.");
            }
        }

        public void LoadDataConfig()
        {
        }
        public void SaveData(string sTable)
        {
            try
            {
                // IgnoreSchema writes the data only and leaves the .xsd beside it untouched. An
                // unknown table name throws KeyNotFoundException, which is shown and then rethrown
                // to the caller.
                m_dicData[sTable].WriteXml(Constant.XMLFolder + "\\" + m_dicDataType[sTable] + "\\" + sTable + ".xml", XmlWriteMode.IgnoreSchema);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                throw;
            }
        }

        public DataTable ExecuteQueryTable(string sTable)
        {
            if (m_dicData.ContainsKey(sTable))
            {
                // Returns the cached table itself, so a caller's edits change what later getters
                // and SaveData see.
                return m_dicData[sTable];
            }
            else
            {
                return null;
            }
        }
        
        public string GetDataType(string sTable)
        {
            if (m_dicDataType.ContainsKey(sTable))
            {
                return m_dicDataType[sTable];
            }
            else
            {
                return null;
            }
        }

        public string GetConfigString(string sTable, string sColumn)
        {
            // An empty field comes back from the indexer as DBNull, not null, and
            // DBNull.ToString() gives an empty string. A missing table, an empty table or an
            // unknown column throws instead.
            Object value = m_dicData[sTable].Rows[0][sColumn];
            if (value != null)
                return m_dicData[sTable].Rows[0][sColumn].ToString();
            else
                return string.Empty;
        }

        public int GetConfigInt32(string sTable, string sColumn)
        {
            Object value = m_dicData[sTable].Rows[0][sColumn];
            // Only an empty (DBNull) field maps to 0. A missing table, missing row 0 or unknown
            // column still throws.
            if (value != null && value != DBNull.Value)
                return Convert.ToInt32(m_dicData[sTable].Rows[0][sColumn]);
            else
                return 0;
        }

        public double GetConfigDouble(string sTable, string sColumn)
        {
            Object value = m_dicData[sTable].Rows[0][sColumn];
            if (value != null && value != DBNull.Value)
                return Convert.ToDouble(m_dicData[sTable].Rows[0][sColumn]);
            else
                return 0.0d;
        }

        public bool GetConfigBoolean(string sTable, string sColumn)
        {
            Object value = m_dicData[sTable].Rows[0][sColumn];
            if (value != null && value != DBNull.Value)
                return Convert.ToBoolean(m_dicData[sTable].Rows[0][sColumn]);
            else
                return false;
        }

        public void SaveConfigString(string sTable, string sColumn, string value)
        {
            // BeginEdit and EndEdit wrap the change to row 0. SaveData then rewrites the whole
            // table file, so each setter call costs one file write.
            m_dicData[sTable].Rows[0].BeginEdit();
            m_dicData[sTable].Rows[0][sColumn] = value;
            m_dicData[sTable].Rows[0].EndEdit();
            SaveData(sTable);
        }

        public void SaveConfigInt32(string sTable, string sColumn, int value)
        {
            m_dicData[sTable].Rows[0].BeginEdit();
            m_dicData[sTable].Rows[0][sColumn] = value;
            m_dicData[sTable].Rows[0].EndEdit();
            SaveData(sTable);
        }

        public void SaveConfigDouble(string sTable, string sColumn, double value)
        {
            m_dicData[sTable].Rows[0].BeginEdit();
            m_dicData[sTable].Rows[0][sColumn] = value;
            m_dicData[sTable].Rows[0].EndEdit();
            SaveData(sTable);
        }

        public void SaveConfigBoolean(string sTable, string sColumn, bool value)
        {
            m_dicData[sTable].Rows[0].BeginEdit();
            m_dicData[sTable].Rows[0][sColumn] = value;
            m_dicData[sTable].Rows[0].EndEdit();
            SaveData(sTable);
        }
    }
}
