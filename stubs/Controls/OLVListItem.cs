// Stand-in for ObjectListView's row (the original control set can't be had): a ListViewItem that keeps
// the model object it shows.
using System.Windows.Forms;

namespace Paravit
{
    public class OLVListItem : ListViewItem
    {
        private readonly object _rowObject;

        public OLVListItem(object rowObject)
        {
            _rowObject = rowObject;
        }

        public object RowObject
        {
            get { return _rowObject; }
        }
    }
}
