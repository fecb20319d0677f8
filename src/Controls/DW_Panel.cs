using System.ComponentModel;

namespace BizDraw.Controls
{
    /// <summary>
    /// DW_DefPanel for designer code that hands it the form's component container.
    /// </summary>
    public class DW_Panel : DW_DefPanel
    {
        public DW_Panel(IContainer container)
        {
            container.Add(this);
        }
    }
}
