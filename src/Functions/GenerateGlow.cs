using System;
using System.Drawing;

namespace MirLibraryManipulator.Functions
{
    /// <summary>
    /// Makes the glows and shadows drawn around a frame's opaque pixels.
    /// </summary>
    public class GenerateGlow
    {
        /// <summary>
        /// The glow reaches size pixels out from every opaque pixel, so the result is size larger
        /// on each side. Next to the edge it is inner at full alpha; outwards it turns to outer
        /// and fades out.
        /// </summary>
        public Image CreateFrameGlow(Image image, Color inner, Color outer, int size, bool drawImage)
        {
            Bitmap frame = new Bitmap(image);
            int width = frame.Width + size * 2, height = frame.Height + size * 2;
            double[] distance = new double[width * height];
            for (int i = 0; i < distance.Length; i++)
                distance[i] = double.MaxValue;

            for (int y = 0; y < frame.Height; y++)
                for (int x = 0; x < frame.Width; x++)
                {
                    if (frame.GetPixel(x, y).A == 0)
                        continue;
                    for (int dy = -size; dy <= size; dy++)
                        for (int dx = -size; dx <= size; dx++)
                        {
                            int i = (y + size + dy) * width + x + size + dx;
                            distance[i] = Math.Min(distance[i], Math.Sqrt(dx * dx + dy * dy));
                        }
                }

            Bitmap glow = new Bitmap(width, height);
            for (int i = 0; i < distance.Length; i++)
            {
                double d = distance[i];
                if (d == 0 || d > size)
                    continue;
                double t = (d - 1) / size;
                glow.SetPixel(i % width, i / width, Color.FromArgb(
                    (int)(255 * (1 - t)),
                    (int)(inner.R + (outer.R - inner.R) * t),
                    (int)(inner.G + (outer.G - inner.G) * t),
                    (int)(inner.B + (outer.B - inner.B) * t)));
            }

            if (drawImage)
            {
                using (Graphics g = Graphics.FromImage(glow))
                    g.DrawImage(frame, size, size, frame.Width, frame.Height);
            }
            frame.Dispose();
            return glow;
        }

        /// <summary>
        /// The frame's silhouette in black at the given alpha, flattened to half height and
        /// leaning right from its bottom row, placed so its bottom row stays under the frame's.
        /// </summary>
        public MLibraryV2.MImage CreateShadow(MLibraryV2.MImage frame, byte opacity)
        {
            Bitmap image = (Bitmap)frame.Image;
            int half = (image.Height - 1) / 2;
            Bitmap shadow = new Bitmap(image.Width + half, half + 1);
            for (int y = 0; y < image.Height; y++)
            {
                int lean = (image.Height - 1 - y) / 2;
                for (int x = 0; x < image.Width; x++)
                {
                    if (image.GetPixel(x, y).A > 0)
                        shadow.SetPixel(x + lean, half - lean, Color.FromArgb(opacity, 0, 0, 0));
                }
            }
            return new MLibraryV2.MImage(shadow, false) { X = frame.X, Y = (short)(frame.Y + image.Height - 1 - half) };
        }

        /// <summary>
        /// Draws over on top of under, each at its own offsets, on a bitmap that just holds both;
        /// the result's offsets are that bitmap's top-left.
        /// </summary>
        public MLibraryV2.MImage Combine(MLibraryV2.MImage under, MLibraryV2.MImage over)
        {
            int left = Math.Min(under.X, over.X), top = Math.Min(under.Y, over.Y);
            int right = Math.Max(under.X + under.Image.Width, over.X + over.Image.Width);
            int bottom = Math.Max(under.Y + under.Image.Height, over.Y + over.Image.Height);
            Bitmap combined = new Bitmap(right - left, bottom - top);
            using (Graphics g = Graphics.FromImage(combined))
            {
                g.DrawImage(under.Image, under.X - left, under.Y - top, under.Image.Width, under.Image.Height);
                g.DrawImage(over.Image, over.X - left, over.Y - top, over.Image.Width, over.Image.Height);
            }
            return new MLibraryV2.MImage(combined, false) { X = (short)left, Y = (short)top };
        }
    }
}
