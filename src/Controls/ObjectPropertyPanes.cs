/*
 * One property pane per control type, as TDocumentSpace.TempDocument_SelectedObjectChanged opens
 * them (type numbers in GUIType). Each is the shared ObjectPropertyPane with the caption of its
 * language section; types without a section of their own keep the main window's button caption.
 * frm_DragManager also carries Adj_Mode's two nibbles in comboBox1 (high: word, high byte or low
 * byte) and comboBox2 (low: horizontal or vertical).
 */
using System;
using System.Windows.Forms;
using BizDraw.ConfigInput;

namespace BizDraw.Controls
{
    /// <summary>
    /// Caption-only pane. Like most panes below, it calls its section's change_language_ method
    /// before reading that section's object, and the other calls in this file follow the same
    /// order.
    /// </summary>
    public class Form6 : ObjectPropertyPane
    {
        /// <summary>
        /// Runs from the base constructor through Set_Text, before any subclass constructor body.
        /// It may therefore use only members set up by then, such as classlanguage, which is a
        /// field initialiser of the base.
        /// </summary>
        protected override string Caption()
        {
            // Called each time the caption is built, so calling Set_Text again after the language
            // changes picks up the new text.
            classlanguage.change_language_DGUSForm();
            return classlanguage.myDGUSForm.Text;
        }
    }

    public class frm_PopMenu : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_PopMenuForm();
            return classlanguage.myPopMenuForm.Text;
        }
    }

    /// <summary>
    /// This pane, and several below, uses its section's TabText rather than Text as the caption.
    /// </summary>
    public class frm_IncAdjust : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_IncAdjustForm();
            return classlanguage.myIncAdjustForm.TabText;
        }
    }

    /// <summary>
    /// Adds two drop-down lists to the shared pane that together set the Adj_Mode byte of a
    /// DragManager config. The byte is written only once both lists have a selection.
    /// </summary>
    public class frm_DragManager : ObjectPropertyPane
    {
        public ComboBox comboBox1;
        public ComboBox comboBox2;

        /// <summary>
        /// The base constructor has already run Set_Text, and through Caption this has called
        /// change_language and change_language_DragManagerForm. The item texts read below are
        /// therefore loaded in the chosen language.
        /// </summary>
        public frm_DragManager()
        {
            comboBox1 = new ComboBox();
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Dock = DockStyle.Top;
            // The item order matters: an item's index is the value packed into the high nibble.
            comboBox1.Items.AddRange(new object[] { classlanguage.myDragManagerForm.comboBox1String_1,
                classlanguage.myDragManagerForm.comboBox1String_2, classlanguage.myDragManagerForm.comboBox1String_3 });
            comboBox2 = new ComboBox();
            comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox2.Dock = DockStyle.Top;
            // Index 0 or 1 becomes the low nibble.
            comboBox2.Items.AddRange(new object[] { classlanguage.myDragManagerForm.comboBox2String_1,
                classlanguage.myDragManagerForm.comboBox2String_2 });
            // Both lists share one handler, so a change to either one rebuilds the whole byte from
            // both selections.
            comboBox1.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            comboBox2.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            Controls.Add(comboBox1);
            Controls.Add(comboBox2);
        }

        protected override string Caption()
        {
            classlanguage.change_language_DragManagerForm();
            return classlanguage.myDragManagerForm.TabText;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When o is unset, or its configObject is not a DragManager, nothing is written.
            DragManager drag = o == null ? null : o.configObject as DragManager;
            // An unselected list has index -1. ORing that in would set every bit, so the write
            // waits until both lists have a selection.
            if (drag == null || comboBox1.SelectedIndex < 0 || comboBox2.SelectedIndex < 0)
                return;
            // comboBox1 supplies the high nibble and comboBox2 the low one. For example, indexes 2
            // and 1 give (2 << 4) | 1 = 0x21, which is 33.
            drag.Adj_Mode = (byte)((comboBox1.SelectedIndex << 4) | comboBox2.SelectedIndex);
            // Adj_Mode was set in code, not through the grid, so the grid is refreshed to show the
            // new value. PropertyValueChanged does not fire for this change, so the canvas is not
            // redrawn here.
            propertyGrid1.Refresh();
        }
    }

    public class frm_TouchReturn : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_TouchReturnForm();
            return classlanguage.myTouchReturnForm.Text;
        }
    }

    public class frm_TextInput : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_TextInputForm();
            return classlanguage.myTextInputForm.Text;
        }
    }

    /// <summary>
    /// No language section is read here. The caption is fixed Chinese text, whatever language is
    /// set.
    /// </summary>
    public class frm_GBKInput : ObjectPropertyPane
    {
        protected override string Caption() { return "汉字录入"; }
    }

    public class frm_Rotateadjust : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_RotateadjustForm();
            return classlanguage.myRotateadjustForm.Text;
        }
    }

    /// <summary>
    /// Caption taken from TabText of the swipe-adjust section.
    /// </summary>
    public class Form_SwipeAdjust : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_SwipeAdjustForm();
            return classlanguage.mySwipeAdjustFrm.TabText;
        }
    }

    /// <summary>
    /// Caption taken from TabText of the swipe-page section.
    /// </summary>
    public class Form_SwipePage : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_SwipePageForm();
            return classlanguage.mySwipePageFrm.TabText;
        }
    }

    /// <summary>
    /// Caption taken from TabText of its section.
    /// </summary>
    public class Form_PageDragManager : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_PageDragManagerForm();
            return classlanguage.myPageDragManagerForm.TabText;
        }
    }

    /// <summary>
    /// Fixed caption, with no language section.
    /// </summary>
    public class frm_BitButton : ObjectPropertyPane
    {
        protected override string Caption() { return "位按钮"; }
    }

    public class ICOvariable : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_ICOvariableForm();
            return classlanguage.myICOvariableForm.Text;
        }
    }

    public class Anim_DisICO : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_Anim_DisICOForm();
            return classlanguage.myDisIcoFrm.Text;
        }
    }

    /// <summary>
    /// Caption taken from TabText of its section.
    /// </summary>
    public class frm_ArtTextSet : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_ArtTextSetForm();
            return classlanguage.myArtTextSetForm.TabText;
        }
    }

    /// <summary>
    /// Caption taken from TabText of its section.
    /// </summary>
    public class frm_ImgAnimate : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_ImgAnimateForm();
            return classlanguage.myImgAnimateForm.TabText;
        }
    }

    public class frm_DataVar : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_DataVarForm();
            return classlanguage.myDataVarForm.Text;
        }
    }

    public class frm_Textdis : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_TextdisForm();
            return classlanguage.myTextdisForm.Text;
        }
    }

    public class frm_RTCDIS : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_RTCDISForm();
            return classlanguage.myRTCDISForm.Text;
        }
    }

    /// <summary>
    /// Its section loader and object both use ClockDisFrm as named, unlike the Form-suffixed names
    /// around it.
    /// </summary>
    public class frm_Clock_dis : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_ClockDisFrm();
            return classlanguage.myClockDisFrm.Text;
        }
    }

    /// <summary>
    /// Fixed caption, with no language section.
    /// </summary>
    public class frm_ChartDis : ObjectPropertyPane
    {
        protected override string Caption() { return "动态曲线"; }
    }

    /// <summary>
    /// Caption taken from TabText of its section.
    /// </summary>
    public class frm_BaseGraphs : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_BaseGraphsForm();
            return classlanguage.myBaseGraphsForm.TabText;
        }
    }

    public class frm_bitIcon : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_BitIconForm();
            return classlanguage.myBitIconForm.Text;
        }
    }

    /// <summary>
    /// Fixed caption, with no language section.
    /// </summary>
    public class frm_timeDisplay : ObjectPropertyPane
    {
        protected override string Caption() { return "时间显示"; }
    }

    /// <summary>
    /// Fixed caption, with no language section.
    /// </summary>
    public class frm_ScrTextdis : ObjectPropertyPane
    {
        protected override string Caption() { return "文本滚屏显示"; }
    }

    public class frm_QRCode : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_QRCodeForm();
            return classlanguage.myQRCodeForm.Text;
        }
    }

    /// <summary>
    /// The loader is change_language_ZonescrollingForm and the object read is myZongFrom, so the
    /// two names do not match each other.
    /// </summary>
    public class Form_Zonescrolling : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_ZonescrollingForm();
            return classlanguage.myZongFrom.TabText;
        }
    }

    /// <summary>
    /// The loader is change_language_DateWindowForm and the object read is myDateWindwoFrm, both
    /// used as named.
    /// </summary>
    public class Form_DataWindow : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_DateWindowForm();
            return classlanguage.myDateWindwoFrm.Text;
        }
    }

    /// <summary>
    /// Fixed caption, with no language section.
    /// </summary>
    public class frm_AuxiliaryDisplay : ObjectPropertyPane
    {
        protected override string Caption() { return "辅助显示"; }
    }

    public class frm_DGUSIITextdis : ObjectPropertyPane
    {
        protected override string Caption()
        {
            classlanguage.change_language_DGUSTextdisForm();
            return classlanguage.myDGUSTextdisForm.Text;
        }
    }

    /// <summary>
    /// Fixed caption. This and the panes below it have no section of their own.
    /// </summary>
    public class Form_IconPageTrans : ObjectPropertyPane
    {
        protected override string Caption() { return "图标页面平移"; }
    }

    public class Form_VariableJpeg : ObjectPropertyPane
    {
        protected override string Caption() { return "变量数据Jpg图标"; }
    }

    public class Form_BatchICOvariable : ObjectPropertyPane
    {
        protected override string Caption() { return "批量图标"; }
    }

    public class Form_RolerChar : ObjectPropertyPane
    {
        protected override string Caption() { return "滚字轮显示"; }
    }

    public class frm_GTFShow : ObjectPropertyPane
    {
        protected override string Caption() { return "GTF图标"; }
    }

    public class Frm_CameraShow : ObjectPropertyPane
    {
        protected override string Caption() { return "摄像头"; }
    }

    public class Frm_Video : ObjectPropertyPane
    {
        protected override string Caption() { return "数字视频"; }
    }

    /// <summary>
    /// Like the other fixed captions, this one stays the same when Set_Text is called again after a
    /// language change.
    /// </summary>
    public class frm_ProgressBar : ObjectPropertyPane
    {
        protected override string Caption() { return "进度条"; }
    }
}
