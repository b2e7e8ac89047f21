/*
 * Stores a flat string dictionary in an XML file through the XmlDocument this class extends. The
 * file has a Root element with one child per key, where the element name is the key and its text
 * is the value. Both Write and Read use the path fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ElmeLix.Data
{
    class XMLDOM : XmlDocument
    {
        private const string m_sRoot = "Root";
        private string m_sFilePath = string.Empty;

        public XMLDOM(string sFilePath)
        {
            m_sFilePath = sFilePath;
        }

        public void Write(Dictionary<string, string> dic)
        {
            try
            {
                // Clearing first lets Write be called repeatedly on one object; a document may
                // hold only one root element, so appending a second would throw.
                RemoveAll();
                XmlElement rootElem = CreateElement(m_sRoot);
                foreach (KeyValuePair<string, string> pair in dic)
                {
                    // Each key becomes an element name, so it must be a valid XML name or
                    // CreateElement throws.
                    XmlElement valueElem = CreateElement(pair.Key);
                    valueElem.InnerText = pair.Value;
                    rootElem.AppendChild(valueElem);
                }
                AppendChild(rootElem);
                Save(m_sFilePath);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public Dictionary<string, string> Read()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                XmlResolver = null;
                Load(m_sFilePath);
                XmlNode rootNode = DocumentElement;
                if (rootNode.HasChildNodes)
                {
                    // Every child of the root is cast to XmlElement, so a comment or text directly
                    // under the root makes the cast throw, and a repeated element name makes
                    // dic.Add throw.
                    for (XmlElement valueElem = (XmlElement)rootNode.FirstChild; valueElem != null; valueElem = (XmlElement)valueElem.NextSibling)
                    {
                        dic.Add(valueElem.Name, valueElem.InnerText);
                    }
                }
                return dic;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
