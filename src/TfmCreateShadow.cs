using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmCreateShadow : Form
    {
        public TfmCreateShadow(MLibraryV2 library, int index)
        {
        }
    }
}
