/*
 * Keeps INI settings in memory in a Hashtable keyed by section and key pairs, reads them from a
 * file and writes them back. The one-argument constructor splits the file on CRLF and skips lines
 * starting with ';' or '#'. It files keys found before any header under "ROOT", and keeps the
 * first value of a repeated key, adding that key's name to Error. The two-argument constructor
 * also records section order for AllGroups and AllItems. SaveSettings rewrites the whole file from
 * the table, so comments and empty sections are lost, and order follows Hashtable enumeration
 * rather than the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO; 
using System.Text.RegularExpressions;

namespace Structures
{
	public class IniParser
	{
		private string iniFilePath; 
		
		private Hashtable keyPairs = new Hashtable();

		/// <summary>
		/// A struct key: its default equality compares both fields, so any pair built with the same
		/// section and key finds the same entry.
		/// </summary>
		private struct SectionPair
		{ 
			public string Section;
			public string Key;
		}
		
		
		string _error = "";
		public string Error
		{
			get
			{
				return _error;
			}
			set
			{
				_error = value;
			}
		}
		
		public IniParser(string iniPath)
		{
			string Line;
			string sectionName=null; 

            
            string[] sctns=null;
            
            
			iniFilePath = iniPath;
			if (File.Exists(iniPath))
			{ 
				StreamReader sr = new StreamReader(iniPath);

				string rline = sr.ReadToEnd();
				sr.Close();
				sr.Dispose();
				sr = null;

				// Only CRLF splits lines here; a file with bare LF endings is taken as one line.
				string[] sitem = System.Text.RegularExpressions.Regex.Split(rline, "\r\n");

				// Read up the file content 
                foreach(string nline in sitem)
				{
					Line = nline.Trim();

					if (Line.StartsWith(";")) continue;
					if (Line.StartsWith("#")) continue;

					if (Line.Length > 0) 
					{ 
						if (Line.StartsWith("[") && Line.EndsWith("]")) 
						{
							// The name is everything between the brackets, not trimmed inside: "[
							// A ]" gives " A ".
							sectionName = Line.Substring(1, Line.Length - 2);
							
							
						}
						else 
						{ 
							// Split at the first '=' only, so "k=a=b" stores "a=b"; a line with no
							// '=' stores the key with a null value.
							sctns = Line.Split(new char[] { '=' }, 2);  
							string value = null; 
							if (sectionName == null) sectionName = "ROOT"; 
							String key2 = sctns[0].Trim();

                            if (sctns.Length > 1) value = sctns[1].Trim(); SectionPair sectionPair;
							sectionPair.Section = sectionName;
							sectionPair.Key = key2;
							

							try
							{
								keyPairs.Add(sectionPair, value);
							}
							catch
							{
								// Hashtable.Add throws on a pair already present, so the first
								// value stays and the key name is added to Error on its own line.
								_error += sctns[0] + System.Environment.NewLine;
							} 
						}
					}
				}
			}
			else 
			{ 
			}
		}
		
		// The sections in file order, filled by the two-argument constructor.
		private List<string> sectionOrder = new List<string>();

		/// <summary>
		/// Reads an option or value file of AdvancedFeatures: lines may end with CRLF or LF, the
		/// quotes around a value (Key="Value", as FeaturesUtils writes them) are taken off, and the
		/// sections keep their file order for AllGroups and AllItems. The flag is not read.
		/// </summary>
		public IniParser(string iniPath, bool flag)
		{
			iniFilePath = iniPath;
			string sectionName = "ROOT";
			foreach (string nline in File.ReadAllLines(iniPath))
			{
				string Line = nline.Trim();
				if (Line.Length == 0 || Line.StartsWith(";") || Line.StartsWith("#")) continue;
				if (Line.StartsWith("[") && Line.EndsWith("]"))
				{
					sectionName = Line.Substring(1, Line.Length - 2);
					continue;
				}
				// A key without '=' stores null, and since GetSetting also gives null for a
				// missing key, a later line with that key replaces it.
				string[] sctns = Line.Split(new char[] { '=' }, 2);
				string value = sctns.Length > 1 ? sctns[1].Trim() : null;
				if (value != null && value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\""))
					value = value.Substring(1, value.Length - 2);
				// A section enters the order list only with its first key line, so a header with
				// no keys is never listed.
				if (!sectionOrder.Contains(sectionName)) sectionOrder.Add(sectionName);
				// As in the other constructor, a repeated key keeps its first value.
				if (GetSetting(sectionName, sctns[0].Trim()) == null) AddSetting(sectionName, sctns[0].Trim(), value);
			}
		}

		/// <summary>
		/// The group sections ("Group.<name>") in file order.
		/// </summary>
		public String[] AllGroups()
		{
			return sectionOrder.FindAll(s => s.StartsWith("Group.")).ToArray();
		}

		/// <summary>
		/// The item sections of a group in file order: "Group.A." gives the sections "Item.A.*",
		/// the rows PropertyViewer expands under the header "Group.A".
		/// </summary>
		public String[] AllItems(string group)
		{
			// Replace turns "Group.A." into "Item.A."; a group passed without the trailing dot, as
			// "Group.A", would also match "Item.AB".
			string prefix = group.Replace("Group.", "Item.");
			return sectionOrder.FindAll(s => s.StartsWith(prefix)).ToArray();
		}

		public String GetSetting(string sectionName, string settingName)
		{
			SectionPair sectionPair;

			sectionPair.Section = sectionName;
			sectionPair.Key = settingName;
			// A pair not in the table gives null.
			return (String) keyPairs[sectionPair];
		}
		
		public String[] EnumSection(string sectionName)
		{ 

			ArrayList tmpArray = new ArrayList();
			foreach(SectionPair pair in keyPairs.Keys) 
			{
				if (pair.Section == sectionName)
					tmpArray.Add(pair.Key); 
			}

			return (String[])tmpArray.ToArray(typeof(string));
		}

        public Boolean CheckCommonSection()
        {
            ArrayList tmpArray = new ArrayList();
            foreach (SectionPair pair in keyPairs.Keys)
            {
                if (pair.Section == "Common")
                {
                    return true;
                }
            }
            return false;
        }
		
		/// <summary>
		/// Lists only sections that hold at least one key, in Hashtable order.
		/// </summary>
		public String[] AllSections()
		{ 

			ArrayList tmpArray = new ArrayList();
			foreach(SectionPair pair in keyPairs.Keys)
			{
				if (!tmpArray.Contains(pair.Section))
					    tmpArray.Add(pair.Section);
			}

			return (String[])tmpArray.ToArray(typeof(string));
		}
		
		public void AddSetting(string sectionName, string settingName, string settingValue)
		{ 
			SectionPair sectionPair;
			sectionPair.Section = sectionName;
			sectionPair.Key = settingName;
            // Removing first makes AddSetting replace an existing value instead of throwing.
            if (keyPairs.ContainsKey(sectionPair)) keyPairs.Remove(sectionPair);
			keyPairs.Add(sectionPair, settingValue); 
		}

        public void AddSetting(string sectionName, string settingName)
        {
            AddSetting(sectionName, settingName, null);
        }

		public void DeleteSetting(string sectionName, string settingName)
		{ 
			SectionPair sectionPair;
			sectionPair.Section = sectionName;
			sectionPair.Key = settingName;
            if (keyPairs.ContainsKey(sectionPair)) keyPairs.Remove(sectionPair);
			
		}

		public void SaveSettings(string newFilePath)
		{ 

			ArrayList sections = new ArrayList();
			string tmpValue = "";
			string strToSave = "";


			foreach(SectionPair sectionPair in keyPairs.Keys)
			{
				if (!sections.Contains(sectionPair.Section))
					sections.Add(sectionPair.Section); 
			}

			foreach (string section in sections)
			{ 
				strToSave += ("[" + section + "]\r\n"); 

				foreach (SectionPair sectionPair in keyPairs.Keys)
				{ 
					if (sectionPair.Section == section) 
					{ 
						// A null value is written as the bare key, which reads back as null; keys
						// from before any header are written under [ROOT].
						tmpValue = (string) keyPairs[sectionPair];
						if (tmpValue != null)
							tmpValue = "=" + tmpValue; 
						strToSave += sectionPair.Key + tmpValue +"\r\n" ;
					}
				} 
				strToSave += "\r\n";
			} 
			 
			try
			{ 
				// StreamWriter replaces the file's content.
				TextWriter tw = new StreamWriter(newFilePath);
				tw.Write(strToSave);
				tw.Close();
		    }
			catch (Exception ex)
			{
				throw ex;
			}
		} 


		public void SaveSettings()
		{ 
			SaveSettings(iniFilePath);
		} 
	}
}
