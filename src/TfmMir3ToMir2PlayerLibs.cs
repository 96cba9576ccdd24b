using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmMir3ToMir2PlayerLibs : Form
    {
        public TfmMir3ToMir2PlayerLibs()
        {
        }
    }
}
