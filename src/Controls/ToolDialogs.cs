/*
 * Declarations of the windows TDocumentSpace opens from the main window's buttons and the canvas
 * menu, with the members it uses; the issue "Preview, variable overview, array, screen settings,
 * about, print, page picture" writes what they show.
 */
using System.Windows.Forms;

namespace BizDraw.Controls
{
    public class Form_Preview : Form
    {
        public TDocumentSpace FDocSpace;
        public int nCurrentImage;
        public int m_nWidth;
        public int m_nHeight;
    }

    public class frm_Privew1 : Form
    {
        public TDocumentSpace FDocSpace;
    }

    public class FrmAddArray : Form
    {
        public event AddArrayHandler addArrayEvent;
    }

    public class TouchTool : Form
    {
        public TDocumentSpace FDocSpace;
    }

    public class SysCfg : Form
    {
    }

    public class AboutBox : Form
    {
    }

    public class FrmAbout : Form
    {
    }

    public class frm_cmdhelp : Form
    {
    }
}
