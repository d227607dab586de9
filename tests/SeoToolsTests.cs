/*
 * Drives the XML sitemap dialog over a four-page site. Each test opens the dialog modally, ticks a
 * check box and commits combo entries from a Shown handler, then confirms or cancels. Afterwards
 * the pipe-separated GoogleMap of each page and the dialog's ProjInfo are compared field by field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Xunit;

namespace Tests
{
    public class SeoToolsTests
    {
        /// <summary>The root page n0 with n1 (and its child n3) and n2, which shares n1's sort value.</summary>
        static Dictionary<string, Pages.Page> Site()
        {
            // Mode is fixed and the caption is built from the sort value, so n1 and n2 both get
            // the caption p2.
            Pages.Page P(string parent, string sort, string state, string map) =>
                new Pages.Page { Parent = parent, Sort = sort, State = state, Mode = "0", Caption = "p" + sort, GoogleMap = map };
            return new Dictionary<string, Pages.Page> {
                { "n0", P("", "0", "0", "1|0|0|0|7|") }, { "n1", P("n0", "2", "0", "0|3|2|0|9|") },
                { "n2", P("n0", "2", "1", "1|2|2|0|8|") }, { "n3", P("n1", "1", "2", "0|1|1|0|6|") } };
        }

        // Opens the dialog as the main form's menu item does; answer() works on the cells' controls once it shows.
        static SeoTools.XmlSitemap Open(Dictionary<string, Pages.Page> pages, Action<SeoTools.XmlSitemap, List<Control>> answer)
        {
            string lang = Path.GetTempFileName();
            // A small language file of key=value lines, which the dialog receives as LangFile.
            File.WriteAllText(lang, "_ok=OK\r\n_cancel=Cancel\r\n_active=Active\r\n_pages=Pages\r\n");
            SeoTools.XmlSitemap d = new SeoTools.XmlSitemap { PageStructure = pages, ProjInfo = "0|5|4|0|3|", LangFile = lang };
            // Shown fires once the dialog is on screen, so its controls exist to be collected.
            // ShowDialog then waits until answer closes the dialog.
            d.Shown += (s, e) => {
                List<Control> all = new List<Control>();
                Collect(d, all);
                answer(d, all);
            };
            d.ShowDialog();
            return d;
        }

        static void Collect(Control c, List<Control> into)
        {
            foreach (Control k in c.Controls) { into.Add(k); Collect(k, into); }
        }

        /// <summary>
        /// Rows are told apart by the combo's item count and by the name of the sub-item in its
        /// Tag. With a null id, the count alone must match exactly one combo, or Single throws.
        /// </summary>
        static ComboBox Combo(List<Control> all, string id, int items) =>
            all.OfType<ComboBox>().Single(c => c.Items.Count == items && (id == null || ((TreeListViewSubItem)c.Tag).Name == id));

        // As a user picks an entry: select it and commit.
        static void Pick(ComboBox c, int index)
        {
            c.SelectedIndex = index;
            // Setting SelectedIndex in code raises no SelectionChangeCommitted, so the protected
            // method is invoked to run whatever the dialog hooked to that event.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void XmlSitemapWritesEachPagesGoogleMapFromTheChangedRows()
        {
            Dictionary<string, Pages.Page> pages = Site();
            SeoTools.XmlSitemap d = Open(pages, (f, all) => {
                all.OfType<CheckBox>().Single(c => c.Name == "n1").Checked = true;
                Pick(Combo(all, "n2", 10), 7);
                Pick(Combo(all, null, 7), 0);
                ((Button)f.AcceptButton).PerformClick();
            });
            // Ticking n1 turns its first field from 0 to 1. Entry 7 of n2's ten-entry combo turns
            // its second field from 2 to 7. Entry 0 of the one seven-entry combo turns ProjInfo's
            // third field from 4 to 1.
            Assert.Equal("ok", d.Ret);
            Assert.Equal("1|0|0|0|7|", pages["n0"].GoogleMap);
            Assert.Equal("1|3|2|0|9|", pages["n1"].GoogleMap);
            Assert.Equal("1|7|2|0|8|", pages["n2"].GoogleMap);
            Assert.Equal("0|1|1|0|6|", pages["n3"].GoogleMap);
            Assert.Equal("0|5|1|0|3|", d.ProjInfo);
        }

        [Fact]
        public void XmlSitemapCancelLeavesThePagesAsTheyWere()
        {
            Dictionary<string, Pages.Page> pages = Site();
            SeoTools.XmlSitemap d = Open(pages, (f, all) => {
                all.OfType<CheckBox>().Single(c => c.Name == "n1").Checked = true;
                Pick(Combo(all, "n0", 8), 3);
                ((Button)f.CancelButton).PerformClick();
            });
            Assert.Equal("cancel", d.Ret);
            // After cancel, every GoogleMap must equal the one from a fresh Site(), despite the
            // tick and pick made first.
            Assert.Equal(Site().Select(p => p.Value.GoogleMap), pages.Select(p => p.Value.GoogleMap));
        }
    }
}
