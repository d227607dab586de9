using System;
using LangCtrl;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using PluginIF;
using Structures;
using SentraComponents;




namespace Supersized
{
    public class QR_Code : SentraPlugin
    {
      

        public PluginData PlugEditor(PluginData inputString)
        {
            Editor EditDebInst = new Editor();
            EditDebInst.Data = inputString;
            EditDebInst.ShowDialog();
            // Dispose runs only after ShowDialog returns, since a modal dialog is not disposed on
            // close.
            EditDebInst.Dispose();
            // The dialog edits the same PluginData instance it was given, so the caller gets back
            // its own object with whatever changes the editor made.
            return inputString;
        }
		
		public string GetID() {
			// The host identifies the plugin by this fixed ID, so changing it makes saved pages
			// refer to a different plugin.
			return "B0EA3EC9-BEE8-4ec1-980C-6B0D3575FBB4";
		}
        public bool Init()
        {
            return true;
        }

        public List<String> GetUsedImages(PluginData inputString)
        {
            List<String> UsedImages= new List<string>();


            // The editor is created only to compute the image list and is never shown.
            Editor EditDebInst = new Editor();
            UsedImages= EditDebInst.GetUsedImagesDLL(inputString);
            

            return UsedImages;
        }
        
        public List<String> GetUsedDownloads(PluginData inputString)
        {
            // Always empty because the gallery uses no downloads.
            List<String> UsedDownloads = new List<string>();
            

            

            return UsedDownloads;
        }

       public PluginData GetAllInfos()
        {
          
          //Writes all values needed for the Plugin Manager to know which Plugin needs to be loaded under which circumstances inside the struct plugData
          //returns the struct to the PluginHandler

            PluginData plugData = new PluginData();
            plugData.PluginVersion = "1.01";
            plugData.RVersion = "0001";
            // Name and Description hold keys rather than display text.
            plugData.Name = "_supersized";
            plugData.Description = "_supersizeddescription";
            plugData.Author = "Plugin Dev Team";
            plugData.AuthorWWW = "http://www.author.example";
            plugData.AuthorWWW1 = "http://www.vendor.example";
            plugData.Previewable = true ; //Can the Plugin Preview be called by the Plugin manager?
            plugData.Editable = true;  //Can the Plugin PlugEditor be called by the Plugin manager?
            plugData.General = false;  //Can the Plugin PlugIn be called by the Plugin manager without the need of PlugEditor beeing called first?
            plugData.Footer = false;
            plugData.Header = false;
            plugData.Category = "image gallery";
            plugData.CsvTrash = false;
            plugData.CsvDatTrash = false;
            return plugData;
        }

    }
}
