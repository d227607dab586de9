namespace footer.Properties
{
    /// <summary>The context menu images of the footer panel (Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("footer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap EditInformationHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditInformationHS"))); }
        }

        internal static global::System.Drawing.Bitmap Cancel1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Cancel1"))); }
        }
    }
}
