/*
 * Implements the plugin entry points. Editing opens a modal Editor form on the given PluginData.
 * Image lookups are handed to a new Editor, downloads are always an empty list, and GetAllInfos
 * builds the plugin's metadata record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PluginIF;
using Pathes;
using LangCtrl;

namespace ImageRotator
{
	public class ImageRotator : SentraPlugin
	{
		public PluginData PlugEditor(PluginData inputString)
		{
			Editor frm = new Editor();
			frm.Data = inputString;
			// ShowDialog blocks until the form closes, so Dispose runs only after editing ends;
			// the caller gets back the same reference that was handed to the form.
			frm.ShowDialog();
			frm.Dispose();
			
			return inputString;
		}
		
		public string GetID()
		{
			return "766E3ED9-F712-4bee-B6C1-0D34F109389E";
		}

		public bool Init()
		{
			return true;
		}
  
		public List<string> GetUsedImages(PluginData inputString)
		{
			List<string> UsedImages = new List<string>();
			// This form is never shown; it exists only to run GetUsedImagesDLL.
			Editor frmEdit = new Editor();

			UsedImages = frmEdit.GetUsedImagesDLL(inputString);
			return UsedImages;
		}
  
		public List<string> GetUsedDownloads(PluginData inputString)
		{
			List<string> UsedDownloads = new List<string>();
			return UsedDownloads;
		}
  
		public PluginData GetAllInfos()
		{
			List<string> UsedImages = new List<string>();
			
			PluginData PlugData = new PluginData();
			PlugData.UsedImages = UsedImages;
			PlugData.PluginVersion = (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version).ToString();
			PlugData.RVersion = "0001";
			
			PlugData.Name = "_imagerotator";
			PlugData.Description = "_imagerotatordescription";
			PlugData.Author = "Northwind Dev Team";
			PlugData.AuthorWWW = "https://www.cms-vendor.example";
			PlugData.AuthorWWW1 = "";
			PlugData.Editable = true;
			PlugData.CsvTrash = false;
			PlugData.Category = "image";
			PlugData.General = true;
			PlugData.Previewable = true;
			PlugData.Footer = true;
			PlugData.Header = true;
			PlugData.Responsive = true;

			return PlugData;
		}
	}
}
