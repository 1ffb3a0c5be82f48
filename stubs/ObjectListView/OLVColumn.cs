// Stand-in for OLVColumn, OLVListItem and the aspect delegates of ObjectListView (BrightIdeasSoftware),
// which no package registry serves. Only the members the project uses are here.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate void AspectPutterDelegate(object rowObject, object newValue);

    /// <summary>Returns an Image, or an index or key into the list's SmallImageList.</summary>
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>A column that gets its cell values from the row's model object.</summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            IsEditable = true;
            IsVisible = true;
            Sortable = true;
            Groupable = true;
        }

        /// <summary>Name of a property, field or parameterless method of the model; used when there is no AspectGetter.</summary>
        public string AspectName { get; set; }

        public AspectGetterDelegate AspectGetter { get; set; }

        /// <summary>Called with the edited value when a cell edit is committed.</summary>
        public AspectPutterDelegate AspectPutter { get; set; }

        public ImageGetterDelegate ImageGetter { get; set; }

        public bool IsEditable { get; set; }

        /// <summary>Whether RebuildColumns puts the column into the list.</summary>
        public bool IsVisible { get; set; }

        /// <summary>Drawing of the cells; a HighlightTextRenderer marks the text its filter matches.</summary>
        public IRenderer Renderer { get; set; }

        /// <summary>The column takes the width the other columns leave free.</summary>
        public bool FillsFreeSpace { get; set; }

        public string HeaderImageKey
        {
            get { return ImageKey; }
            set { ImageKey = value ?? string.Empty; }
        }

        public int MinimumWidth { get; set; }

        public bool Sortable { get; set; }

        public bool Groupable { get; set; }

        public bool WordWrap { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public AutoCompleteMode AutoCompleteEditorMode { get; set; }

        public bool IsTileViewColumn { get; set; }

        public bool UseInitialLetterForGroup { get; set; }

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName) || rowObject == null)
                return null;

            Type type = rowObject.GetType();
            PropertyInfo property = type.GetProperty(AspectName);
            if (property != null)
                return property.GetValue(rowObject, null);
            FieldInfo field = type.GetField(AspectName);
            if (field != null)
                return field.GetValue(rowObject);
            MethodInfo method = type.GetMethod(AspectName, Type.EmptyTypes);
            return method != null ? method.Invoke(rowObject, null) : null;
        }

        public string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            return value == null ? string.Empty : value.ToString();
        }

        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
            {
                AspectPutter(rowObject, newValue);
                return;
            }
            if (string.IsNullOrEmpty(AspectName) || rowObject == null)
                return;

            PropertyInfo property = rowObject.GetType().GetProperty(AspectName);
            if (property != null && property.CanWrite)
                property.SetValue(rowObject, Convert.ChangeType(newValue, property.PropertyType), null);
            FieldInfo field = rowObject.GetType().GetField(AspectName);
            if (field != null)
                field.SetValue(rowObject, Convert.ChangeType(newValue, field.FieldType));
        }
    }

    /// <summary>A row of an ObjectListView; RowObject is the model it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject, int columnCount)
            : base(CreateSubItems(columnCount), -1)
        {
            RowObject = rowObject;
            UseItemStyleForSubItems = false;
        }

        public object RowObject { get; private set; }

        /// <summary>Nesting level in a TreeListView (0 for roots and plain lists).</summary>
        public int Depth { get; internal set; }

        private static ListViewSubItem[] CreateSubItems(int columnCount)
        {
            ListViewSubItem[] subItems = new ListViewSubItem[Math.Max(1, columnCount)];
            for (int i = 0; i < subItems.Length; i++)
                subItems[i] = new OLVListSubItem();
            return subItems;
        }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
    }
}
