/*
 * Checks the image functions: glow generation, alpha splitting, cropping and library optimisation.
 * Some are called directly; others are reached by firing TfmMain and TfmOptimizeLibraries handlers
 * through reflection. Opaque is a fully opaque colour that is not black, so crops by transparency
 * and crops by black both keep it.
 */
using MirLibraryManipulator.Functions;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class FunctionTests
    {
        static readonly Color Opaque = Color.FromArgb(255, 0, 20, 30);

        [Fact]
        public void GlowCreateShowsTheFrameInsideItsGlow()
        {
            string path = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "a.Lib"), new Size(3, 5));
            using (TfmMain form = new TfmMain())
            {
                form.Show();
                Helpers.Field<OpenFileDialog>(form, "OFD").FileName = path;
                // The file name is already preset, so the library opens without any dialog to
                // answer.
                form.OpenModelLibrary();
                Helpers.Click(form, "createToolStripMenuItem1_Click");
                Bitmap glow = (Bitmap)Helpers.Field<PictureBox>(form, "PreviewImage").Image;

                // A 3x5 frame grows to 13x15, a 5 pixel margin on each side. So (6, 7) is the
                // frame's middle at (5 + 1, 5 + 2), and (4, 7) is one pixel left of the frame,
                // where the glow is solid Wheat.
                Assert.Equal(new Size(13, 15), glow.Size);
                Assert.Equal(Opaque, glow.GetPixel(6, 7));
                Assert.Equal(Color.FromArgb(255, Color.Wheat), glow.GetPixel(4, 7));
                // At the margin's outer edge the glow is only partly transparent, while the far
                // corner stays empty.
                Assert.InRange(glow.GetPixel(0, 7).A, 1, 254);
                Assert.Equal(0, glow.GetPixel(0, 0).A);
            }
        }

        [Fact]
        public void TheGlowTurnsFromTheFirstColourAtTheEdgeToTheSecondOutwards()
        {
            // The 1x1 frame sits at (3, 3) inside a 3 pixel margin. The pixel just above it is
            // pure first colour, the frame cell itself is left empty, and three pixels out blue
            // outweighs red.
            Bitmap glow = (Bitmap)new GenerateGlow().CreateFrameGlow(Helpers.Solid(1, 1, Opaque), Color.Red, Color.Blue, 3, false);
            Assert.Equal(Color.Red.ToArgb(), glow.GetPixel(3, 2).ToArgb());
            Assert.Equal(0, glow.GetPixel(3, 3).A);
            Assert.True(glow.GetPixel(3, 0).B > glow.GetPixel(3, 0).R);
        }

        [Fact]
        public void SplitAlphaWritesTheColourAndAlphaOfEveryImageInTheFolder()
        {
            string folder = Helpers.NewFolder();
            Bitmap image = new Bitmap(2, 1);
            image.SetPixel(0, 0, Color.FromArgb(128, 255, 0, 0));
            image.Save(Path.Combine(folder, "img.png"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not an image");
            using (TfmMain form = new TfmMain())
                Helpers.Answer(() => Helpers.Click(form, "splitAlphaColourChannelsToolStripMenuItem_Click"), folder: folder);

            // The original png, the text file, and one _RGB and one _Alpha file for the only
            // image.
            Assert.Equal(4, Directory.GetFiles(folder).Length);
            using (Bitmap rgb = new Bitmap(Path.Combine(folder, "img_RGB.png")))
            using (Bitmap alpha = new Bitmap(Path.Combine(folder, "img_Alpha.png")))
            {
                // The RGB copy keeps each colour at full alpha, even for the empty pixel. The
                // alpha copy turns alpha into grey: 128 becomes (128, 128, 128), and 0 becomes
                // black.
                Assert.Equal(Color.Red.ToArgb(), rgb.GetPixel(0, 0).ToArgb());
                Assert.Equal(255, rgb.GetPixel(1, 0).A);
                Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), alpha.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), alpha.GetPixel(1, 0).ToArgb());
            }
        }

        [Fact]
        public void WoOOLStyleSplitsTheChosenFile()
        {
            string path = Path.Combine(Helpers.NewFolder(), "img.png");
            Helpers.Solid(2, 2, Opaque).Save(path);
            using (TfmMain form = new TfmMain())
            {
                Helpers.Field<OpenFileDialog>(form, "OFD").FileName = path;
                // Any dialog the handler shows is accepted, so the file preset in OFD is the one
                // that gets split.
                Helpers.Answer(() => Helpers.Click(form, "woOOLStyleToolStripMenuItem_Click"));
            }
            Assert.True(File.Exists(Path.ChangeExtension(path, null) + "_RGB.png"));
            Assert.True(File.Exists(Path.ChangeExtension(path, null) + "_Alpha.png"));
        }

        [Fact]
        public void CropsTrimOnlyEmptyBordersAndTellHowFarTheImageMoved()
        {
            Bitmap image = new Bitmap(6, 5);
            image.SetPixel(1, 2, Color.Black);
            image.SetPixel(3, 3, Opaque);
            CropImage.MirImage transparent = CropImage.CropTransparent(image);
            // The non-transparent pixels span x 1 to 3 and y 2 to 3, so the crop is 3x2, moved by
            // (1, 2).
            Assert.Equal(new[] { 3, 2, 1, 2 }, new[] { transparent.Image.Width, transparent.Image.Height, transparent.X, transparent.Y });
            CropImage.MirImage black = CropImage.CropBlack(transparent.Image);
            // In that crop the black pixel is at (0, 0) and Opaque at (2, 1). Trimming leaves only
            // Opaque, 1x1, moved a further (2, 1).
            Assert.Equal(new[] { 1, 1, 2, 1 }, new[] { black.Image.Width, black.Image.Height, black.X, black.Y });
            Assert.Equal(Opaque, ((Bitmap)black.Image).GetPixel(0, 0));

            // An image with no border comes back whole and unmoved. So does an all-transparent
            // one, rather than shrinking to nothing.
            CropImage.MirImage untouched = CropImage.CropBlack(Helpers.Solid(4, 3, Opaque));
            Assert.Equal(new[] { 4, 3, 0, 0 }, new[] { untouched.Image.Width, untouched.Image.Height, untouched.X, untouched.Y });
            CropImage.MirImage empty = CropImage.CropTransparent(new Bitmap(2, 2));
            Assert.Equal(new[] { 2, 2, 0, 0 }, new[] { empty.Image.Width, empty.Image.Height, empty.X, empty.Y });
        }

        [Fact]
        public void OptimizeLibrariesCropsAndQuantizesEveryLibraryInTheFolder()
        {
            string folder = Helpers.NewFolder();
            // A frame in a black ring inside a transparent border, and one of 400 colours.
            Bitmap framed = new Bitmap(8, 8), colours = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(framed))
                g.FillRectangle(Brushes.Black, 2, 1, 4, 4);
            framed.SetPixel(3, 2, Opaque);
            framed.SetPixel(4, 3, Opaque);
            for (int i = 0; i < 400; i++)
                colours.SetPixel(i % 20, i / 20, Color.FromArgb(255, 1 + i % 20 * 12, 1 + i / 20 * 12, 7));
            MLibraryV2 library = new MLibraryV2(Path.Combine(folder, "Hum.Lib"));
            library.AddImage(framed, 10, 20);
            library.AddImage(colours, -1, -2);
            library.Save();
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a library");

            using (TfmOptimizeLibraries form = new TfmOptimizeLibraries())
            {
                // Answer selects the folder in the folder dialog and accepts it.
                Helpers.Answer(() => Helpers.Call(form, "llLibraries_LinkClicked", null, null), folder: folder);
                Helpers.Click(form, "btnOptimize_Click");
                // A second run replaces the output rather than adding to it.
                Helpers.Click(form, "btnOptimize_Click");
            }

            MLibraryV2 optimized = new MLibraryV2(Path.Combine(folder, "Hum.Lib.Optimized"));
            // Hum.Lib, notes.txt and a single Hum.Lib.Optimized; the text file gets no output.
            Assert.Equal(3, Directory.GetFiles(folder).Length);
            Assert.Equal(2, optimized.Images.Count);
            MLibraryV2.MImage frame = optimized.Images[0], quantized = optimized.Images[1];
            // Both crops apply. The Opaque pixels at (3, 2) and (4, 3) bound a 2x2 frame, and the
            // trimmed (3, 2) is added to the stored 10 and 20, giving 13 and 22.
            Assert.Equal(new[] { 2, 2, 13, 22 }, new int[] { frame.Image.Width, frame.Image.Height, frame.X, frame.Y });
            // The many-colour image has no border to trim, so its size and stored values stay as
            // added.
            Assert.Equal(new[] { 20, 20, -1, -2 }, new int[] { quantized.Image.Width, quantized.Image.Height, quantized.X, quantized.Y });
            Bitmap pixels = (Bitmap)quantized.Image;
            int count = Enumerable.Range(0, 400).Select(i => pixels.GetPixel(i % 20, i / 20)).Distinct().Count();
            // 400 distinct colours must come out as at most 256, the size of an 8-bit palette, yet
            // more than one.
            Assert.InRange(count, 2, 256);
        }
    }
}
