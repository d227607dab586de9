/*
 * Implements a Windows Forms dialog that edits the display settings of one BoxItem: colours,
 * font-size offsets, border width, image scale and background mode. On Load the form localises
 * every caption through the language controller and fills the combo boxes. It then seeds the
 * colour selectors, copies the item's values into the controls with MyLoadControls, and only after
 * that attaches the colour-change handlers. From then on every control handler writes straight
 * into the shared _item, so the object given through Item changes while the user edits. OK only
 * sets Ret to "ok"; Cancel closes without restoring anything, and Default copies fields from the
 * Default item and reloads the controls. Keys present in the item's NotEditable collection hide or
 * disable the matching controls.
 */
#region

using System;
using System.Windows.Forms;
using LangCtrl;
using SentraComponents;

#endregion

namespace Teaser {
    /// <summary>
    /// Zusammenfassung für BoxEdit.
    /// </summary>
    public class BoxEdit : Form {
        /// <summary>
        /// Runs when the form is first shown, so Lg, LangFile, Item, Default and BoxMode must
        /// already be set: this method and MyLoadControls read them directly. Every caption is
        /// looked up by key in the language controller, replacing the texts the designer assigned.
        /// </summary>
        private void BoxEdit_Load(object sender, EventArgs e) {
            Text = _lg.GetMessages("_boxeditor");
            button1.Text = _lg.GetMessages("_ok");
            button2.Text = _lg.GetMessages("_cancel");
            button3.Text = _lg.GetMessages("_default");

            // These labels sit at the same positions as colour selectors, so their text is what
            // shows when a selector is hidden. "_not_editable" is the starting text, and
            // MyLoadControls switches it to "_inherit" where a colour is inherited.
            label2.Text = _lg.GetMessages("_not_editable");
            label3.Text = _lg.GetMessages("_not_editable");
            label4.Text = _lg.GetMessages("_not_editable");
            label19.Text = _lg.GetMessages("_not_editable");
            label20.Text = _lg.GetMessages("_not_editable");
            label21.Text = _lg.GetMessages("_not_editable");
            label22.Text = _lg.GetMessages("_not_editable");
            label23.Text = _lg.GetMessages("_img_zoom");
            label24.Text = _lg.GetMessages("_text_fontsize");
            label25.Text = _lg.GetMessages("_column_bg_color");
            label1.Text = _lg.GetMessages("_text_color");
            label5.Text = _lg.GetMessages("_link_color");
            label6.Text = _lg.GetMessages("_link_hover_color");
            label9.Text = _lg.GetMessages("_morelink_color");
            label10.Text = _lg.GetMessages("_morelink_hover_color");
            label28.Text = _lg.GetMessages("_gradientlength");
            label29.Text = _lg.GetMessages("_gradientorientation");
            label16.Text = _lg.GetMessages("_caption_size");
            label15.Text = _lg.GetMessages("_author_size");
            label18.Text = _lg.GetMessages("_addtest_size");
            label30.Text = _lg.GetMessages("_background_mode");
            groupBox1.Text = _lg.GetMessages("_text_link_colors");
            groupBox2.Text = _lg.GetMessages("_box_header_colors");
            groupBox3.Text = _lg.GetMessages("_box_border");
            groupBox4.Text = _lg.GetMessages("_pict_size");
            groupBox5.Text = _lg.GetMessages("_box_background");
            groupBox6.Text = _lg.GetMessages("_fontsizes");
            label7.Text = _lg.GetMessages("_border_colorize");
            label8.Text = _lg.GetMessages("_border_colorize_black");
            label13.Text = _lg.GetMessages("_teaser_bg");
            label12.Text = _lg.GetMessages("_teaser_color");
            label11.Text = _lg.GetMessages("_teaser_color_link");
            label27.Text = _lg.GetMessages("_column_bg_color_black");
            label17.Text = _lg.GetMessages("_border_width");
            // Items have to exist before MyLoadControls assigns SelectedIndex, because an index
            // past the item count throws. comboBox1 gets two entries, so GradMode must be 0 or 1
            // (or -1 for no selection).
            comboBox1.Items.Add(Lg.GetMessages("_vertical"));
            comboBox1.Items.Add(Lg.GetMessages("_horizontal"));
            // The order of these four items fixes what BackgroundMode means: 0 gradient, 1 c-file,
            // 2 colour, 3 transparent. comboBox2_SelectedIndexChanged relies on these indexes.
            comboBox2.Items.Add(Lg.GetMessages("_gradient"));
            comboBox2.Items.Add(Lg.GetMessages("_c-file"));
            comboBox2.Items.Add(Lg.GetMessages("_color"));
            comboBox2.Items.Add(Lg.GetMessages("_transparent"));


            // Each selector gets the language file path that was handed in through LangFile.
            colorSelect1.SetLanguage(_langfile);
            colorSelect2.SetLanguage(_langfile);
            colorSelect10.SetLanguage(_langfile);
            colorSelect11.SetLanguage(_langfile);
            colorSelect12.SetLanguage(_langfile);
            colorSelect3.SetLanguage(_langfile);
            colorSelect4.SetLanguage(_langfile);
            colorSelect5.SetLanguage(_langfile);
            colorSelect6.SetLanguage(_langfile);
            colorSelect7.SetLanguage(_langfile);
            colorSelect8.SetLanguage(_langfile);
            colorSelect9.SetLanguage(_langfile);
            // Starting colours ensure that a selector MyLoadControls leaves untouched, such as one
            // for an inherited colour, still holds a valid value. Unchecking an inherit box later
            // copies that value into the item. For example, with text_color "inherit",
            // colorSelect1 keeps "#FFFFFF", so unchecking checkBox2 stores "#FFFFFF".
            colorSelect1.Value = "#FFFFFF";
            colorSelect2.Value = "#FFFFFF";
            colorSelect3.Value = "#FFFFFF";
            colorSelect4.Value = "#FFFFFF";
            colorSelect5.Value = "#FFFFFF";
            colorSelect6.Value = "#FFFFFF";
            colorSelect7.Value = "#000000";
            colorSelect8.Value = "#FFFFFF";
            colorSelect9.Value = "#FFFFFF";
            colorSelect10.Value = "#FFFFFF";
            colorSelect11.Value = "#FFFFFF";
            colorSelect12.Value = "#000000";
            // Runs before the ColorChange handlers below are attached, so any ColorChange raised
            // while loading does not write back into _item.
            MyLoadControls();


            // Applied to all twelve selectors, after their values are loaded.
            colorSelect1.EnableTransparent(false);
            colorSelect2.EnableTransparent(false);
            colorSelect10.EnableTransparent(false);
            colorSelect11.EnableTransparent(false);
            colorSelect12.EnableTransparent(false);
            colorSelect3.EnableTransparent(false);
            colorSelect4.EnableTransparent(false);
            colorSelect5.EnableTransparent(false);
            colorSelect6.EnableTransparent(false);
            colorSelect7.EnableTransparent(false);
            colorSelect8.EnableTransparent(false);
            colorSelect9.EnableTransparent(false);


            // Ties each selector to the _item field it edits. From here on, the reload in
            // DoDefaults runs with these handlers attached.
            colorSelect6.ColorChange += colorSelect6_ColorChange;
            colorSelect1.ColorChange += colorSelect1_ColorChange;
            colorSelect2.ColorChange += colorSelect2_ColorChange;
            colorSelect3.ColorChange += colorSelect3_ColorChange;
            colorSelect7.ColorChange += colorSelect7_ColorChange;
            colorSelect4.ColorChange += colorSelect4_ColorChange;
            colorSelect5.ColorChange += colorSelect5_ColorChange;

            colorSelect8.ColorChange += colorSelect8_ColorChange;
            colorSelect9.ColorChange += colorSelect9_ColorChange;
            colorSelect10.ColorChange += colorSelect10_ColorChange;
            colorSelect11.ColorChange += colorSelect11_ColorChange;
            colorSelect12.ColorChange += colorSelect12_ColorChange;


            // Without box mode, the colorize colours and the border width cannot be edited. This
            // has to run after MyLoadControls, because that method can show colorSelect6/7 and
            // enable numericUpDown3 again.
            if (!_boxmode) {
                colorSelect6.Visible = false;
                colorSelect7.Visible = false;
                numericUpDown3.Enabled = false;
            }
        }

        /// <summary>
        /// Each ColorChange handler copies the selector's new value, taken from
        /// ColorChangeArgs.Parameter(), into one _item field with no further checks.
        /// </summary>
        private void colorSelect12_ColorChange(object sender, ColorChangeArgs col) {
            _item.column_bg_color_black = col.Parameter();
        }

        private void colorSelect11_ColorChange(object sender, ColorChangeArgs col) {
            _item.column_bg_color = col.Parameter();
        }

        /// <summary>
        /// colorSelect8 to colorSelect10 sit in the box header group and feed the three highlight
        /// fields.
        /// </summary>
        private void colorSelect9_ColorChange(object sender, ColorChangeArgs col) {
            _item.highlight_color = col.Parameter();
        }

        private void colorSelect8_ColorChange(object sender, ColorChangeArgs col) {
            _item.highlight_bg = col.Parameter();
        }

        private void colorSelect10_ColorChange(object sender, ColorChangeArgs col) {
            _item.highlight_link_color = col.Parameter();
        }

        /// <summary>
        /// Copies _item into the controls and applies the NotEditable rules; it is called from Load
        /// and again from DoDefaults. Assigning a different value to a spinner, combo box or
        /// checkbox raises its change handler, which writes the value back into _item in that
        /// handler's format. For example, a caption size of "2" is stored again as "+2".
        /// </summary>
        private void MyLoadControls() {
            try {
                // The designer range is 1 to 30, so the range is widened first to let any stored
                // width between -1000 and 1000 be assigned. The item's BorderMinWidth and
                // BorderMaxWidth then become the bounds, and the control pulls Value inside them.
                // For example, a stored 40 with a maximum of 30 becomes 30, and ValueChanged
                // writes 30 back. Any exception in this block is caught, and the border spinner
                // keeps whatever state it had reached.
                numericUpDown3.Minimum = new decimal(-1000);
                numericUpDown3.Maximum = new decimal(1000);
                numericUpDown3.Value = _item.border_width;
                numericUpDown3.Minimum = _item.BorderMinWidth;
                numericUpDown3.Maximum = _item.BorderMaxWidth;
                if (_item.NotEditable.ContainsKey("border_width")) {
                    numericUpDown3.Enabled = false;
                } else {
                    numericUpDown3.Enabled = true;
                }
            } catch {
            }

            // Sizes are stored as signed strings such as "+2" or "-3", and Convert.ToInt16 accepts
            // the sign. The number must fall in the designer range -10 to 20, or setting Value
            // throws; this part is not inside the try.
            numericUpDown2.Value = Convert.ToInt16(_item.teaser_caption_fontsize);
            numericUpDown1.Value = Convert.ToInt16(_item.teaser_author_fontsize);
            numericUpDown4.Value = Convert.ToInt16(_item.teaser_addtext_fontsize);
            numericUpDown6.Value = Convert.ToInt16(_item.text_fontsize);
            // Raises comboBox2_SelectedIndexChanged, which sets the visibility of the background
            // controls for the mode. The NotEditable check below runs afterwards, so it can still
            // hide colorSelect11/12.
            comboBox2.SelectedIndex = _item.BackgroundMode;
            comboBox1.SelectedIndex = _item.GradMode;
            // GradWidth must lie in the spinner's range of 1 to 3000.
            numericUpDown7.Value = _item.GradWidth;
            // The scale is stored with a dot, e.g. "0.33", and parsed the same in every culture.
            numericUpDown5.Value = Convert.ToDecimal(_item.tsrImgSmallxScal, System.Globalization.CultureInfo.InvariantCulture);
            if (_item.NotEditable.ContainsKey("column_bg_color")) {
                colorSelect11.Visible = false;
                colorSelect12.Visible = false;
            } else {
            }

            // Both background colours are loaded whether or not their selectors are visible.
            colorSelect11.Value = _item.column_bg_color;
            colorSelect12.Value = _item.column_bg_color_black;
            // A locked font size stays visible with its value but disabled. An unlocked one is
            // enabled explicitly, which matters when DoDefaults reloads after an earlier state.
            if (_item.NotEditable.ContainsKey("teaser_caption_fontsize")) {
                numericUpDown2.Enabled = false;
            } else {
                numericUpDown2.Enabled = true;
            }
            if (_item.NotEditable.ContainsKey("teaser_author_fontsize")) {
                numericUpDown1.Enabled = false;
            } else {
                numericUpDown1.Enabled = true;
            }
            if (_item.NotEditable.ContainsKey("text_fontsize")) {
                numericUpDown6.Enabled = false;
            } else {
                numericUpDown6.Enabled = true;
            }
            if (_item.NotEditable.ContainsKey("teaser_addtext_fontsize")) {
                numericUpDown4.Enabled = false;
            } else {
                numericUpDown4.Enabled = true;
            }


            // The literal "none" marks no colorization, and a locked key also hides the selector.
            // A colour is only loaded into the selector when it is shown.
            if ((_item.colorize_color != "none") && (!(_item.NotEditable.ContainsKey("colorize_color")))) {
                colorSelect6.Visible = true;
                colorSelect6.Value = _item.colorize_color;
            } else {
                colorSelect6.Visible = false;
            }
            if ((_item.colorize_color_black != "none") && (!(_item.NotEditable.ContainsKey("colorize_color_black")))) {
                colorSelect7.Visible = true;
                colorSelect7.Value = _item.colorize_color_black;
            } else {
                colorSelect7.Visible = false;
            }

            // Each colour group has three states. Locked: selector and checkbox are hidden and the
            // label reads not editable. Inherited: the box is checked, the selector is hidden and
            // the label reads inherit. Own colour: the box is unchecked and the selector shows the
            // stored value. Changing Checked here raises the checkbox handler.
            if (_item.NotEditable.ContainsKey("text_color")) {
                colorSelect1.Visible = false;
                checkBox2.Visible = false;
                label2.Text = Lg.GetMessages("_not_editable");
            } else {
                if (_item.text_color != "inherit") {
                    colorSelect1.Visible = true;
                    checkBox2.Visible = true;
                    checkBox2.Checked = false;
                    colorSelect1.Value = _item.text_color;
                } else {
                    colorSelect1.Visible = false;
                    checkBox2.Visible = true;
                    checkBox2.Checked = true;
                    label2.Text = Lg.GetMessages("_inherit");
                }
            }
            // Link colour and hover link colour share one lock key and one inherit box. The hover
            // value is loaded only when the link colour is not "inherit".
            if (_item.NotEditable.ContainsKey("link_color")) {
                colorSelect2.Visible = false;
                colorSelect4.Visible = false;
                checkBox3.Visible = false;
                label3.Text = Lg.GetMessages("_not_editable");
                label4.Text = Lg.GetMessages("_not_editable");
            } else {
                if (_item.link_color != "inherit") {
                    colorSelect2.Visible = true;
                    colorSelect4.Visible = true;
                    checkBox3.Visible = true;
                    checkBox3.Checked = false;
                    colorSelect2.Value = _item.link_color;
                    colorSelect4.Value = _item.hover_link_color;
                } else {
                    colorSelect2.Visible = false;
                    colorSelect4.Visible = false;
                    checkBox3.Visible = true;
                    checkBox3.Checked = true;
                    label3.Text = Lg.GetMessages("_inherit");
                    label4.Text = Lg.GetMessages("_inherit");
                }
            }

            // The more-link pair follows the same rules under the key "more_link_color".
            if (_item.NotEditable.ContainsKey("more_link_color")) {
                colorSelect3.Visible = false;
                colorSelect5.Visible = false;
                checkBox4.Visible = false;
                label19.Text = Lg.GetMessages("_not_editable");
                label20.Text = Lg.GetMessages("_not_editable");
            } else {
                if (_item.more_link_color != "inherit") {
                    colorSelect3.Visible = true;
                    colorSelect5.Visible = true;
                    checkBox4.Visible = true;
                    checkBox4.Checked = false;
                    colorSelect3.Value = _item.more_link_color;
                    colorSelect5.Value = _item.hover_more_link_color;
                } else {
                    checkBox4.Visible = true;
                    checkBox4.Checked = true;
                    colorSelect3.Visible = false;
                    colorSelect5.Visible = false;
                    label19.Text = Lg.GetMessages("_inherit");
                    label20.Text = Lg.GetMessages("_inherit");
                }
            }
            // Highlight colours have no lock or inherit handling, so they are always loaded.
            colorSelect8.Value = _item.highlight_bg;
            colorSelect9.Value = _item.highlight_color;
            colorSelect10.Value = _item.highlight_link_color;
        }

        /// <summary>
        /// Checking stores "inherit" and hides the selector, so label2 underneath shows. Unchecking
        /// stores the selector's current value, which is the last colour loaded or chosen, or
        /// "#FFFFFF" from Load.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2.Checked) {
                colorSelect1.Visible = false;
                label2.Text = Lg.GetMessages("_inherit");
                _item.text_color = "inherit";
            } else {
                colorSelect1.Visible = true;
                _item.text_color = colorSelect1.Value;
            }
        }

        /// <summary>
        /// Both link colours switch together: both become "inherit", or both take their selectors'
        /// values.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e) {
            if (checkBox3.Checked) {
                colorSelect2.Visible = false;
                colorSelect4.Visible = false;
                label3.Text = Lg.GetMessages("_inherit");
                label4.Text = Lg.GetMessages("_inherit");
                _item.link_color = "inherit";
                _item.hover_link_color = "inherit";
            } else {
                colorSelect2.Visible = true;
                colorSelect4.Visible = true;
                _item.link_color = colorSelect2.Value;
                _item.hover_link_color = colorSelect4.Value;
            }
        }

        /// <summary>
        /// Same pairing for the more-link and hover more-link colours.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e) {
            if (checkBox4.Checked) {
                colorSelect3.Visible = false;
                colorSelect5.Visible = false;
                label19.Text = Lg.GetMessages("_inherit");
                label20.Text = Lg.GetMessages("_inherit");
                _item.more_link_color = "inherit";
                _item.hover_more_link_color = "inherit";
            } else {
                colorSelect3.Visible = true;
                colorSelect5.Visible = true;
                _item.more_link_color = colorSelect3.Value;
                _item.hover_more_link_color = colorSelect5.Value;
            }
        }

        private void colorSelect7_ColorChange(object sender, ColorChangeArgs col) {
            _item.colorize_color_black = col.Parameter();
        }

        private void colorSelect3_ColorChange(object sender, ColorChangeArgs col) {
            _item.more_link_color = col.Parameter();
        }

        private void colorSelect2_ColorChange(object sender, ColorChangeArgs col) {
            _item.link_color = col.Parameter();
        }

        private void colorSelect1_ColorChange(object sender, ColorChangeArgs col) {
            _item.text_color = col.Parameter();
        }

        private void colorSelect6_ColorChange(object sender, ColorChangeArgs col) {
            _item.colorize_color = col.Parameter();
        }

        private void colorSelect5_ColorChange(object sender, ColorChangeArgs col) {
            _item.hover_more_link_color = col.Parameter();
        }

        /// <summary>
        /// Hover colours can only be changed while the matching inherit box is unchecked, because
        /// their selectors are hidden otherwise.
        /// </summary>
        private void colorSelect4_ColorChange(object sender, ColorChangeArgs col) {
            _item.hover_link_color = col.Parameter();
        }

        /// <summary>
        /// "ok" is the only result that marks acceptance, and as AcceptButton this also runs on
        /// Enter. The handlers have already changed the item, so callers must check Ret to decide
        /// whether to keep it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            _ret = "ok";
            Close();
        }

        /// <summary>
        /// Closing leaves Ret at "cancel". As CancelButton this also runs on Escape.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Copies every styling field from _default into _item and then refreshes the controls.
        /// Fields not assigned here, such as NotEditable, BorderMinWidth and BorderMaxWidth, stay
        /// as they are in _item.
        /// </summary>
        private void DoDefaults() {
            _item.colorize_color = _default.colorize_color;
            _item.colorize_color_black = _default.colorize_color_black;
            _item.text_color = _default.text_color;
            _item.link_color = _default.link_color;
            _item.hover_link_color = _default.hover_link_color;
            _item.more_link_color = _default.more_link_color;
            _item.hover_more_link_color = _default.hover_more_link_color;
            _item.highlight_bg = _default.highlight_bg;
            _item.highlight_color = _default.highlight_color;
            _item.highlight_link_color = _default.highlight_link_color;
            _item.tsrImgSmallxScal = _default.tsrImgSmallxScal;
            _item.text_color = _default.text_color;
            _item.teaser_caption_fontsize = _default.teaser_caption_fontsize;
            _item.teaser_author_fontsize = _default.teaser_author_fontsize;
            _item.teaser_addtext_fontsize = _default.teaser_addtext_fontsize;
            _item.text_fontsize = _default.text_fontsize;
            _item.column_bg_color = _default.column_bg_color;
            _item.column_bg_color_black = _default.column_bg_color_black;
            _item.column_bg_color_trans = _default.column_bg_color_trans;
            _item.GradMode = _default.GradMode;
            _item.BackgroundMode = _default.BackgroundMode;
            _item.GradWidth = _default.GradWidth;
            // If assigning the default border width throws, the default's BorderMinWidth is used
            // instead.
            try {
                _item.border_width = _default.border_width;
            } catch {
                _item.border_width = _default.BorderMinWidth;
            }


            // The reload raises the control handlers, which store the values back into _item in
            // their formatted form, for example a font size of 0 as "+0".
            MyLoadControls();

            // Repeated after the reload because MyLoadControls can show the colorize selectors and
            // enable the border width again.
            if (!_boxmode) {
                colorSelect6.Visible = false;
                colorSelect7.Visible = false;
                numericUpDown3.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the defaults into the live item but leaves Ret unchanged, so the caller still
        /// needs OK for the change to count.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            // sollten bug's auftreten* lade hier nochmal alle Werte
            DoDefaults();
            DoDefaults();
        }

        /// <summary>
        /// The spinner has no decimal places, so the cast only converts the decimal to int. After
        /// loading, its bounds are the item's BorderMinWidth and BorderMaxWidth.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e) {
            _item.border_width = (int) numericUpDown3.Value;
        }

        /// <summary>
        /// Font sizes are stored as signed offsets: 2 becomes "+2", 0 becomes "+0", and -3 stays
        /// "-3". MyLoadControls reads them back with Convert.ToInt16.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e) {
            _item.teaser_author_fontsize = numericUpDown1.Value.ToString();
            if (!_item.teaser_author_fontsize.StartsWith("-")) {
                _item.teaser_author_fontsize = "+" + _item.teaser_author_fontsize;
            }
        }

        /// <summary>
        /// Same signed format as the author size, for the caption.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e) {
            _item.teaser_caption_fontsize = numericUpDown2.Value.ToString();
            if (!_item.teaser_caption_fontsize.StartsWith("-")) {
                _item.teaser_caption_fontsize = "+" + _item.teaser_caption_fontsize;
            }
        }

        /// <summary>
        /// Same signed format, for the additional text.
        /// </summary>
        private void numericUpDown4_ValueChanged(object sender, EventArgs e) {
            _item.teaser_addtext_fontsize = numericUpDown4.Value.ToString();
            if (!_item.teaser_addtext_fontsize.StartsWith("-")) {
                _item.teaser_addtext_fontsize = "+" + _item.teaser_addtext_fontsize;
            }
        }

        /// <summary>
        /// The scale is written back with a dot whatever the culture's decimal separator is. For
        /// example, 0,33 is stored as "0.33".
        /// </summary>
        private void numericUpDown5_ValueChanged(object sender, EventArgs e) {
            _item.tsrImgSmallxScal = numericUpDown5.Value.ToString().Replace(",", ".");
        }

        /// <summary>
        /// Same signed format, for the body text.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e) {
            _item.text_fontsize = numericUpDown6.Value.ToString();
            if (!_item.text_fontsize.StartsWith("-")) {
                _item.text_fontsize = "+" + _item.text_fontsize;
            }
        }

        /// <summary>
        /// When column_bg_color_trans is set, both background selectors are hidden. Otherwise they
        /// are shown, and a stored "transparent" is replaced by "#FFFFFF" before being written
        /// back, so the item ends up with a concrete colour.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            if (_item.column_bg_color_trans) {
                colorSelect11.Visible = false;
                colorSelect12.Visible = false;
            } else {
                colorSelect11.Visible = true;
                colorSelect12.Visible = true;
                colorSelect11.Value = _item.column_bg_color;
                if (_item.column_bg_color == "transparent") {
                    colorSelect11.Value = "#FFFFFF";
                }
                _item.column_bg_color = colorSelect11.Value;
            }
        }

        /// <summary>
        /// Index 0 is vertical and 1 is horizontal, matching the order in which Load adds the
        /// items.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            _item.GradMode = comboBox1.SelectedIndex;
        }

        /// <summary>
        /// The spinner limits the gradient length to 1 to 3000.
        /// </summary>
        private void numericUpDown7_ValueChanged(object sender, EventArgs e) {
            _item.GradWidth = (int) numericUpDown7.Value;
        }

        /// <summary>
        /// Hides all mode controls first, then shows those the mode uses. 0 (gradient) shows both
        /// colours, the orientation combo and the length; 1 shows both colours; 2 shows only
        /// colorSelect11; 3 (transparent) shows nothing extra. For example, index 2 leaves only
        /// colorSelect11 visible.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e) {
            comboBox1.Visible = false;
            numericUpDown7.Visible = false;
            colorSelect11.Visible = false;
            colorSelect12.Visible = false;
            _item.BackgroundMode = comboBox2.SelectedIndex;
            if (comboBox2.SelectedIndex == 2) {
                colorSelect11.Visible = true;
            }
            if (comboBox2.SelectedIndex == 1) {
                colorSelect11.Visible = true;
                colorSelect12.Visible = true;
            }
            if (comboBox2.SelectedIndex == 0) {
                colorSelect11.Visible = true;
                colorSelect12.Visible = true;
                comboBox1.Visible = true;
                numericUpDown7.Visible = true;
            }
        }

        #region Instanzvariablen

        /// <summary>
        /// Result the caller reads after the dialog closes. It starts as "cancel" and only button1
        /// changes it.
        /// </summary>
        private string _ret = "cancel";
        /// <summary>
        /// Read in Load and DoDefaults; when false, the colorize and border-width controls are
        /// unavailable.
        /// </summary>
        private bool _boxmode = false;
        /// <summary>
        /// Path forwarded to every colour selector in Load; empty unless LangFile is set.
        /// </summary>
        private string _langfile = "";
        /// <summary>
        /// Language controller used for every caption. It is null until Lg is set, and Load calls
        /// it without a check.
        /// </summary>
        private LangCtrl.LangCtrl _lg;
        /// <summary>
        /// The item being edited; every control handler writes into this object.
        /// </summary>
        private BoxItem _item = new BoxItem();
        /// <summary>
        /// Source of the values copied by DoDefaults; the form only reads it.
        /// </summary>
        private BoxItem _default = new BoxItem();

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds and wires the controls. Nothing here reads Item, Lg or BoxMode, so they can
        /// be set after construction as long as it is before the form loads.
        /// </summary>
        public BoxEdit() {
            //
            // Erforderlich für die Unterstützung des Windows Forms-Designer
            //
            InitializeComponent();
        }

        public string Ret {
            get { return _ret; }
            set { _ret = value; }
        }

        public bool BoxMode {
            get { return _boxmode; }
            set { _boxmode = value; }
        }

        public string LangFile {
            get { return _langfile; }
            set { _langfile = value; }
        }

        public LangCtrl.LangCtrl Lg {
            get { return _lg; }
            set { _lg = value; }
        }

        /// <summary>
        /// Replacing Item after Load does not refresh the controls, since only MyLoadControls
        /// copies values in; later handler calls write to the new object.
        /// </summary>
        public BoxItem Item {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Read only by DoDefaults, when the default button is pressed.
        /// </summary>
        public BoxItem Default {
            get { return _default; }
            set { _default = value; }
        }

        #endregion

        #region Windows Form-Designer-generierter Code

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private SentraComponents.ColorSelect colorSelect1;
        private SentraComponents.ColorSelect colorSelect2;
        private SentraComponents.ColorSelect colorSelect3;
        private SentraComponents.ColorSelect colorSelect4;
        private SentraComponents.ColorSelect colorSelect5;
        private SentraComponents.ColorSelect colorSelect6;
        private SentraComponents.ColorSelect colorSelect7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private SentraComponents.ColorSelect colorSelect8;
        private System.Windows.Forms.Label label13;
        private SentraComponents.ColorSelect colorSelect9;
        private SentraComponents.ColorSelect colorSelect10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label24;
        private SentraComponents.ColorSelect colorSelect11;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private SentraComponents.ColorSelect colorSelect12;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;

        #region Dispose

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            colorSelect1 = new SentraComponents.ColorSelect();
            colorSelect2 = new SentraComponents.ColorSelect();
            colorSelect3 = new SentraComponents.ColorSelect();
            colorSelect4 = new SentraComponents.ColorSelect();
            colorSelect5 = new SentraComponents.ColorSelect();
            colorSelect6 = new SentraComponents.ColorSelect();
            colorSelect7 = new SentraComponents.ColorSelect();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            colorSelect8 = new SentraComponents.ColorSelect();
            label13 = new System.Windows.Forms.Label();
            colorSelect9 = new SentraComponents.ColorSelect();
            colorSelect10 = new SentraComponents.ColorSelect();
            label14 = new System.Windows.Forms.Label();
            numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            label23 = new System.Windows.Forms.Label();
            numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            label24 = new System.Windows.Forms.Label();
            colorSelect11 = new SentraComponents.ColorSelect();
            label25 = new System.Windows.Forms.Label();
            checkBox2 = new System.Windows.Forms.CheckBox();
            checkBox3 = new System.Windows.Forms.CheckBox();
            checkBox4 = new System.Windows.Forms.CheckBox();
            colorSelect12 = new SentraComponents.ColorSelect();
            label27 = new System.Windows.Forms.Label();
            comboBox1 = new System.Windows.Forms.ComboBox();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label30 = new System.Windows.Forms.Label();
            comboBox2 = new System.Windows.Forms.ComboBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown7)).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(28, 486);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(127, 23);
            button1.TabIndex = 0;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.Location = new System.Drawing.Point(528, 486);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(127, 23);
            button2.TabIndex = 1;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // colorSelect1
            // 
            colorSelect1.AutoSize = true;
            colorSelect1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect1.BackColor = System.Drawing.Color.Transparent;
            colorSelect1.Debug = false;
            colorSelect1.LangFile = "dummy.ini";
            colorSelect1.Location = new System.Drawing.Point(210, 26);
            colorSelect1.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect1.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect1.Name = "colorSelect1";
            colorSelect1.Size = new System.Drawing.Size(81, 21);
            colorSelect1.TabIndex = 2;
            colorSelect1.Value = " ";
            colorSelect1.Visible = false;
            // 
            // colorSelect2
            // 
            colorSelect2.AutoSize = true;
            colorSelect2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect2.BackColor = System.Drawing.Color.Transparent;
            colorSelect2.Debug = false;
            colorSelect2.LangFile = "dummy.ini";
            colorSelect2.Location = new System.Drawing.Point(210, 53);
            colorSelect2.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect2.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect2.Name = "colorSelect2";
            colorSelect2.Size = new System.Drawing.Size(81, 21);
            colorSelect2.TabIndex = 3;
            colorSelect2.Value = " ";
            colorSelect2.Visible = false;
            // 
            // colorSelect3
            // 
            colorSelect3.AutoSize = true;
            colorSelect3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect3.BackColor = System.Drawing.Color.Transparent;
            colorSelect3.Debug = false;
            colorSelect3.LangFile = "dummy.ini";
            colorSelect3.Location = new System.Drawing.Point(210, 107);
            colorSelect3.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect3.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect3.Name = "colorSelect3";
            colorSelect3.Size = new System.Drawing.Size(81, 21);
            colorSelect3.TabIndex = 4;
            colorSelect3.Value = " ";
            colorSelect3.Visible = false;
            // 
            // colorSelect4
            // 
            colorSelect4.AutoSize = true;
            colorSelect4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect4.BackColor = System.Drawing.Color.Transparent;
            colorSelect4.Debug = false;
            colorSelect4.LangFile = "dummy.ini";
            colorSelect4.Location = new System.Drawing.Point(210, 80);
            colorSelect4.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect4.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect4.Name = "colorSelect4";
            colorSelect4.Size = new System.Drawing.Size(81, 21);
            colorSelect4.TabIndex = 5;
            colorSelect4.Value = " ";
            colorSelect4.Visible = false;
            // 
            // colorSelect5
            // 
            colorSelect5.AutoSize = true;
            colorSelect5.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect5.BackColor = System.Drawing.Color.Transparent;
            colorSelect5.Debug = false;
            colorSelect5.LangFile = "dummy.ini";
            colorSelect5.Location = new System.Drawing.Point(210, 134);
            colorSelect5.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect5.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect5.Name = "colorSelect5";
            colorSelect5.Size = new System.Drawing.Size(81, 21);
            colorSelect5.TabIndex = 6;
            colorSelect5.Value = " ";
            colorSelect5.Visible = false;
            // 
            // colorSelect6
            // 
            colorSelect6.AutoSize = true;
            colorSelect6.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect6.BackColor = System.Drawing.Color.Transparent;
            colorSelect6.Debug = false;
            colorSelect6.LangFile = "dummy.ini";
            colorSelect6.Location = new System.Drawing.Point(226, 19);
            colorSelect6.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect6.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect6.Name = "colorSelect6";
            colorSelect6.Size = new System.Drawing.Size(81, 21);
            colorSelect6.TabIndex = 7;
            colorSelect6.Value = " ";
            colorSelect6.Visible = false;
            // 
            // colorSelect7
            // 
            colorSelect7.AutoSize = true;
            colorSelect7.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect7.BackColor = System.Drawing.Color.Transparent;
            colorSelect7.Debug = false;
            colorSelect7.LangFile = "dummy.ini";
            colorSelect7.Location = new System.Drawing.Point(226, 46);
            colorSelect7.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect7.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect7.Name = "colorSelect7";
            colorSelect7.Size = new System.Drawing.Size(81, 21);
            colorSelect7.TabIndex = 8;
            colorSelect7.Value = " ";
            colorSelect7.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 13);
            label1.TabIndex = 9;
            label1.Text = "::textcolor";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(210, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(35, 13);
            label2.TabIndex = 10;
            label2.Text = "label2";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(210, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 13);
            label3.TabIndex = 11;
            label3.Text = "label3";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(210, 87);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 13);
            label4.TabIndex = 12;
            label4.Text = "label4";
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(289, 486);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(127, 23);
            button3.TabIndex = 13;
            button3.Text = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(11, 60);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 13);
            label5.TabIndex = 14;
            label5.Text = "::textcolor";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(11, 87);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 13);
            label6.TabIndex = 15;
            label6.Text = "::textcolor";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(13, 26);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 13);
            label7.TabIndex = 16;
            label7.Text = "::textcolor";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(13, 53);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 13);
            label8.TabIndex = 17;
            label8.Text = "::textcolor";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(11, 114);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(53, 13);
            label9.TabIndex = 18;
            label9.Text = "::textcolor";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(11, 141);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(53, 13);
            label10.TabIndex = 19;
            label10.Text = "::textcolor";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(13, 81);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(53, 13);
            label11.TabIndex = 26;
            label11.Text = "::textcolor";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(13, 54);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(53, 13);
            label12.TabIndex = 25;
            label12.Text = "::textcolor";
            // 
            // colorSelect8
            // 
            colorSelect8.AutoSize = true;
            colorSelect8.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect8.BackColor = System.Drawing.Color.Transparent;
            colorSelect8.Debug = false;
            colorSelect8.LangFile = "dummy.ini";
            colorSelect8.Location = new System.Drawing.Point(226, 19);
            colorSelect8.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect8.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect8.Name = "colorSelect8";
            colorSelect8.Size = new System.Drawing.Size(81, 21);
            colorSelect8.TabIndex = 21;
            colorSelect8.Value = " ";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(13, 27);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(53, 13);
            label13.TabIndex = 24;
            label13.Text = "::textcolor";
            // 
            // colorSelect9
            // 
            colorSelect9.AutoSize = true;
            colorSelect9.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect9.BackColor = System.Drawing.Color.Transparent;
            colorSelect9.Debug = false;
            colorSelect9.LangFile = "dummy.ini";
            colorSelect9.Location = new System.Drawing.Point(226, 46);
            colorSelect9.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect9.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect9.Name = "colorSelect9";
            colorSelect9.Size = new System.Drawing.Size(81, 21);
            colorSelect9.TabIndex = 22;
            colorSelect9.Value = " ";
            // 
            // colorSelect10
            // 
            colorSelect10.AutoSize = true;
            colorSelect10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect10.BackColor = System.Drawing.Color.Transparent;
            colorSelect10.Debug = false;
            colorSelect10.LangFile = "dummy.ini";
            colorSelect10.Location = new System.Drawing.Point(226, 73);
            colorSelect10.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect10.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect10.Name = "colorSelect10";
            colorSelect10.Size = new System.Drawing.Size(81, 21);
            colorSelect10.TabIndex = 20;
            colorSelect10.Value = " ";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(226, 27);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(41, 13);
            label14.TabIndex = 23;
            label14.Text = "label14";
            // 
            // numericUpDown2
            // 
            numericUpDown2.Location = new System.Drawing.Point(210, 41);
            numericUpDown2.Maximum = new decimal(new int[] {20, 0, 0, 0});
            numericUpDown2.Minimum = new decimal(new int[] {10, 0, 0, System.Int32.MinValue});
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new System.Drawing.Size(81, 20);
            numericUpDown2.TabIndex = 28;
            numericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown2.Value = new decimal(new int[] {1, 0, 0, 0});
            numericUpDown2.ValueChanged += numericUpDown2_ValueChanged;
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new System.Drawing.Point(210, 67);
            numericUpDown1.Maximum = new decimal(new int[] {20, 0, 0, 0});
            numericUpDown1.Minimum = new decimal(new int[] {10, 0, 0, System.Int32.MinValue});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(81, 20);
            numericUpDown1.TabIndex = 29;
            numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown1.Value = new decimal(new int[] {1, 0, 0, System.Int32.MinValue});
            numericUpDown1.ValueChanged += numericUpDown1_ValueChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(11, 69);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(53, 13);
            label15.TabIndex = 31;
            label15.Text = "::textcolor";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(11, 43);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(53, 13);
            label16.TabIndex = 30;
            label16.Text = "::textcolor";
            // 
            // numericUpDown3
            // 
            numericUpDown3.Location = new System.Drawing.Point(226, 80);
            numericUpDown3.Maximum = new decimal(new int[] {30, 0, 0, 0});
            numericUpDown3.Minimum = new decimal(new int[] {1, 0, 0, 0});
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new System.Drawing.Size(81, 20);
            numericUpDown3.TabIndex = 32;
            numericUpDown3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown3.Value = new decimal(new int[] {1, 0, 0, 0});
            numericUpDown3.ValueChanged += numericUpDown3_ValueChanged;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(13, 87);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(68, 13);
            label17.TabIndex = 33;
            label17.Text = "::borderwidth";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(11, 98);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(53, 13);
            label18.TabIndex = 35;
            label18.Text = "::textcolor";
            // 
            // numericUpDown4
            // 
            numericUpDown4.Location = new System.Drawing.Point(210, 96);
            numericUpDown4.Maximum = new decimal(new int[] {20, 0, 0, 0});
            numericUpDown4.Minimum = new decimal(new int[] {10, 0, 0, System.Int32.MinValue});
            numericUpDown4.Name = "numericUpDown4";
            numericUpDown4.Size = new System.Drawing.Size(81, 20);
            numericUpDown4.TabIndex = 34;
            numericUpDown4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown4.Value = new decimal(new int[] {3, 0, 0, System.Int32.MinValue});
            numericUpDown4.ValueChanged += numericUpDown4_ValueChanged;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(210, 142);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(41, 13);
            label19.TabIndex = 36;
            label19.Text = "label19";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(210, 115);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(41, 13);
            label20.TabIndex = 37;
            label20.Text = "label20";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(226, 26);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(41, 13);
            label21.TabIndex = 38;
            label21.Text = "label21";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(226, 54);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(41, 13);
            label22.TabIndex = 39;
            label22.Text = "label22";
            // 
            // numericUpDown5
            // 
            numericUpDown5.DecimalPlaces = 2;
            numericUpDown5.Increment = new decimal(new int[] {1, 0, 0, 131072});
            numericUpDown5.Location = new System.Drawing.Point(210, 19);
            numericUpDown5.Maximum = new decimal(new int[] {75, 0, 0, 131072});
            numericUpDown5.Minimum = new decimal(new int[] {1, 0, 0, 65536});
            numericUpDown5.Name = "numericUpDown5";
            numericUpDown5.Size = new System.Drawing.Size(81, 20);
            numericUpDown5.TabIndex = 40;
            numericUpDown5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown5.Value = new decimal(new int[] {33, 0, 0, 131072});
            numericUpDown5.ValueChanged += numericUpDown5_ValueChanged;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(11, 26);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(41, 13);
            label23.TabIndex = 41;
            label23.Text = "label23";
            // 
            // numericUpDown6
            // 
            numericUpDown6.Location = new System.Drawing.Point(210, 122);
            numericUpDown6.Maximum = new decimal(new int[] {20, 0, 0, 0});
            numericUpDown6.Minimum = new decimal(new int[] {10, 0, 0, System.Int32.MinValue});
            numericUpDown6.Name = "numericUpDown6";
            numericUpDown6.Size = new System.Drawing.Size(81, 20);
            numericUpDown6.TabIndex = 42;
            numericUpDown6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown6.Value = new decimal(new int[] {3, 0, 0, System.Int32.MinValue});
            numericUpDown6.ValueChanged += numericUpDown6_ValueChanged;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(11, 124);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(53, 13);
            label24.TabIndex = 43;
            label24.Text = "::textcolor";
            // 
            // colorSelect11
            // 
            colorSelect11.AutoSize = true;
            colorSelect11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect11.BackColor = System.Drawing.Color.Transparent;
            colorSelect11.Debug = false;
            colorSelect11.LangFile = "dummy.ini";
            colorSelect11.Location = new System.Drawing.Point(226, 52);
            colorSelect11.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect11.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect11.Name = "colorSelect11";
            colorSelect11.Size = new System.Drawing.Size(81, 21);
            colorSelect11.TabIndex = 45;
            colorSelect11.Value = " ";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(13, 60);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(53, 13);
            label25.TabIndex = 46;
            label25.Text = "::textcolor";
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(189, 31);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new System.Drawing.Size(15, 14);
            checkBox2.TabIndex = 48;
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += checkBox2_CheckedChanged;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Location = new System.Drawing.Point(189, 59);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new System.Drawing.Size(15, 14);
            checkBox3.TabIndex = 49;
            checkBox3.UseVisualStyleBackColor = true;
            checkBox3.CheckedChanged += checkBox3_CheckedChanged;
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Location = new System.Drawing.Point(189, 113);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new System.Drawing.Size(15, 14);
            checkBox4.TabIndex = 50;
            checkBox4.UseVisualStyleBackColor = true;
            checkBox4.CheckedChanged += checkBox4_CheckedChanged;
            // 
            // colorSelect12
            // 
            colorSelect12.AutoSize = true;
            colorSelect12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            colorSelect12.BackColor = System.Drawing.Color.Transparent;
            colorSelect12.Debug = false;
            colorSelect12.LangFile = "dummy.ini";
            colorSelect12.Location = new System.Drawing.Point(226, 80);
            colorSelect12.MaximumSize = new System.Drawing.Size(500, 21);
            colorSelect12.MinimumSize = new System.Drawing.Size(50, 21);
            colorSelect12.Name = "colorSelect12";
            colorSelect12.Size = new System.Drawing.Size(81, 21);
            colorSelect12.TabIndex = 51;
            colorSelect12.Value = " ";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(13, 86);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(53, 13);
            label27.TabIndex = 52;
            label27.Text = "::textcolor";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(195, 149);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(112, 21);
            comboBox1.TabIndex = 37;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(13, 152);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(68, 13);
            label29.TabIndex = 36;
            label29.Text = "::borderwidth";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(13, 119);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(68, 13);
            label28.TabIndex = 35;
            label28.Text = "::borderwidth";
            // 
            // numericUpDown7
            // 
            numericUpDown7.Location = new System.Drawing.Point(226, 117);
            numericUpDown7.Maximum = new decimal(new int[] {3000, 0, 0, 0});
            numericUpDown7.Minimum = new decimal(new int[] {1, 0, 0, 0});
            numericUpDown7.Name = "numericUpDown7";
            numericUpDown7.Size = new System.Drawing.Size(81, 20);
            numericUpDown7.TabIndex = 34;
            numericUpDown7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown7.Value = new decimal(new int[] {1, 0, 0, 0});
            numericUpDown7.ValueChanged += numericUpDown7_ValueChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(colorSelect5);
            groupBox1.Controls.Add(colorSelect3);
            groupBox1.Controls.Add(checkBox4);
            groupBox1.Controls.Add(colorSelect1);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(colorSelect2);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(colorSelect4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(checkBox2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new System.Drawing.Point(28, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(306, 180);
            groupBox1.TabIndex = 54;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(colorSelect8);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(colorSelect10);
            groupBox2.Controls.Add(colorSelect9);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(label11);
            groupBox2.Location = new System.Drawing.Point(348, 335);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(319, 100);
            groupBox2.TabIndex = 55;
            groupBox2.TabStop = false;
            groupBox2.Text = "groupBox2";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(colorSelect6);
            groupBox3.Controls.Add(label21);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(numericUpDown3);
            groupBox3.Controls.Add(label17);
            groupBox3.Controls.Add(colorSelect7);
            groupBox3.Controls.Add(label22);
            groupBox3.Location = new System.Drawing.Point(348, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(319, 114);
            groupBox3.TabIndex = 56;
            groupBox3.TabStop = false;
            groupBox3.Text = "groupBox3";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(numericUpDown5);
            groupBox4.Controls.Add(label23);
            groupBox4.Location = new System.Drawing.Point(28, 381);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(306, 54);
            groupBox4.TabIndex = 57;
            groupBox4.TabStop = false;
            groupBox4.Text = "groupBox4";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(13, 24);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(53, 13);
            label30.TabIndex = 53;
            label30.Text = "::textcolor";
            // 
            // comboBox2
            // 
            comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox2.FormattingEnabled = true;
            comboBox2.Location = new System.Drawing.Point(195, 21);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new System.Drawing.Size(112, 21);
            comboBox2.TabIndex = 58;
            comboBox2.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(comboBox2);
            groupBox5.Controls.Add(label30);
            groupBox5.Controls.Add(label25);
            groupBox5.Controls.Add(comboBox1);
            groupBox5.Controls.Add(colorSelect12);
            groupBox5.Controls.Add(label29);
            groupBox5.Controls.Add(label27);
            groupBox5.Controls.Add(colorSelect11);
            groupBox5.Controls.Add(label28);
            groupBox5.Controls.Add(numericUpDown7);
            groupBox5.Location = new System.Drawing.Point(348, 133);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(319, 196);
            groupBox5.TabIndex = 58;
            groupBox5.TabStop = false;
            groupBox5.Text = "groupBox5";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(numericUpDown2);
            groupBox6.Controls.Add(numericUpDown1);
            groupBox6.Controls.Add(label24);
            groupBox6.Controls.Add(label16);
            groupBox6.Controls.Add(numericUpDown6);
            groupBox6.Controls.Add(label15);
            groupBox6.Controls.Add(label18);
            groupBox6.Controls.Add(numericUpDown4);
            groupBox6.Location = new System.Drawing.Point(28, 202);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(306, 173);
            groupBox6.TabIndex = 59;
            groupBox6.TabStop = false;
            groupBox6.Text = "groupBox6";
            // 
            // BoxEdit
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.WhiteSmoke;
            CancelButton = button2;
            ClientSize = new System.Drawing.Size(689, 537);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(button3);
            Controls.Add(button2);
            Controls.Add(button1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BoxEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "BoxEdit";
            Load += BoxEdit_Load;
            ((System.ComponentModel.ISupportInitialize) (numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (numericUpDown7)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
