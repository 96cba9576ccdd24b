/*
 * Drives three converter forms through their private handlers, as a user would, and checks their
 * status text and the files they leave behind. Each test works in a fresh temporary folder. Choose
 * clicks a folder link while Helpers.Answer picks that folder in the dialog and accepts it, and
 * later clicks act on that choice. Results are read back with MLibraryV2, so these tests also rely
 * on it loading what the tools saved.
 */
using MirLibraryManipulator.Functions;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class ConvertToolTests
    {
        /// <summary>
        /// Sender and event arguments are null because the handler is invoked directly; the folder
        /// reaches the form only through the dialog that Answer fills in.
        /// </summary>
        static void Choose(Form form, string folder, string link)
        {
            Helpers.Answer(() => Helpers.Call(form, link, null, null), folder: folder);
        }

        static string Status(Form form, string label = "lbStatus")
        {
            return Helpers.Field<Label>(form, label).Text;
        }

        [Fact]
        public void ConvertsEveryOtherImageInTheFolderToTheChosenFormat()
        {
            string folder = Helpers.NewFolder();
            Helpers.Solid(2, 2, Color.Red).Save(Path.Combine(folder, "a.png"), ImageFormat.Png);
            Helpers.Solid(3, 1, Color.Blue).Save(Path.Combine(folder, "b.gif"), ImageFormat.Gif);
            Helpers.Solid(1, 1, Color.Lime).Save(Path.Combine(folder, "c.bmp"), ImageFormat.Bmp);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not an image");
            using (var form = new TfmConvertImageFormats())
            {
                Choose(form, folder, "llFolder_LinkClicked");
                // Index 1 is the format whose output the asserts below read back as a.bmp and
                // b.bmp.
                Helpers.Field<ComboBox>(form, "cbFormat").SelectedIndex = 1;
                Helpers.Click(form, "btnConvert_Click");

                // Only two files count: c.bmp is already in the chosen format, and notes.txt is
                // not an image.
                Assert.Equal("Converted 2 images.", Status(form));
            }
            using (Bitmap a = new Bitmap(Path.Combine(folder, "a.bmp")))
            using (Bitmap b = new Bitmap(Path.Combine(folder, "b.bmp")))
            {
                Assert.Equal(Color.Red.ToArgb(), a.GetPixel(1, 1).ToArgb());
                Assert.Equal(new Size(3, 1), b.Size);
            }
            // The four files written above plus a.bmp and b.bmp make six, so the originals are
            // kept and nothing is made for the text file.
            Assert.Equal(6, Directory.GetFiles(folder).Length);
        }

        [Fact]
        public void BuildsAnItemLibraryIndexedByFileNameWithBlanksForMissingNumbers()
        {
            // The library is expected beside this folder, named after it with .Lib added.
            string folder = Path.Combine(Helpers.NewFolder(), "Items");
            Directory.CreateDirectory(folder);
            Helpers.Solid(2, 2, Color.Red).Save(Path.Combine(folder, "0.png"), ImageFormat.Png);
            Helpers.Solid(3, 1, Color.Blue).Save(Path.Combine(folder, "2.png"), ImageFormat.Png);
            Helpers.Solid(5, 5, Color.Lime).Save(Path.Combine(folder, "icon.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "3.txt"), "not an image");
            using (var form = new TfmItemLibraryBuilder())
            {
                Choose(form, folder, "llFolder_LinkClicked");
                Helpers.Click(form, "btnBuild_Click");
                // A second build must replace the library, not add to it.
                Helpers.Click(form, "btnBuild_Click");
            }

            MLibraryV2 library = new MLibraryV2(folder + ".Lib");
            // File names are the indexes. 0.png and 2.png fill slots 0 and 2, and the missing 1
            // becomes a 1x1 blank. icon.png and 3.txt are left out, so there are three entries,
            // which also shows the second build did not append.
            Assert.Equal(new[] { new Size(2, 2), new Size(1, 1), new Size(3, 1) }, library.Images.Select(i => i.Image.Size));
            // Reads the last column of the 3x1 image to show that its full width was stored.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)library.Images[2].Image).GetPixel(2, 0).ToArgb());
            Assert.All(library.Images, i => Assert.Equal(0, i.X | i.Y));
        }

        /// <summary>
        /// Adds a text file the converter must skip, converts the folder and returns the single
        /// .Mir2 output. Three files in all means the source library and the readme remain and
        /// exactly one library was written.
        /// </summary>
        static MLibraryV2 ConvertPlayer(string folder)
        {
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "skipped");
            using (var form = new TfmMir3ToMir2PlayerLibs())
            {
                Choose(form, folder, "llLibraries_LinkClicked");
                Helpers.Click(form, "btnConvert_Click");
                Assert.Equal("Converted 1 / 1 libraries.", Status(form, "lbLibrary"));
            }
            Assert.Equal(3, Directory.GetFiles(folder).Length);
            return new MLibraryV2(Directory.GetFiles(folder, "*.Mir2").Single());
        }

        [Fact]
        public void ConvertsAMir3PlayerLibraryToTheMir2LayoutKeepingOffsets()
        {
            string folder = Helpers.NewFolder();
            MLibraryV2 mir3 = new MLibraryV2(Path.Combine(folder, "Hum.lib"));
            mir3.AddImage(Helpers.Solid(2, 3, Color.Red), 5, -6);
            // Added straight to Images rather than through AddImage, so the entry can hold a null
            // image.
            mir3.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true) { Image = null, X = 7 });
            mir3.Save();

            MLibraryV2 mir2 = ConvertPlayer(folder);

            Assert.Equal(416, mir2.Images.Count);
            Assert.Equal(new Size(2, 3), mir2.Images[0].Image.Size);
            Assert.Equal(new[] { 5, -6 }, new int[] { mir2.Images[0].X, mir2.Images[0].Y });
            // Source 1 has no image and source 10 (Standing, direction 1) is past the end.
            foreach (int blank in new[] { 1, 4, 415 })
            {
                // Blanks are 1x1, and the 7 set on the imageless entry is not carried over: each
                // blank gets 0.
                Assert.Equal(new Size(1, 1), mir2.Images[blank].Image.Size);
                Assert.Equal(0, mir2.Images[blank].X);
            }
        }

        [Fact]
        public void Mir2FramesTakeEvenlySpreadMir3FramesOfTheSameDirection()
        {
            string folder = Helpers.NewFolder();
            MLibraryV2 mir3 = new MLibraryV2(Path.Combine(folder, "Hum.Lib"));
            // Each source frame's first AddImage value is its own index, so every converted frame
            // names the source frame it came from.
            for (int i = 0; i < 2000; i++)
                mir3.AddImage(new Bitmap(1, 1), (short)i, 0);
            mir3.Save();

            MLibraryV2 mir2 = ConvertPlayer(folder);

            // Reads that stored index back for count frames starting at start.
            int[] Sources(int start, int count) => mir2.Images.Skip(start).Take(count).Select(i => (int)i.X).ToArray();
            // Standing, direction 7: as many frames.
            Assert.Equal(new[] { 70, 71, 72, 73 }, Sources(28, 4));
            // Attack3 direction 2 (8 from 10), Die direction 4 (4 from 10), Stance direction 5 (1 from 3).
            Assert.Equal(new[] { 900, 901, 902, 903, 905, 906, 907, 909 }, Sources(248, 8));
            // The expected indices fit floor(k × (source frames − 1) / (Mir2 frames − 1)) for
            // output frame k. For 4 from 10 that steps by 9 / 3 = 3. For Attack3, k = 4 gives
            // floor(36 / 7) = 5, so 904 is skipped, and k = 7 lands on 909.
            Assert.Equal(new[] { 1960, 1963, 1966, 1969 }, Sources(400, 4));
            // With a single output frame there is nothing to spread, so the direction's first
            // source frame is taken. The same fit explains Spell's repeat below: k = 1 gives
            // floor(4 / 5) = 0, so 570 appears twice.
            Assert.Equal(new[] { 450 }, Sources(133, 1));
            // Spell direction 1: more frames (6 from 5).
            Assert.Equal(new[] { 570, 570, 571, 572, 573, 574 }, Sources(302, 6));
        }

        [Fact]
        public void WithNothingToWorkOnEachToolSaysSoAndWritesNothing()
        {
            // The folder holds only an unnumbered file that is not even an image, so none of the
            // tools has anything to use.
            string folder = Path.Combine(Helpers.NewFolder(), "Items");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "icon.png"), "not numbered");
            using (var convert = new TfmConvertImageFormats())
            using (var build = new TfmItemLibraryBuilder())
            using (var mir3 = new TfmMir3ToMir2PlayerLibs())
            {
                // Both clicks come before any folder has been chosen.
                Helpers.Click(convert, "btnConvert_Click");
                Helpers.Click(build, "btnBuild_Click");
                Assert.Equal("Choose a folder first.", Status(convert));
                Assert.Equal("Choose a folder first.", Status(build));

                Choose(build, folder, "llFolder_LinkClicked");
                Helpers.Click(build, "btnBuild_Click");
                Assert.Equal("No numbered images in the folder.", Status(build));

                Choose(mir3, folder, "llLibraries_LinkClicked");
                Helpers.Click(mir3, "btnConvert_Click");
                Assert.Equal("Choose a folder with libraries first.", Status(mir3, "lbLibrary"));
            }
            // The folder still holds only icon.png and no Items.Lib appears, so none of the
            // refusals wrote output.
            Assert.Single(Directory.GetFiles(folder));
            Assert.False(File.Exists(folder + ".Lib"));
        }
    }
}
