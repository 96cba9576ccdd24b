using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MirLibraryManipulator.Functions
{
    public class SplitAlpha
    {
        /// <summary>
        /// Writes "name_RGB.png" (the colours, made opaque) and "name_Alpha.png" (the alpha as
        /// grey) beside the source. A file that is not an image throws.
        /// </summary>
        public void SplitPngFileIntoRGBandAlpha(string path)
        {
            using (Bitmap source = new Bitmap(path))
            using (Bitmap rgb = new Bitmap(source.Width, source.Height))
            using (Bitmap alpha = new Bitmap(source.Width, source.Height))
            {
                for (int y = 0; y < source.Height; y++)
                    for (int x = 0; x < source.Width; x++)
                    {
                        Color pixel = source.GetPixel(x, y);
                        rgb.SetPixel(x, y, Color.FromArgb(255, pixel));
                        alpha.SetPixel(x, y, Color.FromArgb(pixel.A, pixel.A, pixel.A));
                    }
                string name = Path.ChangeExtension(path, null);
                rgb.Save(name + "_RGB.png", ImageFormat.Png);
                alpha.Save(name + "_Alpha.png", ImageFormat.Png);
            }
        }
    }
}
