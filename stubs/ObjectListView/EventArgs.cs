// Stand-in for the event arguments and the tooltip control of ObjectListView (BrightIdeasSoftware), which
// no package registry serves. Only the members the project uses are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>
    /// Raised when a cell edit starts (a handler may cancel it or supply its own editor in Control) and
    /// when it finishes (a handler may cancel the AspectPutter call).
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            Column = column;
            Control = control;
            CellBounds = cellBounds;
            ListViewItem = item;
            SubItemIndex = subItemIndex;
            RowObject = item.RowObject;
            Value = column.GetValue(item.RowObject);
        }

        public bool Cancel { get; set; }

        /// <summary>The editor placed over the cell.</summary>
        public Control Control { get; set; }

        public OLVColumn Column { get; private set; }

        public Rectangle CellBounds { get; private set; }

        public OLVListItem ListViewItem { get; private set; }

        public int SubItemIndex { get; private set; }

        public object RowObject { get; private set; }

        /// <summary>The cell's value when the edit started.</summary>
        public object Value { get; private set; }

        /// <summary>The editor's value when the edit finished.</summary>
        public object NewValue { get; set; }
    }

    /// <summary>Raised for every cell while UseCellFormatEvents is set; the colours of SubItem apply to the cell.</summary>
    public class FormatCellEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }

        public OLVListItem Item { get; internal set; }

        public OLVListSubItem SubItem { get; internal set; }

        public int ColumnIndex { get; internal set; }

        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }
    }

    /// <summary>Raised before a cell or header tooltip shows; an empty Text shows none.</summary>
    public class ToolTipShowingEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }

        public OLVColumn Column { get; internal set; }

        /// <summary>The row's model; null for a header tooltip.</summary>
        public object Model { get; internal set; }

        public OLVListItem Item { get; internal set; }

        public ToolTipControl ToolTipControl { get; internal set; }

        public string Text { get; set; }

        public string Title { get; set; }

        public ToolTipControl.StandardIcons? StandardIcon { get; set; }

        /// <summary>Milliseconds the tooltip stays up.</summary>
        public int? AutoPopDelay { get; set; }
    }

    /// <summary>The tooltip of a list.</summary>
    public class ToolTipControl
    {
        public enum StandardIcons
        {
            None,
            Info,
            Warning,
            Error
        }

        /// <summary>Kept only; the tooltip is as wide as its longest line.</summary>
        public int MaxWidth { get; private set; }

        public void SetMaxWidth(int maxWidth)
        {
            MaxWidth = maxWidth;
        }
    }
}
