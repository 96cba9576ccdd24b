using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmPlacementCorrection : Form
    {
        public TfmPlacementCorrection(MLibraryV2 library, int index)
        {
        }
    }
}
