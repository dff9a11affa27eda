// Stand-in for ObjectListView (the original control set can't be had): a plain ListView whose rows are
// model objects; each cell is read by reflection from its column's AspectName, the check box from CheckedAspectName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Paravit
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly List<OLVColumn> _allColumns = new List<OLVColumn>();
        private string _checkedAspectName;
        private bool _virtualMode;
        private int _quietChecks;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public List<OLVColumn> AllColumns
        {
            get { return _allColumns; }
        }

        public bool CellEditUseWholeCell { get; set; }

        public bool HeaderUsesThemes { get; set; }

        public bool HeaderWordWrap { get; set; }

        public Color HighlightBackgroundColor { get; set; }

        public Color HighlightForegroundColor { get; set; }

        public bool IncludeColumnHeadersInCopy { get; set; }

        public bool ShowImagesOnSubItems { get; set; }

        public bool UseSubItemCheckBoxes { get; set; }

        // Only a flag: the rows are always real ListViewItems.
        public new bool VirtualMode
        {
            get { return _virtualMode; }
            set { _virtualMode = value; }
        }

        public string CheckedAspectName
        {
            get { return _checkedAspectName; }
            set { _checkedAspectName = value; }
        }

        public IEnumerable Objects
        {
            get
            {
                ArrayList objects = new ArrayList(Items.Count);
                foreach (ListViewItem item in Items)
                {
                    OLVListItem row = item as OLVListItem;
                    if (row != null)
                    {
                        objects.Add(row.RowObject);
                    }
                }
                return objects;
            }
        }

        public object SelectedObject
        {
            get
            {
                OLVListItem item = SelectedItem;
                return item == null ? null : item.RowObject;
            }
        }

        public OLVListItem SelectedItem
        {
            get
            {
                if (SelectedIndices.Count == 0)
                {
                    return null;
                }
                return Items[SelectedIndices[0]] as OLVListItem;
            }
            set { SelectOnly(value != null && value.ListView == this ? value : null); }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0]; }
            set { SelectOnly(value >= 0 && value < Items.Count ? Items[value] : null); }
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new object[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
            {
                return;
            }
            BeginUpdate();
            _quietChecks++;
            try
            {
                foreach (object modelObject in modelObjects)
                {
                    Items.Add(MakeItem(modelObject));
                }
            }
            finally
            {
                _quietChecks--;
                EndUpdate();
            }
            FillFreeSpace();
        }

        public void ClearObjects()
        {
            Items.Clear();
        }

        public void UncheckObjects(IEnumerable modelObjects)
        {
            if (modelObjects == null)
            {
                return;
            }
            foreach (object modelObject in modelObjects)
            {
                OLVListItem item = ItemOf(modelObject);
                if (item == null)
                {
                    continue;
                }
                if (item.Checked)
                {
                    item.Checked = false;
                }
                else
                {
                    WriteChecked(item);
                }
            }
        }

        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            if (collection == null)
            {
                return new ArrayList();
            }
            ArrayList list = collection as ArrayList;
            if (list != null && !alwaysCreate)
            {
                return list;
            }
            ICollection sized = collection as ICollection;
            if (sized != null)
            {
                return new ArrayList(sized);
            }
            list = new ArrayList();
            foreach (object item in collection)
            {
                list.Add(item);
            }
            return list;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            FillFreeSpace();
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            if (item != null)
            {
                WriteChecked(item);
            }
            if (_quietChecks == 0)
            {
                base.OnItemChecked(e);
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (_quietChecks == 0)
            {
                base.OnItemCheck(ice);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FillFreeSpace();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FillFreeSpace();
        }

        private OLVListItem MakeItem(object modelObject)
        {
            OLVListItem item = new OLVListItem(modelObject);
            FillCells(item);
            if (CheckBoxes && !string.IsNullOrEmpty(_checkedAspectName))
            {
                object value = OLVColumn.GetAspect(modelObject, _checkedAspectName);
                item.Checked = value is bool && (bool)value;
            }
            return item;
        }

        private void FillCells(OLVListItem item)
        {
            int count = Math.Max(Columns.Count, 1);
            for (int i = 0; i < count; i++)
            {
                OLVColumn column = i < Columns.Count ? Columns[i] as OLVColumn : null;
                string text = column == null ? "" : column.GetStringValue(item.RowObject);
                if (i >= item.SubItems.Count)
                {
                    item.SubItems.Add(text);
                }
                else if (item.SubItems[i].Text != text)
                {
                    item.SubItems[i].Text = text;
                }
            }
        }

        private OLVListItem ItemOf(object modelObject)
        {
            if (modelObject == null)
            {
                return null;
            }
            foreach (ListViewItem item in Items)
            {
                OLVListItem row = item as OLVListItem;
                if (row != null && Equals(row.RowObject, modelObject))
                {
                    return row;
                }
            }
            return null;
        }

        private void SelectOnly(ListViewItem target)
        {
            int[] selected = new int[SelectedIndices.Count];
            SelectedIndices.CopyTo(selected, 0);
            foreach (int index in selected)
            {
                if (Items[index] != target)
                {
                    Items[index].Selected = false;
                }
            }
            if (target != null && !target.Selected)
            {
                target.Selected = true;
                target.Focused = true;
                target.EnsureVisible();
            }
        }

        private void WriteChecked(OLVListItem item)
        {
            if (string.IsNullOrEmpty(_checkedAspectName) || item.RowObject == null)
            {
                return;
            }
            PropertyInfo property = item.RowObject.GetType().GetProperty(_checkedAspectName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
            {
                property.SetValue(item.RowObject, item.Checked, null);
            }
            else
            {
                FieldInfo field = item.RowObject.GetType().GetField(_checkedAspectName, BindingFlags.Public | BindingFlags.Instance);
                if (field == null || field.FieldType != typeof(bool))
                {
                    return;
                }
                field.SetValue(item.RowObject, item.Checked);
            }
            if (item.ListView == this)
            {
                FillCells(item);
            }
        }

        private void FillFreeSpace()
        {
            if (View != View.Details || Columns.Count == 0)
            {
                return;
            }
            int used = 0;
            int fillers = 0;
            foreach (ColumnHeader header in Columns)
            {
                OLVColumn column = header as OLVColumn;
                if (column != null && column.FillsFreeSpace)
                {
                    fillers++;
                }
                else
                {
                    used += header.Width;
                }
            }
            if (fillers == 0)
            {
                return;
            }
            int share = Math.Max((ClientSize.Width - used) / fillers, 30);
            foreach (ColumnHeader header in Columns)
            {
                OLVColumn column = header as OLVColumn;
                if (column != null && column.FillsFreeSpace && column.Width != share)
                {
                    column.Width = share;
                }
            }
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
