/*
 * Saves a fixed set of settings held in the static Parameter class to an XML file and loads them
 * back. WriteProperies writes one child element of a "settings" root per value, in a fixed order,
 * and adds line breaks and tabs as text so the file is indented. ReadProperies walks the file node
 * by node and copies the text of each known element back into Parameter. The element names are the
 * contract between both methods, so a name changed in one must be changed in the other. Reading
 * also passes the browser hash on to Pathes.InstalledBrowser.
 */
using System;
using System.Xml;
using Pathes;

namespace ApacheProps
{
	/// <summary>
	/// Speichert die Einstellungen im XML-Format.
	/// </summary>
	public class PropertyIO
	{
		/// <summary>
		/// Schreibt die Einstellungen in die XML-Datei.
		/// </summary>
		/// <param name="datafile">Name der XML-Datei.</param>
		public bool WriteProperies(string datafile)
		{
			// The file is created or overwritten at once, and a bad path or missing rights throws
			// here. The method therefore never returns false.
			System.Xml.XmlTextWriter textWriter = new XmlTextWriter(datafile, System.Text.Encoding.UTF8);

			textWriter.WriteStartDocument();
			// The raw CRLF only puts the root element on its own line after the XML declaration.
			textWriter.WriteRaw("\r\n");
			textWriter.WriteStartElement("settings");
			// Whitespace written as text nodes is the only indentation: each value element is
			// preceded by a newline and a tab.
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("port");
			textWriter.WriteString(Parameter.ServerPort);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("ie");
			textWriter.WriteString(Parameter.IEAct);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("server_active");
			textWriter.WriteString(Parameter.ServerActive);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("server_default");
			// Numeric settings are written as text, and ReadProperies parses them back with
			// Convert.ToInt16. The text must therefore be a 16-bit integer, such as "2"; a value
			// like 40000 would be written but fail on reading.
			textWriter.WriteString(Convert.ToString(Parameter.ServerStandard));
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("add_server_url");
			textWriter.WriteString(Parameter.ServerURL);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("add_server_path");
			textWriter.WriteString(Parameter.ServerPath);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_default");
			textWriter.WriteString(Convert.ToString(Parameter.BrowserStandard));
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_default_new");
			textWriter.WriteString(Convert.ToString(Parameter.BrowserDefault));
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_hash");
			textWriter.WriteString(Convert.ToString(Parameter.BrowserHash));
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");


			// Each of the four browser slots is stored as three elements: active flag, name and
			// path. The path element holds the Url property.
			textWriter.WriteStartElement("browser_1_act");
			textWriter.WriteString(Parameter.Brower1Act);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_1_name");
			textWriter.WriteString(Parameter.Brower1Name);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_1_path");
			textWriter.WriteString(Parameter.Brower1Url);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");


			textWriter.WriteStartElement("browser_2_act");
			textWriter.WriteString(Parameter.Brower2Act);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_2_name");
			textWriter.WriteString(Parameter.Brower2Name);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_2_path");
			textWriter.WriteString(Parameter.Brower2Url);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");


			textWriter.WriteStartElement("browser_3_act");
			textWriter.WriteString(Parameter.Brower3Act);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_3_name");
			textWriter.WriteString(Parameter.Brower3Name);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_3_path");
			textWriter.WriteString(Parameter.Brower3Url);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");


			textWriter.WriteStartElement("browser_4_act");
			textWriter.WriteString(Parameter.Brower4Act);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_4_name");
			textWriter.WriteString(Parameter.Brower4Name);
			textWriter.WriteEndElement();
			textWriter.WriteString("\n\t");

			textWriter.WriteStartElement("browser_4_path");
			textWriter.WriteString(Parameter.Brower4Url);
			textWriter.WriteEndElement();
			// The last element is followed by a bare newline, so the closing root tag starts at
			// column zero.
			textWriter.WriteString("\n");

			textWriter.WriteEndElement();
			// Close ends the open root element and flushes the file. Without it the file may stay
			// incomplete and open.
			textWriter.Close();
			return true;
		}

		/// <summary>
		/// Liest die Einstellungen aus der XML-Datei aus.
		/// </summary>
		/// <param name="datafile">Name der XML-Datei.</param>
		public bool ReadProperies(string datafile)
		{
			// A missing file is reported as false and leaves every Parameter value untouched, so
			// callers keep their current settings.
			if(System.IO.File.Exists(datafile)==false)
				return false;

			System.Xml.XmlTextReader textReader = new XmlTextReader(datafile);
			// With no resolver, external resources referenced by the file are not loaded.
			textReader.XmlResolver = null;
			while (textReader.Read())
			{
				XmlNodeType nType = textReader.NodeType;
				// Only element starts are handled, so the root and unknown names are skipped.
				// Elements absent from the file leave their Parameter value unchanged, and a
				// duplicated name ends with its last occurrence.
				if (nType == XmlNodeType.Element)
				{
					// ReadString returns the element's text and leaves the reader on the end tag.
					// Since that tag has the same Name, no other check below matches the same
					// element.
					if (textReader.Name == "port") 
						Parameter.ServerPort = textReader.ReadString();

					if (textReader.Name == "ie") 
						Parameter.IEAct = textReader.ReadString();

					if (textReader.Name == "add_server_url") 
						Parameter.ServerURL = textReader.ReadString();

					if (textReader.Name == "browser_hash") 
					{
						Parameter.BrowserHash = textReader.ReadString();
						// The hash is kept both in Parameter and in Pathes.InstalledBrowser, so
						// that class sees the loaded value.
						Pathes.InstalledBrowser.BrowserHash = Parameter.BrowserHash;
					}
					if (textReader.Name == "add_server_path") 
						Parameter.ServerPath = textReader.ReadString();

					if (textReader.Name == "server_active") 
						Parameter.ServerActive = textReader.ReadString();

					// Convert.ToInt16 throws on empty or non-numeric text, so
					// "<server_default></server_default>" aborts the load with a FormatException.
					// Settings read before that point stay applied.
					if (textReader.Name == "server_default") 
						Parameter.ServerStandard = Convert.ToInt16(textReader.ReadString());

					if (textReader.Name == "browser_default_new") 
						Parameter.BrowserDefault = Convert.ToInt16(textReader.ReadString());

					if (textReader.Name == "browser_1_act") 
						Parameter.Brower1Act = textReader.ReadString();
					if (textReader.Name == "browser_1_name") 
						Parameter.Brower1Name = textReader.ReadString();
					if (textReader.Name == "browser_1_path") 
						Parameter.Brower1Url = textReader.ReadString();

					if (textReader.Name == "browser_2_act") 
						Parameter.Brower2Act = textReader.ReadString();
					if (textReader.Name == "browser_2_name") 
						Parameter.Brower2Name = textReader.ReadString();
					if (textReader.Name == "browser_2_path") 
						Parameter.Brower2Url = textReader.ReadString();

					if (textReader.Name == "browser_3_act") 
						Parameter.Brower3Act = textReader.ReadString();
					if (textReader.Name == "browser_3_name") 
						Parameter.Brower3Name = textReader.ReadString();
					if (textReader.Name == "browser_3_path") 
						Parameter.Brower3Url = textReader.ReadString();

					if (textReader.Name == "browser_4_act") 
						Parameter.Brower4Act = textReader.ReadString();
					if (textReader.Name == "browser_4_name") 
						Parameter.Brower4Name = textReader.ReadString();
					if (textReader.Name == "browser_4_path") 
						Parameter.Brower4Url = textReader.ReadString();

					// Names are compared exactly, so "browser_default_new" never reaches this
					// branch.
					if (textReader.Name == "browser_default") 
						Parameter.BrowserStandard = Convert.ToInt16(textReader.ReadString());
				}
			}
			textReader.Close();

			// True only means the file existed and was read to its end, not that every setting was
			// present.
			return true;
		}
	}
}
