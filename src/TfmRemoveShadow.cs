using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmRemoveShadow : Form
    {
        public TfmRemoveShadow()
        {
        }
    }
}
