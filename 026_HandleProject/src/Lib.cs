/*
 * Copies directory trees and keeps a list of recently used project paths in a text file, one path
 * per line. Both copy methods walk the source tree depth-first, copying files before descending
 * into subfolders, and call Application.DoEvents between steps so a Windows Forms message loop
 * keeps running during long copies. The recent-list methods read the existing file, filter and cap
 * the entries in memory, delete the file and write the kept entries back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace HandleProject
{
	public class Lib
	{
	    public string ProjectPath {
			get {
				return _projectpath;
			}
	        set {
				_projectpath = value;
			}
		}
		
	    /// <summary>
	    /// Defaults to the user's Personal folder with a fixed subfolder appended; the trailing
	    /// backslash lets callers append names directly.
	    /// </summary>
	    private string _projectpath = Environment.GetFolderPath(
                                      Environment.SpecialFolder.Personal).ToString() +
                                      @"\Sentra.Projects\";
	
		/// <summary>
		/// Recursive copy that mirrors the source tree into destFolder, creating each missing
		/// destination directory on the way down.
		/// </summary>
		public void CopyFolder(string sourceFolder, string destFolder)
		{
		    if (!Directory.Exists(destFolder))
		        Directory.CreateDirectory(destFolder);
		    string[] files = Directory.GetFiles(sourceFolder);
		    foreach (string file in files)
		    {
		        string name = Path.GetFileName(file);
		        string dest = Path.Combine(destFolder, name);
		        // Passing true overwrites any existing file of the same name at the destination.
		        File.Copy(file, dest, true);
		        Application.DoEvents();
		    }
		    string[] folders = Directory.GetDirectories(sourceFolder);
		    foreach (string folder in folders)
		    {
		        string name = Path.GetFileName(folder);
		        string dest = Path.Combine(destFolder, name);
		        DirectoryInfo di = new DirectoryInfo(dest);
		        CopyFolder(folder, dest);
		        Application.DoEvents();
		    }
        }

		/// <summary>
		/// Same traversal as CopyFolder, but each file's bytes are copied by CopyStream rather than
		/// File.Copy.
		/// </summary>
		public void CopyFolderStream(string sourceFolder, string destFolder)
		{
		    if (!Directory.Exists(destFolder))
		        Directory.CreateDirectory(destFolder);
		    string[] files = Directory.GetFiles(sourceFolder);
		    foreach (string file in files)
		    {
                Application.DoEvents();
		        string name = Path.GetFileName(file);
		        string dest = Path.Combine(destFolder, name);
		        // FileMode.Create truncates an existing destination file, so older longer contents
		        // do not remain.
		        using (Stream source = new FileStream(file, FileMode.Open, FileAccess.Read))
		        using (Stream destination = new FileStream(dest, FileMode.Create))
		        CopyStream(source, destination);
                Application.DoEvents();
		    }
		    string[] folders = Directory.GetDirectories(sourceFolder);
		    foreach (string folder in folders)
		    {
		        string name = Path.GetFileName(folder);
		        string dest = Path.Combine(destFolder, name);
		        DirectoryInfo di = new DirectoryInfo(dest);
		        CopyFolderStream(folder, dest);
                Application.DoEvents();
		    }
		}
		
		/// <summary>
		/// Copies input to output in 32768-byte chunks until Read returns zero or less, then
		/// returns true; it neither flushes nor closes either stream.
		/// </summary>
		bool CopyStream(Stream input, Stream output)
		{
		    byte[] buffer = new byte[32768];
		    while (true)
		    {
                Application.DoEvents();
		        int read = input.Read(buffer, 0, buffer.Length);
                Application.DoEvents();
		        if (read <= 0)
		            return true;
                Application.DoEvents();
		        output.Write(buffer, 0, read);
                Application.DoEvents();
		    }
		}
		
		// recent
		public void RecentUpdate(string file,string project)
        {
            List<string> tempfoldername = new List<string>();
            // The given project is placed first so it becomes the newest entry.
            tempfoldername.Add(project);
            int limit = 25;
            int i = 1;
            if (File.Exists(file))
            {
                // Open the file to read from. 
                using (StreamReader sr = new StreamReader(file)) {
        	        string folder = sr.ReadLine();
                    while (folder != null) {
                        if (folder != project) {
                            tempfoldername.Add(folder);
                            i++;
                            // i counts entries already in the list, starting at 1 for the project;
                            // after 24 older entries i reaches 25 and reading stops, so at most 25
                            // lines are kept.
                            if (i >= limit) break;
                        }
                        folder = sr.ReadLine();
                    }
                    sr.Close();
                }
                File.Delete(file);
            }
            // Create a small file.
            StreamWriter sw = new StreamWriter(file);
            string temp = string.Empty;
            foreach (string item in tempfoldername) {
                // Empty lines are dropped on write, including an empty project argument.
                if (item != string.Empty)
		            sw.WriteLine(item);
            }
            sw.Close();		            
	    }

        public void RecentDeleteAll(string file)
        {
            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
        
        /// <summary>
        /// Rewrites the list without lines equal to project and without paths whose directory no
        /// longer exists.
        /// </summary>
        public void RecentDelete(string file, string project)
        {
            List<string> tempfoldername = new List<string>();
            tempfoldername.Remove(project);
            int limit = 25;
            int i = 1;
            if (File.Exists(file))
            {
                // Open the file to read from. 
                using (StreamReader sr = new StreamReader(file)) {
        	        string folder = sr.ReadLine();
                    while (folder != null) {
                        if (folder != project) {
                        	if (Directory.Exists(folder))
                        	{
                            tempfoldername.Add(folder);
                            i++;
                            // Here the list starts without the project, so the same cap keeps at
                            // most 24 surviving entries.
                            if (i >= limit) break;
                            }
                        }
                        folder = sr.ReadLine();
                    }
                    sr.Close();
                }
                File.Delete(file);
            }
            // Create a small file.
            StreamWriter sw = new StreamWriter(file);
            string temp = string.Empty;
            foreach (string item in tempfoldername) {
                if (item != string.Empty)
		            sw.WriteLine(item);
            }
            sw.Close();		            
	    }
	    
	}
}
