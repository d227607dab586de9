/*
 * Gives typed access to bitmaps embedded in the assembly. Every property asks one shared
 * ResourceManager, created on first use, for the object stored under its key and casts it to
 * Bitmap; the dialogs use the button images and Editor.ShowPreview draws the teaser preview on the
 * layout templates.
 */
namespace Teaser.Properties
{
    /// <summary>The button images of the dialogs and the layout templates of the previews (Resources.resx).</summary>
    internal class Resources
    {
        /// <summary>
        /// Static and shared by every property, so the manager is built once and then reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built only on the first access; each later call returns the same instance.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's name and the lookup uses
                    // this assembly, so renaming the namespace or the .resx makes every lookup
                    // below fail.
                    resourceMan = new global::System.Resources.ResourceManager("Teaser.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The property name and the string key are separate; the key must match the .resx entry.
        /// </summary>
        internal static global::System.Drawing.Bitmap downfast
        {
            // Each getter looks its key up afresh in the current UI culture; a key absent from the
            // resources yields null, which the cast passes on.
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("downfast"))); }
        }

        internal static global::System.Drawing.Bitmap upfast
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("upfast"))); }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete"))); }
        }

        internal static global::System.Drawing.Bitmap Doc_Next
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Doc_Next"))); }
        }

        internal static global::System.Drawing.Bitmap up
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("up"))); }
        }

        internal static global::System.Drawing.Bitmap down
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("down"))); }
        }

        internal static global::System.Drawing.Bitmap FillUpHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FillUpHS"))); }
        }

        internal static global::System.Drawing.Bitmap FillDownHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FillDownHS"))); }
        }

        internal static global::System.Drawing.Bitmap saveHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("saveHS"))); }
        }

        internal static global::System.Drawing.Bitmap EditTableHS
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditTableHS"))); }
        }

        internal static global::System.Drawing.Bitmap OrgChartHS1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("OrgChartHS1"))); }
        }

        /// <summary>
        /// With SmallRight, NoImage, LargeTop, LargeMiddle, LargeBottom, Top and Bottom, this
        /// template backs ImagePosition 0 to 7 in Editor.ShowPreview, in that order; any other
        /// position shows no preview.
        /// </summary>
        internal static global::System.Drawing.Bitmap SmallLeft
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SmallLeft"))); }
        }

        internal static global::System.Drawing.Bitmap SmallRight
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SmallRight"))); }
        }

        internal static global::System.Drawing.Bitmap NoImage
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NoImage"))); }
        }

        internal static global::System.Drawing.Bitmap LargeTop
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LargeTop"))); }
        }

        internal static global::System.Drawing.Bitmap LargeMiddle
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LargeMiddle"))); }
        }

        internal static global::System.Drawing.Bitmap Top
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Top"))); }
        }

        internal static global::System.Drawing.Bitmap Bottom
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Bottom"))); }
        }

        internal static global::System.Drawing.Bitmap LargeBottom
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LargeBottom"))); }
        }
    }
}
