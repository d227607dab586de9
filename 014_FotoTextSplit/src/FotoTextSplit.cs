/*
 * Edits and describes the plugin's data. The editor hands the caller's data object to a modal
 * dialog and returns that same object. The image query reads the stored data file and reports its
 * image. The descriptor sets General and Footer true and Header false. No state is kept between
 * calls, so the host may call the methods in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PluginIF;

namespace FotoTextSplit
{
    public class FotoTextSplit : SentraPlugin
    {

        #region WICHTIG IM GEGENTEIL ZU ALLEN ANDEREN PLUGINS.
        /// <summary>
        /// The dialog works on the same PluginData instance that is returned, so its edits reach
        /// the caller; it is disposed only after the modal ShowDialog returns.
        /// </summary>
        public PluginData PlugEditor(PluginData inputString)
        {
            Editor x = new Editor();
            x.Data = inputString;
            x.ShowDialog();
            x.Dispose();
            return inputString;
        }
        #endregion

        public string GetID()
        {
            return "56029820-3022-41b0-9E2B-70260CD33DCA";
        }

        public bool Init()
        {
            return true;
        }

        public List<string> GetUsedImages(PluginData inputString)
        {
            // Returns a list rather than null, so callers can iterate without a check.
            List<string> retVal = new List<string>();
            FotoTextSplitData d = (FotoTextSplitData)PluginHandler.DataEditor.ReadData(inputString.DataFile, new FotoTextSplitData());
            // An empty path means no image, so the list holds zero or one entry.
            if (d.Image != "") retVal.Add(d.Image);
            return retVal;
        }

        /// <summary>
        /// No downloads are used; a new empty list is returned each call.
        /// </summary>
        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> retVal = new List<string>();
            return retVal;
        }

        public PluginData GetAllInfos()
        {
            PluginData retval = new PluginData();
            retval.PluginVersion = "1.00";
            retval.RVersion = "0001"; // Required Core Version
            retval.Name = "_FotoTextSplit";
            retval.Description = "_FotoTextSplit-description";
            retval.Author = "Sentra Core Team";
            retval.AuthorWWW = "";
            retval.AuthorWWW1 = "";
            retval.Previewable = true;
            retval.Editable = true;
            retval.General = true;
            retval.Footer = true;
            retval.Header = false;
            retval.Category = "diverses graphic";
            return retval;
        }

        
    }
}
