/*
 * Tests plugin discovery, the ini parser, and the image and preset dialogs of the plugin handler.
 * The Answer helper arms a Timer before Show opens a modal dialog. Its Tick finds the visible
 * dialog of the requested type, acts on it once, and then closes it if it is still shown. An
 * exception thrown in an answer is stored in the shared field and rethrown by Show after
 * ShowDialog returns, so failed assertions inside dialogs fail the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Tests
{
    public class PluginHandlerTests
    {
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Saves a blank bitmap of the given size as a PNG file.
        /// </summary>
        static void Png(string file, int w, int h)
        {
            using (Bitmap b = new Bitmap(w, h)) b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }

        /// <summary>
        /// Shared by Answer and Show, and reset at the start of each Show.
        /// </summary>
        static Exception failure;

        /// <summary>Answers the next shown dialog of type T by code, from its own message loop.</summary>
        static void Answer<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Disposing stops the timer, so one Answer handles only one dialog; the finally
                // block closes a dialog the answer left open so ShowDialog can return.
                t.Dispose();
                try { act(f); }
                catch (Exception e) { failure = e; }
                finally { if (f.Visible) f.Close(); }
            };
            t.Start();
        }

        /// <summary>Shows the dialog as its caller does; a failure inside an answer fails the test.</summary>
        static void Show(Form dlg)
        {
            failure = null;
            dlg.ShowDialog();
            if (failure != null) throw failure;
        }

        /// <summary>
        /// Controls[name] looks only at direct children; a missing name gives null and the cast
        /// call throws.
        /// </summary>
        static void Click(Form f, string button)
        {
            ((Button)f.Controls[button]).PerformClick();
        }

        [Fact]
        public void PluginFindsASimplePluginAndWritesPluginsXml()
        {
            // The plugins folder is made under root, and GetCount and Init run with root as the
            // working directory; finally restores it even when an assert fails.
            string root = TempDir(), cwd = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(Path.Combine(root, "plugins/simple/gallery"));
            File.WriteAllText(Path.Combine(root, "plugins/simple/gallery/plugin.ini"),
                "name=Gallery\r\nid=P77\r\nlanguages=de|en\r\neditable=yes\r\ncategory=Images\r\n");
            List<string[]> found = new List<string[]>();
            PluginHandler.Plugin p = new PluginHandler.Plugin { HostLang = "en" };
            p.PluginFound += (s, pa) => found.Add(pa.Message());
            try
            {
                Directory.SetCurrentDirectory(root);
                Assert.Equal(1, p.GetCount());
                p.Init();
            }
            finally { Directory.SetCurrentDirectory(cwd); }

            string[] m = Assert.Single(found);
            // Only some fields of the message array are checked. Index 3 expects the folder name
            // "gallery", not the name "Gallery" from plugin.ini.
            Assert.Equal(new[] { "Gallery", "P77", "gallery", "yes", "en", "Images" }, new[] { m[0], m[2], m[3], m[5], m[10], m[16] });
            string xml = Path.Combine(root, "plugins.xml");
            p.SavePluginXML(xml);
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            Assert.Equal("gallery", doc.SelectSingleNode("/plugins/plugin[id='P77']/path").InnerText);
        }

        [Fact]
        public void IniParserReadsChangesAndSavesAnIni()
        {
            string f = Path.Combine(TempDir(), "a.ini");
            // The file has a comment line, a value that itself holds '=', and spaces around '='.
            // The asserts expect the value to be split at the first '=' and trimmed.
            File.WriteAllText(f, "; comment\r\n[Common]\r\nVersion=1.0\r\nUrl=a=b\r\nName = Club\r\n[1]\r\nPresetHeader=Blue\r\nColor=red\r\n");
            Structures.IniParser ini = new Structures.IniParser(f);
            Assert.Equal("a=b", ini.GetSetting("Common", "Url"));
            Assert.Equal("Club", ini.GetSetting("Common", "Name"));
            // Sorted, because the order of sections is not fixed.
            Assert.Equal(new[] { "1", "Common" }, ini.AllSections().OrderBy(s => s));
            ini.AddSetting("1", "Color", "green");
            ini.DeleteSetting("Common", "Url");
            ini.SaveSettings();

            Structures.IniParser again = new Structures.IniParser(f);
            Assert.Equal("green", again.GetSetting("1", "Color"));
            Assert.Equal("Blue", again.GetSetting("1", "PresetHeader"));
            // After the save and reload, a deleted key reads as null.
            Assert.Null(again.GetSetting("Common", "Url"));
        }

        [Fact]
        public void ImageBrowserOkReturnsThePickedImage()
        {
            string root = TempDir();
            Directory.CreateDirectory(Path.Combine(root, "icons"));
            Png(Path.Combine(root, "icons/a.png"), 16, 16);
            Png(Path.Combine(root, "icons/b.png"), 16, 16);
            // Thumbs.db is not listed, so only the two PNGs appear.
            File.WriteAllText(Path.Combine(root, "icons/Thumbs.db"), "x");
            int listed = 0;
            Answer<PluginHandler.ImageBrowser>(f =>
            {
                ListView view = (ListView)f.Controls["fileView1"];
                listed = view.Items.Count;
                view.Items[1].Selected = true;
                Click(f, "button1");
            });
            // ImagePath is joined with backslashes, and the returned path is expected in the same
            // form.
            using (PluginHandler.ImageBrowser dlg = new PluginHandler.ImageBrowser { ImagePath = root + "\\icons" })
            {
                Show(dlg);
                Assert.Equal(2, listed);
                Assert.Equal("ok", dlg.Ret);
                Assert.Equal(root + "\\icons\\b.png", dlg.SelectedImage);
            }
            // OK with no tile selected is no pick.
            Answer<PluginHandler.ImageBrowser>(f => Click(f, "button1"));
            using (PluginHandler.ImageBrowser dlg = new PluginHandler.ImageBrowser { ImagePath = root + "\\icons" })
            {
                Show(dlg);
                Assert.Equal("cancel", dlg.Ret);
            }
        }

        [Fact]
        public void ImageBrowserImportReturnsTheImportedName()
        {
            string root = TempDir();
            Directory.CreateDirectory(Path.Combine(root, "icons"));
            Png(Path.Combine(root, "photo.png"), 40, 30);
            Answer<PluginHandler.ImageBrowser>(f =>
            {
                // This answer is armed before button3 opens the import dialog modally, and that
                // dialog's loop then runs the inner timer.
                Answer<ImportDialogs.ImageBrowser>(imp =>
                {
                    imp.Controls["textBox1"].Text = Path.Combine(root, "photo.png");
                    Click(imp, "button1");
                });
                Click(f, "button3");
            });
            using (PluginHandler.ImageBrowser dlg = new PluginHandler.ImageBrowser { ImagePath = root + "\\icons", Path2Images = root + "\\image_pool\\" })
            {
                Show(dlg);
                Assert.Equal("ok", dlg.Ret);
                Assert.Equal(root + "\\image_pool\\photo.png", dlg.SelectedImage);
            }
            // The 40x30 photo is stored in the pool at 16x16.
            using (Image img = Image.FromFile(Path.Combine(root, "image_pool/photo.png")))
                Assert.Equal(new Size(16, 16), img.Size);
        }

        [Fact]
        public void LoadPresetReturnsTheChosenSlot()
        {
            string f = Path.Combine(TempDir(), "Basic1.0.pre");
            // CreatePresets writes a new preset file; slot 3 then gets a header, which appears as
            // row 3 (index 2), column 1.
            using (PluginHandler.LoadPreset create = new PluginHandler.LoadPreset()) create.CreatePresets(f);
            Structures.IniParser ini = new Structures.IniParser(f);
            ini.AddSetting("3", "PresetHeader", "Blue");
            ini.SaveSettings();
            Answer<PluginHandler.LoadPreset>(p =>
            {
                ListView view = (ListView)p.Controls["listView1"];
                Assert.Equal("Blue", view.Items[2].SubItems[1].Text);
                view.Items[2].Selected = true;
                Click(p, "button1");
            });
            using (PluginHandler.LoadPreset dlg = new PluginHandler.LoadPreset { PresetFile = f })
            {
                Show(dlg);
                Assert.Equal("ok", dlg.Ret);
                Assert.Equal("3", dlg.Selected);
            }
        }
    }
}
