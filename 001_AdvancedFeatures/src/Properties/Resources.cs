/*
 * Gives typed access to the assembly's embedded bitmaps through one ResourceManager, which is
 * created when the class is first used. Each property looks its image up again on every call and
 * casts the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace AdvancedFeatures.Properties
{
    /// <summary>The images of Resources.resx (PropertyViewer's row icons).</summary>
    internal class Resources
    {
        /// <summary>
        /// The base name must match the embedded resources name, or lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        private static ResourceManager rm = new ResourceManager("AdvancedFeatures.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// A name missing from the resources gives null.
        /// </summary>
        internal static Bitmap aufw { get { return (Bitmap)rm.GetObject("aufw"); } }
        internal static Bitmap zu1 { get { return (Bitmap)rm.GetObject("zu1"); } }
        internal static Bitmap EditInformationHS { get { return (Bitmap)rm.GetObject("EditInformationHS"); } }
        internal static Bitmap InsertPictureHS { get { return (Bitmap)rm.GetObject("InsertPictureHS"); } }
        internal static Bitmap DeleteHS { get { return (Bitmap)rm.GetObject("DeleteHS"); } }
        internal static Bitmap error { get { return (Bitmap)rm.GetObject("error"); } }
        internal static Bitmap Link { get { return (Bitmap)rm.GetObject("Link"); } }
    }
}
