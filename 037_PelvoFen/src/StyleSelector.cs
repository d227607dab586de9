/*
 * Lets the user pick a style from the subfolders of ./images, each shown as a clickable row built
 * from its Left, Center and Right images plus its folder name. The caller sets Style and LangFile
 * before showing the form, because the Load handler reads both. Afterwards Style holds the last
 * chosen folder name, and Ret is "ok" only if the OK button closed the form. Clicks on a row, its
 * label or its center image all go through UpdatePanels, which highlights the matching row.
 */
using System;
using System.Windows.Forms;

namespace PelvoFen
{
    public partial class StyleSelector : Form
    {
        string _style = "";
        string _ret = "cancel";
        string _langfile = "";
        /// <summary>
        /// Parallel fixed-size arrays indexed by a folder's position in the sorted list. At most
        /// 100 rows are built, and slots stay null for folders whose images failed to load.
        /// </summary>
        Panel[] MyStyles = new Panel[100];
        Label[] Ml = new Label[100];
        PictureBox[] P1 = new PictureBox[100];
        public StyleSelector()
        {
             InitializeComponent();
        }

        public string Style
        {
            get { return _style;}
            set {  _style = value;}
        }
        public string Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

       
        private void StyleSelector_Load(object sender, EventArgs e)
        {
            string[] Dirs = System.IO.Directory.GetDirectories("./images");
            int pos = 5;
            int countst = 0;
            this.Text = _style;

            LangCtrl.LangCtrl lg = new LangCtrl.LangCtrl();
            lg.LangFile = _langfile;
            lg.Init();
            button1.Text = lg.GetMessages("_ok");
            button2.Text = lg.GetMessages("_cancel");
            lg.Dispose();
            // Sorting keeps the rows in name order, and each folder's index in this order is the
            // array slot it uses.
            Array.Sort(Dirs);
            foreach (string d in Dirs)
            {
                // Folders past the hundredth are counted but get no row, which keeps every index
                // inside the arrays.
                if (countst <= 99)
                {
                    try
                    {
                        Ml[countst] = new Label();
                        Ml[countst].Text = System.IO.Path.GetFileName(d);
                        Ml[countst].Left = 175;
                        Ml[countst].Top = 2;
                        Ml[countst].Width = 200;
                        Ml[countst].Tag = System.IO.Path.GetFileName(d);
                      
                        P1[countst]= new PictureBox();
                        P1[countst].Left = 13;
                        P1[countst].Top = 2;
                        P1[countst].Width = 150;
                        P1[countst].Height = 16;
                        P1[countst].BackgroundImageLayout = ImageLayout.Stretch;
                        P1[countst].Tag = System.IO.Path.GetFileName(d);
                        // A missing Center, Right or Left image throws before the row panel is
                        // created, so the catch skips the whole folder and leaves its MyStyles
                        // slot null.
                        P1[countst].BackgroundImage = System.Drawing.Image.FromFile(d + "/Center.png");

                        PictureBox P2 = new PictureBox();
                        P2.Left = 163;
                        P2.Top = 2;
                        P2.Width = 8;
                        P2.Height = 16;
                        P2.BackgroundImage = System.Drawing.Image.FromFile(d + "/Right.png");

                        PictureBox P3 = new PictureBox();
                        P3.Left = 5;
                        P3.Top = 2;
                        P3.Width = 8;
                        P3.Height = 16;
                        P3.BackgroundImage = System.Drawing.Image.FromFile(d + "/Left.png");
      
                        MyStyles[countst] = new Panel();
                        MyStyles[countst].BorderStyle = BorderStyle.FixedSingle;
                        if (_style == System.IO.Path.GetFileName(d))
                        {
                            MyStyles[countst].BackColor = System.Drawing.Color.LightBlue;
                        }
                        else MyStyles[countst].BackColor = System.Drawing.Color.WhiteSmoke;
                        MyStyles[countst].Left = 5;
                        MyStyles[countst].Top = pos;
                        MyStyles[countst].Width = 390;
                        MyStyles[countst].Height = 22;
                        MyStyles[countst].Tag = System.IO.Path.GetFileName(d);

                        MyStyles[countst].Controls.Add(P3);
                        MyStyles[countst].Controls.Add(P1[countst]);
                        MyStyles[countst].Controls.Add(P2);
                        MyStyles[countst].Controls.Add(Ml[countst]);
                        // Only the row panel, its label and the center image get click handlers;
                        // the two edge images have none.
                        MyStyles[countst].MouseClick += new MouseEventHandler(pa_MouseClick);
                        Ml[countst].MouseClick += new MouseEventHandler(StyleSelector_MouseClick);
                        P1[countst].MouseClick += new MouseEventHandler(StyleSelectorpi_MouseClick);
                        panel1.Controls.Add(MyStyles[countst]);
                        // Advances only after a row is added, so skipped folders leave no gap:
                        // rows sit at 5, 32, 59 and so on, 27 apart for a row 22 high.
                        pos = pos + 27;
                    }
                    catch { }
                }
                // Incremented even when a folder failed, so slot numbers stay aligned with the
                // sorted directory list.
                countst++;
            }//foreach
        }

        private void StyleSelectorpi_MouseClick(object sender, MouseEventArgs e)
        {
            string tg =  ((PictureBox)sender).Tag.ToString();
            UpdatePanels(tg);
        }
        private void StyleSelector_MouseClick(object sender, MouseEventArgs e)
        {
            string tg = ((Label)sender).Tag.ToString();
            UpdatePanels(tg);
        }
        private void pa_MouseClick(object sender, MouseEventArgs e)
        {
            string tg = ((Panel)sender).Tag.ToString();
            UpdatePanels(tg);
        }
       
        /// <summary>
        /// Scans all 100 slots, skipping null ones, and highlights only the rows whose tag equals
        /// the chosen name; the form title also shows the choice.
        /// </summary>
        private void UpdatePanels(string newstr) 
        {
           
            this.Text = newstr;
            _style = newstr;
            for (int i = 0; i < 100;i++ )
            {
               
                if (MyStyles[i] != null)
                {
                    if (MyStyles[i].Tag.ToString() == newstr)
                        MyStyles[i].BackColor = System.Drawing.Color.LightBlue;
                    else MyStyles[i].BackColor = System.Drawing.Color.WhiteSmoke;
                }
            }

            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel comes from button2's DialogResult set in the designer, which leaves the
            // result at its initial "cancel" value.
            _ret = "ok";
            this.Close();
        }
    }
}
