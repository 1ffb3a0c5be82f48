// Stand-in for ObjectListView, VirtualObjectListView and FastObjectListView of ObjectListView
// (BrightIdeasSoftware), which no package registry serves: a Details ListView that shows model objects
// through its OLVColumns, filters them, draws each cell itself (images, colours, highlighted matches),
// edits a cell with an editor control placed over it, and raises the cell tooltip event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick,
            F2Only
        }

        private const TextFormatFlags CellTextFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
            | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;

        private readonly List<OLVColumn> _allColumns = new List<OLVColumn>();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly ToolTipControl _toolTipControl = new ToolTipControl();
        private readonly Timer _toolTipTimer = new Timer { Interval = 500 };
        private IEnumerable _objects;
        private IModelFilter _modelFilter;
        private IModelFilter _additionalFilter;
        private IRenderer _defaultRenderer;
        private CellEditEventArgs _edit;
        private OLVListItem _tipItem;
        private int _tipColumn = -1;
        private Point _tipLocation;

        public ObjectListView()
        {
            View = View.Details;
            OwnerDraw = true;
            _toolTipTimer.Tick += ToolTipTimer_Tick;
        }

        public event CellEditEventHandler CellEditStarting;

        public event CellEditEventHandler CellEditFinishing;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;

        public event EventHandler<ToolTipShowingEventArgs> HeaderToolTipShowing;

        /// <summary>Every column, shown or not; RebuildColumns shows those with IsVisible.</summary>
        public List<OLVColumn> AllColumns
        {
            get { return _allColumns; }
        }

        public CellEditActivateMode CellEditActivation { get; set; }

        /// <summary>FormatCell is raised only while this is set.</summary>
        public bool UseCellFormatEvents { get; set; }

        /// <summary>Ignored: the stand-in always holds real items.</summary>
        public new bool VirtualMode { get; set; }

        public bool IsCellEditing
        {
            get { return _edit != null; }
        }

        // Kept for the designers; they change nothing here.
        public bool CellEditUseWholeCell { get; set; }

        public bool CellEditTabChangesRows { get; set; }

        public int HeaderMaximumHeight { get; set; }

        public int HeaderMinimumHeight { get; set; }

        public int RowHeight { get; set; }

        public bool UseHotItem { get; set; }

        public bool UseTranslucentHotItem { get; set; }

        public bool UseTranslucentSelection { get; set; }

        public bool UseFiltering { get; set; }

        public bool ShowFilterMenuOnRightClick { get; set; }

        /// <summary>
        /// Only stored. A header click never sorts the rows here, and no sort indicator is drawn.
        /// The real ObjectListView sorts by the clicked column when that column is Sortable.
        /// </summary>
        public bool ShowSortIndicators { get; set; }

        public bool UseWaitCursorWhenExpanding { get; set; }

        public string MenuLabelColumns { get; set; }

        /// <summary>
        /// Only stored. An empty list shows no text here, whereas the real ObjectListView draws
        /// this message over its empty area.
        /// </summary>
        public string EmptyListMsg { get; set; }

        /// <summary>Renderer of the columns that have none.</summary>
        public IRenderer DefaultRenderer
        {
            get { return _defaultRenderer; }
            set
            {
                _defaultRenderer = value;
                Invalidate();
            }
        }

        /// <summary>Only the models it passes are shown (in a tree, a failing row hides its branch).</summary>
        public IModelFilter ModelFilter
        {
            get { return _modelFilter; }
            set
            {
                _modelFilter = value;
                BuildList();
            }
        }

        /// <summary>A second filter (in a tree, a row stays while a descendant passes it).</summary>
        public IModelFilter AdditionalFilter
        {
            get { return _additionalFilter; }
            set
            {
                _additionalFilter = value;
                BuildList();
            }
        }

        /// <summary>The models of the list (of a TreeListView: its roots), unfiltered.</summary>
        public IEnumerable Objects
        {
            get { return _objects ?? new object[0]; }
            set
            {
                _objects = value;
                BuildList();
            }
        }

        public object SelectedObject
        {
            get { return SelectedItems.Count > 0 ? ((OLVListItem)SelectedItems[0]).RowObject : null; }
            set
            {
                if (value == null)
                    SelectedIndices.Clear();
                else
                    SelectObject(value);
            }
        }

        public IList SelectedObjects
        {
            get
            {
                ArrayList models = new ArrayList();
                foreach (OLVListItem item in SelectedItems)
                    models.Add(item.RowObject);
                return models;
            }
        }

        public OLVColumn GetColumn(int index)
        {
            return (OLVColumn)Columns[index];
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            ArrayList models = new ArrayList();
            foreach (object model in Objects)
                models.Add(model);
            models.AddRange(modelObjects);
            Objects = models;
        }

        public void ClearObjects()
        {
            Objects = null;
        }

        /// <summary>Selects the row of the model alone.</summary>
        public void SelectObject(object modelObject)
        {
            SelectedIndices.Clear();
            OLVListItem item = ModelToItem(modelObject);
            if (item != null)
            {
                item.Selected = true;
                item.Focused = true;
            }
        }

        public void EnsureModelVisible(object modelObject)
        {
            OLVListItem item = ModelToItem(modelObject);
            if (item != null)
                EnsureVisible(item.Index);
        }

        public OLVListItem ModelToItem(object modelObject)
        {
            foreach (OLVListItem item in Items)
            {
                if (Equals(item.RowObject, modelObject))
                    return item;
            }
            return null;
        }

        /// <summary>Takes the row's texts and colours from its model again.</summary>
        public void RefreshItem(OLVListItem item)
        {
            FillItem(item);
        }

        public void RefreshObject(object modelObject)
        {
            OLVListItem item = ModelToItem(modelObject);
            if (item != null)
                FillItem(item);
        }

        /// <summary>Takes every row's texts and colours from its model again, then repaints.</summary>
        public override void Refresh()
        {
            foreach (OLVListItem item in Items)
                FillItem(item);
            base.Refresh();
        }

        /// <summary>Shows the columns of AllColumns that have IsVisible, in that order.</summary>
        public void RebuildColumns()
        {
            BeginUpdate();
            Columns.Clear();
            foreach (OLVColumn column in _allColumns)
            {
                if (column.IsVisible)
                    Columns.Add(column);
            }
            EndUpdate();
            BuildList();
        }

        /// <summary>
        /// Makes the rows match the models that pass the filters. When the rows are the same models as
        /// before, they are only refreshed, so selection and scrolling stay.
        /// </summary>
        public virtual void BuildList()
        {
            List<object> rows = new List<object>();
            List<int> depths = new List<int>();
            CollectRows(rows, depths);

            bool same = Items.Count == rows.Count;
            for (int i = 0; same && i < rows.Count; i++)
            {
                OLVListItem item = (OLVListItem)Items[i];
                same = Equals(item.RowObject, rows[i]) && item.Depth == depths[i]
                    && item.SubItems.Count == Math.Max(1, Columns.Count);
            }

            BeginUpdate();
            if (same)
            {
                foreach (OLVListItem item in Items)
                    FillItem(item);
            }
            else
            {
                IList selected = SelectedObjects;
                int topIndex = TopItem != null ? TopItem.Index : 0;
                Items.Clear();
                OLVListItem[] items = new OLVListItem[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    items[i] = new OLVListItem(rows[i], Columns.Count) { Depth = depths[i] };
                    FillItem(items[i]);
                }
                Items.AddRange(items);
                foreach (OLVListItem item in items)
                    item.Selected = selected.Contains(item.RowObject);
                // Only while the rows from there on overflow the list, as a real list keeps no empty
                // space below: Mono would leave the first rows scrolled out with no scroll bar.
                if (topIndex > 0 && topIndex < items.Length && (items.Length - topIndex) * items[0].Bounds.Height > ClientSize.Height)
                    TopItem = items[topIndex];
            }
            ResizeFillingColumns();
            EndUpdate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Adds the models to show, in order, with their nesting depth.</summary>
        protected virtual void CollectRows(List<object> rows, List<int> depths)
        {
            foreach (object model in Objects)
            {
                if ((ModelFilter == null || ModelFilter.Filter(model))
                    && (AdditionalFilter == null || AdditionalFilter.Filter(model)))
                {
                    rows.Add(model);
                    depths.Add(0);
                }
            }
        }

        /// <summary>Draws what comes before the first column's image and text; returns where they start.</summary>
        protected virtual int DrawTreePart(Graphics graphics, OLVListItem item, Rectangle cellBounds, int x)
        {
            return x;
        }

        /// <summary>Finds the row and column under a point of the list.</summary>
        protected bool HitCell(Point location, out OLVListItem item, out int column)
        {
            item = null;
            column = -1;
            if (!ClientRectangle.Contains(location))
                return false;
            ListViewHitTestInfo hit = HitTest(location);
            item = hit.Item as OLVListItem;
            column = item != null && hit.SubItem != null ? item.SubItems.IndexOf(hit.SubItem) : -1;
            return column >= 0 && column < Columns.Count;
        }

        protected Rectangle GetCellBounds(OLVListItem item, int column)
        {
            Rectangle bounds = item.SubItems[column].Bounds;
            return new Rectangle(bounds.X, bounds.Y, Columns[column].Width, bounds.Height);
        }

        /// <summary>
        /// Raises CellEditStarting with a TextBox as the default editor. Unless a handler cancels, the
        /// editor (the handler's, if it set Control) is placed over the cell and focused.
        /// </summary>
        protected void StartCellEdit(OLVListItem item, int column)
        {
            if (!GetColumn(column).IsEditable)
                return;
            EndCellEdit(true);

            Rectangle bounds = GetCellBounds(item, column);
            // Every column gets a TextBox here. The real ObjectListView picks its default editor
            // by the type of the cell's value, for example a numeric up-down for integers or a
            // date picker for dates.
            TextBox defaultEditor = new TextBox { Bounds = bounds, Font = Font };
            CellEditEventArgs args = new CellEditEventArgs(GetColumn(column), defaultEditor, bounds, item, column);
            defaultEditor.Text = Convert.ToString(args.Value);
            if (CellEditStarting != null)
                CellEditStarting(this, args);
            if (args.Control != defaultEditor)
                defaultEditor.Dispose();
            if (args.Cancel || args.Control == null)
            {
                if (args.Control != null)
                    args.Control.Dispose();
                return;
            }

            _edit = args;
            Control editor = args.Control;
            editor.Bounds = bounds;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            if (editor is TextBox)
                ((TextBox)editor).SelectAll();
            editor.KeyDown += Editor_KeyDown;
            editor.LostFocus += Editor_LostFocus;
        }

        /// <summary>
        /// Raises CellEditFinishing (Cancel is preset when not committing) and, unless cancelled, puts
        /// the editor's text into the model through the column. Then removes the editor.
        /// </summary>
        private void EndCellEdit(bool commit)
        {
            CellEditEventArgs args = _edit;
            if (args == null)
                return;
            _edit = null;
            Control editor = args.Control;
            editor.KeyDown -= Editor_KeyDown;
            editor.LostFocus -= Editor_LostFocus;

            // The new value here is always the editor's Text, a string, even when a handler
            // supplied another kind of control. The real ObjectListView reads the value that its
            // kind of editor holds, such as a NumericUpDown's Value.
            args.NewValue = editor.Text;
            args.Cancel = !commit;
            if (CellEditFinishing != null)
                CellEditFinishing(this, args);
            if (!args.Cancel)
                args.Column.PutValue(args.RowObject, args.NewValue);

            Controls.Remove(editor);
            editor.Dispose();
            RefreshObject(args.RowObject);
        }

        /// <summary>
        /// Only Enter and Escape are handled here; Tab gets no handling of its own. The real
        /// ObjectListView commits on Tab and moves the edit to the next editable cell.
        /// </summary>
        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Moving the focus first lets the editor's own LostFocus handlers run before the commit.
                Focus();
                EndCellEdit(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EndCellEdit(false);
                Focus();
            }
        }

        private void Editor_LostFocus(object sender, EventArgs e)
        {
            EndCellEdit(true);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OLVListItem item;
            int column;
            if (e.Button == MouseButtons.Left && CellEditActivation == CellEditActivateMode.SingleClick
                && HitCell(e.Location, out item, out column))
                StartCellEdit(item, column);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OLVListItem item;
            int column;
            if (e.Button == MouseButtons.Left && CellEditActivation == CellEditActivateMode.DoubleClick
                && HitCell(e.Location, out item, out column))
                StartCellEdit(item, column);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.F2 || CellEditActivation == CellEditActivateMode.None || FocusedItem == null)
                return;
            for (int column = 0; column < Columns.Count; column++)
            {
                if (GetColumn(column).IsEditable)
                {
                    StartCellEdit((OLVListItem)FocusedItem, column);
                    return;
                }
            }
        }

        /// <summary>Starts the tooltip delay when the mouse reaches another cell or header.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OLVListItem item = null;
            int column;
            bool header = HitHeader(e.Location, out column);
            if (!header)
                HitCell(e.Location, out item, out column);
            if (item == _tipItem && column == _tipColumn)
                return;
            _tipItem = item;
            _tipColumn = column;
            _tipLocation = e.Location;
            _toolTipTimer.Stop();
            _toolTip.Hide(this);
            if (column >= 0 && (header ? HeaderToolTipShowing != null : item != null && CellToolTipShowing != null))
                _toolTipTimer.Start();
        }

        /// <summary>Finds the column whose header is under a point of the list.</summary>
        private bool HitHeader(Point location, out int column)
        {
            column = -1;
            int headerBottom = TopItem != null ? TopItem.Bounds.Top : Font.Height + 6;
            if (HeaderStyle == ColumnHeaderStyle.None || location.Y < 0 || location.Y >= headerBottom)
                return false;
            int x = TopItem != null ? TopItem.Bounds.X : 0;
            foreach (ColumnHeader header in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (location.X >= x && location.X < x + header.Width)
                    column = header.Index;
                x += header.Width;
            }
            return column >= 0;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _toolTipTimer.Stop();
            _toolTip.Hide(this);
            _tipItem = null;
            _tipColumn = -1;
        }

        private void ToolTipTimer_Tick(object sender, EventArgs e)
        {
            _toolTipTimer.Stop();
            if (_tipColumn < 0 || _tipColumn >= Columns.Count || IsCellEditing)
                return;
            ToolTipShowingEventArgs args = new ToolTipShowingEventArgs
            {
                ListView = this,
                Column = GetColumn(_tipColumn),
                ToolTipControl = _toolTipControl
            };
            if (_tipItem == null)
            {
                // A header tooltip starts with the header's text; a cell tooltip with none.
                args.Text = args.Column.Text;
                if (HeaderToolTipShowing != null)
                    HeaderToolTipShowing(this, args);
            }
            else
            {
                args.Model = _tipItem.RowObject;
                args.Item = _tipItem;
                if (CellToolTipShowing != null)
                    CellToolTipShowing(this, args);
            }
            if (string.IsNullOrEmpty(args.Text))
                return;
            _toolTip.ToolTipTitle = args.Title ?? string.Empty;
            _toolTip.ToolTipIcon = (ToolTipIcon)(int)(args.StandardIcon ?? ToolTipControl.StandardIcons.None);
            _toolTip.Show(args.Text, this, _tipLocation.X + 12, _tipLocation.Y + 20, args.AutoPopDelay ?? 5000);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeFillingColumns();
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        /// <summary>Draws a cell: background, tree part, the ImageGetter's image, highlighted matches, text.</summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            OLVListItem item = e.Item as OLVListItem;
            if (item == null || e.ColumnIndex >= Columns.Count)
            {
                e.DrawDefault = true;
                return;
            }
            OLVColumn column = GetColumn(e.ColumnIndex);
            Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, column.Width, e.Bounds.Height);
            bool selected = item.Selected && (FullRowSelect || e.ColumnIndex == 0);
            // Like the real list, a cell shows its model's value at the time it is painted.
            OLVListSubItem cell = FormatCellOf(item, e.ColumnIndex);
            Color foreColor = selected ? SystemColors.HighlightText : cell.ForeColor;
            using (SolidBrush background = new SolidBrush(selected ? SystemColors.Highlight : cell.BackColor))
                e.Graphics.FillRectangle(background, bounds);

            int x = bounds.X + 2;
            if (e.ColumnIndex == 0)
                x = DrawTreePart(e.Graphics, item, bounds, x);
            Image image = GetImage(column, item.RowObject);
            if (image != null)
            {
                int size = Math.Min(image.Height, bounds.Height);
                e.Graphics.DrawImage(image, x, bounds.Y + (bounds.Height - size) / 2, size, size);
                x += size + 2;
            }

            Rectangle textBounds = Rectangle.FromLTRB(x, bounds.Top, bounds.Right - 2, bounds.Bottom);
            string text = cell.Text;
            HighlightTextRenderer highlighter = (column.Renderer ?? DefaultRenderer) as HighlightTextRenderer;
            // Matches are marked only in unselected, left-aligned cells, and always with a fixed
            // khaki fill. The real HighlightTextRenderer draws them with its own FillBrush and
            // FramePen.
            if (highlighter != null && highlighter.Filter != null && !selected && column.TextAlign == HorizontalAlignment.Left)
            {
                foreach (Tuple<int, int> match in highlighter.Filter.FindMatches(text))
                {
                    int start = TextRenderer.MeasureText(e.Graphics, text.Substring(0, match.Item1), Font, Size.Empty, CellTextFlags).Width;
                    int width = TextRenderer.MeasureText(e.Graphics, text.Substring(match.Item1, match.Item2), Font, Size.Empty, CellTextFlags).Width;
                    Rectangle mark = Rectangle.Intersect(textBounds, new Rectangle(x + start, bounds.Y + 1, width, bounds.Height - 2));
                    e.Graphics.FillRectangle(Brushes.Khaki, mark);
                }
            }
            TextFormatFlags align = column.TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter
                : column.TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, text, Font, textBounds, foreColor, CellTextFlags | align);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTipTimer.Dispose();
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Sets the row's texts from the columns and lets FormatCell colour each cell.</summary>
        private void FillItem(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
            {
                OLVListSubItem cell = FormatCellOf(item, i);
                // Only changes are written, so a refresh with equal values does not repaint.
                ListViewItem.ListViewSubItem target = item.SubItems[i];
                if (target.Text != cell.Text)
                    target.Text = cell.Text;
                if (target.ForeColor != cell.ForeColor)
                    target.ForeColor = cell.ForeColor;
                if (target.BackColor != cell.BackColor)
                    target.BackColor = cell.BackColor;
            }
        }

        /// <summary>A cell's text from its column's getter, coloured by FormatCell.</summary>
        private OLVListSubItem FormatCellOf(OLVListItem item, int i)
        {
            OLVColumn column = GetColumn(i);
            OLVListSubItem cell = new OLVListSubItem
            {
                Text = column.GetStringValue(item.RowObject),
                ForeColor = ForeColor,
                BackColor = BackColor
            };
            if (UseCellFormatEvents && FormatCell != null)
            {
                FormatCell(this, new FormatCellEventArgs
                {
                    ListView = this,
                    Item = item,
                    SubItem = cell,
                    ColumnIndex = i,
                    Column = column,
                    Model = item.RowObject
                });
            }
            return cell;
        }

        private Image GetImage(OLVColumn column, object model)
        {
            object image = column.ImageGetter != null ? column.ImageGetter(model) : null;
            if (image is Image)
                return (Image)image;
            if (SmallImageList == null)
                return null;
            if (image is int && (int)image >= 0 && (int)image < SmallImageList.Images.Count)
                return SmallImageList.Images[(int)image];
            if (image is string && SmallImageList.Images.ContainsKey((string)image))
                return SmallImageList.Images[(string)image];
            return null;
        }

        private void ResizeFillingColumns()
        {
            List<OLVColumn> filling = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (filling.Count == 0)
                return;
            int fixedWidth = Columns.OfType<OLVColumn>().Where(c => !c.FillsFreeSpace).Sum(c => c.Width);
            int free = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - fixedWidth;
            foreach (OLVColumn column in filling)
                column.Width = Math.Max(column.MinimumWidth, free / filling.Count);
        }
    }

    public class VirtualObjectListView : ObjectListView
    {
    }

    /// <summary>The same list; the stand-in needs no fast path.</summary>
    public class FastObjectListView : VirtualObjectListView
    {
    }
}
