using System.Drawing;
using System.Windows.Forms;

namespace BizDraw.Controls
{
    /// <summary>
    /// The modeless hint of a two-step layout command (align, same size): the user now clicks the
    /// control the selection takes as its reference. The workspace closes it after that click.
    /// </summary>
    public class InfoMsg : Form
    {
        public InfoMsg()
        {
            Label label1 = new Label();
            label1.Text = "请点击作为基准的控件";
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(220, 40);
            Globel.SetType(this);
        }
    }

    /// <summary>
    /// A hint text shown on a control (the tooltip stands in for the edit box's cue banner).
    /// </summary>
    public static class UtilityHint
    {
        static readonly ToolTip hint = new ToolTip();

        public static void SetCueText(Control control, string text)
        {
            hint.SetToolTip(control, text);
        }
    }
}
