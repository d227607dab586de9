/*
 * A user control that lets the user pick a border style ("none", "solid", "dotted" and the rest)
 * from an owner-drawn drop-down list, drawing a small preview of each style before its name. The
 * FontFamily property selects an entry by name, and choosing an item raises FontFamilyChanged with
 * the chosen name. The getActive flag wraps selections made by the code itself so that
 * comboBox1_SelectedIndexChanged updates state without raising the event. Names not in the list
 * put the control into an error state, with a tinted background and a balloon tooltip, which the
 * next valid selection clears. FontFamilyAdd can append extra names below a separator line, which
 * cannot stay selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedFeatures
{
    public partial class strBorderStyleSelector : UserControl
    {
        /// <summary>
        /// Handler type for FontFamilyChanged; the FontChangedArgs argument carries the chosen name
        /// in its FontFamily property.
        /// </summary>
        public delegate void FontFamilyChangedHandler(object sender, FontChangedArgs e);
        private FontFamilyChangedHandler FontFamilyChangedEvent;
        /// <summary>
        /// Explicit add and remove store handlers in FontFamilyChangedEvent, which
        /// comboBox1_SelectedIndexChanged checks for null before invoking.
        /// </summary>
        public event FontFamilyChangedHandler FontFamilyChanged
        {
            add { FontFamilyChangedEvent += value; }
            remove { FontFamilyChangedEvent -= value; }
        }

        #region Properties
        /// <summary>
        /// Setting an empty string selects item 0 ("none"). A listed name is selected with
        /// getActive set, so no event is raised. Any other name selects item 0 and shows the error
        /// tooltip.
        /// </summary>
        public string FontFamily { get { return _fontfamily; } set
        {
            if (value == "")
            {
                comboBox1.SelectedIndex = 0;
                return;
            }

            if (comboBox1.Items.Contains(value))
            {
                if (_fontfamily != value)
                {
                    getActive = true;
                    _fontfamily = value;
                } //if
                else
                {
                    getActive = true;                    
                }
                // Assigning SelectedItem runs comboBox1_SelectedIndexChanged synchronously while
                // getActive is still true, so state is updated but the event is skipped.
                comboBox1.SelectedItem = _fontfamily;
                getActive = false;
            }
            else
            {
                comboBox1.SelectedIndex = 0;
                getActive = true;
                SetErrorColor(value);
                getActive = false;
            }
        }
        }
        /// <summary>
        /// The order matters, because comboBox1_DrawItemEvent picks each preview by index: 1 to 4
        /// are drawn as lines, and 5 to 8 use imageList1 images 0 to 3.
        /// </summary>
        private string[] strName = { "none", "solid", "dotted", "dashed", "double", "groove", "ridge", "inset", "outset" };
        private string _fontfamily = "";
        /// <summary>
        /// True while a tooltip from SetErrorColor exists, so the next valid selection disposes it.
        /// </summary>
        private bool init = false;
        private bool getActive = false;
        private ToolTip Tip = null;
        /// <summary>
        /// Last valid selection, restored when the user picks a separator.
        /// </summary>
        private int currentIndex = 0;
        #endregion

        public strBorderStyleSelector()
        {
            InitializeComponent();

            comboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItemEvent);
            comboBox1.Items.Clear();
            // Initialize the items by adding the strings
            for (int i = 0; i < strName.Length; ++i)
                comboBox1.Items.Add(strName[i]);           
            // Selecting index 0 here runs the change handler, but no FontFamilyChanged subscriber
            // can exist yet.
            comboBox1.SelectedIndex = 0;
            comboBox1.Invalidate();
        }

        /// <summary>
        /// The separator is added only once and duplicate names are ignored. The added entries have
        /// no preview and are drawn as text only.
        /// </summary>
        public void FontFamilyAdd(string name)
        {
            if (!comboBox1.Items.Contains("------------")) comboBox1.Items.Add("------------");
            if (!comboBox1.Items.Contains(name)) comboBox1.Items.Add(name);
            getActive = false;
        }
        /// <summary>
        /// The tooltip is created lazily and reused while init stays true. Its title shows the
        /// rejected name.
        /// </summary>
        private void SetErrorColor(string fntName)
        {
            if (Tip == null) Tip = new System.Windows.Forms.ToolTip();
            comboBox1.BackColor = Color.MistyRose;
            Tip.ToolTipTitle = fntName;
            Tip.IsBalloon = true;
            init = true;
            Tip.SetToolTip(comboBox1, "Dieser Font wird nicht gefunden" + Environment.NewLine +
                "Bitte wähle einen anderen.");
        }
        /// <summary>
        /// Draws one item: the background, the style preview between x+5 and x=25, then the item
        /// text at x+30. Colours are white on RoyalBlue for the selected item, and the combo box's
        /// ForeColor on its BackColor otherwise.
        /// </summary>
        private void comboBox1_DrawItemEvent(Object sender, DrawItemEventArgs e)
        {                       
            e.DrawBackground();
            int itemNo = 0;
            ComboBox cb = sender as ComboBox;
            Font myfont = Font;
            // The preview line sits at a fixed offset inside each item. With the designer height
            // of 22, sepYPos is 22/2 - 4 = 7.
            int sepYPos = cb.Height / 2 - 4;
            // The default pen style is Dot, which index 2 ("dotted") uses unchanged. The other
            // line styles override it.
            Pen myPen = new Pen(Color.White); myPen.Width = 2;
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                if (e.Index == 1)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                }
                if (e.Index == 2) e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                if (e.Index == 3)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                }
                if (e.Index == 4)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // "double" is drawn as two solid lines, 2 pixels above and 2 pixels below
                    // sepYPos.
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos - 2, 25, e.Bounds.Y + sepYPos - 2);
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos + 2, 25, e.Bounds.Y + sepYPos + 2);
                }

                if (e.Index == 5) { e.Graphics.DrawImage(imageList1.Images[0], e.Bounds.X + 5, e.Bounds.Y + 2); }
                if (e.Index == 6) { e.Graphics.DrawImage(imageList1.Images[1], e.Bounds.X + 5, e.Bounds.Y + 2); }
                if (e.Index == 7) { e.Graphics.DrawImage(imageList1.Images[2], e.Bounds.X + 5, e.Bounds.Y + 2); }
                if (e.Index == 8) { e.Graphics.DrawImage(imageList1.Images[3], e.Bounds.X + 5, e.Bounds.Y + 2); }
                
                // itemNo is 0, so the text starts at the top edge of the item bounds.
                e.Graphics.DrawString(cb.Items[e.Index].ToString(),
                              myfont, new SolidBrush(Color.White),
                              new Point(e.Bounds.X + 30, e.Bounds.Y + itemNo));
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(cb.BackColor), e.Bounds);

                if (e.Index == 1)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    myPen.Color = cb.ForeColor;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                }
                if (e.Index == 2)
                {
                    myPen.Color = cb.ForeColor;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                }
                if (e.Index == 3)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    myPen.Color = cb.ForeColor;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos, 25, e.Bounds.Y + sepYPos);
                }
                if (e.Index == 4)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    myPen.Color = cb.ForeColor;
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos - 2, 25, e.Bounds.Y + sepYPos - 2);
                    e.Graphics.DrawLine(myPen, e.Bounds.X + 5, e.Bounds.Y + sepYPos + 2, 25, e.Bounds.Y + sepYPos + 2);
                }

                if (e.Index == 5)
                {
                    e.Graphics.DrawImage(imageList1.Images[0], e.Bounds.X + 5, e.Bounds.Y + 2);
                }
                if (e.Index == 6)
                {
                    e.Graphics.DrawImage(imageList1.Images[1], e.Bounds.X + 5, e.Bounds.Y + 2);
                }
                if (e.Index == 7)
                {
                    e.Graphics.DrawImage(imageList1.Images[2], e.Bounds.X + 5, e.Bounds.Y + 2);
                }
                if (e.Index == 8)
                {
                    e.Graphics.DrawImage(imageList1.Images[3], e.Bounds.X + 5, e.Bounds.Y + 2);
                }

                e.Graphics.DrawString(cb.Items[e.Index].ToString(), myfont,
                                      new SolidBrush(cb.ForeColor), new Point(e.Bounds.X + 30, e.Bounds.Y + itemNo));
            }
            // The pen is created anew for each item and is disposed here. The brushes are not.
            myPen.Dispose();
            e.DrawFocusRectangle();            
        }

        /// <summary>
        /// Runs for both user and programmatic selections. It updates _fontfamily and currentIndex
        /// in every case except a separator, and raises the event only when getActive is false.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedItem = (string)comboBox1.SelectedItem;
            // Choosing a separator line snaps back to currentIndex. The nested change event
            // returns early because getActive is set.
            if (selectedItem.StartsWith("-----"))
            {
                getActive = true;
                comboBox1.SelectedIndex = currentIndex;
                getActive = false;
                return;
            }
            comboBox1.BackColor = System.Drawing.Color.White;
            if (init)
            {
                Tip.Dispose();
                Tip = null;
            }
            init = false;
            _fontfamily = comboBox1.SelectedItem.ToString();
            // Index 0 always reports "none".
            if (comboBox1.SelectedIndex == 0) _fontfamily = "none";
            currentIndex = comboBox1.SelectedIndex;
            // Programmatic selections stop here, after the state above has already been updated.
            if (getActive) return;
            if (FontFamilyChangedEvent != null)
            {
                FontChangedArgs args = new FontChangedArgs();
                args.FontFamily = _fontfamily;
                FontFamilyChangedEvent(this, args);
            }
        }
    }
}
