/*
 * Reads a defect XML file into a list of DefectOut records and finds records by time position.
 * Load replaces the inherited item list with a new one built from the root element's children,
 * taking six values from each child in a fixed order. Get then scans the singleton's list for a
 * record with that time position. The list is reached through the lazily created Instance, and
 * after ResetInstance the next access creates a new, empty one.
 */
using System;
using System.Collections.Generic;

using ElmeLix.Apps;
using ElmeLix.Common;

using System.Xml;

namespace ElmeLix.Data
{
    /// <summary>
    /// Defect파일
    /// </summary>
    public class DefectOut
    {
        public string szReportNo = null;
        public string szPipeNo = null;
        public string szRunDirection = null; //진행방향
        public string szDistance = null; //거리
        public string szTimePos = null; //시간
        public string szDefectQuad = null; //결함위치(예;H1,R2)		

        /// <summary>
        /// Arguments are stored exactly as given, with no parsing, so distance and time position
        /// stay strings.
        /// </summary>
        public DefectOut(string _szReportNo, string _szPipeNo, string _szRunDirection,
            string _szDistance, string _szTimePos, string _szDefectQuad)
        {
            this.szReportNo = _szReportNo;
            this.szPipeNo = _szPipeNo;
            this.szRunDirection = _szRunDirection;
            this.szDistance = _szDistance;
            this.szTimePos = _szTimePos;
            this.szDefectQuad = _szDefectQuad;
        }
    }

    /// <summary>
    /// Defect파일 리스트
    /// </summary>
    public class DefectOutList : ItemListBase<DefectOut>, IDisposable
    {
        private XmlDocument doc = null;
        private string m_folderPath = null;

        private static DefectOutList m_instance = null;

        public static DefectOutList Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new DefectOutList();
                return m_instance;
            }
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }

        public string FolderPath
        {
            get
            {
                return m_folderPath;
            }
            set
            {
                m_folderPath = value;
            }
        }

        private DefectOutList()
        { }

        public void Dispose()
        {
            // Nothing to clear before the first Load
            if (m_itemList != null)
                Clear();
        }

        /// <summary>
        /// Uses string.Equals, so matching is exact and case-sensitive, and it returns the first
        /// match or null when none matches. sTimePos must not be null. The search always runs over
        /// Instance's list, not this object's.
        /// </summary>
        public DefectOut Get(string sTimePos) // 인덱스는 고유숫자인 TimePos 
        {
            foreach (DefectOut item in Instance.ItemList)
            {
                if (sTimePos.Equals(item.szTimePos))
                {
                    return item;
                }
            }
            return null;
        }

        public void Load(string sFilePath) // .Defect xml파일 리스트 파싱  
        {
            this.m_itemList = new List<DefectOut>();
            doc = new XmlDocument();
            // With no resolver, external entities or DTDs referenced by the file are not fetched.
            doc.XmlResolver = null;
            // Dropping whitespace keeps indentation out of ChildNodes, so each root child can be
            // cast to XmlElement below. A comment or text node there would still make the cast
            // throw.
            doc.PreserveWhitespace = false;
            doc.Load(sFilePath);

            XmlElement root = doc.DocumentElement;
            XmlNodeList nodeList = root.ChildNodes;
            XmlElement itemNode;
            string sFolder = Utility.GetFolderFromPath(sFilePath);
            
            for (int i = 0; i < nodeList.Count; i++)
            {
                itemNode = (XmlElement)nodeList[i];
                // Each entry needs at least six child nodes, read by position: report no, pipe no,
                // run direction, distance, time position and defect quad. With fewer, the index
                // throws.
                DefectOut defectOut = new DefectOut(itemNode.ChildNodes[0].InnerText, itemNode.ChildNodes[1].InnerText, itemNode.ChildNodes[2].InnerText
                    , itemNode.ChildNodes[3].InnerText, itemNode.ChildNodes[4].InnerText, itemNode.ChildNodes[5].InnerText);
                this.m_itemList.Add(defectOut);
            }
        }
    }

}
