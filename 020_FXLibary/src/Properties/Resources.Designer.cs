namespace tester.Properties
{
    /// <summary>
    /// The strongly-typed resource class of the images FxLib draws on: the calendar sheets
    /// (58 x 60, a coloured header over a white page) and the page-curl corner art (peel, bottom
    /// right; peelleft, the same art turned by 180 degrees).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("tester.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap sheet_red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_red", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sheet_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_blue", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sheet_gold
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_gold", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sheet_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sheet_lime
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_lime", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sheet_black
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sheet_black", resourceCulture); }
        }

        internal static System.Drawing.Bitmap peel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("peel", resourceCulture); }
        }

        internal static System.Drawing.Bitmap peelleft
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("peelleft", resourceCulture); }
        }
    }
}
