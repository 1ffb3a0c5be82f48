// Stand-in for TreeListView of ObjectListView (BrightIdeasSoftware), which no package registry serves:
// the roots and, below each expanded row, its children (from ChildrenGetter) as indented rows with an
// expand glyph in the first column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class TreeListView : VirtualObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);

        public delegate IEnumerable ChildrenGetterDelegate(object model);

        private const int IndentWidth = 16;

        private readonly HashSet<object> _expanded = new HashSet<object>();

        public TreeListView()
        {
            TreeColumnRenderer = new TreeRenderer();
        }

        /// <summary>How the first column draws the tree; it is that column's Renderer.</summary>
        public class TreeRenderer : HighlightTextRenderer
        {
            public TreeRenderer()
            {
                IsShowGlyphs = true;
            }

            public bool IsShowGlyphs { get; set; }

            /// <summary>Triangles instead of plus/minus boxes.</summary>
            public bool UseTriangles { get; set; }

            // Kept only: no lines are drawn.
            public bool IsShowLines { get; set; }

            public Pen LinePen { get; set; }
        }

        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public TreeRenderer TreeColumnRenderer { get; set; }

        public IEnumerable Roots
        {
            get { return Objects; }
            set { Objects = value; }
        }

        public bool IsExpanded(object model)
        {
            return _expanded.Contains(model);
        }

        public void Expand(object model)
        {
            _expanded.Add(model);
            BuildList();
        }

        public void Collapse(object model)
        {
            _expanded.Remove(model);
            BuildList();
        }

        public void ToggleExpansion(object model)
        {
            if (IsExpanded(model))
                Collapse(model);
            else
                Expand(model);
        }

        public void ExpandAll()
        {
            HashSet<object> visited = new HashSet<object>();
            foreach (object root in Roots)
                ExpandBranch(root, visited);
            BuildList();
        }

        public void CollapseAll()
        {
            _expanded.Clear();
            BuildList();
        }

        /// <summary>Rebuilds the rows; without preserveState every branch is collapsed.</summary>
        public void RebuildAll(bool preserveState)
        {
            if (!preserveState)
                _expanded.Clear();
            BuildList();
        }

        /// <summary>Expands the ancestors of the model so that its row shows; optionally selects it.</summary>
        public bool Reveal(object modelToReveal, bool selectAfterReveal)
        {
            List<object> path = new List<object>();
            HashSet<object> visited = new HashSet<object>();
            foreach (object root in Roots)
            {
                if (FindPath(root, modelToReveal, path, visited))
                    break;
            }
            if (path.Count == 0)
                return false;

            for (int i = 0; i < path.Count - 1; i++)
                _expanded.Add(path[i]);
            BuildList();
            if (selectAfterReveal)
                SelectObject(modelToReveal);
            EnsureModelVisible(modelToReveal);
            return true;
        }

        public override void BuildList()
        {
            if (Columns.Count > 0)
                GetColumn(0).Renderer = TreeColumnRenderer;
            base.BuildList();
        }

        protected override void CollectRows(List<object> rows, List<int> depths)
        {
            Dictionary<object, bool> shown = new Dictionary<object, bool>();
            foreach (object root in Roots)
                AddBranch(root, 0, rows, depths, shown);
        }

        protected override int DrawTreePart(Graphics graphics, OLVListItem item, Rectangle cellBounds, int x)
        {
            x += item.Depth * IndentWidth;
            if (TreeColumnRenderer.IsShowGlyphs && CanExpand(item.RowObject))
            {
                bool expanded = IsExpanded(item.RowObject);
                int cx = x + IndentWidth / 2 - 1;
                int cy = cellBounds.Y + cellBounds.Height / 2;
                if (TreeColumnRenderer.UseTriangles)
                {
                    Point[] triangle = expanded
                        ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                        : new[] { new Point(cx - 2, cy - 4), new Point(cx + 3, cy), new Point(cx - 2, cy + 4) };
                    graphics.FillPolygon(Brushes.DimGray, triangle);
                }
                else
                {
                    // Without UseTriangles, the glyph here is always a plain drawn plus/minus box.
                    // The real TreeRenderer draws the themed tree glyph where visual styles are
                    // enabled.
                    graphics.FillRectangle(Brushes.White, cx - 4, cy - 4, 8, 8);
                    graphics.DrawRectangle(Pens.Gray, cx - 4, cy - 4, 8, 8);
                    graphics.DrawLine(Pens.Black, cx - 2, cy, cx + 2, cy);
                    if (!expanded)
                        graphics.DrawLine(Pens.Black, cx, cy - 2, cx, cy + 2);
                }
            }
            return x + IndentWidth;
        }

        /// <summary>A click on a row's glyph expands or collapses it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the mouse toggles a branch here. Unlike the real TreeListView, the Left and
            // Right arrow keys do not collapse or expand the focused row.
            base.OnMouseDown(e);
            OLVListItem item;
            int column;
            if (e.Button != MouseButtons.Left || !HitCell(e.Location, out item, out column) || column != 0
                || !CanExpand(item.RowObject))
                return;
            int glyphX = GetCellBounds(item, 0).X + 2 + item.Depth * IndentWidth;
            if (e.X >= glyphX && e.X < glyphX + IndentWidth)
                ToggleLater(item.RowObject);
        }

        /// <summary>A double click that starts no cell edit expands or collapses the row.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OLVListItem item;
            int column;
            if (e.Button == MouseButtons.Left && !IsCellEditing && HitCell(e.Location, out item, out column)
                && CanExpand(item.RowObject))
                ToggleLater(item.RowObject);
        }

        private void ToggleLater(object model)
        {
            // The rows are rebuilt after the ListView has finished handling the click on the old ones.
            BeginInvoke(new Action(() => ToggleExpansion(model)));
        }

        private bool CanExpand(object model)
        {
            return CanExpandGetter != null && CanExpandGetter(model);
        }

        private IEnumerable<object> GetChildren(object model)
        {
            IEnumerable children = ChildrenGetter != null ? ChildrenGetter(model) : null;
            return children != null ? children.Cast<object>() : Enumerable.Empty<object>();
        }

        private void AddBranch(object model, int depth, List<object> rows, List<int> depths, Dictionary<object, bool> shown)
        {
            if (!IsShown(model, shown))
                return;
            rows.Add(model);
            depths.Add(depth);
            if (IsExpanded(model) && CanExpand(model))
            {
                foreach (object child in GetChildren(model))
                    AddBranch(child, depth + 1, rows, depths, shown);
            }
        }

        /// <summary>ModelFilter must pass the row; AdditionalFilter must pass it or one of its descendants.</summary>
        private bool IsShown(object model, Dictionary<object, bool> shown)
        {
            if (ModelFilter != null && !ModelFilter.Filter(model))
                return false;
            if (AdditionalFilter == null || AdditionalFilter.Filter(model))
                return true;
            bool result;
            if (!shown.TryGetValue(model, out result))
            {
                shown[model] = false;
                result = CanExpand(model) && GetChildren(model).Any(child => IsShown(child, shown));
                shown[model] = result;
            }
            return result;
        }

        private void ExpandBranch(object model, HashSet<object> visited)
        {
            if (!visited.Add(model) || !CanExpand(model))
                return;
            _expanded.Add(model);
            foreach (object child in GetChildren(model))
                ExpandBranch(child, visited);
        }

        private bool FindPath(object model, object target, List<object> path, HashSet<object> visited)
        {
            if (!visited.Add(model))
                return false;
            path.Add(model);
            if (Equals(model, target))
                return true;
            if (CanExpand(model))
            {
                foreach (object child in GetChildren(model))
                {
                    if (FindPath(child, target, path, visited))
                        return true;
                }
            }
            path.RemoveAt(path.Count - 1);
            return false;
        }
    }
}
