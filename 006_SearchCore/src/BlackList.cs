/*
 * Modal dialog for editing a word list held as newline-separated text in Words. On load it sets
 * its captions from LangFile, lists the preset files found in a wordfiles folder and shows the
 * words sorted and space-separated in a multiline box. The preset button merges the chosen file
 * into the box, either replacing or appending, then removes duplicates and sorts. OK rebuilds
 * Words from the box with one unique word per line and sets Ret to "ok"; closing any other way
 * leaves Ret as "cancel". LangFile and Words must be set before the form is shown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SearchCore
{
    public class BlackList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private Button button3;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label label1;

        private string _langfile = "";
        /// <summary>
        /// Stays "cancel" unless button1_Click runs, which separates a confirmed edit from a
        /// dismissed one.
        /// </summary>
        private string _ret = "cancel";
        /// <summary>
        /// Newline-separated word list, read on load and replaced only by button1_Click.
        /// </summary>
        private string _words = "";

        public BlackList()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.button3 = new Button();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(21, 411);
            this.button1.Name = "button1";
            this.button1.Size = new Size(145, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(338, 411);
            this.button2.Name = "button2";
            this.button2.Size = new Size(145, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(21, 118);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(462, 270);
            this.textBox1.TabIndex = 3;
            // 
            // button3
            // 
            this.button3.Location = new Point(338, 72);
            this.button3.Name = "button3";
            this.button3.Size = new Size(145, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(21, 72);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(49, 22);
            this.comboBox1.TabIndex = 5;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(99, 73);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(194, 22);
            this.comboBox2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            // 
            // BlackList
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.WhiteSmoke;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(505, 464);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlackList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BlackList";
            this.Load += new EventHandler(this.BlackList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public String LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        public String Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        public String Words
        {
            get { return _words; }
            set { _words = value; }
        }

        private void BlackList_Load(object sender, EventArgs e)
        {
            // Captions come from the language file named by LangFile, so that property must be set
            // before the form loads.
            LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl(_langfile);
            this.Text = lang.GetMessages("_blacklist");
            button1.Text = lang.GetMessages("_ok");
            button2.Text = lang.GetMessages("_cancel");
            button3.Text = lang.GetMessages("_load_preset");
            label1.Text = lang.GetMessages("_bl_info").Replace("<br>", Environment.NewLine);

            comboBox1.Items.Clear();
            // The path is relative to the working directory, not the plugin folder. The preset
            // box gets a selection and the preset button is enabled only when a .ini file is found.
            String[] files = System.IO.Directory.Exists("./wordfiles") ? System.IO.Directory.GetFiles("./wordfiles", "*.ini") : new String[0];
            foreach (String file in files)
            {
                FileInfo fi = new FileInfo(file);
                comboBox1.Items.Add(fi.Name.Replace(".ini", ""));
            }
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
            button3.Enabled = comboBox1.Items.Count > 0;

            comboBox2.Items.Clear();
            // Item order matters: button3_Click clears the box only for index 0 and appends for
            // any other index, and appending is preselected.
            comboBox2.Items.Add(lang.GetMessages("_bl_overwrite"));
            comboBox2.Items.Add(lang.GetMessages("_bl_append"));
            comboBox2.SelectedIndex = 1;

            // A trailing newline leaves an empty entry that sorts first, so "b\r\na\r\n" becomes
            // ["", "a", "b"] and the box reads " a b "; TrimStart with an empty array then strips
            // the leading whitespace to give "a b ".
            string tmp = _words.Replace(Environment.NewLine, " ");
            String[] list = tmp.Split(new Char[] { ' ' });
            Array.Sort(list);

            foreach (String s in list)
            {
                textBox1.Text = textBox1.Text + s + " ";
            }

            textBox1.Text = textBox1.Text.TrimStart(new Char[] { });
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Splits the box on spaces, keeps the first occurrence of each token with a case-sensitive
        /// match, then trims and drops empty tokens, so "b a b  " yields "b\r\na\r\n" in box order
        /// with no sorting.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _words = "";

            String[] list = textBox1.Text.Split(new Char[] { ' ' });
            System.Collections.ArrayList rewrite = new System.Collections.ArrayList();

            for (int i = 0; i < list.Length; i++ )
            {
                if (!rewrite.Contains(list[i]))
                    rewrite.Add(list[i]);
            }

            foreach (String s in rewrite)
            {
                String word = s.Trim();
                if (String.IsNullOrEmpty(word)) continue;
                _words = _words + word + Environment.NewLine;
            }

            _ret = "ok";
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Reads the whole preset named by comboBox1, which load gives a selection whenever
            // this button is enabled.
            FileInfo fw = new FileInfo("./wordfiles/" + comboBox1.SelectedItem + ".ini");
            TextReader trw = new StreamReader(fw.FullName);
            string con = trw.ReadToEnd();
            trw.Close();
            trw.Dispose();

            if(comboBox2.SelectedIndex == 0)
            {
                textBox1.Text = "";
            }
            // Preset lines become spaces and are joined to the current text, each word after a space,
            // then the whole box is split again, removing duplicates against both sources.
            string tmp = con.Replace(Environment.NewLine, " ");
            String[] list = tmp.Split(new Char[] { ' ' });
            foreach (String s in list)
            {
                textBox1.Text = textBox1.Text + " " + s;
            }

            // Duplicates are removed from the untrimmed tokens, and the empty tokens left by
            // doubled spaces collapse to one that the rebuild below skips.
            list = textBox1.Text.Split(new Char[] { ' ' });
            System.Collections.ArrayList rewrite = new System.Collections.ArrayList();

            for (int i = 0; i < list.Length; i++)
            {
                if (!rewrite.Contains(list[i]))
                    rewrite.Add(list[i]);
            }

            // Sorted with the default string comparer, unlike button1_Click, which keeps the order
            // of the box.
            rewrite.Sort();
            textBox1.Text = "";

            foreach (String s in rewrite)
            {
                String word = s.Trim();
                if (String.IsNullOrEmpty(word)) continue;
                textBox1.Text = textBox1.Text + word + " ";
            }

            textBox1.Text = textBox1.Text.TrimStart(new Char[] { });
        }
    }
}
