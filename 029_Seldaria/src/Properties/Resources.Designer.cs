namespace Seldaria.Properties
{
    /// <summary>The program's images (Properties/Resources.resx).</summary>
    internal static class Resources
    {
        static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Seldaria.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        static global::System.Drawing.Bitmap Get(string name)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static global::System.Drawing.Bitmap Splash_groß { get { return Get("Splash_groß"); } }
        internal static global::System.Drawing.Bitmap _16x16 { get { return Get("_16x16"); } }
        internal static global::System.Drawing.Bitmap Edge { get { return Get("Edge"); } }
        internal static global::System.Drawing.Bitmap ParaText { get { return Get("ParaText"); } }
        internal static global::System.Drawing.Bitmap ParaHTML { get { return Get("ParaHTML"); } }
        internal static global::System.Drawing.Bitmap ParaTab { get { return Get("ParaTab"); } }
        internal static global::System.Drawing.Bitmap ParaSplit { get { return Get("ParaSplit"); } }
        internal static global::System.Drawing.Bitmap ParaSlider { get { return Get("ParaSlider"); } }
        internal static global::System.Drawing.Bitmap ParaAccordion { get { return Get("ParaAccordion"); } }
        internal static global::System.Drawing.Bitmap ParaWells { get { return Get("ParaWells"); } }
        internal static global::System.Drawing.Bitmap ParaShadow { get { return Get("ParaShadow"); } }
    }
}
