using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MirLibraryManipulator.Functions
{
    public class CropImage
    {
        public class MirImage
        {
            public Image Image;
            // How far the top-left moved, to be added to the image's offsets.
            public int X, Y;
        }

        public static MirImage CropTransparent(Image image)
        {
            return Crop((Bitmap)image, pixel => pixel.A == 0);
        }

        public static MirImage CropBlack(Image image)
        {
            return Crop((Bitmap)image, pixel => pixel.R == 0 && pixel.G == 0 && pixel.B == 0);
        }

        /// <summary>
        /// Trims the border rows and columns whose every pixel is empty. An image with no pixel to
        /// keep is left as it is.
        /// </summary>
        private static MirImage Crop(Bitmap image, Func<Color, bool> empty)
        {
            int left = image.Width, top = image.Height, right = -1, bottom = -1;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                {
                    if (empty(image.GetPixel(x, y)))
                        continue;
                    left = Math.Min(left, x);
                    top = Math.Min(top, y);
                    right = Math.Max(right, x);
                    bottom = Math.Max(bottom, y);
                }

            if (right < 0)
                return new MirImage { Image = image };
            Rectangle kept = new Rectangle(left, top, right - left + 1, bottom - top + 1);
            return new MirImage { Image = image.Clone(kept, PixelFormat.Format32bppArgb), X = left, Y = top };
        }
    }
}
