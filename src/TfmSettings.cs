using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmSettings : Form
    {
        public TfmSettings()
        {
        }
    }
}
