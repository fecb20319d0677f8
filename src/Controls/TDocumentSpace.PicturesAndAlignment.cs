/*
 * Polls a shared command code on each timer tick and runs the canvas command it names. Also holds
 * the alignment commands, the HMIConfig.bin writer and reader, the page list's delete, reorder and
 * lookup helpers, and the handlers that load a page into the editor and size it. The page list
 * grid is the shared state: cell 0 holds a page number, cell 1 an image file name and cell 2 the
 * page's Document. Selecting a row loads that Document into tempeditor and then calls
 * tabPage4_SizeChanged, which uses the page size that selection stored. The number boxes edit the
 * rectangle held in currRectangle, which selection resets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BizDraw.Core;
using BizDraw.Objects;
using BizDraw.Objects.Editors;
using System.IO.Ports;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        /// <summary>
        /// Runs on every timer tick. Other code sets Globel.nDrawClickNum to request a command.
        /// Each branch resets it to 0 before acting, so a request runs once even if the command
        /// throws.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (currentDocument == null) return;
            // Each DrawFillEllipse whose DisMode is not 曲线演示 has dydisplay raised by one and the
            // editor redrawn, so the counter rises once per tick for each such shape.
            foreach (DrawObject o in currentDocument.Items)
            {
                DrawObject obj = (DrawObject)o;
                if (obj is DrawFillEllipse)
                {
                    if (((DrawFillEllipse)obj).DisMode != DrawFillEllipse.TDismode.曲线演示)
                    {
                        ((DrawFillEllipse)obj).dydisplay++;
                        editor.drawArea1.Refresh();
                    }
                }
            }
            // Codes 3, 4 and 5 copy, paste and delete the current selection.
            if (Globel.nDrawClickNum == 3)
            {
                Globel.nDrawClickNum = 0;
                CopySelection();
            }

            if (Globel.nDrawClickNum == 4)
            {
                Globel.nDrawClickNum = 0;
                PasteSelection();
            }

            if (Globel.nDrawClickNum == 5)
            {
                Globel.nDrawClickNum = 0;
                DeleteSelection();
            }

            if (Globel.nDrawClickNum == 6)
            {
                Globel.nDrawClickNum = 0;

                // Code 6 replaces the page's items with clones of the list that
                // BackItems.Display(0) returns; nothing changes when it returns null. The
                // selection is cleared first, and clones are added rather than the returned
                // objects, so the page does not share objects with that list.
                GraphicsList _items = (GraphicsList)tempeditor.drawArea1.Document.BackItems.Display(0);
                if (_items != null)
                {
                    if (tempeditor.drawArea1.Document.Items.SelectionCount > 0) tempeditor.drawArea1.Document.Items.UnselectAll();
                    tempeditor.drawArea1.Document.Items.Clear();
                    for (int i = 0; i < _items.Count; i++)
                    {
                        tempeditor.drawArea1.Document.Items.Add((DrawObject)_items[i].Clone());
                    }
                    this.Refresh();
                }
            }

            if (Globel.nDrawClickNum == 7)
            {
                Globel.nDrawClickNum = 0;
                BringSelectionToFront();
            }

            if (Globel.nDrawClickNum == 8)
            {
                Globel.nDrawClickNum = 0;
                SendSelectionToBack();
            }

            // Code 10 doubles the zoom, capped at 5: 1 becomes 2, and 4 becomes 8, which is cut to
            // 5. TmpZoom gets the percent text, e.g. 2 formats as 200%, and the editor is then
            // resized.
            if (Globel.nDrawClickNum == 10)
            {
                Globel.nDrawClickNum = 0;
                try
                {
                    Globel.EditorZoom *= 2;
                    if (Globel.EditorZoom > 5) Globel.EditorZoom = 5;
                    Globel.TmpZoom = Globel.EditorZoom.ToString("0%");
                    tabPage4_SizeChanged(null, null);
                }
                catch (Exception ex)
                {
                    Globel.MessageShow(ex.Message);
                }

            }

            // Code 11 halves the zoom with no lower bound, e.g. 0.5 gives 0.25, shown as 25%.
            if (Globel.nDrawClickNum == 11)
            {
                Globel.nDrawClickNum = 0;
                try
                {
                    Globel.EditorZoom /= 2;
                    Globel.TmpZoom = Globel.EditorZoom.ToString("0%");
                    tabPage4_SizeChanged(null, null);
                }
                catch (Exception ex)
                {
                    Globel.MessageShow(ex.Message);
                }
            }

            // Code 12 clears the selection, then selects every item on the page.
            if (Globel.nDrawClickNum == 12)
            {
                Globel.nDrawClickNum = 0;
                tempeditor.drawArea1.Document.Items.UnselectAll();
                foreach (DrawObject obj in tempeditor.drawArea1.Document.Items)
                {
                    obj.SetSelectedState(true, false);
                }
                tempeditor.drawArea1.Refresh();
            }


            DrawObject o1;

            // Code 13 selects all items of the selection's f13Type. It stops with a message when
            // nothing is selected or when the selected items differ in f13Type. Otherwise it
            // clears the selection and selects each page item whose f13Type equals that of the
            // first selected item.
            if (Globel.nDrawClickNum == 13)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount == 0) { Globel.MessageShow(classlanguage.mybtnForm.string_1); return; }
                List<DrawObject> _objs = tempeditor.drawArea1.Document._GetSelectedObjects();
                if (_objs.Count != 0)
                {
                    o1 = (DrawObject)_objs[0];
                    foreach (DrawRectangle o in _objs)
                    {
                        DrawObject obj = (DrawObject)o;
                        if (((DrawRectangle)o1).f13Type != ((DrawRectangle)obj).f13Type) { Globel.MessageShow(classlanguage.mybtnForm.string_2); return; }
                    }
                    tempeditor.drawArea1.Document.Items.UnselectAll();
                    foreach (DrawObject o in tempeditor.drawArea1.Document.Items)
                    {
                        DrawObject obj = (DrawObject)o;
                        if (((DrawRectangle)o1).f13Type == ((DrawRectangle)obj).f13Type)
                        {
                            obj.SetSelectedState(true, false);
                        }
                    }
                    tempeditor.drawArea1.Refresh();
                }
            }

            // Codes 20 to 22, 26 and 27 act only when two or more items are selected. Each hands a
            // Document alignment method to PrepareNextInput, records the matching UAlign mode and
            // repaints.
            if (Globel.nDrawClickNum == 20)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount > 1)
                {
                    PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.LeftA));
                    tempeditor.Document.UAlign = Core.Document.TUAlignment.Left;
                    this.Refresh();
                }
            }

            if (Globel.nDrawClickNum == 21)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount > 1)
                {
                    PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.XCenterA));
                    tempeditor.Document.UAlign = Core.Document.TUAlignment.XCenter;
                    this.Refresh();
                }
            }

            if (Globel.nDrawClickNum == 22)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount > 1)
                {
                    PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.RightA));
                    tempeditor.Document.UAlign = Core.Document.TUAlignment.Right;
                    this.Refresh();
                }
            }

            // Codes 23, 24, 25 and 28 go through tRedo_Click, tYCenter_Click, tBottom_Click and
            // tEqual_Click. These keep the same two-item rule.
            if (Globel.nDrawClickNum == 23)
            {
                Globel.nDrawClickNum = 0;
                tRedo_Click();
            }

            if (Globel.nDrawClickNum == 24)
            {
                Globel.nDrawClickNum = 0;
                tYCenter_Click();
            }

            if (Globel.nDrawClickNum == 25)
            {
                Globel.nDrawClickNum = 0;
                tBottom_Click();
            }

            if (Globel.nDrawClickNum == 26)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount > 1)
                {
                    PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.WidthA));
                    tempeditor.Document.UAlign = Core.Document.TUAlignment.WidthA;
                    this.Refresh();
                }
            }

            if (Globel.nDrawClickNum == 27)
            {
                Globel.nDrawClickNum = 0;
                if (tempeditor.Document.Items.SelectionCount > 1)
                {
                    PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.HeightA));
                    tempeditor.Document.UAlign = Core.Document.TUAlignment.Height;
                    this.Refresh();
                }
            }

            if (Globel.nDrawClickNum == 28)
            {
                Globel.nDrawClickNum = 0;
                tEqual_Click();
            }
        }

        /// <summary>
        /// Queues TopA and sets the Top alignment mode, but only when more than one item is
        /// selected.
        /// </summary>
        public void tRedo_Click()
        {
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.TopA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.Top;
                this.Refresh();
            }
        }

        /// <summary>
        /// Queues BottomA with the Bottom mode under the same two-item rule.
        /// </summary>
        public void tBottom_Click()
        {
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.BottomA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.Bottom;
                this.Refresh();
            }
        }

        /// <summary>
        /// Does the same as code 21 in timer1_Tick: queues XCenterA with the XCenter mode.
        /// </summary>
        public void tXCenter_Click()
        {
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.XCenterA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.XCenter;
                this.Refresh();
            }
        }
        /// <summary>
        /// Queues YCenterA with the YCenter mode; code 24 reaches it.
        /// </summary>
        public void tYCenter_Click()
        {
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.YCenterA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.YCenter;
                this.Refresh();
            }
        }

        /// <summary>
        /// Queues SizeEqual with its mode; code 28 reaches it.
        /// </summary>
        public void tEqual_Click()
        {
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new TDocumentSpace.WillExecuteHandle(tempeditor.Document.SizeEqual));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.SizeEqual;
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes HMIConfig.bin, then redraws the editor. Buildconfigbin's result is not checked
        /// here.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            Buildconfigbin();
            editor.Refresh();
        }

        /// <summary>
        /// Writes HMIConfig.bin in filepath. For each page row, in list order, it writes one
        /// 16-byte record per DrawRectangle item, then two 0xFF bytes to end the file. Each value
        /// is a big-endian 16-bit pair: page number, left, top, right (X+Width), bottom (Y+Height),
        /// Toimage, DHXG and CodeCMD. Returns false, after closing the file, when ValidCheck
        /// rejects a page or any step throws. FileMode.Create truncates an existing file first, so
        /// a failed run leaves only the records written before the failure.
        /// </summary>
        public bool Buildconfigbin()
        {
            byte[] data = new byte[16];
            DrawObject o = null;
            int _pageid = 0;

            MemoryStream ms = new MemoryStream();
            string filename = filepath + "\\HMIConfig.bin";
            FileStream sw = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
            Document doc = null;
            try
            {
                for (int j1 = 0; j1 < m_taskList.dgvPictureList.Rows.Count; j1++)
                {
                    // Cell 2 holds the page's Document and cell 0 its page number. The number goes
                    // in bytes 0-1 of every record of this page, e.g. page 258 gives 0x01 0x02.
                    doc = (Document)m_taskList.dgvPictureList.Rows[j1].Cells[2].Value;
                    _pageid = Convert.ToInt16(m_taskList.dgvPictureList.Rows[j1].Cells[0].Value.ToString());
                    if (!ValidCheck(doc, _pageid))
                    {
                        sw.Close();
                        return false;
                    }
                    data[0] = (byte)(_pageid >> 8);
                    data[1] = (byte)(_pageid);

                    for (int k1 = 0; k1 < doc.Items.Count; k1++)
                    {
                        o = doc.Items[k1];
                        // Only items whose class name is exactly DrawRectangle are written; other
                        // shapes are skipped.
                        if ((o.GetClassName() == "BizDraw.Objects.DrawRectangle"))
                        {
                            { 
                                // The byte cast keeps the low 8 bits, so X=300 (0x012C) gives 0x01
                                // then 0x2C.
                                data[2] = (byte)(((DrawRectangle)o).Rectangle.X >> 8);
                                data[3] = (byte)(((DrawRectangle)o).Rectangle.X);

                                data[4] = (byte)(((DrawRectangle)o).Rectangle.Y >> 8);
                                data[5] = (byte)(((DrawRectangle)o).Rectangle.Y);

                                // Stored as right and bottom edges, not as a size: X=300 with
                                // Width=100 gives 400, written as 0x01 0x90.
                                int xx1 = ((DrawRectangle)o).Rectangle.X + ((DrawRectangle)o).Rectangle.Width;
                                int yy1 = ((DrawRectangle)o).Rectangle.Y + ((DrawRectangle)o).Rectangle.Height;
                                data[6] = (byte)(xx1 >> 8);
                                data[7] = (byte)(xx1);

                                data[8] = (byte)(yy1 >> 8);
                                data[9] = (byte)(yy1);

                                // An empty or -1 Toimage is written as the marker 0xFF 0x00. Any
                                // other text must parse as a 16-bit number, or the whole build
                                // fails through the catch.
                                string xs = ((DrawRectangle)o).Toimage.ToString();
                                if (xs == "" || xs == "-1")
                                {
                                    data[10] = 0xff;
                                    data[11] = 0x00;
                                }
                                else
                                {
                                    data[10] = (byte)(Convert.ToInt16(xs) >> 8);
                                    data[11] = (byte)(Convert.ToInt16(xs));
                                }

                                // DHXG follows the same rule as Toimage, in bytes 12-13.
                                xs = ((DrawRectangle)o).DHXG.ToString();
                                if (xs == "" || xs == "-1")
                                {
                                    data[12] = 0xff;
                                    data[13] = 0x00;
                                }
                                else
                                {
                                    data[12] = (byte)(Convert.ToInt16(xs) >> 8);
                                    data[13] = (byte)(Convert.ToInt16(xs));
                                }

                                // CodeCMD is hexadecimal text: 1A parses as 0x1A = 26 and is
                                // written as 0x00 0x1A. Empty or null gives 0xFF 0x00.
                                xs = ((DrawRectangle)o).CodeCMD;
                                if (xs == "" || xs == null)
                                {
                                    data[14] = 0xff;
                                    data[15] = 0x00;
                                }
                                else
                                {
                                    data[14] = (byte)(Convert.ToInt16("0x" + xs, 16) >> 8);
                                    data[15] = (byte)(Convert.ToInt16("0x" + xs, 16));
                                }
                                // All 16 bytes are rewritten for each record, so no value carries
                                // over from the previous one.
                                sw.Write(data, 0, 16);
                            }
                        }
                    }
                }
                // The 0xFF 0xFF end marker is two bytes long, so a reader taking 16 bytes at a
                // time stops on it with a short read.
                byte[] endData = new byte[2];
                endData[0] = 0xff;
                endData[1] = 0xff;
                sw.Write(endData, 0, 2);

                sw.Close();
            }
            catch
            {
                sw.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for a .bin file and adds one DrawRectangle per 16-byte record to the page whose
        /// number matches the record. Records for unknown page numbers are skipped. Reading stops
        /// at the first read shorter than 16 bytes, such as the two-byte end marker. Returns true
        /// in every case, including a cancelled dialog or a read error.
        /// </summary>
        public bool Readbinfile()
        {
            byte[] data = new byte[16];

            DrawObject o = null;
            int _pageid = 0;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog1.FileName;
                int i = 0;

                FileStream sw = new FileStream(filename, FileMode.Open, FileAccess.Read);
                Document doc = null;
                try
                {
                    i = sw.Read(data, 0, 16);
                    while (i == 16)
                    {
                        // Rebuilds each big-endian pair, e.g. 0x01 0x2C gives 300.
                        _pageid = data[0];
                        _pageid = _pageid << 8;
                        _pageid = _pageid + data[1];

                        int _x1 = data[2];
                        _x1 = _x1 << 8 | data[3];

                        int _y1 = data[4];
                        _y1 = _y1 << 8 | data[5];

                        int _1x2 = data[6];
                        _1x2 = _1x2 << 8 | data[7];

                        int _2y2 = data[8];
                        _2y2 = _2y2 << 8 | data[9];

                        // Turns the stored right and bottom edges back into width and height:
                        // right 400 minus left 300 gives width 100.
                        _1x2 = _1x2 - _x1;
                        _2y2 = _2y2 - _y1;

                        int _toimage = data[10];
                        _toimage = _toimage << 8 | data[11];

                        int _huaxiangindex = data[12];
                        _huaxiangindex = _huaxiangindex << 8 | data[13];

                        int _codecmd = data[14];
                        _codecmd = _codecmd << 8 | data[15];

                        int xx = GetPictureindex(_pageid);
                        if (xx >= 0)
                        {
                            doc = (Document)m_taskList.dgvPictureList.Rows[xx].Cells[2].Value;
                            DrawRectangle o2 = new DrawRectangle();
                            o2.Rectangle = new System.Drawing.Rectangle(_x1, _y1, _1x2, _2y2);

                            // 0xFF00 is the marker Buildconfigbin writes for an empty or -1 value,
                            // so it maps back to -1 here.
                            if (_toimage == 0xFF00)
                            {
                                o2.Toimage = "-1";
                            }
                            else
                            {
                                o2.Toimage = _toimage.ToString();
                            }

                            if (_huaxiangindex == 0xFF00)
                            {
                                o2.DHXG = "-1";
                            }
                            else
                            {
                                // A DHXG page number also sets Cutfile to that page's image path,
                                // built from the matching row's file name cell.
                                int ipage = GetPictureindex(_huaxiangindex);
                                o2.DHXG = _huaxiangindex.ToString();
                                o2.Cutfile = filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[ipage].Cells[1].Value.ToString();
                            }

                            if (_codecmd == 0xFF00)
                            {
                                o2.CodeCMD = "";
                            }
                            else
                            {
                                // CodeCMD goes back to hexadecimal text, e.g. 26 becomes 1A, the
                                // form Buildconfigbin parses.
                                o2.CodeCMD = _codecmd.ToString("X");
                            }
                            // The new rectangle gets the target page's size as its ScreenSize
                            // before it is added to that page.
                            o2.ScreenSize = new Point(doc.Width, doc.Height);
                            doc.Items.Add(o2);
                        }

                        i = sw.Read(data, 0, 16);
                    }
                    sw.Close();
                }
                catch
                {
                    sw.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Builds HMIConfig.bin only when the page list has rows. Shows String_12 on success and
        /// String_13 when the list is empty; a failed build shows nothing here.
        /// </summary>
        private void 编译当前工程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_taskList.dgvPictureList.Rows.Count > 0)
            {
                if (Buildconfigbin())
                {
                    Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_12);
                }
            }
            else
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_13);
            }
        }

        /// <summary>
        /// After a Yes answer, removes every selected page row. oldRow is cleared first, so the
        /// next SelectionChanged reloads a page even when its index matches the old one. Rows are
        /// removed from the last selected entry back to the first, and SelectedRows is re-read each
        /// time because it shrinks as rows go. When the list ends up empty, CurrentRow is null and
        /// the catch path runs the same close-and-reopen reset. GlobelImgList runs whatever the
        /// answer.
        /// </summary>
        public void Img_DelselClick(object sender, System.EventArgs e)
        {
            DialogResult result = Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_14,
                    classlanguage.myTDocumentSpaceForm.String_8, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    oldRow = -1;
                    int ss = m_taskList.dgvPictureList.SelectedRows.Count;
                    for (int k = ss - 1; k >= 0; k--)
                    {
                        m_taskList.dgvPictureList.Rows.RemoveAt(m_taskList.dgvPictureList.SelectedRows[k].Index);
                    }
                    m_taskList.dgvPictureList.CurrentRow.Selected = true;
                    if (m_taskList.dgvPictureList.Rows.Count == 0)
                    {
                        DoCloseDocument();
                        DoOpenDocument();
                    }
                }
                catch
                {
                    if (m_taskList.dgvPictureList.Rows.Count == 0)
                    {
                        DoCloseDocument();
                        DoOpenDocument();
                    }
                }
            }
            GlobelImgList();
        }

        /// <summary>
        /// After a Yes answer, resets by closing and reopening the document, then refreshes the
        /// image list.
        /// </summary>
        public void Img_DelAllClick(object sender, System.EventArgs e)
        {
            DialogResult result = Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_15,
                    classlanguage.myTDocumentSpaceForm.String_8, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                DoCloseDocument();
                DoOpenDocument();
                GlobelImgList();
            }
        }

        /// <summary>
        /// Moves the selected page up by swapping its file name and Document cells with the row
        /// above. Cell 0, the page number, stays with the position. The selection follows the moved
        /// page while SelectionChanged is unhooked, so the move does not reload the editor. The
        /// first row cannot move up.
        /// </summary>
        public void Img_UpClick(object sender, System.EventArgs e)
        {
            if (m_taskList.dgvPictureList.SelectedRows.Count <= 0) { return; }
            string filename1, filename2;
            int rwSelectIndex = m_taskList.dgvPictureList.SelectedRows[0].Index;
            if (rwSelectIndex == 0)
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_16);
            }
            else
            {
                filename1 = m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[1].Value.ToString();
                filename2 = m_taskList.dgvPictureList.Rows[rwSelectIndex - 1].Cells[1].Value.ToString();

                object objdoc1 = (object)m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[2].Value;
                object objdoc2 = (object)m_taskList.dgvPictureList.Rows[rwSelectIndex - 1].Cells[2].Value;
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[1].Value = filename2;
                m_taskList.dgvPictureList.Rows[rwSelectIndex - 1].Cells[1].Value = filename1;
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[2].Value = objdoc2;
                m_taskList.dgvPictureList.Rows[rwSelectIndex - 1].Cells[2].Value = objdoc1;
                m_taskList.dgvPictureList.SelectionChanged -= new System.EventHandler(this.dgvPictureList_SelectionChanged);
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Selected = false;
                m_taskList.dgvPictureList.Rows[rwSelectIndex - 1].Selected = true;
                m_taskList.dgvPictureList.SelectionChanged += new System.EventHandler(this.dgvPictureList_SelectionChanged);
                
            }
        }

        /// <summary>
        /// Mirrors Img_UpClick but swaps with the row below; the last row cannot move down.
        /// </summary>
        public void Img_DownClick(object sender, System.EventArgs e)
        {
            if (m_taskList.dgvPictureList.SelectedRows.Count <= 0) { return; }
            string filename1, filename2;
            int rwSelectIndex = m_taskList.dgvPictureList.SelectedRows[0].Index;
            if (rwSelectIndex == m_taskList.dgvPictureList.RowCount - 1)
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_17);
            }
            else
            {
                filename1 = m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[1].Value.ToString();
                filename2 = m_taskList.dgvPictureList.Rows[rwSelectIndex + 1].Cells[1].Value.ToString();

                object objdoc1 = (object)m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[2].Value;
                object objdoc2 = (object)m_taskList.dgvPictureList.Rows[rwSelectIndex + 1].Cells[2].Value;
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[1].Value = filename2;
                m_taskList.dgvPictureList.Rows[rwSelectIndex + 1].Cells[1].Value = filename1;
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Cells[2].Value = objdoc2;
                m_taskList.dgvPictureList.Rows[rwSelectIndex + 1].Cells[2].Value = objdoc1;
                m_taskList.dgvPictureList.SelectionChanged -= new System.EventHandler(this.dgvPictureList_SelectionChanged);
                m_taskList.dgvPictureList.Rows[rwSelectIndex].Selected = false;
                m_taskList.dgvPictureList.Rows[rwSelectIndex + 1].Selected = true;
                m_taskList.dgvPictureList.SelectionChanged += new System.EventHandler(this.dgvPictureList_SelectionChanged);
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
        }

        private void 图片设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a new TouchTool window tied to this control without waiting for it to close.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            FTouchTool = new TouchTool();
            FTouchTool.FDocSpace = this;
            FTouchTool.Show();
        }

        /// <summary>
        /// Shows frm_codecmd modally, passing the editor document's FilePath as its ini path.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            frm_codecmd frm = new frm_codecmd();
            frm.inifilepath = editor.Document.FilePath;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (currRectangle != null)
                {
                }
            }
        }

        /// <summary>
        /// Returns the file name in cell 1 of the first row whose cell 0 page number equals index,
        /// or an empty string when none matches.
        /// </summary>
        public string GetPicture(int index)
        {
            string filename = "";
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                if (index == Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString()))
                {
                    filename = m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString();
                    break;
                }
            }
            return filename;
        }

        /// <summary>
        /// Returns the grid row index of the given page number, or -1 when none matches.
        /// Readbinfile uses it to find each record's page.
        /// </summary>
        public int GetPictureindex(int index)
        {
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                if (index == Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString()))
                {
                    return i;
                }
            }
            return -1;

        }

        /// <summary>
        /// Finds a row by file name, ignoring case: Bg.PNG matches bg.png. Returns the row index,
        /// or -1.
        /// </summary>
        public int GetPicture(string filename)
        {
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                if (filename.ToLower() == m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString().ToLower())
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Loads the page in the current row into tempeditor and rewires its handlers.
        /// currRectangle is cleared first, so the check box changes below write to no config
        /// object. Nothing reloads when the current row equals oldRow, which is why callers set
        /// oldRow to -1 to force a reload.
        /// </summary>
        public void dgvPictureList_SelectionChanged(object sender, EventArgs e)
        {
            currRectangle = null;
            if (m_taskList.dgvPictureList.CurrentRow == null || m_taskList.dgvPictureList.CurrentRow.Index < 0 )
            { 
                return; 
            }

            if (oldRow == m_taskList.dgvPictureList.CurrentRow.Index) return;
            tempeditor.Document = (Document)(m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[2].Value);
            if (tempeditor.Document == null) return;
            try
            {
                // Pages numbered 1000 and up take their size from their image file, stored in
                // nCurrentX and nCurrentY for tabPage4_SizeChanged. Any failure here is ignored
                // and the earlier values stay. The file bytes are read whole before decoding, so
                // the Image does not hold the file open.
                nCurrentPage = Convert.ToInt32(m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[0].Value.ToString());
                if (nCurrentPage >= 1000)
                {
                    string stpath = System.IO.Path.GetDirectoryName(documentFileName) + "\\" + Globel.ProjectPathName_Simple + "\\" + m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value.ToString();
                    Image ii = Image.FromStream(new MemoryStream(File.ReadAllBytes(stpath)));
                    nCurrentX = ii.Width;
                    nCurrentY = ii.Height;
                }
            }
            catch
            {
                ;
            }
            m_taskList.dgvPictureList.CurrentRow.Selected = true;
            oldRow = m_taskList.dgvPictureList.CurrentRow.Index;

            // Bindings are cleared so the key and voice boxes stop writing into the previously
            // shown page's config object.
            numericUpDown3.DataBindings.Clear();
            numericUpDown4.DataBindings.Clear();
            numericUpDown9.DataBindings.Clear();

            CloseVarFrm();
            checkBox1.Checked = false;
            checkBox2.Checked = false;

            // Removing the handler and then adding it leaves exactly one subscription.
            m_taskList.dgvPictureList.SelectionChanged -= new System.EventHandler(this.dgvPictureList_SelectionChanged);
            m_taskList.dgvPictureList.SelectionChanged += new System.EventHandler(this.dgvPictureList_SelectionChanged);

            // The editor gets an 86-pixel margin over the page, the same margin that
            // tabPage4_SizeChanged uses.
            tempeditor.Size = new Size(editor.Document.Width + 86, editor.Document.Height + 86);
            tempeditor.Document.SpPageParamList = currentDocument.PageParamList;
            tempeditor.Document.TempDrawBtn = true;
            tempeditor.Document.UAlign = Document.TUAlignment.None;
            tempeditor.Document.Showtype = m_Btnproperty.comboBox1.SelectedIndex;

            tempeditor.drawArea1.PicturePath = filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value;

            tempeditor.drawArea1.Document.filename = m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[1].Value.ToString();
            tempeditor.Document.ImageIndex = (UInt16)Convert.ToInt16(m_taskList.dgvPictureList.Rows[m_taskList.dgvPictureList.CurrentRow.Index].Cells[0].Value.ToString());
            // Handlers are detached before being attached, so a Document shown again does not get
            // them twice.
            tempeditor.Document.SelectedObjectChanged -= new EventHandler(this.TempDocument_SelectedObjectChanged);
            tempeditor.Document.MutiSelectedObjectChanged -= Document_MutiSelectedObjectChanged;
            tempeditor.Parent = m_Design.panel5;
            tempeditor.Document.Items.UnselectAll();

            tempeditor.Document.MutiSelectedObjectChanged += Document_MutiSelectedObjectChanged;
            tempeditor.Document.SelectedObjectChanged += new EventHandler(this.TempDocument_SelectedObjectChanged);
            // Applies the page size and zoom last, after the Document and its paths are set.
            tabPage4_SizeChanged(null, null);

        }

        /// <summary>
        /// Tests overlap by comparing the distance between centres with the sum of half-sizes on
        /// each axis. Edges that only touch count as crossing: (0,0,10,10) and (10,0,10,10) have
        /// centres 10 apart, equal to 5+5, so the result is true.
        /// </summary>
        private bool CheckCross(Rectangle r1, Rectangle r2)
        {
            PointF p1 = new PointF(r1.Left + r1.Width / 2f, r1.Top + r1.Height / 2f);
            PointF p2 = new PointF(r2.Left + r2.Width / 2f, r2.Top + r2.Height / 2f);
            if (Math.Abs(p1.X - p2.X) > r1.Width / 2d + r2.Width / 2d)
                return false;
            if (Math.Abs(p2.Y - p1.Y) > r1.Height / 2d + r2.Height / 2d)
                return false;
            return true;
        }

        /// <summary>
        /// Sorts column 0 numerically, so 9 comes before 10 rather than after it as text would.
        /// Other columns use a culture-aware string comparison. Handled is set so the grid uses
        /// this result.
        /// </summary>
        private void dgvPictureList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0)
            {
                e.SortResult = Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) > 0 ? 1 :
                            Convert.ToDouble(e.CellValue1) - Convert.ToDouble(e.CellValue2) < 0 ? -1 : 0;
            }
            else
            {
                e.SortResult = String.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            e.Handled = true;
        }

        /// <summary>
        /// Fills an image picker with each page's full image path and page number, then shows it
        /// modally.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            Fimgview = new frm_imgview();
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
                     m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                int selidx = Fimgview.SelectFileIndex;
                string selfile = Fimgview.SelectFileName;
            }
        }

        /// <summary>
        /// Fills and shows the same image picker as button21_Click.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            Fimgview = new frm_imgview();
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
                     m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                int selidx = Fimgview.SelectFileIndex;
                string selfile = Fimgview.SelectFileName;
            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            button6_Click(null, null);
        }

        /// <summary>
        /// Rectangle is a struct, so the selected rectangle is replaced by a new one with only X
        /// changed. The box allows 0 to 65535, and nothing happens while no rectangle is selected.
        /// </summary>
        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                currRectangle.Rectangle = new Rectangle((int)numericUpDown5.Value, currRectangle.Rectangle.Y,
                    currRectangle.Rectangle.Width, currRectangle.Rectangle.Height);
                tempeditor.Refresh();
            }
        }

        /// <summary>
        /// Replaces only Y, the same way.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                currRectangle.Rectangle = new Rectangle(currRectangle.Rectangle.X, (int)numericUpDown6.Value,
                                               currRectangle.Rectangle.Width, currRectangle.Rectangle.Height);
                tempeditor.Refresh();
            }
        }

        /// <summary>
        /// Replaces only the height, the same way.
        /// </summary>
        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                currRectangle.Rectangle = new Rectangle(currRectangle.Rectangle.X, currRectangle.Rectangle.Y,
                    currRectangle.Rectangle.Width, (int)numericUpDown8.Value);
                tempeditor.Refresh();
            }
        }

        /// <summary>
        /// Replaces only the width, the same way.
        /// </summary>
        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
            if (currRectangle != null)
            {
                currRectangle.Rectangle = new Rectangle(currRectangle.Rectangle.X, currRectangle.Rectangle.Y,
                    (int)numericUpDown7.Value, currRectangle.Rectangle.Height);
                tempeditor.Refresh();
            }
        }

        /// <summary>
        /// Does nothing when the page list is empty. Saves through SaveConfigtft before showing the
        /// modal preview. After the preview closes, clearing oldRow forces the current page to
        /// reload.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (m_taskList.dgvPictureList.RowCount <= 0) { return; }

            SaveConfigtft(documentFileName, true);

            FPrivew = new frm_Privew1();
            FPrivew.FDocSpace = this;
            FPrivew.ShowDialog();
            oldRow = -1;
            dgvPictureList_SelectionChanged(null, null);
        }

        /// <summary>
        /// Sizes the page and editor for the current zoom. Skipped while IntiRun is set or when no
        /// Document is loaded. Scrolling is reset to the origin and turned off during the resize,
        /// then turned back on.
        /// </summary>
        public void tabPage4_SizeChanged(object sender, EventArgs e)
        {
            if (IntiRun) return;
            if (tempeditor != null)
            {
                if (tempeditor.Document == null) return;
                m_Design.panel5.HorizontalScroll.Value = 0;
                m_Design.panel5.VerticalScroll.Value = 0;

                m_Design.panel5.AutoScroll = false;

                tempeditor.Document.Width = intWidth;
                tempeditor.Document.Height = intHeight;
                if (tempeditor != null || tempeditor.Document != null)
                {
                    if (currentDocument != null)
                    {
                        // Pages numbered 1000 and up use the image size stored when the page was
                        // selected; other pages use intWidth and intHeight. The result is copied
                        // to currentDocument.
                        if (nCurrentPage >= 1000)
                        {
                            tempeditor.Document.Width = nCurrentX;
                            tempeditor.Document.Height = nCurrentY;
                        }
                        else
                        {
                            tempeditor.Document.Width = intWidth;
                            tempeditor.Document.Height = intHeight;
                        }
                        currentDocument.Width = tempeditor.Document.Width;
                        currentDocument.Height = tempeditor.Document.Height;
                    }

                    tempeditor.Zoom = Globel.EditorZoom;
                    // The editor is at least as large as panel5 and at least 86 pixels larger than
                    // the draw area each way, e.g. an 800x480 area in a 600x400 panel gives
                    // 886x566.
                    tempeditor.Size = new Size(Math.Max(m_Design.panel5.Width, tempeditor.drawArea1.Width + 86),
                        Math.Max(m_Design.panel5.Height, tempeditor.drawArea1.Height + 86));
                    tempeditor.AutoScroll = false;
                    tempeditor.Location = new Point(0, 0);
                    m_Design.panel5.AutoScroll = true;

                    // The Document's zoom factors are reset to 1.
                    xZoom = 1.0f;
                    yZoom = 1.0f;

                    tempeditor.Document.xZoom = xZoom;
                    tempeditor.Document.yZoom = yZoom;
                }
            }
        }

        /// <summary>
        /// Column index -1 is the row header; a press there records that row in row.
        /// </summary>
        private void dgvPictureList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex != -1)
                row = ((DataGridView)sender).Rows[e.RowIndex];
        }
    }
    
}
