using MirLibraryManipulator.Functions;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmBulkPlacementAdjustment : Form
    {
        public TfmBulkPlacementAdjustment(MLibraryV2 library)
        {
        }
    }
}
