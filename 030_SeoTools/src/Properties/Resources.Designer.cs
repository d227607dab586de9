namespace SeoTools.Properties
{
    /// <summary>The toolbar images of the sitemap dialog (Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SeoTools.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _4
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_4"))); }
        }

        internal static global::System.Drawing.Bitmap auf1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("auf1"))); }
        }

        internal static global::System.Drawing.Bitmap zu1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zu1"))); }
        }
    }
}
