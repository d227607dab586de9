using System;
using System.Collections.Generic;
using System.Xml;

namespace ProjectProperties
{
    /// <summary>The project's server access, kept in the project folder's ftp.xml.</summary>
    public class ProjectProperties
    {
        /// <summary>
        /// Reads ftp.xml, a root element with one element a Pages.FTPproperties field, e.g.
        /// &lt;ftp&gt;&lt;FtpHost&gt;host&lt;/FtpHost&gt;&lt;Port&gt;21&lt;/Port&gt;...&lt;/ftp&gt;, into the key "data".
        /// A file that can't be read gives an empty dictionary.
        /// </summary>
        public Dictionary<string, Pages.FTPproperties> ReadFTPFile(string file)
        {
            Dictionary<string, Pages.FTPproperties> ret = new Dictionary<string, Pages.FTPproperties>();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(file);
            }
            catch (Exception)
            {
                return ret;
            }
            Pages.FTPproperties data = new Pages.FTPproperties();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                typeof(Pages.FTPproperties).GetProperty(node.Name)?.SetValue(data, node.InnerText);
            }
            ret.Add("data", data);
            return ret;
        }
    }
}
