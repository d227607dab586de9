/*
 * Carries a page name and its paragraphs as plain get/set properties, with no logic.
 */
using System.Collections.Generic; 



using System.Windows.Forms;







namespace Seldaria
{  
    public class PageCopyData
    {
        /// <summary>
        /// Starts as an empty list rather than null, but the setter replaces the reference as
        /// given.
        /// </summary>
        List<Paragraph.Paragraph> _paragraphs = new List<Paragraph.Paragraph>();
        string _pagename = string.Empty;

        public List<Paragraph.Paragraph> Paragraphs
        {
            get { return _paragraphs; }
            set { _paragraphs = value; }
        }

        public string PageName
        {
            get { return _pagename; }
            set { _pagename = value; }
        }

    }
}
