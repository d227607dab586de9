/*
 * Modal dialog for editing a newline-separated word list held in Words, with no presets. On load
 * it sets its captions from LangFile and shows the words sorted and space-separated; button1
 * rebuilds Words as one unique word per line and sets Ret to "ok", while button2 only closes and
 * leaves Ret as "cancel".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SearchCore
{
    public class WhiteList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private Label label1;

        private string _langfile = "";
        /// <summary>
        /// Set to "ok" only by button1_Click; closing through button2 or the window frame keeps
        /// "cancel".
        /// </summary>
        private string _ret = "cancel";
        private string _words = "";

        public WhiteList()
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
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(13, 237);
            this.button1.Name = "button1";
            this.button1.Size = new Size(116, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(266, 237);
            this.button2.Name = "button2";
            this.button2.Size = new Size(116, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Location = new Point(13, 80);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(369, 116);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1";
            // 
            // WhiteList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(394, 286);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WhiteList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WhiteList";
            this.Load += new EventHandler(this.WhiteList_Load);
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

        private void WhiteList_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl(_langfile);
            this.Text = lang.GetMessages("_whitelist");
            button1.Text = lang.GetMessages("_ok");
            button2.Text = lang.GetMessages("_cancel");
            label1.Text = lang.GetMessages("_wl_info").Replace("<br>", Environment.NewLine);

            // No leading trim follows here, so a trailing newline in Words such as "b\r\na\r\n"
            // shows as " a b " with a leading space; the empty entry is dropped again by
            // button1_Click.
            string tmp = _words.Replace(Environment.NewLine, " ");
            String[] list = tmp.Split(new Char[] {' '});
            Array.Sort(list);
            
            foreach (String s in list)
            {
                textBox1.Text = textBox1.Text + s + " ";
            }

            lang.Dispose();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tokens are de-duplicated case-sensitively before trimming and keep the order of the box,
        /// and empty tokens from extra spaces are skipped, so "a  b a" becomes "a\r\nb\r\n".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _ret = "ok";
            _words = "";
            String[] list = textBox1.Text.Split(new Char[] {' '});
            System.Collections.ArrayList rewrite = new System.Collections.ArrayList();

            for (int i = 0; i < list.Length; i++)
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

            this.Close();
        }
    }
}
