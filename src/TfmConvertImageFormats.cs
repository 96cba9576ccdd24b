using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmConvertImageFormats : Form
    {
        public TfmConvertImageFormats()
        {
        }
    }
}
