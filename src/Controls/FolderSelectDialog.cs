using System.Windows.Forms;

namespace MirLibraryManipulator.Controls
{
    public class FolderSelectDialog
    {
        // The last chosen folder; empty until one is chosen.
        public string FileName = string.Empty;

        /// <summary>
        /// Only an OK replaces FileName, so a cancelled dialog leaves the last choice as it was.
        /// </summary>
        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = FileName })
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    FileName = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
