/*
 * Handles the page grid and the build of the input data. Each grid row holds a page ID in
 * Cells[0], a picture file name in Cells[1] and its Document in Cells[2], and every method here
 * walks those rows. The build button checks for duplicate IDs, asks about overlapping input
 * controls on each page and calls CheckAllAddress; when that returns false, it builds the input
 * binary and then the show binary. BuildInputBinFile writes each input control's GetByte bytes
 * page by page, ends them with two 0xFF bytes, collects the key ini data in iniData_Touch and
 * writes the JsonTool coords. ReCreatFile empties every page and regenerates the pages from the
 * files in a chosen folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI;
using NPOI.HSSF;
using NPOI.XSSF;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.Util;
using NPOI.Util;
using BizDraw.Core;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using BizDraw.Objects;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualBasic;
using System.Drawing.Printing;


namespace BizDraw.Controls
{
    public partial class TDocumentSpace : UserControl
    {
        private void dgvPictureList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Finishes a row-header drag: the row held in the field row is dropped on the row
            // under the mouse. Removing it first shifts later rows up one, hence the −1 for
            // targets further down. Moving row 2 onto row 5 inserts it at 4, just above the former
            // row 5, while moving it onto row 3 inserts it at 3, just below that row.
            if (e.ColumnIndex == -1 && e.RowIndex != -1 && row != null && row.Index != e.RowIndex)
            {
                bool to_below = e.RowIndex > row.Index + 1;
                ((DataGridView)sender).Rows.Remove(row);
                ((DataGridView)sender).Rows.Insert(to_below ? e.RowIndex - 1 : e.RowIndex, row);
                ((DataGridView)sender).CurrentCell = ((DataGridView)sender)[0, to_below ? e.RowIndex - 1 : e.RowIndex];
                // Clearing row ends the drag, so a later release does not move anything.
                row = null;
            }
        }


        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FAboutBox = new AboutBox();
            FAboutBox.ShowDialog();
        }

        public void toolStripButton1_Click(object sender, EventArgs e)
        {
            // With no pages there is nothing to regenerate, and only message String_18 is shown.
            if (m_taskList.dgvPictureList.RowCount <= 0)
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_18);
            else
                ReCreatFile();
        }
        /// <summary>
        /// Resets the Used flag of each parameter of the current document; it does nothing when
        /// there is no current document or parameter list.
        /// </summary>
        void Clear_SPAddress()
        {
            if (currentDocument != null && currentDocument.PageParamList != null)
            {
                for (int i = 0; i < currentDocument.PageParamList.Count; i++)
                {
                    currentDocument.PageParamList[i].Used = false;
                }
            }
        }
        public void ReCreatFile()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = filepath;
            dlg.Description = classlanguage.myTDocumentSpaceForm.String_19;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The folder path is joined to the file names with no separator added. Both files
                // must exist: String_31 is shown when only FileName_14 is missing, and String_30
                // otherwise.
                if (!File.Exists(dlg.SelectedPath + Globel.FileName_13) || !File.Exists(dlg.SelectedPath + Globel.FileName_14))
                {
                    Globel.MessageShow(File.Exists(dlg.SelectedPath + Globel.FileName_13) ? classlanguage.myTDocumentSpaceForm.String_31 : classlanguage.myTDocumentSpaceForm.String_30);
                    return;
                }
                Document Doc;
                // Every page's items are cleared before regeneration; rows whose Cells[2] is not a
                // Document are skipped.
                foreach (DataGridViewRow row in m_taskList.dgvPictureList.Rows)
                {
                    Doc = row.Cells[2].Value as Document;
                    if (Doc != null)
                        Doc.Items.Clear();
                }
                Clear_SPAddress();
                // The input file is regenerated before the show file, both from the chosen folder.
                ReCreatInputFile(true, dlg.SelectedPath);
                ReCreatShowFile(true, dlg.SelectedPath);
                if (m_taskList.dgvPictureList.RowCount > 0)
                    m_taskList.dgvPictureList.CurrentCell = m_taskList.dgvPictureList.Rows[0].Cells[1];
                oldRow = -1;
                // The selection handler is called directly with null sender and arguments, so it
                // must not use them.
                dgvPictureList_SelectionChanged(null, null);
            }
        }

        public void TmpWidth_Click(object sender, EventArgs e)
        {
            // Equal width needs at least two selected controls; PrepareNextInput is given WidthA,
            // and UAlign records the pending alignment.
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new WillExecuteHandle(tempeditor.Document.WidthA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.WidthA;
                this.Refresh();
            }

        }

        public void TmpHeight_Click(object sender, EventArgs e)
        {
            // Same as TmpWidth_Click but for height, with HeightA as the pending handler.
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new WillExecuteHandle(tempeditor.Document.HeightA));
                tempeditor.Document.UAlign = Core.Document.TUAlignment.Height;
                this.Refresh();
            }
        }


        private void 变量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            // Fills the picker with each row's picture path (filepath + ProjectPathName +
            // Cells[1]) captioned with its page ID from Cells[0]; frm_imgview.Choose parses that
            // caption as an int.
            Fimgview = new frm_imgview();
            Fimgview.FDocSpace = this;
            int i;
            for (i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
                m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            // The dialog is disposed after the modal run whichever way it closes.
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                i = Fimgview.SelectFileIndex;
            }
            Fimgview.Dispose();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Builds and shows the same picture list as button1_Click_2.
            Fimgview = new frm_imgview();
            Fimgview.FDocSpace = this;
            int i;
            for (i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Fimgview.imageListView1.Items.Add(filepath + Globel.ProjectPathName + m_taskList.dgvPictureList.Rows[i].Cells[1].Value.ToString(),
                    m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
            }
            if (Fimgview.ShowDialog() == DialogResult.OK)
            {
                i = Fimgview.SelectFileIndex;
            }
            Fimgview.Dispose();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Needs at least one page and an editor document. The PageSet opens without
            // AddressSelect, so it only lists the parameters, with SP addresses in the address
            // column.
            if ((m_taskList.dgvPictureList.RowCount <= 0) || (tempeditor.Document == null))
                return;
            FPageSet = new PageSet();
            FPageSet.SPparam = true;
            FPageSet.FDocument = tempeditor.Document;
            FPageSet.CurrDocument = currentDocument;
            FPageSet.FDocSpace = this;
            FPageSet.ShowDialog();
            FPageSet.Dispose();
        }

        private void TDocumentSpace_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Compares each pair of page IDs, i with every later j. The first duplicate shows
        /// String_20 with both 0-based row indexes and returns false; IDs 3, 5, 3 report rows 0 and
        /// 2. Convert.ToInt16 throws when an ID is not a number or lies outside −32768..32767.
        /// </summary>
        private bool CheckImgID()
        {
            int i, j;
            short vvvv, eeee;
            for (i = 0; i < m_taskList.dgvPictureList.Rows.Count; ++i)
            {
                vvvv = Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                for (j = i + 1; j < m_taskList.dgvPictureList.Rows.Count; ++j)
                {
                    eeee = Convert.ToInt16(m_taskList.dgvPictureList.Rows[j].Cells[0].Value.ToString());
                    if (vvvv == eeee)
                    {
                        string sError = string.Format(classlanguage.myTDocumentSpaceForm.String_20, i, j);
                        Globel.MessageShow(sError);
                        return false;
                    }
                }
            }
            return true;
        }
        public void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The order is duplicates, empty grid, overlaps on each page, then addresses; any
            // failure stops before a file is written. An empty grid passes CheckImgID and stops at
            // the next check.
            if (!CheckImgID())
                return;
            if (m_taskList.dgvPictureList.Rows.Count == 0)
                return;
            Document Doc;
            short szBh;
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; ++i)
            {
                Doc = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                szBh = Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                // ValidCheck returns false only when the user chooses to stop at an overlap
                // warning.
                if (!ValidCheck(Doc, szBh))
                    return;
            }

            // The files are built only when CheckAllAddress returns false.
            if (!CheckAllAddress())
            {
                if (BuildInputBinFile(documentFileName, Globel.Project_Custom))
                {
                    // The show file is built only after the input file succeeds. A return of 0
                    // shows String_21, and 1 shows String_22 followed by Globel.VarCount. Return 2
                    // shows the same String_24 message as a failed input build, and 3 shows
                    // String_23.
                    int ret = BuildShowBinFile(documentFileName, Globel.Project_Custom);
                    if (ret == 0)
                    {
                        Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_21);
                        return;
                    }
                    if (ret == 1)
                        Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_22 + Globel.VarCount + "!");
                    if (ret == 2)
                        Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_24);
                    if (ret == 3)
                        Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_23);
                }
                else
                    Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_24);
            }
        }

        /// <summary>
        /// Compares each pair of input controls, skipping types of 100 and above, type 14 and
        /// controls whose config is Keying. The outer loop stops one item early because the last
        /// item has no later partner. The first crossing pair selects the first control and asks
        /// Yes/No in Chinese or English; Yes returns true and skips the page's remaining pairs.
        /// </summary>
        bool ValidCheck(Document TDoc, int PageNum)
        {

            DrawRectangle drawRectangle1, drawRectangle2;
            for (int i = 0; i < TDoc.Items.Count - 1; i++)
            {
                drawRectangle1 = (DrawRectangle)TDoc.Items[i];
                if (drawRectangle1.f13Type >= 100 || drawRectangle1.f13Type == 14)
                    continue;
                if (((InputBase)drawRectangle1.configObject).Keying)
                    continue;
                for (int j = i + 1; j < TDoc.Items.Count; j++)
                {
                    drawRectangle2 = (DrawRectangle)TDoc.Items[j];
                    if (drawRectangle2.f13Type >= 100 || drawRectangle2.f13Type == 14)
                        continue;
                    if (((InputBase)drawRectangle2.configObject).Keying)
                        continue;
                    if (CheckCross(drawRectangle1.Rectangle, drawRectangle2.Rectangle))
                    {
                        tempeditor.Document.Items.UnselectAll();
                        drawRectangle1.SetSelectedState(true);
                        tempeditor.Refresh();
                        string sCaption = "";
                        string sInfo = "";
                        if (language_name == "Chinese")
                        {
                            sCaption = "警告";
                            sInfo = "图片页面 [ ";
                            sInfo += PageNum.ToString();
                            sInfo += " ] 按钮配置有交叉现象！是否忽略。 \r\n是：忽略，继续生成 \r\n否：停止生成";
                        }
                        else
                        {
                            sCaption = "Warning";
                            sInfo = "Picture [ ";
                            sInfo += PageNum.ToString();
                            sInfo += " ] Button configuration is intersecting！Is it ignored? \r\nYes: ignore, continue build \r\nNo：Stop Build";
                        }
                        if (Globel.MessageShow(sInfo, sCaption, MessageBoxButtons.YesNo) ==
                            DialogResult.Yes)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        public bool BuildInputBinFile(string ConfigPath, int nJiami)
        {
            // The binary goes beside ConfigPath as ProjectPathName_Simple + FileName_13, and the
            // JSON goes to TFT\coords_13.json in the same folder.
            string Binfilepath = Path.GetDirectoryName(ConfigPath) + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_13;
            string filepath1 = Path.GetDirectoryName(ConfigPath) + "\\TFT\\coords_13.json";
            // The shared coords and the touch ini data are cleared before any page is walked, so
            // both hold only this build's entries.
            JsonTool.getInstance().coords.RemoveAll();
            Document Doc = null;
            List<byte> data = new List<byte>();
            iniData_Touch.Clear();
            try
            {
                short Pic_ID;


                // FileMode.Create truncates an existing file. Any exception inside, such as a
                // failed cast or ID parse or the JSON write, returns false, and the file can then
                // be left empty.
                using (FileStream fileStream = File.Open(Binfilepath, FileMode.Create, FileAccess.ReadWrite))
                {
                    int i, j;
                    DrawRectangle drawRectangle;
                    int szType;
                    byte[] szCfg;
                    Key_DO_Ret controlxx;
                    for (i = 0; i < m_taskList.dgvPictureList.Rows.Count; ++i)
                    {
                        Doc = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                        Pic_ID = Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());
                        // When VersionBh is nonzero, a single pass writes every input control
                        // (type below 100, type 14 included) from the last item to the first.
                        // Otherwise two passes put all type-14 controls after the page's other
                        // input controls.
                        if (Globel.VersionBh != 0)
                        {
                            for (j = Doc.Items.Count - 1; j >= 0; j--)
                            {
                                drawRectangle = (DrawRectangle)Doc.Items[j];
                                szType = drawRectangle.f13Type;
                                if (szType < 100)
                                {
                                    (drawRectangle.ConfigObject as IPositionFace).SetPosition(drawRectangle.Rectangle);
                                    ((InputBase)drawRectangle.ConfigObject).Pic_Id = Pic_ID;
                                    szCfg = ((InputBase)drawRectangle.ConfigObject).GetByte();
                                    data.AddRange(szCfg);
                                }
                                // For type 11, each non-null ini1..ini3 is stored under
                                // VP1S..VP3S. A key repeated on a later control or page overwrites
                                // the earlier entry, so the last one wins.
                                if (szType == 11)
                                {
                                    controlxx = (Key_DO_Ret)drawRectangle.ConfigObject;
                                    if (controlxx != null)
                                    {
                                        if (controlxx.ini1 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP1S))
                                            {
                                                iniData_Touch[controlxx.VP1S] = controlxx.ini1;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP1S, controlxx.ini1);
                                            }
                                        }
                                        if (controlxx.ini2 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP2S))
                                            {
                                                iniData_Touch[controlxx.VP2S] = controlxx.ini2;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP2S, controlxx.ini2);
                                            }
                                        }
                                        if (controlxx.ini3 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP3S))
                                            {
                                                iniData_Touch[controlxx.VP3S] = controlxx.ini3;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP3S, controlxx.ini3);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //先输出非报警按键
                            for (j = Doc.Items.Count - 1; j >= 0; j--)
                            {
                                drawRectangle = (DrawRectangle)Doc.Items[j];
                                szType = drawRectangle.f13Type;
                                if (szType < 100 && szType != 14)
                                {
                                    (drawRectangle.ConfigObject as IPositionFace).SetPosition(drawRectangle.Rectangle);
                                    ((InputBase)drawRectangle.ConfigObject).Pic_Id = Pic_ID;
                                    szCfg = ((InputBase)drawRectangle.ConfigObject).GetByte();
                                    data.AddRange(szCfg);
                                }
                                // The type-11 ini collection here matches the VersionBh branch.
                                if (szType == 11)
                                {
                                    controlxx = (Key_DO_Ret)drawRectangle.ConfigObject;
                                    if (controlxx != null)
                                    {
                                        if (controlxx.ini1 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP1S))
                                            {
                                                iniData_Touch[controlxx.VP1S] = controlxx.ini1;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP1S, controlxx.ini1);
                                            }
                                        }
                                        if (controlxx.ini2 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP2S))
                                            {
                                                iniData_Touch[controlxx.VP2S] = controlxx.ini2;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP2S, controlxx.ini2);
                                            }
                                        }
                                        if (controlxx.ini3 != null)
                                        {
                                            if (iniData_Touch.ContainsKey(controlxx.VP3S))
                                            {
                                                iniData_Touch[controlxx.VP3S] = controlxx.ini3;
                                            }
                                            else
                                            {
                                                iniData_Touch.Add(controlxx.VP3S, controlxx.ini3);
                                            }
                                        }
                                    }
                                }
                            }

                            //再输出报警按键
                            for (j = Doc.Items.Count - 1; j >= 0; j--)
                            {
                                drawRectangle = (DrawRectangle)Doc.Items[j];
                                szType = drawRectangle.f13Type;
                                // Type 14 is written in this second pass and so follows the page's
                                // other inputs.
                                if (szType == 14)
                                {
                                    (drawRectangle.ConfigObject as IPositionFace).SetPosition(drawRectangle.Rectangle);
                                    ((InputBase)drawRectangle.ConfigObject).Pic_Id = Pic_ID;
                                    szCfg = ((InputBase)drawRectangle.ConfigObject).GetByte();
                                    data.AddRange(szCfg);
                                }
                            }
                        }
                    }
                    // Two 0xFF bytes end the record list; the whole buffer is written in one Write
                    // after all pages are done.
                    data.Add(255);
                    data.Add(255);
                    byte[] dataBuffer = data.ToArray();
                    fileStream.Write(dataBuffer, 0, dataBuffer.Length);
                    fileStream.Flush();
                    fileStream.Close();
                    // An existing file truncated by FileMode.Create keeps its old creation time,
                    // so the time is set here.
                    File.SetCreationTime(Binfilepath, DateTime.Now);


                    // The coords JSON is written after the binary is closed, so a JSON failure
                    // still returns false with the binary already written.
                    JsonTool.getInstance().WriteJson(filepath1, JsonTool.getInstance().coords);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same position and page-ID sync as the build without writing anything. Input
        /// controls (below 100) use InputBase, and the others use ShowBase with the ID cast to
        /// UInt16, so an ID of −1 becomes 65535.
        /// </summary>
        public void ChangeRectPty()
        {

            Document Doc = null;
            short Pic_ID;
            for (int i = 0; i < m_taskList.dgvPictureList.Rows.Count; ++i)
            {
                Doc = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                Pic_ID = Convert.ToInt16(m_taskList.dgvPictureList.Rows[i].Cells[0].Value.ToString());

                for (int j = Doc.Items.Count - 1; j >= 0; j--)
                {
                    DrawRectangle drawRectangle = (DrawRectangle)Doc.Items[j];
                    if (drawRectangle.f13Type < 100)
                    {
                        (drawRectangle.ConfigObject as IPositionFace).SetPosition(drawRectangle.Rectangle);
                        ((InputBase)drawRectangle.ConfigObject).Pic_Id = Pic_ID;

                    }
                    else
                    {
                        ((IPositionFace)(ShowBase)drawRectangle.ConfigObject).SetPosition(drawRectangle.Rectangle);
                        ((ShowBase)drawRectangle.ConfigObject).Pic_Id = (UInt16)Pic_ID;
                    }
                }
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
        }

        public bool Build22Config(string ConfigPath)
        {
            return false;
        }
    }
}
