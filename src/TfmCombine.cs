using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmCombine : Form
    {
        public TfmCombine()
        {
        }
    }
}
