using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Formular
{
    /// <summary>
    /// The language tab: the texts the form shows to visitors, one "key=value" a line. The texts of a
    /// language come from ./standard/&lt;Language&gt; (e.g. "de.ini") after the question under
    /// UseMessageKey is answered with yes; they can then be changed freely.
    /// </summary>
    public class LangEditor : UserControl
    {
        ComboBox comboBox1 = new ComboBox();
        Button button1 = new Button();
        TextBox textBox1 = new TextBox();
        string langFile = "";

        public LangEditor()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            comboBox1.Name = "Language";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Bounds = new Rectangle(0, 2, 200, 21);
            button1.Name = "LoadLanguage";
            button1.Bounds = new Rectangle(206, 1, 120, 23);
            button1.Click += button1_Click;
            textBox1.Name = "Texts";
            textBox1.Multiline = true;
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.WordWrap = false;
            textBox1.Dock = DockStyle.Fill;
            textBox1.TextChanged += delegate { Texts = textBox1.Text; };
            top.Controls.AddRange(new Control[] { comboBox1, button1 });
            Controls.AddRange(new Control[] { textBox1, top });
            Size = new Size(400, 328);
        }

        /// <summary>The key of the question asked before a language's texts replace the current ones.</summary>
        public string UseMessageKey { get; set; } = "";
        public string PreseFile { get; set; } = "";
        /// <summary>The file in ./standard/ the texts were taken from, e.g. "de.ini".</summary>
        public string Language { get; set; } = "";
        public string Texts { get; set; } = "";

        /// <summary>Takes the control's texts from the plug-in's language file.</summary>
        public void SetLanguage(string file)
        {
            langFile = file;
            using (LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl(file)) button1.Text = lg.GetMessages("_load_lang");
        }

        /// <summary>Shows Texts and Language, with every language of ./standard/ to choose from.</summary>
        public void UpdateTextbox()
        {
            comboBox1.Items.Clear();
            if (Directory.Exists("./standard/"))
                foreach (string f in Directory.GetFiles("./standard/", "*.ini"))
                    using (LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl(f))
                        comboBox1.Items.Add(new Choice { File = Path.GetFileName(f), Caption = lg.GetMessages("Caption") });
            foreach (Choice c in comboBox1.Items)
                if (c.File == Language) comboBox1.SelectedItem = c;
            textBox1.Text = Texts;
        }

        void button1_Click(object sender, EventArgs e)
        {
            Choice c = comboBox1.SelectedItem as Choice;
            if (c == null) return;
            LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl(langFile);
            using (SentraComponents.Confirm cc = new SentraComponents.Confirm())
            {
                cc.Header = lg.GetMessages("_info");
                cc.Message = lg.GetMessages(UseMessageKey);
                cc.Yes = lg.GetMessages("_yes");
                cc.No = lg.GetMessages("_cancel");
                cc.ShowDialog();
                if (cc.Ret != "yes") return;
            }
            string texts = "";
            foreach (string line in File.ReadAllLines("./standard/" + c.File))
                if (line.Contains("=") && !line.StartsWith("Caption=") && !line.StartsWith("thanks=")) texts += line + Environment.NewLine;
            Language = c.File;
            textBox1.Text = texts;
        }

        class Choice
        {
            public string File, Caption;
            public override string ToString() { return Caption; }
        }
    }
}
