// Stand-in for the nQuant package's WuQuantizer, which no package registry here serves: it is
// not Wu's algorithm, only the member the program calls, reducing an image to at most 256
// colours by merging colours that share their high bits.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace nQuant
{
    public class WuQuantizer
    {
        /// <summary>
        /// Returns an 8-bit indexed copy of the image whose palette holds, alpha included, the mean
        /// of each group of colours.
        /// </summary>
        public Image QuantizeImage(Bitmap image)
        {
            int width = image.Width, height = image.Height;
            int[] pixels = new int[width * height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = image.GetPixel(i % width, i / width).ToArgb();

            // Drops one more low bit of every channel until at most 256 groups are left.
            Dictionary<int, int> groups = new Dictionary<int, int>();
            int mask = -1;
            for (int shift = 0; shift <= 8; shift++)
            {
                mask = (int)(0xFFFFFFFFu << shift & 0xFF) * 0x01010101;
                groups.Clear();
                foreach (int pixel in pixels)
                {
                    if (!groups.ContainsKey(pixel & mask))
                        groups.Add(pixel & mask, groups.Count);
                }
                if (groups.Count <= 256)
                    break;
            }

            long[,] sums = new long[groups.Count, 5];
            foreach (int pixel in pixels)
            {
                int group = groups[pixel & mask];
                sums[group, 0] += (pixel >> 24) & 0xFF;
                sums[group, 1] += (pixel >> 16) & 0xFF;
                sums[group, 2] += (pixel >> 8) & 0xFF;
                sums[group, 3] += pixel & 0xFF;
                sums[group, 4]++;
            }

            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = result.Palette;
            for (int g = 0; g < groups.Count; g++)
            {
                long n = sums[g, 4];
                palette.Entries[g] = Color.FromArgb((int)(sums[g, 0] / n), (int)(sums[g, 1] / n), (int)(sums[g, 2] / n), (int)(sums[g, 3] / n));
            }
            result.Palette = palette;

            BitmapData bits = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            byte[] row = new byte[width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    row[x] = (byte)groups[pixels[y * width + x] & mask];
                Marshal.Copy(row, 0, bits.Scan0 + y * bits.Stride, width);
            }
            result.UnlockBits(bits);
            return result;
        }
    }
}
