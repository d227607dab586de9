/*
 * Stateless wrapper returning the grayscale copy that _ConvertToGrayscale builds from the given
 * bitmap.
 */
namespace Imaging.SDK.Actions
{
    public class ConvertToGrayscale
    {
        public System.Drawing.Bitmap DoAction(System.Drawing.Bitmap Image)
        {
            return LL._ConvertToGrayscale.ConvertToGrayscale(Image);
            
        }

    }
}
