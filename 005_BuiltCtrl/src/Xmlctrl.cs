/*
 * Saves a small XML record and reads single values back from it. XmlWrite replaces the file with a
 * built root holding id, date, state and valid elements, and XmlRead returns the text of the first
 * element with a given name, such as "state".
 */
using System;
using System.Xml;

namespace BuiltCtrl
{
    public class Xmlctrl
    {
        public Xmlctrl()
        { }

        public string XmlRead(string node, string file)
        {
            string val = String.Empty;

            XmlTextReader xmlread = new XmlTextReader(file);
            // Clearing the resolver stops the reader from fetching external resources the file
            // refers to.
            xmlread.XmlResolver = null;

            while (xmlread.Read())
            {
                XmlNodeType nType = xmlread.NodeType;
                // Only the first element with this name counts; if none is found, the empty string
                // is returned.
                if (nType == XmlNodeType.Element && xmlread.Name == node)
                {
                    val = xmlread.ReadString();
                    break;
                }
            }
            xmlread.Close();

            return val;
        }

        public void XmlWrite(string id, string date, string state, string file, bool valid)
        {
            // With a null encoding the writer uses UTF-8, and an existing file is overwritten.
            XmlTextWriter xmlWrite = new XmlTextWriter(file, null);

            xmlWrite.WriteStartDocument();

            xmlWrite.WriteStartElement("built");
            xmlWrite.WriteStartElement("id");
            xmlWrite.WriteString(id);
            xmlWrite.WriteEndElement();
            xmlWrite.WriteStartElement("date");
            xmlWrite.WriteString(date);
            xmlWrite.WriteEndElement();
            xmlWrite.WriteStartElement("state");
            xmlWrite.WriteString(state);
            xmlWrite.WriteEndElement();
            xmlWrite.WriteStartElement("valid");
            // The flag is stored as the lowercase text "true" or "false".
            if(valid == true)
                xmlWrite.WriteString("true");
            else
                xmlWrite.WriteString("false");
            xmlWrite.WriteEndElement();
            // Closes the built root element.
            xmlWrite.WriteEndElement();

            xmlWrite.Close();
        }
    }
}
