using System.Windows.Forms;

namespace MirLibraryManipulator.Controls
{
    /// <summary>
    /// A ListView whose Items.Clear() also works in virtual mode, where ListView's own throws: there
    /// it empties the list by setting VirtualListSize to 0.
    /// </summary>
    public class FixedListView : ListView
    {
        private readonly VirtualItemCollection _virtualItems;

        public FixedListView()
        {
            _virtualItems = new VirtualItemCollection(this);
        }

        public new ListViewItemCollection Items
        {
            get { return VirtualMode ? _virtualItems : base.Items; }
        }

        private class VirtualItemCollection : ListViewItemCollection
        {
            private readonly ListView _owner;

            public VirtualItemCollection(ListView owner) : base(owner)
            {
                _owner = owner;
            }

            public override void Clear()
            {
                _owner.VirtualListSize = 0;
            }
        }
    }
}
