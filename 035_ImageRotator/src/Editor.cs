using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PluginIF;
using Pathes;
using LangCtrl;

namespace ImageRotator
{
    public class ToolStripNumericUpDown : ToolStripControlHost
    {
        public ToolStripNumericUpDown()
            : base(new NumericUpDown())
        {
        }
 
        public NumericUpDown NumericUpDownControl
        {
            get
            {
                return Control as NumericUpDown;
            }
        }
 
        public decimal Value
        {
            get
            {
                return NumericUpDownControl.Value;
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for values outside
                // Minimum..Maximum.
                NumericUpDownControl.Value = value;
            }
        }
 
        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);
 
            // Cast the control to a NumericUpDown control.
            NumericUpDown nudControl = (NumericUpDown)c;
 
            // Add the event and pass it through to the host.
            nudControl.ValueChanged += new EventHandler(OnValueChanged);
        }
 
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events 
            // are unsubscribed.
            base.OnUnsubscribeControlEvents(c);
 
            // Cast the control to a NumericUpDown control.
            NumericUpDown nudControl = (NumericUpDown)c;
 
            // Remove the ValueChanged event.
            nudControl.ValueChanged -= new EventHandler(OnValueChanged);
        }
 
        // Declare the ValueChanged event.
        public event EventHandler ValueChanged;
 
        // Raise the ValueChanged event.
        private void OnValueChanged(object sender, EventArgs e)
        {
            // The sender is replaced with this host, so subscribers see the toolbar item rather
            // than the inner control.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
	
	public class ImageRotator : SentraPlugin
	{
		public PluginData PlugEditor(PluginData inputString)
		{
			Editor frm = new Editor();
			frm.Data = inputString;
			// ShowDialog blocks until the editor closes. A form shown modally is not disposed on
			// close, so it is disposed here.
			frm.ShowDialog();
			frm.Dispose();
			
			// The same instance passed in is returned, so edits reach the caller only through that
			// object.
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
			// The form is never shown; it is created only to call GetUsedImagesDLL.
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
