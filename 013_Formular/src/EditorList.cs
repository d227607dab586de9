/*
 * Holds the editor's element list, where each row's Name is the index of its element in
 * xData.FrxData, so the row order, not FrxData's order, decides what is saved and in which order.
 * InitItems builds xData from a form file, creating one element per section whose Type names one
 * of Kinds and adding it through AddRow, then fills the tabs from xData and cData. New rows come
 * from NewElement, which names variables with FreeVar and shows the row with ShowRow.
 * StoreSettings copies the tabs back, and it must run before lib.SaveForm, or the tab edits are
 * not saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Formular
{
    /// <summary>The element list of the editor: reading and saving the form, adding, moving and deleting elements.</summary>
    public partial class Editor
    {
        // The element types in the order of comboBox2's entries 1..14, with their language keys and images.
        static readonly Type[] Kinds = { typeof(InputText), typeof(InputTextArea), typeof(InputMail), typeof(SubmitButton),
            typeof(Fieldset), typeof(Captcha), typeof(Comment), typeof(InputSimpleCheck), typeof(InputSelectBox),
            typeof(CountrySelectBox), typeof(InputFile), typeof(InputRadioBox), typeof(InputRecipientsSelector), typeof(InputHidden) };
        /// <summary>
        /// KindKeys and KindImages run parallel to Kinds, so the same index picks all three: index
        /// 3, SubmitButton, gets "_submit" and image 2.
        /// </summary>
        static readonly string[] KindKeys = { "_text", "_textarea", "_email", "_submit", "_fieldset", "_captcha", "_commentbox",
            "_checkbox", "_selectbox", "_countryselect", "_file_upload", "_radios", "_maillist", "_hidden" };
        /// <summary>
        /// Adding a kind means extending all three arrays in the same position, since AddRow and
        /// NewElement index them together.
        /// </summary>
        static readonly int[] KindImages = { 5, 4, 6, 2, 1, 8, 14, 7, 10, 11, 12, 9, 13, 0 };

        /// <summary>
        /// Reads a form file (the paragraph's CsvFile, the default form or an imported one) into xData
        /// and the element list, and shows it and the paragraph's settings (cData) in the tabs.
        /// </summary>
        private void InitItems(string file)
        {
            ReadIni2Data rd = new ReadIni2Data(file);
            // A fresh FormData replaces the previous one, so an import drops every element loaded
            // before it.
            xData = new FormData();
            rd.StartRead(xData, "Form");
            ListViewEle.Items.Clear();
            foreach (string section in rd.Sections)
            {
                // The section's Type value must equal a class name in Kinds exactly; any other
                // section, including one without a Type, is skipped and its data dropped.
                Type t = Array.Find(Kinds, k => k.Name == rd.Get(section, "Type"));
                if (t == null) continue;
                object ele = Activator.CreateInstance(t);
                rd.StartRead(ele, section);
                // Appending at the current row count keeps the file's section order in the list.
                AddRow(ele, ListViewEle.Items.Count);
            }
            textBox1.Text = xData.Sender;
            textBox2.Text = xData.SenderName;
            textBox3.Text = xData.Receiver;
            textBox4.Text = xData.Subject;
            // Select ignores an index outside the combo's range, so an invalid stored value leaves
            // the current selection as it is.
            Select(comboBox5, xData.LabelPosition);
            checkBox1.Checked = xData.Centering;
            checkBox3.Checked = xData.AddRequired;
            checkBox4.Checked = xData.VCard;
            Select(comboBox8, xData.VCardFormat);
            comboBox1.Text = xData.FormWidth;
            comboBox3.Text = xData.FieldWidth;
            comboBox4.Text = xData.LabelWidth;
            comboBox6.Text = xData.FieldsetMargin;
            comboBox7.Text = xData.FieldPadding;
            comboBox10.Text = xData.InputHeight;
            comboBox11.Text = xData.SelectHeight;
            langEditor1.Texts = xData.LangTexts;
            langEditor1.Language = cData.IntLanguage;
            textBox9.Text = cData.Texts;
            // Only the value "paras" selects radioButton3; any other value, empty included,
            // selects radioButton2.
            radioButton3.Checked = cData.ThanksMode == "paras";
            radioButton2.Checked = !radioButton3.Checked;
            Select(comboBox9, GetIndexofLang(cData.ErrorLang));
        }

        static void Select(ComboBox c, int index)
        {
            if (index >= 0 && index < c.Items.Count) c.SelectedIndex = index;
        }

        /// <summary>The elements in the list's order.</summary>
        private ArrayList Elements()
        {
            ArrayList list = new ArrayList();
            // Rows taken out of the list are not visited, so their elements are left out even
            // though they stay in FrxData.
            foreach (ListViewItem li in ListViewEle.Items) list.Add(xData.FrxData[Convert.ToInt32(li.Name)]);
            return list;
        }

        /// <summary>Takes the tabs' settings into xData and cData.</summary>
        private void StoreSettings()
        {
            xData.Sender = textBox1.Text;
            xData.SenderName = textBox2.Text;
            xData.Receiver = textBox3.Text;
            xData.Subject = textBox4.Text;
            // With nothing selected, SelectedIndex is -1 and that value is stored.
            xData.LabelPosition = comboBox5.SelectedIndex;
            xData.Centering = checkBox1.Checked;
            xData.AddRequired = checkBox3.Checked;
            xData.VCard = checkBox4.Checked;
            xData.VCardFormat = comboBox8.SelectedIndex;
            xData.FormWidth = comboBox1.Text;
            xData.FieldWidth = comboBox3.Text;
            xData.LabelWidth = comboBox4.Text;
            xData.FieldsetMargin = comboBox6.Text;
            xData.FieldPadding = comboBox7.Text;
            xData.InputHeight = comboBox10.Text;
            xData.SelectHeight = comboBox11.Text;
            xData.LangTexts = langEditor1.Texts;
            cData.IntLanguage = langEditor1.Language;
            cData.Texts = textBox9.Text;
            cData.ThanksMode = radioButton3.Checked ? "paras" : "simple";
            // With no language selected, cData.ErrorLang keeps its previous value.
            if (comboBox9.SelectedIndex >= 0) cData.ErrorLang = Errors[comboBox9.SelectedIndex];
        }

        /// <summary>Adds the element to xData and its row to the list at the given position.</summary>
        private ListViewItem AddRow(object ele, int at)
        {
            // The element's type must be one of Kinds; otherwise k is -1 and the KindKeys lookup
            // throws.
            int k = Array.IndexOf(Kinds, ele.GetType());
            xData.FrxData.Add(ele);
            ListViewItem li = new ListViewItem(Lg.GetMessages(KindKeys[k]), KindImages[k]);
            // The name is the element's position in FrxData, so the third element added gets "2".
            // Because FrxData is only added to here, the name stays valid when rows move or are
            // removed.
            li.Name = (xData.FrxData.Count - 1).ToString();
            // Four empty sub-items give the row cells for the further columns before ShowRow
            // writes them.
            li.SubItems.AddRange(new string[] { "", "", "", "" });
            ListViewEle.Items.Insert(at, li);
            ShowRow(li);
            return li;
        }

        private void ShowRow(ListViewItem li)
        {
            object ele = xData.FrxData[Convert.ToInt32(li.Name)];
            FormField f = ele as FormField;
            VCardField v = ele as VCardField;
            // VCardField is tested before FormField, so an element matching both gets the vCard
            // column built from checkBox4's state.
            if (v != null) RefreshListItem(li, v.ChkRequired, v.Label, v.ServerVar, Libary.MakeVardInfo(checkBox4, v.VCard, Vcard));
            else if (f != null) RefreshListItem(li, f.ChkRequired, f.Label, f.ServerVar, "");
            else if (ele is InputHidden) RefreshListItem(li, false, "", ((InputHidden)ele).ServerVar, ((InputHidden)ele).DefaultValue);
            else if (ele is Fieldset) RefreshListItem(li, false, ((Fieldset)ele).Label, "", "");
            else if (ele is Captcha) RefreshListItem(li, true, ((Captcha)ele).Label, "", "");
            else if (ele is Comment) RefreshListItem(li, false, ((Comment)ele).Label, ((Comment)ele).ServerVar, "");
            else
            {
                // Every type not matched above is cast to SubmitButton, so any other kind throws
                // here.
                SubmitButton s = (SubmitButton)ele;
                // The style drives the button's description key: "btn-primary" gives "_primary".
                string rk = "_" + s.Style.Replace("btn-", "");
                if (s.DesignMode) rk = Lg.GetMessages("_designer_submit");
                RefreshListItem(li, false, s.Label, s.ServerVar, Lg.GetMessages(rk));
            }
        }

        /// <summary>
        /// Inserts a new element of the kind (an index into Kinds) below the selected row, with a free
        /// variable name and the error message of the language chosen for new elements, and opens its
        /// dialog; cancelling it removes the row again.
        /// </summary>
        private void NewElement(int kind)
        {
            object ele = Activator.CreateInstance(Kinds[kind]);
            // The variable stem is the key without its underscores: "_file_upload" gives
            // "fileupload", while the caption is the key's localized text.
            string name = KindKeys[kind].Substring(1).Replace("_", ""), caption = Lg.GetMessages(KindKeys[kind]);
            // Error texts come from the language chosen in comboBox9; with none chosen, new
            // elements start with an empty error text.
            Hashtable texts = comboBox9.SelectedIndex >= 0 ? (Hashtable)ErrorLang[Errors[comboBox9.SelectedIndex]] : null;
            // A key missing from the table yields null, which Convert.ToString turns into "".
            string error = texts == null ? "" : Convert.ToString(texts[Lib.ErrorKey(Kinds[kind])]);
            if (ele is FormField) { ((FormField)ele).Label = caption; ((FormField)ele).ServerVar = FreeVar(name); ((FormField)ele).ErrorText = error; }
            if (ele is InputHidden) ((InputHidden)ele).ServerVar = FreeVar(name);
            if (ele is Fieldset) ((Fieldset)ele).Label = caption;
            if (ele is SubmitButton) ((SubmitButton)ele).Label = caption;
            if (ele is Captcha) { ((Captcha)ele).Label = caption; ((Captcha)ele).ErrorText = error; }
            // Comments get the stem "comment" rather than "commentbox", so the first becomes
            // "comment1".
            if (ele is Comment) ((Comment)ele).ServerVar = FreeVar("comment");

            // The new row goes directly below the selected one, or at the end when nothing is
            // selected.
            int at = ListViewEle.SelectedIndices.Count > 0 ? ListViewEle.SelectedIndices[0] + 1 : ListViewEle.Items.Count;
            ListViewItem li = AddRow(ele, at);
            ListViewEle.SelectedItems.Clear();
            li.Selected = true;
            // ParaSelected and FirstEdit are set before EditElement so it treats this row as the
            // newly added one.
            ParaSelected = at;
            FirstEdit = true;
            EditElement();
        }

        /// <summary>The name followed by the lowest number that no element's variable has yet, e.g. "text1".</summary>
        private string FreeVar(string name)
        {
            List<string> used = new List<string>();
            // Only listed elements count, so the name of a removed row's element can be given out
            // again.
            foreach (object ele in Elements())
            {
                if (ele is FormField) used.Add(((FormField)ele).ServerVar);
                if (ele is InputHidden) used.Add(((InputHidden)ele).ServerVar);
                if (ele is Comment) used.Add(((Comment)ele).ServerVar);
            }
            int n = 1;
            while (used.Contains(name + n)) n++;
            return name + n;
        }

        private void MoveRow(int step)
        {
            if (ListViewEle.SelectedItems.Count == 0) return;
            ListViewItem li = ListViewEle.SelectedItems[0];
            int to = li.Index + step;
            // A move past either end, such as moving the top row up, does nothing.
            if (to < 0 || to >= ListViewEle.Items.Count) return;
            // Removing and reinserting the same item keeps its Name, so it still points to the
            // same element; selection is set again after the insert.
            ListViewEle.Items.Remove(li);
            ListViewEle.Items.Insert(to, li);
            li.Selected = true;
            li.EnsureVisible();
        }

        void ListViewEle_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool any = ListViewEle.SelectedItems.Count > 0;
            // Edit, delete and the two move buttons only work on a selected row, so they are
            // enabled only while one exists.
            toolStripButton1.Enabled = toolStripButton3.Enabled = toolStripButton11.Enabled = toolStripButton12.Enabled = any;
        }

        void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 0 is the resting entry; resetting to it below fires this handler again, which
            // then returns here.
            if (comboBox2.SelectedIndex <= 0) return;
            // Entry 5 gives kind 4, a Fieldset.
            int kind = comboBox2.SelectedIndex - 1;
            comboBox2.SelectedIndex = 0;
            NewElement(kind);
        }

        /// <summary>
        /// Shortcut buttons for Fieldset, InputText, InputSimpleCheck, InputRadioBox,
        /// InputSelectBox and Comment, by their index in Kinds.
        /// </summary>
        void toolStripButton5_Click(object sender, EventArgs e) { NewElement(4); }
        void toolStripButton6_Click(object sender, EventArgs e) { NewElement(0); }
        void toolStripButton9_Click(object sender, EventArgs e) { NewElement(7); }
        void toolStripButton10_Click(object sender, EventArgs e) { NewElement(11); }
        void toolStripButton13_Click(object sender, EventArgs e) { NewElement(8); }
        void toolStripButton14_Click(object sender, EventArgs e) { NewElement(6); }
        void toolStripButton11_Click(object sender, EventArgs e) { MoveRow(-1); }
        void toolStripButton12_Click(object sender, EventArgs e) { MoveRow(1); }

        void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (ListViewEle.SelectedItems.Count > 0) EditElement();
        }

        /// <summary>Takes the selected row out of the list; its element stays in FrxData but is no longer saved.</summary>
        void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (ListViewEle.SelectedItems.Count > 0) ListViewEle.SelectedItems[0].Remove();
        }

        void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Opens the help file for the plugin's language through the shell, using its full
            // path.
            System.Diagnostics.Process.Start(Path.GetFullPath(help.HelpFile(_data.PlugLang)));
        }

        void toolStripButton15_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage5;
        }

        void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // The vCard column depends on checkBox4, so every row is redrawn when it changes.
            foreach (ListViewItem li in ListViewEle.Items) ShowRow(li);
        }

        void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "*.ini|*.ini", FileName = FormId + ".ini" })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // Only xData and the listed elements go to the exported file; cData is not
                // written.
                StoreSettings();
                lib.SaveForm(dlg.FileName, xData, Elements());
            }
        }

        void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "*.ini|*.ini" })
                if (dlg.ShowDialog() == DialogResult.OK) InitItems(dlg.FileName);
        }

        /// <summary>Saves the element list to the CsvFile and the settings to the DataFile, and closes.</summary>
        void button1_Click(object sender, EventArgs e)
        {
            // StoreSettings runs first so both files get the current tab values.
            StoreSettings();
            lib.SaveForm(CSV_File, xData, Elements());
            lib.SaveData(_data.DataFile, cData);
            DialogResult = DialogResult.OK;
            Close();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // Both timers act once: each disables itself on its first tick.
            timer1.Enabled = false;
            langEditor1.Width = panel7.Width;
            langEditor1.Height = panel7.Height;
        }

        void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Selects the first row when rows exist and none is selected, which also enables the
            // row buttons.
            if (ListViewEle.Items.Count > 0 && ListViewEle.SelectedItems.Count == 0) ListViewEle.Items[0].Selected = true;
        }
    }
}
