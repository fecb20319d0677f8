using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Controls
{
    /// <summary>
    /// Base of the workspace's docked panes.
    /// </summary>
    public class ToolWindow : DockContent
    {
    }
}
