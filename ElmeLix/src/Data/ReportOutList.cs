/*
 * Keeps one shared list of ReportOut records, loaded from an XML file in which each child of the
 * root element is one report and that element's own children give the report's values by position.
 * Instance creates the object lazily on first access and ResetInstance drops it, so the next
 * access starts a fresh object whose item list stays null until Load runs. Load replaces the whole
 * list and records the file's folder, after which Get searches it by report number.
 * CreateLatAndLngCols separately alters the report table through the database gateway.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ElmeLix.Apps;
using fenriza.daolib.core;
using ElmeLix.Common;

namespace ElmeLix.Data
{
    public class ReportOutList : ItemListBase<ReportOut>, IDisposable
    {
        private static ReportOutList m_instance = null;

        public static ReportOutList Instance
        {
            get
            {
                if (m_instance == null) m_instance = new ReportOutList();
                return m_instance;
            }
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }

        private XmlDocument doc;
        private string m_folderPath;
        public string FolderPath
        {
            get { return m_folderPath; }
            set { m_folderPath = value; }
        }

        private ReportOutList()
        {
        }

        public void Dispose()
        {
            Clear();
        }

        public ReportOut Get(string sReportNo)
        {
            // Linear search that returns the first report whose number equals sReportNo exactly,
            // or null when none does; a null argument throws NullReferenceException.
            foreach (ReportOut item in Instance.ItemList)
            {
                if (sReportNo.Equals(item.szReportNo))
                {
                    return item;
                }
            }
            return null;
        }

        public void Load(string sFilePath)
        {
            // The list is replaced before parsing starts, so a load that throws midway leaves only
            // the reports read up to that point.
            m_itemList = new List<ReportOut>();
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // Dropping insignificant whitespace keeps indentation out of ChildNodes, which matters
            // because the fields below are read by position.
            doc.PreserveWhitespace = false;
            doc.Load(sFilePath);
            XmlElement root = doc.DocumentElement;
            XmlNodeList nodeList = root.ChildNodes;
            FolderPath = Utility.GetFolderFromPath(sFilePath);
            for (int i = 0; i < nodeList.Count; i++)
            {
                // Every child of the root must be an element, or this cast throws.
                XmlElement itemNode = (XmlElement)nodeList[i];
                // Children 0 to 22 are required. XmlNodeList returns null for an index past its
                // end, so an element with 23 children gets an empty depth, while an element with
                // fewer children throws on InnerText.
                ReportOut ro = new ReportOut(itemNode.ChildNodes[0].InnerText,
                                            itemNode.ChildNodes[1].InnerText,
                                            itemNode.ChildNodes[2].InnerText,
                                            itemNode.ChildNodes[3].InnerText,
                                            itemNode.ChildNodes[4].InnerText,
                                            itemNode.ChildNodes[5].InnerText,
                                            itemNode.ChildNodes[6].InnerText,
                                            itemNode.ChildNodes[7].InnerText,
                                            itemNode.ChildNodes[8].InnerText,
                                            itemNode.ChildNodes[9].InnerText,
                                            itemNode.ChildNodes[10].InnerText,
                                            itemNode.ChildNodes[11].InnerText,
                                            itemNode.ChildNodes[12].InnerText,
                                            itemNode.ChildNodes[13].InnerText,
                                            itemNode.ChildNodes[14].InnerText,
                                            itemNode.ChildNodes[15].InnerText,
                                            itemNode.ChildNodes[16].InnerText,
                                            itemNode.ChildNodes[17].InnerText,
                                            itemNode.ChildNodes[18].InnerText,
                                            itemNode.ChildNodes[19].InnerText,
                                            itemNode.ChildNodes[20].InnerText,
                                            itemNode.ChildNodes[21].InnerText,
                                            itemNode.ChildNodes[22].InnerText,
                                            itemNode.ChildNodes[23] == null ? "" : itemNode.ChildNodes[23].InnerText);
                m_itemList.Add(ro);
            }
        }

        public void CreateLatAndLngCols()
        {
            // Runs six schema changes in order: two existing coordinate columns of the report
            // table are dropped, then four DOUBLE columns defaulting to 0 are added, a latitude
            // and a longitude for the start manhole and for the downstream manhole. Each statement
            // fetches the gateway again with the current Provider and DataSource.
            string sqlStr = "ALTER TABLE 보고서정보 DROP COLUMN 위도";
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);

            sqlStr = "ALTER TABLE 보고서정보 DROP COLUMN 경도";
            gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);

            sqlStr = "ALTER TABLE 보고서정보 ADD 시작맨홀위도 DOUBLE DEFAULT 0";
            gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);

            sqlStr = "ALTER TABLE 보고서정보 ADD 시작맨홀경도 DOUBLE DEFAULT 0";
            gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);

            sqlStr = "ALTER TABLE 보고서정보 ADD 하류맨홀위도 DOUBLE DEFAULT 0";
            gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);

            sqlStr = "ALTER TABLE 보고서정보 ADD 하류맨홀경도 DOUBLE DEFAULT 0";
            gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.ExecuteNonQuery(sqlStr);
        }
    }
}
