/*
 * Rewrites a key=value text file, replacing each line starting with attr= by
 * attr=ParagraphFolder\newid and keeping other lines. A missing file is left untouched.
 */
using System;
using System.IO;


namespace Seldaria.Dialogs
{
	
	
	public static class UpdateAttributes
	{
		
		#region Public methods
		
		public  static void UpdateAttr(string file,string attr,string newid)
		{
			if (File.Exists(file))
				{
					string InputLine = "";
			    TextReader tr=new StreamReader(file);
			    string strLine="";
			    while((strLine=tr.ReadLine())!=null)
			    {
			    	if (strLine.StartsWith(attr+"="))
			    	{
					
			    	InputLine  = InputLine + attr + "=" + Seldaria.Settings.ParagraphFolder  + "\\" + newid + Environment.NewLine;
			    	
			    	} 
			    	
			    	else
			    	{
			    		InputLine = InputLine + strLine  + Environment.NewLine;
			    		
			    	}
			    }
			    // The reader must be closed before StreamWriter opens the same file, because the
			    // writer truncates it; the whole content is therefore buffered in InputLine first.
			    tr.Close();
				tr.Dispose();
				
				TextWriter tww = new StreamWriter(file);
				tww.Write(InputLine);
				tww.Close();
				tww.Dispose();

 			}
		}
		#endregion
	}
}
