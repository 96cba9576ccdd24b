using MirLibraryManipulator.Functions;
using System.Drawing;
using System.IO;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ImagesWhoseSizesAreNotMultiplesOfFourKeepPixelsAndOffsets()
        {
            string path = Path.Combine(Helpers.NewFolder(), "a.Lib");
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
    }
}
