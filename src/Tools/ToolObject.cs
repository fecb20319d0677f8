/*
 * Shared behaviour for tools that create drawing objects. AddNewObject colours a new object,
 * builds a configuration object chosen by the area's VarType, gives it a sequence number within
 * its group, adds it to the document and turns mouse capture on. Subclasses then reshape the item
 * at index 0 while the mouse moves, and OnMouseUp finishes that same item. Between these calls the
 * area keeps capture, and OnMouseUp assumes the object being drawn is at index 0 of the document's
 * items. Many defaults are copied from static Globel settings at the moment of creation.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.Objects;
using System.Drawing;

namespace BizDraw.Tools
{
    [ComVisible(true)]
    public abstract class ToolObject : Tool
    {
        /// <summary>
        /// Each concrete tool sets this in its constructor, and ToolRectangle assigns it to the
        /// drawing area on every mouse move.
        /// </summary>
        private Cursor cursor;

        protected Cursor Cursor
        {
            get { return cursor; }
            set { cursor = value; }
        }

        /// <summary>
        /// Ends a drag. The item at index 0 is normalized, the selection is cleared, capture is
        /// released, a clone of the whole document is appended to BackItems, and the finished
        /// object is selected again before the repaint.
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Normalize runs before the object is kept in o and before the clone is taken, so both
            // the snapshot and the later selection see its normalized state.
            drawArea.Document.Items[0].Normalize();
            DrawObject o = drawArea.Document.Items[0];

            drawArea.Document.Items.UnselectAll();

            drawArea.Capture = false;
            // When RightCancel is 0 the area returns to the pointer tool after each shape; any
            // other value leaves this tool active for drawing another one.
            if (Globel.RightCancel == 0)
            {
                drawArea.ActiveTool = new ToolPointer();
            }

            // The snapshot is taken after every item has just been unselected and before o is
            // selected again.
            drawArea.Document.BackItems.Add(drawArea.Document.Clone());

            o.SetSelectedState(true);
            drawArea.Refresh();
        }

        /// <summary>
        /// Prepares o and adds it to the document. The current variable address and the AutoVP flag
        /// are read first, because AutoVP decides whether input-type configurations receive that
        /// address.
        /// </summary>
        protected void AddNewObject(DrawArea drawArea,DrawObject o)
        {
            string newAddr = drawArea.Document.CurrVarAddress;
            bool autoVp = drawArea.Document.AutoVP;

            drawArea.Document.Items.UnselectAll();

            // The new object takes the drawing area's current foreground and background colours.
            o.Color = drawArea.FColor;
            o.BColor = drawArea.backColor;

            // Only objects whose class name is exactly BizDraw.Objects.DrawRectangle get a screen
            // size, a type code and a configuration object; other classes go straight to
            // selection.
            if (o.GetClassName() == "BizDraw.Objects.DrawRectangle")
            {
                ((DrawRectangle)o).ScreenSize = new Point(drawArea.Document.Width, drawArea.Document.Height);
                ((DrawRectangle)o).f13Type = drawArea.VarType;

                // The type code picks the configuration class. Codes 1 to 16 create input
                // configurations from ConfigInput, and codes 100 to 130 create display
                // configurations from ConfigShow. A code with no case leaves ConfigObject as it
                // was. Many cases also copy the current Globel defaults, such as AutoData, font,
                // size, colour or icon display mode, into the new configuration.
                switch (((DrawRectangle)o).f13Type)
                {
                    // TextColor holds Globel.ColorValue as hexadecimal padded to at least four
                    // digits, so 255 becomes "00FF". Every case that sets TextColor uses this same
                    // format.
                    case 1:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.VarInput();
                        ((BizDraw.ConfigInput.VarInput)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        ((BizDraw.ConfigInput.VarInput)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        ((BizDraw.ConfigInput.VarInput)(((DrawRectangle)o).ConfigObject)).Lib_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigInput.VarInput)(((DrawRectangle)o).ConfigObject)).Font_Hor = (byte)Globel.FontSize;
                        break;

                    case 2:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.PopMenu();
                        ((BizDraw.ConfigInput.PopMenu)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;

                    case 3:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.IncManager();
                        ((BizDraw.ConfigInput.IncManager)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;

                    case 4:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.DragManager();
                        ((BizDraw.ConfigInput.DragManager)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;

                    case 5:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.RtcInput();
                        ((BizDraw.ConfigInput.RtcInput)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;

                    // Codes 6 and 7 both create a KeyCodeReturn and differ only in the Var_Name
                    // they preset.
                    case 6:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.KeyCodeReturn();
                        ((BizDraw.ConfigInput.KeyCodeReturn)(((DrawRectangle)o).ConfigObject)).Var_Name = "Basic Touch";
                        ((BizDraw.ConfigInput.KeyCodeReturn)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;

                    case 7:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.KeyCodeReturn();
                        ((BizDraw.ConfigInput.KeyCodeReturn)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;

                        ((BizDraw.ConfigInput.KeyCodeReturn)(((DrawRectangle)o).ConfigObject)).Var_Name = "Return Key code";
                        break;

                    case 8:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.TextInput();

                        ((BizDraw.ConfigInput.TextInput)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;

                        ((BizDraw.ConfigInput.TextInput)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        ((BizDraw.ConfigInput.TextInput)(((DrawRectangle)o).ConfigObject)).Lib_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigInput.TextInput)(((DrawRectangle)o).ConfigObject)).Font_Hor = (byte)Globel.FontSize;
                        break;

                    case 9:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.GBKInput();
                        ((BizDraw.ConfigInput.GBKInput)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;
                    case 10:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.ParamCofig();
                        ((BizDraw.ConfigInput.ParamCofig)(((DrawRectangle)o).ConfigObject)).FEorFD = Globel.AutoData;
                        break;
                    // Codes 11 to 16 set no FEorFD or other defaults, so those configurations keep
                    // their own initial values.
                    case 11:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.Key_DO_Ret();
                        break;
                    case 12:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.Rotateadjust();
                        break;
                    case 13:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.SwipeAdjust();
                        break;
                    case 14:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.SwipePage();
                        break;
                    case 15:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.ICONDragManager();
                        break;
                    case 16:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigInput.BitButton();
                        break;
                    // Display codes 100, 101, 102 and 105 copy the icon display mode into Mode,
                    // and code 103 puts the same value into Icon_Mod.
                    case 100:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.IconShow();
                        ((BizDraw.ConfigShow.IconShow)(((DrawRectangle)o).ConfigObject)).Mode = (byte)Globel.IconDisMode;
                        break;

                    case 101:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.AnimateShow();
                        ((BizDraw.ConfigShow.AnimateShow)(((DrawRectangle)o).ConfigObject)).Mode = (byte)Globel.IconDisMode;
                        break;

                    case 102:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.SliderShow();
                        ((BizDraw.ConfigShow.SliderShow)(((DrawRectangle)o).ConfigObject)).Mode = (byte)Globel.IconDisMode;
                        break;

                    case 103:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ArtTextShow();
                        ((BizDraw.ConfigShow.ArtTextShow)(((DrawRectangle)o).ConfigObject)).Icon_Mod = (byte)Globel.IconDisMode;
                        break;

                    case 104:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ImageAnimateShow();
                        break;

                    case 105:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ICONRotate();
                        ((BizDraw.ConfigShow.ICONRotate)(((DrawRectangle)o).ConfigObject)).Mode = (byte)Globel.IconDisMode;
                        break;

                    case 106:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.DataTextShow();
                        ((BizDraw.ConfigShow.DataTextShow)(((DrawRectangle)o).ConfigObject)).Lib_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigShow.DataTextShow)(((DrawRectangle)o).ConfigObject)).FontSize = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.DataTextShow)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        break;

                    // TextShow receives the single Globel font size in both FontX_Dot and
                    // FontY_Dot, so the two values start out equal.
                    case 107:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.TextShow();
                        ((BizDraw.ConfigShow.TextShow)(((DrawRectangle)o).ConfigObject)).Font1_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigShow.TextShow)(((DrawRectangle)o).ConfigObject)).FontX_Dot = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.TextShow)(((DrawRectangle)o).ConfigObject)).FontY_Dot = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.TextShow)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        break;

                    case 108:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.RtcTextShow();
                        ((BizDraw.ConfigShow.RtcTextShow)(((DrawRectangle)o).ConfigObject)).Lib_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigShow.RtcTextShow)(((DrawRectangle)o).ConfigObject)).FontSize = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.RtcTextShow)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        break;

                    case 109:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.Clock_Dis();
                        break;

                    // Codes 110 and 111 both create a ChartShow with its default settings.
                    case 110:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ChartShow();
                        break;

                    case 111:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ChartShow();
                        break;
                    case 112:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.BaseGraphs();
                        break;
                    case 113:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.BaseApply();
                        break;
                    case 114:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.bitIcon();
                        break;
                    case 115:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.TimeDisplay();
                        ((BizDraw.ConfigShow.TimeDisplay)(((DrawRectangle)o).ConfigObject)).Lib_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigShow.TimeDisplay)(((DrawRectangle)o).ConfigObject)).FontSize = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.TimeDisplay)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        break;
                    case 116:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ScrTextShow();
                        ((BizDraw.ConfigShow.ScrTextShow)(((DrawRectangle)o).ConfigObject)).Font1_Id = (byte)Globel.FontID;
                        ((BizDraw.ConfigShow.ScrTextShow)(((DrawRectangle)o).ConfigObject)).FontX_Dot = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.ScrTextShow)(((DrawRectangle)o).ConfigObject)).FontY_Dot = (byte)Globel.FontSize;
                        ((BizDraw.ConfigShow.ScrTextShow)(((DrawRectangle)o).ConfigObject)).TextColor = Globel.ColorValue.ToString("X4");
                        break;
                    case 117:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.Two_Dimension();
                        break;
                    case 118:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ZoneScrolling();
                        break;
                    case 119:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.Data_Window();
                        break;
                    case 120:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.ZoneLightSetting();
                        break;
                    case 121:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.AuxiliaryDisplay();
                        break;
                    case 122:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.TextShowII();
                        break;
                    case 123:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.IconPageTrans();
                        break;
                    case 124:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.VariableJpeg();
                        break;
                    case 125:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.BatchIconShow();
                        break;
                    case 126:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.Roller_character();
                        break;
                    case 127:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.GTFShow();
                        break;
                    case 128:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.CameraShow();
                        break;
                    case 129:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.VideoShow();
                        break;
                    case 130:
                        ((DrawRectangle)o).ConfigObject = new BizDraw.ConfigShow.DW_ProcessBar();
                        break;
                }
                // Only codes below 100 reach this branch. With AutoVP on, the configuration is
                // treated as an InputBase and receives the document's current variable address as
                // VarStrPoint.
                if (((DrawRectangle)o).f13Type <100)
                {
                    if (autoVp)
                    {
                        ((BizDraw.ConfigInput.InputBase)(((DrawRectangle)o).ConfigObject)).VarStrPoint = newAddr;
                    }
                }
            }
            // The object is selected before it is added, and the earlier UnselectAll makes it the
            // only selected item.
            o.SetSelectedState(true);

            // Counts the items already present, before o is added, in two groups: nSF counts
            // display types with code 100 or more, and nSE counts the rest. nHF serves only as the
            // loop index, and every item is cast to DrawRectangle here.
            int nSE = 0, nSF = 0, nHF = 0;
            DrawRectangle drTemp;
            for(nHF=0;nHF<drawArea.Document.Items.Count;nHF++)
            {
                drTemp = (DrawRectangle)drawArea.Document.Items[nHF];
                if (drTemp.f13Type >= 100)
                {
                    nSF++;
                    continue;
                }
                nSE++;
            }
            // nBianhao is the number of items already in o's group, so numbering starts at 0
            // within each group. With two display items and one input item present, a new type 105
            // object gets 2 and a new type 1 object gets 1.
            int nBianhao = 0;
            if (((DrawRectangle)o).f13Type >= 100)
                nBianhao = nSF;
            else
                nBianhao = nSE;

            ((DrawRectangle)o).nBianhao = nBianhao;

            // Capture is taken after the add so that later moves and the release reach this tool
            // even when the pointer leaves the area. The area is then repainted and the document
            // is flagged as changed.
            drawArea.Document.Items.Add(o);
            drawArea.Capture = true;
            drawArea.Refresh();
            drawArea.Document.SetDirtyFlag(true);
        }
    }
}
