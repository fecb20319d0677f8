/*
 * Declarations of the pickers the property panes open, with the members their callers use; the
 * issue "The six written property panes and the pickers they open" writes what they show.
 * PageSet picks a page parameter (SelParam) in its AddressSelect mode and is also the variable
 * overview; frm_imgview picks a page picture; frm_ICON_Sel an icon of an icon library;
 * frm_Actbitset a bit pattern; frm_codecmd a key code.
 */
using System.Drawing;
using System.Windows.Forms;
using BizDraw.Core;

namespace BizDraw.Controls
{
    public class PageSet : Form
    {
        public TDocumentSpace FDocSpace;
        public Document FDocument;
        public Document CurrDocument;
        public bool SPparam;
        public bool AddressSelect;
        public PageParam SelParam;
    }

    public class frm_imgview : Form
    {
        public TDocumentSpace FDocSpace;
        public ListView imageListView1 = new ListView();
        public bool SetArea;
        public int SelectFileIndex;
        public string SelectFileName;
        public Rectangle AreaRG { get; set; }
    }

    public class frm_ICON_Sel : Form
    {
        public TDocumentSpace FDocSpace;
        public string ICOFileName;
        public bool isSelRect;
        public int SelICONID;
        public Rectangle SelRectangle { get; set; }
    }

    public class frm_Actbitset : Form
    {
        public ushort BitCount;
        public int bitValue;
    }

    public class frm_codecmd : Form
    {
        public string inifilepath;
        public bool Basetouch;
        public string KeyValue;
    }
}
