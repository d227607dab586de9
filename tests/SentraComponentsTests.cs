/*
 * Checks the shared components: the PHP serializer's output and round trip, moving ListView items,
 * and two modal dialogs that the tests answer themselves. Answer must be armed before ShowDialog,
 * because ShowDialog blocks. Its WinForms timer still ticks inside the modal message loop and acts
 * on the UI thread.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using SentraComponents;
using Xunit;

namespace Tests
{
    public class SentraComponentsTests
    {
        /// <summary>
        /// The defaults mirror the PHP class quoted in the next test, so a fresh instance must
        /// serialize exactly as PHP's serialize does.
        /// </summary>
        public class PhpBox
        {
            public string Name { get; set; } = "Grün";
            public int Width { get; set; } = 3;
            public double Ratio { get; set; } = 0.5;
            public bool Active { get; set; } = true;
            public object Extra { get; set; }
            public ArrayList List { get; set; } = new ArrayList { "a", 1 };
        }

        /// <summary>
        /// Lengths count UTF-8 bytes as PHP does, so "Grün" is s:5 because ü takes two bytes. The
        /// bool becomes b:1, the null becomes N;, and the ArrayList becomes a:2 with keys 0 and 1.
        /// </summary>
        [Fact]
        public void PhpSerializerWritesAnObjectAsPhpDoes()
        {
            // PHP: class PhpBox { public $Name = "Grün"; public $Width = 3; public $Ratio = 0.5;
            // public $Active = true; public $Extra = null; public $List = ["a", 1]; } echo serialize(new PhpBox);
            Assert.Equal("O:6:\"PhpBox\":6:{s:4:\"Name\";s:5:\"Grün\";s:5:\"Width\";i:3;s:5:\"Ratio\";d:0.5;"
                + "s:6:\"Active\";b:1;s:5:\"Extra\";N;s:4:\"List\";a:2:{i:0;s:1:\"a\";i:1;i:1;}}",
                new PHPserializer().Serialize(new PhpBox()));
        }

        [Fact]
        public void PhpSerializerRoundTripsANestedArray()
        {
            // Key "0" is a string and 7 is an int. The lookups below succeed only if each key
            // comes back with its own type.
            Hashtable inner = new Hashtable { { "0", 0.1 }, { 7, "日本語 – Grüße" } };
            Hashtable outer = new Hashtable { { "sub", inner }, { "on", false }, { "none", null } };
            PHPserializer php = new PHPserializer();
            Hashtable back = (Hashtable)php.Deserialize(php.Serialize(outer));
            Hashtable sub = (Hashtable)back["sub"];
            Assert.Equal(0.1, sub["0"]);
            Assert.Equal("日本語 – Grüße", sub[7]);
            Assert.Equal(false, back["on"]);
            Assert.True(back.ContainsKey("none"));
        }

        [Fact]
        public void MoveListViewItemsKeepsBlockedItemsAndOrder()
        {
            DragNDrop.DragAndDropListView lv = new DragNDrop.DragAndDropListView();
            foreach (string s in new[] { "a", "b", "c", "d", "e" }) lv.Items.Add(s, s, 0);
            Func<string> order = () => { string r = ""; foreach (ListViewItem i in lv.Items) r += i.Name; return r; };
            var pick = new System.Collections.Generic.List<ListViewItem> { lv.Items["d"], lv.Items["a"], lv.Items["b"] };
            // Up: a is at the top and cannot move, and b sits just below the picked a, so it
            // cannot move either. Only d passes c, giving abdce.
            StringArray.MoveListViewItems(lv, pick, StringArray.Direction.Up);
            Assert.Equal("abdce", order());
            // Bottom: a, b and d go to the end in their list order, not in the order of pick,
            // giving ceabd.
            StringArray.MoveListViewItems(lv, pick, StringArray.Direction.Bottom);
            Assert.Equal("ceabd", order());
            // Down: d is last and cannot move, and b sits right above the picked d, so nothing
            // moves.
            StringArray.MoveListViewItems(lv, new System.Collections.Generic.List<ListViewItem> { lv.Items["b"], lv.Items["d"] }, StringArray.Direction.Down);
            Assert.Equal("ceabd", order());
            Assert.True(lv.Items["b"].Selected && lv.Items["d"].Selected);
        }

        // Runs act on the next modal form that opens.
        static void Answer(Action<Form> act)
        {
            // The timer is disposed before act runs, so it answers one form only. Until such a
            // form shows, it polls every 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible) { t.Dispose(); act(f); return; }
            };
            t.Start();
        }

        [Fact]
        public void ConfirmSaysYesOnlyForTheYesButton()
        {
            Confirm c = new Confirm { Header = "?", Message = "Sure?", Yes = "Yes", No = "No" };
            Answer(f => ((Button)f.AcceptButton).PerformClick());
            c.ShowDialog();
            Assert.Equal("yes", c.Ret);
            c = new Confirm { Header = "?", Message = "Sure?", Yes = "Yes", No = "No" };
            Answer(f => f.Close());
            c.ShowDialog();
            Assert.Equal("no", c.Ret);
        }

        [Fact]
        public void ColorSelectReturnsTheColourPickedInTheDialog()
        {
            ColorSelect cs = new ColorSelect { Value = "#FFFFFF" };
            cs.EnableTransparent(false);
            string got = null;
            cs.ColorChange += (s, a) => got = a.Parameter();
            // RGB 18, 52, 86 is hex 12, 34, 56, so the control must report #123456 both through
            // the event and in Value.
            Answer(f =>
            {
                // Mono's colour dialog form keeps its ColorDialog in a field; pick the colour there and press OK.
                foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                    if (fi.GetValue(f) is ColorDialog) ((ColorDialog)fi.GetValue(f)).Color = System.Drawing.Color.FromArgb(18, 52, 86);
                foreach (Control b in f.Controls)
                    if (b is Button && b.Text == "OK") ((Button)b).PerformClick();
            });
            // Control.OnClick is protected, so reflection invokes it on the first child. This acts
            // as a click that opens the colour dialog, which the Answer armed above handles.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cs.Controls[0], new object[] { EventArgs.Empty });
            Assert.Equal("#123456", got);
            Assert.Equal("#123456", cs.Value);
        }
    }
}
