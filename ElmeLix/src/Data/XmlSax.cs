/*
 * Stores a flat string dictionary in an XML file using forward-only XmlTextWriter and
 * XmlTextReader streams. Write emits a comment and then a Root element with one child element per
 * key holding its value. Read rebuilds the dictionary from element names and text nodes. Both use
 * the path fixed at construction and close their stream in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ElmeLix.Data
{
    class XmlSax
    {
        private const string m_sRoot = "Root";
        private string m_sFilePath = string.Empty;

        public XmlSax(string sFilePath)
        {
            m_sFilePath = sFilePath;
        }

        public void Write(Dictionary<string, string> dic)
        {
            XmlTextWriter writer = null;
            try
            {
                // A null encoding writes UTF-8 without an encoding declaration; an existing file
                // at the path is overwritten.
                writer = new XmlTextWriter(m_sFilePath, null);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;
                writer.WriteComment("XmlSax");
                writer.WriteStartElement(m_sRoot);
                foreach (KeyValuePair<string, string> pair in dic)
                {
                    writer.WriteStartElement(pair.Key);
                    writer.WriteString(pair.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        public Dictionary<string, string> Read()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(m_sFilePath);
                reader.XmlResolver = null;
   
                string sKey = "";

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // sKey holds the most recent element name, so each text node is paired
                            // with its enclosing element. An element with no text adds no entry,
                            // and indentation arrives as Whitespace nodes rather than Text, so it
                            // is ignored.
                            sKey = reader.Name;
                            break;
                        case XmlNodeType.Text:
                            // A key that appears twice makes dic.Add throw ArgumentException.
                            dic.Add(sKey, reader.Value);
                            break;

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return dic;
        }
    }
}
