/*
 * Checks four settings editors by editing a new paragraph, saving with OK and reopening it.
 * EditTwice runs both sessions and hands the second one the data file read between them. Buttons
 * are found by their Tag, and the style selector is answered by a timer armed before the click
 * that opens it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The settings editors of 028 RSS reader, 036 visitor counter, 037 poll and 038 YouTube playlist,
    /// through the host's way in: a new paragraph edited and saved, then opened again.
    /// </summary>
    public class SettingsPluginTestsB
    {
        /// <summary>
        /// The editor's property grid is reached through its field named Grid.
        /// </summary>
        static object Shown(Form f) => ((PropertyGrid)PluginHost.Field(f, "Grid")).SelectedObject;
        static object Get(object o, string property) => TypeDescriptor.GetProperties(o)[property].GetValue(o);
        static void Set(object o, string property, object value) => TypeDescriptor.GetProperties(o)[property].SetValue(o, value);

        /// <summary>
        /// A depth-first search. Each child maps to itself if it is a button with that tag,
        /// otherwise to the result of searching inside it, and the first non-null result wins. Null
        /// is returned when no button matches.
        /// </summary>
        static Button Button(Control c, string tag) =>
            c.Controls.Cast<Control>().Select(x => x is Button && (string)x.Tag == tag ? (Button)x : Button(x, tag)).FirstOrDefault(b => b != null);

        /// <summary>Edits a new paragraph with first and OK, then opens it again: then gets the editor and the saved data file.</summary>
        static void EditTwice(string part, Action<Form> first, Action<Form, Hashtable> then)
        {
            PluginIF.SentraPlugin plugin = PluginHost.Load(part);
            PluginIF.PluginData data = PluginHost.Data(part, plugin);
            // The first session ends on the AcceptButton, so its values are saved before the file
            // is read.
            PluginHost.Edit(part, plugin, data, "Editor", f => { first(f); ((Button)f.AcceptButton).PerformClick(); });
            Hashtable saved = Imaging.SDK.Utils.ReadFile(data.DataFile);
            // then checks both the saved table and the reopened editor, and then Close ends the
            // session.
            PluginHost.Edit(part, plugin, data, "Editor", f => { then(f, saved); f.Close(); });
        }

        /// <summary>Clicks the editor's style button and answers the StyleSelector it opens.</summary>
        static void ChooseStyle(Form editor, Action<Form> answer)
        {
            // Armed before the click because the click opens the selector. The timer is disposed
            // once the selector is found, so the answer runs once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form s = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "StyleSelector");
                if (s == null) return;
                timer.Dispose();
                answer(s);
            };
            timer.Start();
            Button(editor, "_style").PerformClick();
        }

        [Fact]
        public void RssFeedIsSavedAndShownAgainUnderItsCaption()
        {
            // ItemCount is set as an int and must come back as one, while the grid shows FeedUrl
            // under its German caption.
            EditTwice("028_SentraRssReader", f => { Set(Shown(f), "FeedUrl", "http://feed.test/rss"); Set(Shown(f), "ItemCount", 3); }, (f, saved) =>
            {
                Assert.Equal("http://feed.test/rss", saved["FeedUrl"]);
                Assert.Equal(3, Get(Shown(f), "ItemCount"));
                Assert.Equal("Adresse des Feeds", TypeDescriptor.GetProperties(Shown(f))["FeedUrl"].DisplayName);
            });
        }

        [Fact]
        public void CounterTemplateIsSavedAndTheCounterKeepsAnIdOfItsOwn()
        {
            EditTwice("036_VisitorCounter", f =>
            {
                // The _templates button and the context menu in the editor's _templates field
                // share the name. Item 1 of the menu puts in the template checked below.
                Button(f, "_templates").PerformClick();
                ((ContextMenuStrip)PluginHost.Field(f, "_templates")).Items[1].PerformClick();
            }, (f, saved) =>
            {
                Assert.Equal("Besucher: [t]", saved["TextTemplate"]);
                Assert.Equal("Besucher: [t]", Get(Shown(f), "TextTemplate"));
                string id = (string)saved["UniqueId"];
                // The saved UniqueId must parse as a Guid and differ from the fixed value here.
                // The reopened grid must show that same id.
                Assert.True(Guid.TryParse(id, out _) && id != "0e523b48-350c-4e77-bb70-74a739574736", id);
                Assert.Equal(id, Get(Shown(f), "UniqueId"));
            });
        }

        [Fact]
        public void PollStyleChosenInTheStyleSelectorIsSavedByItsFolderName()
        {
            EditTwice("037_PelvoFen", f => ChooseStyle(f, s =>
            {
                // The last panel inside panel1 stands for the grey style. Its click handler is
                // called directly, with null event args, to select it.
                Panel grey = ((Panel)PluginHost.Field(s, "panel1")).Controls.OfType<Panel>().Last();
                PluginHost.Call(s, "pa_MouseClick", grey, null);
                ((Button)s.AcceptButton).PerformClick();
            }), (f, saved) =>
            {
                Assert.Equal("grey", saved["GraphicStyle"]);
                Assert.Equal("grey", Get(Shown(f), "GraphicStyle"));
            });
        }

        /// <summary>037's Program.Main opens the Editor with no Data: the style selector and OK still work.</summary>
        [Fact]
        public void PollEditorWithoutDataOpensTheStyleSelectorAndCloses()
        {
            Type type = PluginHost.Load("037_PelvoFen").GetType().Assembly.GetType("PelvoFen.Editor");
            string cwd = Environment.CurrentDirectory;
            // Relative paths resolve against the working directory, so it points at the plug-in's
            // folder during the test. It is restored in finally for later tests.
            Environment.CurrentDirectory = PluginHost.Dir("037_PelvoFen");
            try
            {
                using (Form f = (Form)Activator.CreateInstance(type))
                {
                    // The selector is closed without a choice and then OK is pressed, yet Ret must
                    // still be ok.
                    f.Shown += delegate { ChooseStyle(f, s => s.Close()); ((Button)f.AcceptButton).PerformClick(); };
                    f.ShowDialog();
                    Assert.Equal("ok", PluginHost.Field(f, "Ret"));
                }
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void PlaylistVideoAndSettingAreSavedAndShownAgain()
        {
            EditTwice("038_YtPlaylist", f =>
            {
                Set(Shown(f), "Pixel", 640);
                Button(f, "_add").PerformClick();
                Set(Shown(f), "VideoId", "M7lc1UVf-VE");
                Set(Shown(f), "Title", "Erstes Video");
            }, (f, saved) =>
            {
                // Pixel is saved as the text 640. The left panel's list shows the added video's
                // title at index 1, after its first entry, and selecting it brings its VideoId
                // into the grid.
                Assert.Equal("640", saved["Pixel"]);
                ListBox list = f.Controls["left"].Controls.OfType<ListBox>().Single();
                Assert.Equal("Erstes Video", list.Items[1].ToString());
                list.SelectedIndex = 1;
                Assert.Equal("M7lc1UVf-VE", Get(Shown(f), "VideoId"));
            });
        }
    }
}
