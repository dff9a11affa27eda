// Stand-in for ObjectListView's column (the original control set can't be had): a ColumnHeader that names
// the property (AspectName) of the row object its cells show.
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Paravit
{
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
        }

        public string AspectName { get; set; }

        public bool FillsFreeSpace { get; set; }

        public int ButtonMaxWidth { get; set; }

        public bool Groupable { get; set; } = true;

        public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; } = true;

        public Color HeaderForeColor { get; set; }

        public string GetStringValue(object rowObject)
        {
            object value = GetAspect(rowObject, AspectName);
            return value == null ? "" : value.ToString();
        }

        internal static object GetAspect(object rowObject, string aspectName)
        {
            if (rowObject == null || string.IsNullOrEmpty(aspectName))
            {
                return null;
            }
            PropertyInfo property = rowObject.GetType().GetProperty(aspectName, BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
            {
                return property.GetValue(rowObject, null);
            }
            FieldInfo field = rowObject.GetType().GetField(aspectName, BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                return field.GetValue(rowObject);
            }
            return null;
        }
    }
}
