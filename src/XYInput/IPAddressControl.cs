/*
 * The control IPAddressControlDesigner lays out: a text field whose baseline the designer snaps to.
 */
using System.Windows.Forms;

namespace BizDraw.XYInput
{
    [System.ComponentModel.Designer(typeof(IPAddressControlDesigner))]
    public class IPAddressControl : TextBox
    {
        public int Baseline
        {
            get { return Padding.Top + Font.Height * 3 / 4; }
        }
    }
}
