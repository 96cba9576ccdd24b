using MirLibraryManipulator.Functions;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MirLibraryManipulator.Tests
{
    static class Helpers
    {
        /// <summary>
        /// A new empty folder for one test's files.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mlm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Bitmap Solid(int width, int height, Color colour)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(colour);
            return image;
        }

        /// <summary>
        /// Writes a library of solid images of the given sizes, image i at offsets (i, -i).
        /// </summary>
        public static string WriteLibrary(string path, params Size[] sizes)
        {
            MLibraryV2 library = new MLibraryV2(path);
            for (int i = 0; i < sizes.Length; i++)
                library.AddImage(Solid(sizes[i].Width, sizes[i].Height, Color.FromArgb(255, 10 * i, 20, 30)), (short)i, (short)-i);
            library.Save();
            return path;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        /// <summary>
        /// Calls a form's private handler as its control would.
        /// </summary>
        public static void Call(object owner, string name, params object[] arguments)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A folder dialog that answers OK with a folder, as a user choosing it would.
    /// </summary>
    class ChosenFolder : Controls.FolderSelectDialog
    {
        public ChosenFolder(string folder)
        {
            FileName = folder;
        }

        public override DialogResult ShowDialog()
        {
            return DialogResult.OK;
        }
    }
}
