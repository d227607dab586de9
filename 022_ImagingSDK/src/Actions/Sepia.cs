/*
 * Stateless wrapper returning the sepia-toned copy that _Sepia.Sepia draws.
 */
namespace Imaging.SDK.Actions
{
    public class Sepia
    {
        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {

            return LL._Sepia.Sepia(Image);
        }
    }
}
