using MirLibraryManipulator.Functions;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is not safe to drive from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        /// <summary>
        /// Runs action, answering every dialog and message box it shows as a user would: choosing
        /// folder in a folder dialog, if given, then pressing OK (or Open), or Cancel where ok is false.
        /// </summary>
        public static void Answer(Action action, bool ok = true, string folder = null)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).ToArray())
                    {
                        FieldInfo owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (folder != null && owner != null && owner.GetValue(dialog) is FolderBrowserDialog)
                            ((FolderBrowserDialog)owner.GetValue(dialog)).SelectedPath = folder;
                        (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }
    }
}
