/*
 * The opener of the batch-settings dialogs (src/PropertyConfig): the page's selected controls, all
 * of one type, go to that type's dialog, which changes them in place; the page is then marked
 * changed and redrawn.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BizDraw.Objects;
using BizDraw.PropertyConfig;

namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        /// <summary>
        /// Opens the batch dialog for the selected controls' type: 1 numeric entry, 8 text entry,
        /// 107 text display, 114 bit icon, 116 scrolling text. No selection, mixed types or a type
        /// without a dialog only show the matching message.
        /// </summary>
        public void ShowBatchDialog()
        {
            List<DrawObject> objects = tempeditor.drawArea1.Document.GetSelectedObjects();
            if (objects.Count == 0)
            {
                Globel.MessageShow(classlanguage.mybtnForm.string_1);
                return;
            }
            int type = objects[0] is DrawRectangle ? ((DrawRectangle)objects[0]).f13Type : -1;
            if (!objects.TrueForAll(o => o is DrawRectangle && ((DrawRectangle)o).f13Type == type))
            {
                Globel.MessageShow(classlanguage.mybtnForm.string_2);
                return;
            }
            Form dialog;
            switch (type)
            {
                case 1:
                    dialog = new cfg_Varinput { FDocSpace = this, objects = objects };
                    break;
                case 8:
                    dialog = new cfg_AsciiInput { FDocSpace = this, objects = objects };
                    break;
                case 107:
                    dialog = new cfg_DisText { FDocSpace = this, objects = objects };
                    break;
                case 114:
                    dialog = new cfg_ICOBit { FDocSpace = this, objects = objects };
                    break;
                case 116:
                    dialog = new cfg_RollText { FDocSpace = this, objects = objects };
                    break;
                default:
                    Globel.MessageShow(classlanguage.mybtnForm.string_3);
                    return;
            }
            using (dialog)
            {
                dialog.ShowDialog();
            }
            tempeditor.drawArea1.Document.SetDirtyFlag(true);
            tempeditor.drawArea1.Refresh();
        }
    }
}
