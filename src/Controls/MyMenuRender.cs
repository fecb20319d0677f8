/*
 * The renderer MyNewMenu draws its items with: the professional look of the standard menus.
 */
using System.Windows.Forms;

namespace BizDraw.Controls
{
    public class MyMenuRender : ToolStripProfessionalRenderer
    {
    }
}
