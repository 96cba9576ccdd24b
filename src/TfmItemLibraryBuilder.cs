using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmItemLibraryBuilder : Form
    {
        public TfmItemLibraryBuilder()
        {
        }
    }
}
