using System.Windows.Forms;

namespace MirLibraryManipulator.DockPanels
{
    public class PFmLibraryViewer : Form
    {
    }
}
