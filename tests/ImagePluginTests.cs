/*
 * Opens real plug-in editors through PluginHost and drives them as a user would, with timers
 * answering each modal dialog a button opens. Answer polls for a visible form of a given type and
 * runs an action on it. All, Click, Get and Set reach controls, and the objects in the property
 * grid, by tag or by reflection. Paragraph prepares a paragraph's data and Stored reads its data
 * file back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The image plug-ins through the host's way in: an image made here in the paragraph's image
    /// pool is picked, cropped and linked with the editor's buttons and their dialogs, lands in the
    /// data file, is reported by GetUsedImages and is shown again on the next edit.
    /// </summary>
    public class ImagePluginTests
    {
        /// <summary>
        /// An exception in a dialog answer is raised inside a timer tick in a nested modal loop,
        /// where it would not fail the test, so it is kept here. Each test sets it to null before
        /// editing and asserts it is still null afterwards. Being static, it is shared by every
        /// test in the class.
        /// </summary>
        static Exception nested;

        /// <summary>Answers the next shown dialog of the named type from its own message loop.</summary>
        static void Answer(string type, Action<Form> act)
        {
            // Polls every 50 ms and matches the short or the full type name, so two forms with the
            // same short name can be told apart. The timer disposes itself on the first match.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && (x.GetType().Name == type || x.GetType().FullName == type));
                if (f == null) return;
                t.Dispose();
                // Closing in finally, when the action did not, ends the dialog's modal loop even
                // after a failure, so the call that opened it can return.
                try { act(f); }
                catch (Exception e) { nested = e; }
                finally { if (f.Visible) f.Close(); }
            };
            t.Start();
        }

        /// <summary>
        /// Flattens the control tree depth first, each control before its children, so controls
        /// inside nested panels are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Buttons are found by their Tag string, not by Name or Text; First throws when no button
        /// carries the key.
        /// </summary>
        static void Click(Form f, string key) => All(f).OfType<Button>().First(b => (string)b.Tag == key).PerformClick();

        /// <summary>
        /// Get and Set read and write a public property by name. GetProperty returns null for an
        /// unknown name, which then throws NullReferenceException.
        /// </summary>
        static object Get(object o, string property) => o.GetType().GetProperty(property).GetValue(o, null);

        static void Set(object o, string property, object value) => o.GetType().GetProperty(property).SetValue(o, value, null);

        /// <summary>A new paragraph of the plug-in with photo.png in its image pool and page n1 under the root.</summary>
        static PluginIF.PluginData Paragraph(string part, PluginIF.SentraPlugin plugin)
        {
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            // A blank 400 x 300 PNG, with its path formed by concatenating the file name onto
            // Path2Images.
            using (Bitmap b = new Bitmap(400, 300)) b.Save(data.Path2Images + "photo.png", System.Drawing.Imaging.ImageFormat.Png);
            // Page n1 gets parent n0, State "0" and Sort "1"; PickPage later looks for node n1 in
            // the page selector's tree.
            Pages.Page n1 = data.PageStructure["n1"];
            n1.Parent = "n0";
            n1.State = "0";
            n1.Sort = "1";
            return data;
        }

        static void PickImage(Form f)
        {
            // The answer is registered before the click, because the click opens the image browser
            // modally and does not return until it closes. The answer selects photo.png and
            // presses button1.
            Answer("ImageBrowser", ib =>
            {
                ListView view = (ListView)ib.Controls["fileView1"];
                view.Items.Cast<ListViewItem>().First(i => i.Text == "photo.png").Selected = true;
                ((Button)ib.Controls["button1"]).PerformClick();
            });
            Click(f, "_select_image");
        }

        static void PickPage(Form f)
        {
            // The same order applies to the page selector: node n1 is searched through the whole
            // tree and button1 confirms it.
            Answer("Pageselector", ps =>
            {
                TreeView tree = (TreeView)ps.Controls["PageStruct"];
                tree.SelectedNode = tree.Nodes.Find("n1", true)[0];
                ((Button)ps.Controls["button1"]).PerformClick();
            });
            Click(f, "_select_link");
        }

        /// <summary>The fields of the paragraph's data, or of its first item.</summary>
        static Hashtable Stored(PluginIF.PluginData data, bool list)
        {
            // ReadFile gives the paragraph's fields as a Hashtable. For list plug-ins, the
            // ItemData field holds a PHP-serialized array, and its entry at key 0, the first item,
            // is returned.
            Hashtable h = Imaging.SDK.Utils.ReadFile(data.DataFile);
            return list ? (Hashtable)((Hashtable)new SentraComponents.PHPserializer().Deserialize((string)h["ItemData"]))[0] : h;
        }

        /// <summary>
        /// Each row gives the plug-in part, whether its images sit in a list of items (which needs
        /// _add first), the field storing the image name, whether cropping is offered, and the
        /// field storing the link, or null where there is none.
        /// </summary>
        [Theory]
        [InlineData("015_LastModification", false, "ImageFile", true, "LinkData")]
        [InlineData("014_FotoTextSplit", false, "Image", true, "Link")]
        [InlineData("021_ImageRotator", true, "ImageFile", true, "LinkData")]
        [InlineData("023_LightBox", true, "ImageFile", true, "Link")]
        [InlineData("032_Supersized", true, "Image", false, "Link")]
        [InlineData("004_Vegas", true, "Img", false, null)]
        public void ImageCropAndLinkAreStoredReportedAndShownAgain(string part, bool list, string image, bool crop, string link)
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = Paragraph(part, plugin);
            nested = null;
            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                if (list) Click(f, "_add");
                PickImage(f);
                if (crop)
                {
                    // The crop size is set on the object shown in the editor's only PropertyGrid
                    // before the crop dialog opens. The dialog's frame is then reached through
                    // PluginHost.Field, placed at 40,30 and confirmed with button1.
                    object shown = All(f).OfType<PropertyGrid>().Single().SelectedObject;
                    Set(shown, "CropW", 200);
                    Set(shown, "CropH", 100);
                    Answer("CropFixDialog", c =>
                    {
                        Imaging.SDK.Dialogs.CropFixedControl frame = (Imaging.SDK.Dialogs.CropFixedControl)PluginHost.Field(c, "cropFixedControl1");
                        frame.RectX = 40;
                        frame.RectY = 30;
                        ((Button)PluginHost.Field(c, "button1")).PerformClick();
                    });
                    Click(f, "_crop_image");
                }
                // The AcceptButton ends the edit, and the data file is read right after it.
                if (link != null) PickPage(f);
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Null(nested);

            Hashtable stored = Stored(data, list);
            Assert.Equal("photo.png", stored[image]);
            // The five crop fields are compared as one space-joined string of their stored values,
            // in the order listed.
            if (crop) Assert.Equal("True 50 40 200 100", string.Join(" ", new[] { "CropActive", "CropX", "CropY", "CropW", "CropH" }.Select(k => stored[k])));
            if (link != null) Assert.Equal("n1", stored[link]);
            // GetUsedImages must report exactly the one picked file.
            Assert.Equal(new[] { "photo.png" }, plugin.GetUsedImages(data));

            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                // For list plug-ins the ListBox entry at index 1 is selected before the property
                // grid's object is read.
                if (list) All(f).OfType<ListBox>().Single().SelectedIndex = 1;
                object shown = All(f).OfType<PropertyGrid>().Single().SelectedObject;
                Assert.Equal("photo.png", Get(shown, image));
                if (crop) Assert.Equal(50, Get(shown, "CropX"));
                if (link != null) Assert.Equal("n1", Get(shown, link));
                Click(f, "_cancel");
            });
        }

        [Fact]
        public void ImageMapAreaDrawnOnTheImageAndLinkedIsStoredAndShownAgain()
        {
            const string part = "024_ZenleRio";
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = Paragraph(part, plugin);
            nested = null;
            // This plug-in's editor form is Form1, not Editor.
            PluginHost.Edit(part, plugin, data, "Form1", f =>
            {
                PickImage(f);
                PictureBox picture = All(f).OfType<PictureBox>().Single();
                // PictureDown and PictureUp are invoked directly for a drag from (120,80) back to
                // (20,30). The stored area is expected at the top-left corner with absolute sizes:
                // X 20, Y 30, Width 120 - 20 = 100, Height 80 - 30 = 50.
                PluginHost.Call(f, "PictureDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 120, 80, 0));
                PluginHost.Call(f, "PictureUp", picture, new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));
                PickPage(f);
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Null(nested);
            // After the edit, the data's MyOwnID must equal the plug-in's GetID.
            Assert.Equal(plugin.GetID(), data.MyOwnID);

            Assert.Equal("photo.png", Stored(data, false)["ImageFile"]);
            // Stored(data, false) holds the image name; Stored(data, true) holds the first map
            // area from ItemData.
            Hashtable area = Stored(data, true);
            Assert.Equal("20 30 100 50 n1", string.Join(" ", new[] { "X", "Y", "Width", "Height", "Link" }.Select(k => area[k])));
            Assert.Equal(new[] { "photo.png" }, plugin.GetUsedImages(data));

            PluginHost.Edit(part, plugin, data, "Form1", f =>
            {
                PictureBox picture = All(f).OfType<PictureBox>().Single();
                Assert.Equal(new Size(400, 300), picture.Image.Size);
                // A press and release at (60,60) without moving falls inside the stored area (x
                // 20..120, y 30..80) and is expected to put that area in the PropertyGrid.
                PluginHost.Call(f, "PictureDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 60, 60, 0));
                PluginHost.Call(f, "PictureUp", picture, new MouseEventArgs(MouseButtons.Left, 1, 60, 60, 0));
                object area = All(f).OfType<PropertyGrid>().Single().SelectedObject;
                Assert.Equal("n1", Get(area, "Link"));
                // The Width property's descriptor must carry the display name "Breite (px)".
                Assert.Equal("Breite (px)", System.ComponentModel.TypeDescriptor.GetProperties(area)["Width"].DisplayName);
                Click(f, "_cancel");
            });
        }

        [Fact]
        public void AnOwnImageImportedFromAnEditorKeepsItsSize()
        {
            const string part = "004_Vegas";
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            // A 500 x 400 PNG under a random name in the temp folder, outside the paragraph's
            // image folder.
            string own = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".png");
            using (Bitmap b = new Bitmap(500, 400)) b.Save(own, System.Drawing.Imaging.ImageFormat.Png);
            nested = null;
            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                Click(f, "_add");
                // The answers are nested: the answer for the plug-in's image browser registers the
                // import dialog's answer before pressing button3, which opens the import dialog.
                // Full type names tell the two ImageBrowser forms apart.
                Answer("PluginHandler.ImageBrowser", ib =>
                {
                    Answer("ImportDialogs.ImageBrowser", imp =>
                    {
                        // The file's path is typed into textBox1 and button1 imports it.
                        imp.Controls["textBox1"].Text = own;
                        ((Button)imp.Controls["button1"]).PerformClick();
                    });
                    ((Button)ib.Controls["button3"]).PerformClick();
                });
                Click(f, "_select_image");
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Null(nested);
            string name = System.IO.Path.GetFileName(own);
            Assert.Equal(name, Stored(data, true)["Img"]);
            // The imported file is expected in Path2Images under its own name and at its original
            // size.
            using (Image img = Image.FromFile(data.Path2Images + name)) Assert.Equal(new Size(500, 400), img.Size);
        }

        [Fact]
        public void ImageRotatorToolBarStoresTheFormatInModeTranslatorsOrderAndTheSlidesTransition()
        {
            const string part = "021_ImageRotator";
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            // The toolbar's combo boxes in order: index 0 selects the format; index 1 is expected
            // to set the Transition of the item added by _add.
            Func<Form, ToolStripComboBox[]> combos = f => f.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripComboBox>().ToArray();
            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                combos(f)[0].SelectedIndex = 0;
                All(f).OfType<NumericUpDown>().First().Value = 640;
                Click(f, "_add");
                combos(f)[1].SelectedItem = "zoomIn";
                ((Button)f.AcceptButton).PerformClick();
            });
            Hashtable stored = Stored(data, false);
            // Format index 0 is expected to be stored as "10", and the first NumericUpDown's 640
            // as SliderWidth, so the stored format is not the combo index.
            Assert.Equal("10 640", stored["Format"] + " " + stored["SliderWidth"]);
            Assert.Equal("24", Stored(data, true)["Transition"]);

            PluginHost.Edit(part, plugin, data, "Editor", f =>
            {
                // On reopening, the stored format maps back to index 0, shown as "Format 1", and
                // selecting ListBox entry 1 brings back zoomIn.
                Assert.Equal(0, combos(f)[0].SelectedIndex);
                Assert.Equal("Format 1", combos(f)[0].Text);
                All(f).OfType<ListBox>().Single().SelectedIndex = 1;
                Assert.Equal("zoomIn", combos(f)[1].SelectedItem);
                Click(f, "_cancel");
            });
        }
    }
}
