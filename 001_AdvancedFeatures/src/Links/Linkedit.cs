using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdvancedFeatures;
using FastLinks;
using Pages;

namespace Links
{
    /// <summary>
    /// Edits a link. LinkText holds 37 '|'-separated fields: [0] the kind ("url" or "page"),
    /// [1] the page (a key of PageStructure), [2] the address of a url link, [3] the target
    /// ("_blank" opens a new window); the other fields go back as they came. An empty address
    /// gives the empty link (36 '|'). "{{equal}}", under which PropertyViewer stores "=", is read
    /// as "=". Ret is "ok" after OK.
    /// </summary>
    public class Linkedit : FeaturesDialog
    {
        public string Ret = "cancel";
        public bool HideSpecialLinks;
        public string Path2Paragraphs = "", Path2Images = "";
        public Dictionary<string, Page> PageStructure = new Dictionary<string, Page>();
        private string[] fields = new string[37];
        private ComboBox kind;
        private TextBox address;
        private CheckBox blank;

        public string LinkText
        {
            get { return string.Join("|", fields); }
            set
            {
                fields = (value ?? "").Replace("{{equal}}", "=").Split('|');
                Array.Resize(ref fields, Math.Max(37, fields.Length));
            }
        }

        protected override void FillRows()
        {
            kind = new ComboBox();
            kind.DropDownStyle = ComboBoxStyle.DropDownList;
            kind.Items.AddRange(new object[] { "url", "page" });
            kind.SelectedItem = fields[0] == "page" ? "page" : "url";
            Row("_link_type", kind);
            address = new TextBox();
            address.Width = 250;
            address.Text = fields[0] == "page" ? fields[1] : fields[2];
            Row("_link", address);
            Button pick = Row("_select_page", new Button());
            pick.Text = "...";
            pick.Click += delegate
            {
                Pageselector ps = new Pageselector();
                ps.LangFile = LangFile;
                ps.PageStructure = PageStructure;
                ps.ParaChange += delegate(object s, ParagraphChangeArgs a)
                {
                    address.Text = a.Parameter();
                    kind.SelectedItem = "page";
                    ps.Close();
                };
                ps.ShowDialog();
            };
            blank = Row("_new_window", new CheckBox());
            blank.Checked = fields[3] == "_blank";
        }

        protected override void TakeValues()
        {
            bool page = (string)kind.SelectedItem == "page";
            fields[0] = (string)kind.SelectedItem;
            fields[1] = page ? address.Text : "";
            fields[2] = page ? "" : address.Text;
            fields[3] = blank.Checked ? "_blank" : "";
            if (address.Text == "") fields = new string[37];
            Ret = "ok";
        }
    }
}
