// Stand-in for DockPanel of DockPanelSuite (WeifenLuo.WinFormsUI.Docking): lays each DockContent into a
// tabbed pane by its DockState (left, right, top, bottom with splitters, document in the middle),
// auto-hidden contents into tabs on the edges that slide out on click, floating ones into own windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// There is no Theme property: panes here are plain WinForms TabControls, while DockPanelSuite
    /// draws its panes through its Theme.
    /// </summary>
    public class DockPanel : Panel, IMessageFilter
    {
        private const int StripSize = 22;
        private const int SplitterSize = 4;
        private static readonly DockState[] Sides =
        {
            DockState.DockLeft, DockState.DockRight, DockState.DockTop, DockState.DockBottom
        };

        /// <summary>
        /// There is one TabControl per state, so every content docked to a side joins the same
        /// tabs, where DockPanelSuite can split a side into several panes.
        /// </summary>
        private readonly Dictionary<DockState, TabControl> _panes = new Dictionary<DockState, TabControl>();
        private readonly Dictionary<DockState, FlowLayoutPanel> _strips = new Dictionary<DockState, FlowLayoutPanel>();
        private readonly Dictionary<DockState, SplitterBar> _splitters = new Dictionary<DockState, SplitterBar>();
        private readonly Dictionary<DockContent, Control> _hosts = new Dictionary<DockContent, Control>();
        private AutoHideTab _slidTab;

        public DockPanel()
        {
            DefaultFloatWindowSize = new Size(300, 300);
            DockLeftPortion = 0.25;
            DockRightPortion = 0.25;
            DockTopPortion = 0.25;
            DockBottomPortion = 0.25;

            foreach (DockState side in Sides)
            {
                _panes[side] = new TabControl { Visible = false };
                _strips[side] = new FlowLayoutPanel
                {
                    Visible = false,
                    WrapContents = false,
                    FlowDirection = IsVertical(side) ? FlowDirection.TopDown : FlowDirection.LeftToRight
                };
                _splitters[side] = new SplitterBar(this, side) { Visible = false };
                Controls.Add(_panes[side]);
                Controls.Add(_strips[side]);
                Controls.Add(_splitters[side]);
            }
            _panes[DockState.Document] = new TabControl { Visible = false };
            Controls.Add(_panes[DockState.Document]);
        }

        public Size DefaultFloatWindowSize { get; set; }

        /// <summary>Width of the left pane: a fraction of the panel when at most 1, else pixels.</summary>
        public double DockLeftPortion { get; set; }

        public double DockRightPortion { get; set; }

        public double DockTopPortion { get; set; }

        public double DockBottomPortion { get; set; }

        public DocumentStyle DocumentStyle { get; set; }

        /// <summary>Moves the content to where its DockState says.</summary>
        internal void Place(DockContent content)
        {
            if (_slidTab != null)
                Slide(_slidTab, false);
            Detach(content);
            DockState state = content.DockState;
            switch (state)
            {
                case DockState.DockLeft:
                case DockState.DockRight:
                case DockState.DockTop:
                case DockState.DockBottom:
                case DockState.Document:
                    // Tabs here cannot be dragged to dock the content elsewhere, which
                    // DockPanelSuite allows.
                    TabPage page = new TabPage(content.TabText);
                    page.Controls.Add(content);
                    _panes[state].TabPages.Add(page);
                    _panes[state].SelectedTab = page;
                    _hosts[content] = page;
                    break;
                case DockState.DockLeftAutoHide:
                case DockState.DockRightAutoHide:
                case DockState.DockTopAutoHide:
                case DockState.DockBottomAutoHide:
                    AutoHideTab tab = new AutoHideTab(this, content, SideOf(state));
                    _strips[tab.Side].Controls.Add(tab);
                    Controls.Add(tab.SlideHost);
                    tab.SlideHost.Controls.Add(content);
                    _hosts[content] = tab;
                    break;
                case DockState.Float:
                    // Each floating content gets a window of its own, whereas DockPanelSuite's
                    // float windows can hold several contents as tabs.
                    Form window = new Form
                    {
                        Text = content.TabText,
                        FormBorderStyle = FormBorderStyle.SizableToolWindow,
                        ShowInTaskbar = false,
                        StartPosition = FormStartPosition.CenterParent,
                        Size = DefaultFloatWindowSize
                    };
                    window.Controls.Add(content);
                    window.FormClosing += (sender, e) =>
                    {
                        // Only a user close is caught, and it always hides the content whatever
                        // its HideOnClose. DockPanelSuite closes the content for good unless
                        // HideOnClose is true.
                        if (e.CloseReason == CloseReason.UserClosing)
                        {
                            e.Cancel = true;
                            content.DockState = DockState.Hidden;
                        }
                    };
                    _hosts[content] = window;
                    window.Show(FindForm());
                    break;
            }
            content.Visible = content.Parent != null;
            PerformLayout();
        }

        /// <summary>Brings the content to the front of its pane (an auto-hidden one slides out only on a click).</summary>
        internal void Activate(DockContent content)
        {
            Control host;
            // The window of a floating content is not brought to the front here, though
            // DockPanelSuite activates floating contents as well.
            if (_hosts.TryGetValue(content, out host) && host is TabPage)
                ((TabControl)host.Parent).SelectedTab = (TabPage)host;
        }

        internal void UpdateCaption(DockContent content)
        {
            Control host;
            if (!_hosts.TryGetValue(content, out host))
                return;
            host.Text = content.TabText;
            host.Invalidate();
        }

        /// <summary>
        /// Slides an auto-hidden content out or in. A slid-in content waits outside the visible area
        /// rather than hidden (Mono's ListView loses its header when it waits hidden), and stays in
        /// the panel, so its controls can take BeginInvoke calls.
        /// </summary>
        internal void Slide(AutoHideTab tab, bool open)
        {
            _slidTab = open ? tab : (_slidTab == tab ? null : _slidTab);
            Application.RemoveMessageFilter(this);
            if (_slidTab != null)
                Application.AddMessageFilter(this);
            PerformLayout();
        }

        internal bool IsSlidOut(AutoHideTab tab)
        {
            return tab == _slidTab;
        }

        /// <summary>A mouse press on another part of the panel slides the slid-out content back in.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201;
            const int WM_RBUTTONDOWN = 0x204;
            if (_slidTab == null || (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN))
                return false;
            for (Control target = FromHandle(m.HWnd); target != null; target = target.Parent)
            {
                if (target == _slidTab || target == _slidTab.SlideHost)
                    return false;
                if (target == this)
                {
                    Slide(_slidTab, false);
                    return false;
                }
            }
            return false;
        }

        internal double GetPortion(DockState side)
        {
            switch (side)
            {
                case DockState.DockLeft: return DockLeftPortion;
                case DockState.DockRight: return DockRightPortion;
                case DockState.DockTop: return DockTopPortion;
                default: return DockBottomPortion;
            }
        }

        internal void SetPortion(DockState side, double value)
        {
            switch (side)
            {
                case DockState.DockLeft: DockLeftPortion = value; break;
                case DockState.DockRight: DockRightPortion = value; break;
                case DockState.DockTop: DockTopPortion = value; break;
                default: DockBottomPortion = value; break;
            }
            PerformLayout();
        }

        /// <summary>Pixel size of a side pane.</summary>
        internal int PortionSize(DockState side)
        {
            double portion = GetPortion(side);
            int total = IsVertical(side) ? ClientSize.Width : ClientSize.Height;
            return portion <= 1 ? (int)(total * portion) : (int)portion;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!_panes.ContainsKey(DockState.Document))
                return;

            Rectangle rest = ClientRectangle;
            foreach (DockState side in Sides)
            {
                FlowLayoutPanel strip = _strips[side];
                strip.Visible = strip.Controls.Count > 0;
                if (strip.Visible)
                    strip.Bounds = Cut(ref rest, side, StripSize);
            }
            Rectangle inside = rest;
            foreach (DockState side in Sides)
            {
                TabControl pane = _panes[side];
                pane.Visible = pane.TabPages.Count > 0;
                _splitters[side].Visible = pane.Visible;
                if (pane.Visible)
                {
                    pane.Bounds = Cut(ref rest, side, PortionSize(side));
                    _splitters[side].Bounds = Cut(ref rest, side, SplitterSize);
                }
            }
            TabControl document = _panes[DockState.Document];
            document.Visible = document.TabPages.Count > 0;
            document.Bounds = rest;

            foreach (FlowLayoutPanel strip in _strips.Values)
            {
                foreach (AutoHideTab tab in strip.Controls)
                {
                    Rectangle area = inside;
                    Rectangle bounds = Cut(ref area, tab.Side, PortionSize(tab.Side));
                    if (tab != _slidTab)
                        bounds.Offset(-20000, -20000);
                    tab.SlideHost.Bounds = bounds;
                    if (tab == _slidTab)
                        tab.SlideHost.BringToFront();
                }
            }
        }

        private void Detach(DockContent content)
        {
            Control host;
            if (!_hosts.TryGetValue(content, out host))
                return;
            _hosts.Remove(content);
            content.Parent = null;
            if (host is TabPage)
            {
                ((TabControl)host.Parent).TabPages.Remove((TabPage)host);
                host.Dispose();
            }
            else if (host is AutoHideTab)
            {
                AutoHideTab tab = (AutoHideTab)host;
                tab.Parent.Controls.Remove(tab);
                Controls.Remove(tab.SlideHost);
                tab.SlideHost.Dispose();
                tab.Dispose();
            }
            else
            {
                // A float window may be in its own FormClosing here, so it goes away afterwards.
                host.Hide();
                host.BeginInvoke(new Action(host.Dispose));
            }
        }

        private static bool IsVertical(DockState side)
        {
            return side == DockState.DockLeft || side == DockState.DockRight;
        }

        private static DockState SideOf(DockState autoHideState)
        {
            switch (autoHideState)
            {
                case DockState.DockLeftAutoHide: return DockState.DockLeft;
                case DockState.DockRightAutoHide: return DockState.DockRight;
                case DockState.DockTopAutoHide: return DockState.DockTop;
                default: return DockState.DockBottom;
            }
        }

        /// <summary>Cuts a band of the given size off one side of the rectangle and returns it.</summary>
        private static Rectangle Cut(ref Rectangle rest, DockState side, int size)
        {
            size = Math.Max(0, Math.Min(size, IsVertical(side) ? rest.Width : rest.Height));
            Rectangle band;
            switch (side)
            {
                case DockState.DockLeft:
                    band = new Rectangle(rest.Left, rest.Top, size, rest.Height);
                    rest = new Rectangle(rest.Left + size, rest.Top, rest.Width - size, rest.Height);
                    break;
                case DockState.DockRight:
                    band = new Rectangle(rest.Right - size, rest.Top, size, rest.Height);
                    rest.Width -= size;
                    break;
                case DockState.DockTop:
                    band = new Rectangle(rest.Left, rest.Top, rest.Width, size);
                    rest = new Rectangle(rest.Left, rest.Top + size, rest.Width, rest.Height - size);
                    break;
                default:
                    band = new Rectangle(rest.Left, rest.Bottom - size, rest.Width, size);
                    rest.Height -= size;
                    break;
            }
            return band;
        }

        /// <summary>The tab of an auto-hidden content on an edge strip; a click slides the content out or in.</summary>
        internal sealed class AutoHideTab : Control
        {
            private readonly DockPanel _dockPanel;

            public AutoHideTab(DockPanel dockPanel, DockContent content, DockState side)
            {
                _dockPanel = dockPanel;
                Content = content;
                Side = side;
                Text = content.TabText;
                SetStyle(ControlStyles.Selectable, false);
                SlideHost = new Panel { BorderStyle = BorderStyle.FixedSingle };
                UpdateSize();
            }

            public DockContent Content { get; private set; }

            public DockState Side { get; private set; }

            /// <summary>Holds the content; shown beside the strip while slid out.</summary>
            public Panel SlideHost { get; private set; }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                UpdateSize();
            }

            /// <summary>
            /// Sliding happens on a click only, whereas DockPanelSuite also slides an auto-hidden
            /// content out when the mouse hovers over its tab.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                _dockPanel.Slide(this, !_dockPanel.IsSlidOut(this));
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                if (IsVertical(Side))
                {
                    e.Graphics.TranslateTransform(Width, 0);
                    e.Graphics.RotateTransform(90);
                }
                e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, 6, 3);
            }

            private void UpdateSize()
            {
                int length = TextRenderer.MeasureText(Text, Font).Width + 12;
                Size = IsVertical(Side) ? new Size(StripSize - 4, length) : new Size(length, StripSize - 4);
            }
        }

        /// <summary>The bar between a side pane and the rest; dragging it changes the pane's portion.</summary>
        private sealed class SplitterBar : Control
        {
            private readonly DockPanel _dockPanel;
            private readonly DockState _side;
            private Point _dragStart;
            private int _startSize;

            public SplitterBar(DockPanel dockPanel, DockState side)
            {
                _dockPanel = dockPanel;
                _side = side;
                Cursor = IsVertical(side) ? Cursors.VSplit : Cursors.HSplit;
                SetStyle(ControlStyles.Selectable, false);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                _dragStart = MousePosition;
                _startSize = _dockPanel.PortionSize(_side);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (e.Button != MouseButtons.Left)
                    return;
                int delta = IsVertical(_side) ? MousePosition.X - _dragStart.X : MousePosition.Y - _dragStart.Y;
                if (_side == DockState.DockRight || _side == DockState.DockBottom)
                    delta = -delta;
                _dockPanel.SetPortion(_side, Math.Max(20, _startSize + delta));
            }
        }
    }
}
