/*
 * Round-trips MLibraryV2 files. Images are added, saved and read back into a new instance; a
 * hand-written file is loaded and saved again to compare bytes; and a path with no file opens as
 * empty. Each test works in its own temporary folder.
 */
using MirLibraryManipulator.Functions;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ImagesWhoseSizesAreNotMultiplesOfFourKeepPixelsAndOffsets()
        {
            string path = Path.Combine(Helpers.NewFolder(), "a.Lib");
            // Neither 5x3 nor 1x6 is a multiple of four. The set pixel at the far corner (4, 2)
            // shows no row or column was lost, and (0, 0) staying transparent shows nothing was
            // added.
            Bitmap image = new Bitmap(5, 3);
            image.SetPixel(4, 2, Color.FromArgb(255, 1, 2, 3));
            MLibraryV2 library = new MLibraryV2(path);
            library.AddImage(image, -7, 9);
            library.AddImage(new Bitmap(1, 6), 3, 4);
            library.Save();

            MLibraryV2 read = new MLibraryV2(path);
            Assert.Equal(2, read.Images.Count);
            Assert.Equal(new Size(5, 3), read.Images[0].Image.Size);
            Assert.Equal(Color.FromArgb(255, 1, 2, 3), ((Bitmap)read.Images[0].Image).GetPixel(4, 2));
            Assert.Equal(0, ((Bitmap)read.Images[0].Image).GetPixel(0, 0).A);
            Assert.Equal(new Size(1, 6), read.Images[1].Image.Size);
            Assert.Equal(new[] { -7, 9, 3, 4 }, new int[] { read.Images[0].X, read.Images[0].Y, read.Images[1].X, read.Images[1].Y });
        }

        [Fact]
        public void ShadowFieldsAndAMaskLayerAreWrittenBackAsTheyWere()
        {
            string path = Path.Combine(Helpers.NewFolder(), "a.Lib");
            // A 3x2 image is stored padded to 4x4.
            MemoryStream pixels = new MemoryStream();
            using (GZipStream zip = new GZipStream(pixels, CompressionMode.Compress))
                zip.Write(new byte[4 * 4 * 4], 0, 64);
            byte[] data = pixels.ToArray(), mask = { 1, 2, 3, 4, 5 };
            // BinaryWriter writes each field little-endian. The file must load and then save again
            // unchanged.
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(2);
                writer.Write(1);
                writer.Write(12);
                foreach (short value in new short[] { 3, 2, 4, -5, 6, 7 })
                    writer.Write(value);
                writer.Write((byte)0x81);
                writer.Write(data.Length);
                writer.Write(data);
                foreach (short value in new short[] { 1, 1, 8, 9 })
                    writer.Write(value);
                writer.Write(mask.Length);
                writer.Write(mask);
            }
            byte[] before = File.ReadAllBytes(path);

            MLibraryV2 library = new MLibraryV2(path);
            Assert.Equal(new Size(3, 2), library.Images[0].Image.Size);
            library.Save();
            // Byte-for-byte equality covers every field, the compressed block and the trailing
            // mask bytes as well as the image.
            Assert.Equal(before, File.ReadAllBytes(path));
        }

        [Fact]
        public void ANameWithNoFileIsAnEmptyLibraryThatSaves()
        {
            string path = Path.Combine(Helpers.NewFolder(), "new.Lib");
            MLibraryV2 library = new MLibraryV2(path);
            Assert.Empty(library.Images);
            library.Save();
            // An empty library saves as two little-endian ints, 2 and 0, and reads back with no
            // images.
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 0, 0 }, File.ReadAllBytes(path));
            Assert.Empty(new MLibraryV2(path).Images);
        }
    }
}
