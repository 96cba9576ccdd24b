using System.Windows.Forms;

namespace MirLibraryManipulator.Controls
{
    public class FixedListView : ListView
    {
    }
}
