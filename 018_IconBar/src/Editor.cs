using System.Collections.Generic;

namespace IconBar
{
    /// <summary>
    /// The icon bar's editor: the IconBarData settings and its IconBarDataItem list, kept
    /// serialized in IconData. Run on its own (Program.Main) it has no Data and picks no page.
    /// </summary>
    public class Editor : PluginHandler.DataEditor
    {
        readonly List<IconBarDataItem> _items = new List<IconBarDataItem>();

        public Editor() : base(new IconBarData(), "_ib_title")
        {
            UseItems(_items, () => new IconBarDataItem());
            AddButton("_link", delegate { if (Data != null && Selected is IconBarDataItem) SetField("Href", PickPage()); });
        }

        protected override string ItemCaption(object item, int index)
        {
            IconBarDataItem i = (IconBarDataItem)item;
            return (index + 1) + " " + (i.Text != "" ? i.Text : i.SubType);
        }

        protected override void DataRead()
        {
            _items.Clear();
            _items.AddRange(ItemsFromString<IconBarDataItem>(((IconBarData)Settings).IconData));
        }

        protected override void DataWrite()
        {
            ((IconBarData)Settings).IconData = ItemsToString(_items);
        }
    }
}
