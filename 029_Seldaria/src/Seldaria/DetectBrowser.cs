/*
 * Builds the in-memory list of browsers offered to the user. It starts with an internal browser
 * entry, then adds the clients registered under the registry's StartMenuInternet key, then an Edge
 * entry when the OS product name contains "Windows 10". Finally, if the stored browser hash
 * matches no entry's Path, it resets the selection to "intern" and writes the settings to the
 * preview settings file. FriendlyName builds the OS name from registry values read through
 * HKLM_GetString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LangCtrl;
using Microsoft.Win32;
using Pathes;
using Utilities;


namespace Seldaria
{
	public static class DetectBrowser
	{
		/// <summary>
		/// Compares the name exactly against each entry's Name, so a client whose registry name
		/// repeats an already listed name is skipped.
		/// </summary>
		static bool Checkdoubles(List<Browser> browser,string name)
		{
			for (int i=0;i<browser.Count;i++)
			{
				if (name==browser[i].Name)
				{
					return true;
				}
			}
			return false;
		}
		public static void ReadBrowser()
		{
			//get the installed browser information
		     RegistryKey lmInternetKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Clients\StartMenuInternet");
		    // The WOW6432Node view is tried first, with the plain path as fallback; if neither key
		    // exists, browserNames is empty and only the built-in entries are added.
		    if (lmInternetKey == null)
		    {
		    lmInternetKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\StartMenuInternet"); 	
		    }
		    string[] browserNames = lmInternetKey == null ? new string[0] : lmInternetKey.GetSubKeyNames();
		    // Clearing first makes a repeated call rebuild the list instead of appending
		    // duplicates.
		    InstalledBrowser.BrowserList.Clear();
		    
		    // The internal entry always sits at index 0 with Path "intern", which lines up with
		    // the fallback values BrowserHash "intern" and BrowserDefault 0 below.
		    Browser myBrowser = new Browser();
		    myBrowser.Icon = Seldaria.Properties.Resources._16x16;
		    LangCtrl.LangCtrl lng= new LangCtrl.LangCtrl(Settings.ApacheLang);
		    myBrowser.Name = lng.GetMessages("_int_browser");
		    myBrowser.Path = "intern";
		    InstalledBrowser.BrowserList.Add(myBrowser);
		    
			for (int i = 0; i < browserNames.Length; i++)
		    {
		    	myBrowser = new Browser();
		    	RegistryKey browser = lmInternetKey.OpenSubKey(browserNames[i]);
		    	myBrowser.Name = (string)browser.GetValue(null);
		    	if (!Checkdoubles(InstalledBrowser.BrowserList,myBrowser.Name))
		    	{
			    RegistryKey browserIcon = browser.OpenSubKey(@"DefaultIcon");
			    // Clients without a DefaultIcon subkey are left out. Path is the text before the
			    // first comma, so "C:\b\x.exe,0" gives "C:\b\x.exe".
			    if (browserIcon != null)
			    {
				     myBrowser.IconPath = (string)browserIcon.GetValue(null);
				    string[] args = myBrowser.IconPath.Split(',');
				    myBrowser.Path = args[0];
				    System.Drawing.Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(args[0]);
					System.Drawing.Bitmap bit = icon.ToBitmap();
					bit = Graphic.ResizeImage(bit, new Size(16, 16));
				    myBrowser.Icon = bit;
				    InstalledBrowser.BrowserList.Add(myBrowser);
			    }
		    	}
		    }
		    
		   
		    
		    if (FriendlyName().Contains("Windows 10"))
		    {
			    myBrowser = new Browser();
			    myBrowser.Name="Edge (Win10)";
				myBrowser.Path = "Edge";
				myBrowser.Icon = new Bitmap(Seldaria.Properties.Resources.Edge);
				 
				InstalledBrowser.BrowserList.Add(myBrowser);
			    
		    
		    }
		    
		    //ensure that browser hash exists
		    if (!BrowserExists(InstalledBrowser.BrowserHash)) {
		    	InstalledBrowser.BrowserHash = "intern";
		    	ApacheProps.Parameter.BrowserHash = "intern";
		    	ApacheProps.Parameter.BrowserDefault = 0;
		    	ApacheProps.PropertyIO pio = new ApacheProps.PropertyIO();
	            pio.WriteProperies(Settings.PreviewSetFile);
		    	
		    }

		}
		static bool BrowserExists(string name) {
			for (int i = 0; i < InstalledBrowser.BrowserList.Count; i++) {
				if (InstalledBrowser.BrowserList[i].Path == name) {
					return true;
				}
			}
			return false;
		}

		
		// Utility
		public static string HKLM_GetString(string path, string key) 
		{
			try 
			{
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(path);
				// A missing key gives "", and any exception while reading is also turned into "".
				if (rk == null) return "";
				return (string)rk.GetValue(key);
			} 
			catch 
			{
				return "";
			}
		}
		public static string FriendlyName()
		{
			string ProductName = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
			string CSDVersion = HKLM_GetString(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion");
			if (ProductName != "") 
			{
				// The prefix is added only when needed; for example, "Windows 10 Pro" with an
				// empty CSDVersion becomes "Microsoft Windows 10 Pro".
				return (ProductName.StartsWith("Microsoft")? "" : "Microsoft ") + ProductName + 
					(CSDVersion !=""? " " + CSDVersion : "");
			}
			return "";
		}
		
	}
}
