/*
 * Gives typed access to two embedded bitmaps. The ResourceManager is created the first time its
 * property is read and then reused, so later lookups skip the construction. Each image property
 * fetches its bitmap by name on every call.
 */
namespace az_teaser.Properties
{
    /// <summary>The button images of the page compilation dialog (Resources.resx).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created only on first access; later calls return the same manager.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("az_teaser.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            // A name missing from the resources gives null rather than a Bitmap.
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete"))); }
        }

        internal static global::System.Drawing.Bitmap Doc_Next
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Doc_Next"))); }
        }
    }
}
