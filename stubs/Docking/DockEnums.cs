// Stand-in for the enums of DockPanelSuite (WeifenLuo.WinFormsUI.Docking): the NuGet package (3.1.1)
// throws "DockPanel.Theme must be set to a valid theme" on every DockContent.Show, and no theme is served.
using System;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Where a content is shown in its DockPanel.</summary>
    public enum DockState
    {
        Unknown,
        Float,
        DockTopAutoHide,
        DockLeftAutoHide,
        DockBottomAutoHide,
        DockRightAutoHide,
        Document,
        DockTop,
        DockLeft,
        DockBottom,
        DockRight,
        Hidden
    }

    /// <summary>The places a content may go when shown without an explicit state.</summary>
    [Flags]
    public enum DockAreas
    {
        Float = 1,
        DockLeft = 2,
        DockRight = 4,
        DockTop = 8,
        DockBottom = 16,
        Document = 32
    }

    /// <summary>Kept for the designer; the stand-in always shows documents as tabs.</summary>
    public enum DocumentStyle
    {
        DockingMdi,
        DockingWindow,
        DockingSdi,
        SystemMdi
    }
}
