/*
 * Keeps one shared list of ReportSub records and stores them in an XML file with one reportinfo
 * element per record. Instance creates the object lazily and ResetInstance drops it. Save writes
 * each record's twelve values as named child elements, and Load reads them back by position. When
 * the file does not exist yet, Load first saves the freshly emptied list, which creates an empty
 * file that it then reads. Get looks a record up by report number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ElmeLix.Apps;

namespace ElmeLix.Data
{
    public class ReportSubList : ItemListBase<ReportSub>, IDisposable
    {
        private static ReportSubList m_instance = null;

        public static ReportSubList Instance
        {
            get
            {
                if (m_instance == null) m_instance = new ReportSubList();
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

        private ReportSubList()
        {
        }

        public void Dispose()
        {
            Clear();
        }

        /// <summary>
        /// Returns the first record whose number equals sReportNo exactly, or null; a null argument
        /// throws.
        /// </summary>
        public ReportSub Get(string sReportNo)
        {
            foreach (ReportSub item in Instance.ItemList)
            {
                if (sReportNo.Equals(item.szReportNo))
                {
                    return item;
                }
            }
            return null;
        }

        public void Save(string sFilePath)
        {
            doc = new XmlDocument();
            // The declaration and comment sit before the root element, so Load, which walks only
            // the root's children, never sees them.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "no");
            XmlComment xmlComment = doc.CreateComment("report sub information");
            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(xmldecl);
            doc.AppendChild(xmlComment);
            doc.AppendChild(root);

            // Child order is szReportNo, szPipeNo, then item0 to item9; Load depends on this
            // order, not on the element names.
            for (int i = 0; i < m_itemList.Count; i++)
            {
                XmlElement reportinfo = doc.CreateElement("reportinfo");
                root.AppendChild(reportinfo);

                XmlElement e = doc.CreateElement("szReportNo");
                e.InnerText = m_itemList[i].szReportNo;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("szPipeNo");
                e.InnerText = m_itemList[i].szPipeNo;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item0");
                e.InnerText = m_itemList[i].item0;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item1");
                e.InnerText = m_itemList[i].item1;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item2");
                e.InnerText = m_itemList[i].item2;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item3");
                e.InnerText = m_itemList[i].item3;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item4");
                e.InnerText = m_itemList[i].item4;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item5");
                e.InnerText = m_itemList[i].item5;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item6");
                e.InnerText = m_itemList[i].item6;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item7");
                e.InnerText = m_itemList[i].item7;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item8");
                e.InnerText = m_itemList[i].item8;
                reportinfo.AppendChild(e);

                e = doc.CreateElement("item9");
                e.InnerText = m_itemList[i].item9;
                reportinfo.AppendChild(e);
            }
            // XmlDocument.Save indents its output when PreserveWhitespace is false, as it is for
            // this new document, and Load drops that whitespace again on reading.
            doc.Save(sFilePath);
        }

        public void Load(string sFilePath)
        {
            // The list is replaced before the existence check so that Save, called below for a
            // missing file, writes an empty root with no reportinfo elements.
            m_itemList = new List<ReportSub>();
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = false;
            if (!File.Exists(sFilePath)) 
            {
                // Afterwards the file holds only the declaration, the comment and an empty root,
                // so the load below yields zero items.
                Save(sFilePath);
            }
            doc.Load(sFilePath);
            XmlElement root = doc.DocumentElement;
            XmlNodeList nodeList = root.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                // Each root child must be an element with at least 12 element children in the
                // order Save writes them; the values go to the ReportSub constructor in that same
                // order.
                XmlElement reportinfoNode = (XmlElement)nodeList[i];

                // XmlNodeList returns null past its end, so a record with fewer than 12 children
                // throws on InnerText rather than being skipped.
                ReportSub rs = new ReportSub(((XmlElement)(reportinfoNode.ChildNodes[0])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[1])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[2])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[3])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[4])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[5])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[6])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[7])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[8])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[9])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[10])).InnerText,
                                            ((XmlElement)(reportinfoNode.ChildNodes[11])).InnerText);
                m_itemList.Add(rs);
            }
        }
    }
}
