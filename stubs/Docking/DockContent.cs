// Stand-in for DockContent of DockPanelSuite (WeifenLuo.WinFormsUI.Docking): a Form that a DockPanel
// embeds by its DockState. Only the members the project uses are here.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContent : Form
    {
        private DockPanel _dockPanel;
        private DockState _dockState = DockState.Unknown;
        private DockState _lastShownState = DockState.Unknown;
        private string _tabText;

        public DockContent()
        {
            DockAreas = DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom
                | DockAreas.Document | DockAreas.Float;
            ShowHint = DockState.Unknown;
            CloseButton = true;
            CloseButtonVisible = true;
        }

        public DockAreas DockAreas { get; set; }

        /// <summary>The state Show(DockPanel) uses the first time.</summary>
        public DockState ShowHint { get; set; }

        /// <summary>
        /// Only stored here, as tabs in this stub have no close button, unlike DockPanelSuite,
        /// where these show or enable one.
        /// </summary>
        public bool CloseButton { get; set; }

        public bool CloseButtonVisible { get; set; }

        /// <summary>
        /// Never read in this stub, unlike DockPanelSuite, where it makes closing hide the content
        /// instead of disposing it.
        /// </summary>
        public bool HideOnClose { get; set; }

        public DockPanel DockPanel
        {
            get { return _dockPanel; }
        }

        public string TabText
        {
            get { return string.IsNullOrEmpty(_tabText) ? Text : _tabText; }
            set
            {
                _tabText = value;
                if (_dockPanel != null)
                    _dockPanel.UpdateCaption(this);
            }
        }

        /// <summary>Setting it moves the content within its DockPanel (Hidden takes it out).</summary>
        public DockState DockState
        {
            get { return _dockState; }
            set
            {
                if (value == _dockState)
                    return;
                _dockState = value;
                if (value != DockState.Hidden && value != DockState.Unknown)
                    _lastShownState = value;
                if (_dockPanel != null)
                    _dockPanel.Place(this);
            }
        }

        public void Show(DockPanel dockPanel)
        {
            if (dockPanel == _dockPanel && _dockState != DockState.Hidden && _dockState != DockState.Unknown)
            {
                dockPanel.Activate(this);
                return;
            }
            Show(dockPanel, dockPanel == _dockPanel && _lastShownState != DockState.Unknown ? _lastShownState : DefaultState());
        }

        /// <summary>
        /// Unlike DockPanelSuite, which throws, this stub accepts a null panel, which ends in a
        /// NullReferenceException at Activate. It also accepts a state of Unknown, Hidden or one
        /// outside DockAreas.
        /// </summary>
        public void Show(DockPanel dockPanel, DockState dockState)
        {
            if (dockPanel != _dockPanel)
            {
                if (_dockPanel != null)
                {
                    _dockState = DockState.Hidden;
                    _dockPanel.Place(this);
                }
                _dockPanel = dockPanel;
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = DockStyle.Fill;
                _dockState = DockState.Unknown;
            }
            DockState = dockState;
            dockPanel.Activate(this);
        }

        /// <summary>Shows the content again where it was last, once it has a DockPanel.</summary>
        public new void Show()
        {
            if (_dockPanel == null)
                base.Show();
            else
                Show(_dockPanel);
        }

        public new void Hide()
        {
            if (_dockPanel == null)
                base.Hide();
            else
                DockState = DockState.Hidden;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (_dockPanel != null)
                _dockPanel.UpdateCaption(this);
        }

        private DockState DefaultState()
        {
            if (ShowHint != DockState.Unknown && ShowHint != DockState.Hidden)
                return ShowHint;
            if ((DockAreas & DockAreas.Document) != 0)
                return DockState.Document;
            if ((DockAreas & DockAreas.DockLeft) != 0)
                return DockState.DockLeft;
            if ((DockAreas & DockAreas.DockRight) != 0)
                return DockState.DockRight;
            if ((DockAreas & DockAreas.DockTop) != 0)
                return DockState.DockTop;
            if ((DockAreas & DockAreas.DockBottom) != 0)
                return DockState.DockBottom;
            return DockState.Float;
        }
    }
}
