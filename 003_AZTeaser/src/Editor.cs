using System;
using PluginHandler;

namespace AZ_Teaser
{
    /// <summary>
    /// The A-Z teaser's editor: its settings (AZ_TeaserData) in the shared plain editor, and the
    /// page choice (Compilation).
    /// </summary>
    public class Editor : DataEditor
    {
        public Editor() : base(new AZ_TeaserData(), "_az_teaser")
        {
            AddButton("_teaser_comp_edit", delegate
            {
                using (Compilation comp = new Compilation())
                {
                    comp.Data = Data;
                    comp.cData = (AZ_TeaserData)Settings;
                    comp.Lg = Lang;
                    comp.ShowDialog(this);
                }
                Grid.Refresh();
            });
        }
    }
}
