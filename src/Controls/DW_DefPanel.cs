/*
 * Panel that keeps its scroll position when a child control gets focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    public class DW_DefPanel : Panel
    {
        public DW_DefPanel()
        {
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // Returning the current position means activating a child never scrolls the panel.
            return this.AutoScrollPosition;
        }
    }
}
