/*
 * Exposes a counter plugin to a host through SentraPlugin: GetAllInfos supplies fixed metadata,
 * PlugEditor edits settings in a modal Editor dialog, and the used-image and used-download queries
 * return new empty lists.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using VisitorCounter;
using PluginIF;
namespace VisitorCounter
{
	public class VisitCounter : SentraPlugin
	{

		/// <summary>
		/// Returns the same PluginData object it received, so any edits the Editor makes reach the
		/// caller only through that shared instance.
		/// </summary>
		public PluginData PlugEditor (PluginData inputString)
		{
			Editor formEditor1 = new Editor();
			
			formEditor1.Data = inputString;
			// ShowDialog blocks until the form closes, so Dispose runs only after editing ends.
			formEditor1.ShowDialog();
			formEditor1.Dispose();
			return inputString;
		
		}


		
		public string GetID()
		{	
			// Constant identifier, identical on every call.
			return "0e523b48-350c-4e77-bb70-74a739574736";
		}
		public bool Init()
		{	
			return true;
		}
	
		public List<string> GetUsedImages(PluginData inputString)
		
		{	
			List<string> images = new List<string>();
			return images;
		
		}
		
		public List<string> GetUsedDownloads(PluginData inputString)
		
		{	
			List<string> downloads = new List<string>();
			
			return downloads;
		
		}
		
		public PluginData GetAllInfos()
		{	
			PluginData data = new PluginData();
			data.PluginVersion = "1.00";
			data.RVersion = "0001";
			data.Name = "_countertitel";
			data.Description = "_counterdescription";
			data.Languages = "de|en";
			data.Author = "Sample Author";
			data.AuthorWWW = "http://www.plugin-author.example";
			data.Editable = true;
			data.General = true;
			data.Footer = true;
			data.Header = false;
			data.Serverscript = true;
			data.Previewable = false;
			data.Category = "counter";
		
			return data;
			
		}
		
		
	
	}


}
