/*
 * Opens, closes, saves and resizes the project shown in the document space, and holds the edit,
 * zoom and alignment commands that act on it. Opening reads the project INI file's version and
 * loads BEprj.tft from the same folder into currentDocument. DoOpenDocument then builds the editor
 * areas and docks the tool panes, and ReadConfigtft applies the stored settings. Closing unhooks
 * the page list's selection handler, disposes the editors, hides the panes and calls ReadNPrj.
 * Page commands work on tempeditor.Document, while project-wide resizing walks every Document held
 * in column 2 of the page list.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Media;
using System.Runtime.InteropServices;//for dll
using WeifenLuo.WinFormsUI.Docking;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using BizDraw;
using BizDraw.Core;
using BizDraw.Interop;
using BizDraw.IO;
using BizDraw.Printing;
using BizDraw.Objects;
using BizDraw.Objects.Editors;

using System.Xml.Serialization;
using BizDraw.Theme;

using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;


namespace BizDraw.Controls
{
	public partial class TDocumentSpace:System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds the editing surfaces for currentDocument and docks the tool panes; callers load
        /// currentDocument and set filepath first, and ReadConfigtft runs after it.
        /// </summary>
        public void DoOpenDocument()
		{
			// A null document is replaced by an empty one, so the rest of the method never has to
			// check it.
			if (currentDocument == null)  
                currentDocument = new BizDraw.Core.Document();

            // The handler is added on every call, so calling this twice on the same Document
            // object subscribes it twice.
            currentDocument.ClickObjectChanged += new EventHandler(currentDocument_ClickObjectChanged);
            
			if (editor != null)  editor = null;
            // editor is bound to the whole project document, while tempeditor is the page surface
            // that the edit commands act on.
            editor = new DocumentArea();

			if (tempeditor != null)  tempeditor = null;
            tempeditor = new DocumentArea();
            // Resetting oldRow to -1 means no page row counts as previously selected for the new
            // project.
            oldRow = -1;
            tempeditor.drawArea1.ContextMenuStrip = contextMenuStrip2;
            editor.Document = currentDocument;

            currentDocument.FilePath=filepath;
            // The editor is 50 pixels larger than the screen in each direction; an 800x480
            // document gives an 850x530 editor.
            editor.Size = new Size(editor.Document.Width + 50, editor.Document.Height + 50);
            // intWidth and intHeight keep the screen size for later layout and are refreshed again
            // when the project properties change.
            intWidth = editor.Document.Width;
            intHeight = editor.Document.Height;

            Globel.InitArrMatfont();

            IsOpenprj = true;
            // Globel.CurrDoc is the shared handle other code uses to reach the open document.
            Globel.CurrDoc = currentDocument;

            m_controlList.FDocSpace = this;
            // Each pane gets FDocSpace before Show, so it can call back into this control as soon
            // as it is docked.
            m_controlList.Show(dockPanel1);

            m_taskList.FDocSpace = this;
            m_taskList.Show(dockPanel1);
            m_taskList.Set_Text();
            
            tempeditor.drawArea1.Set_Text();


            m_Design.FDocSpace = this;
            m_Design.Show(dockPanel1);

            m_Btnproperty.FDocSpace = this;
            m_Btnproperty.Show(dockPanel1);

            // Calling the size-changed handler with nulls reruns the layout of the design area for
            // the new document size.
            tabPage4_SizeChanged(null, null);
            m_Btnproperty.Refresh();

            m_taskList.Refresh();
        }
        
        
        /// <summary>
        /// Opens the project whose .hmi INI file path is given, without asking the user.
        /// </summary>
        public void OpenDocument(string CurrHmi)
		{
            #region 打开prj
            // Settings of a project that is already open are written back before it is closed.
            if (currentDocument != null)
                SaveConfigtft(this.documentFileName, true);

            oldRow = -1;
            // CloseDocument() returns true on every path, so the opening always continues past
            // this check.
            if (!this.CloseDocument()) return;
            RWini = new IniFiles(CurrHmi);
            
            // A missing ProVersion key reads as "0", which every software version can open.
            String VerS1 = RWini.ReadString("INIT", "ProVersion", "0");
            int VerI1 = Int32.Parse(VerS1);
            int VerI2 = Int32.Parse(ProVersion);
            // A project written by newer software is refused; for example, file version 5 with
            // ProVersion "4" shows the message and loads nothing.
            if (VerI1 > VerI2)
            {
                string a1 = "软件版本：" + ProVersion + " , 工程文件版本：" + VerS1 + " ,请用高版本软件打开该工程文件";
                MessageBox.Show(a1);
            }
            else
            {
                // The project folder is taken from the .hmi path, and BEprj.tft is expected beside
                // it.
                this.filepath = Path.GetDirectoryName(CurrHmi);
                #region try catch
                try
                {
                    if (File.Exists(this.filepath + "\\" + "BEprj.tft"))
                    {
                        // The image folder and the TFT folder are created if absent, so later
                        // saves into them do not fail.
                        if (!Directory.Exists(this.filepath + "\\" + Globel.ProjectPathName_Simple))
                            Directory.CreateDirectory(this.filepath + "\\" + Globel.ProjectPathName_Simple);

                        if (!Directory.Exists(this.filepath + "\\" + "TFT"))
                            Directory.CreateDirectory(this.filepath + "\\" + "TFT");
                        // The read-only flag is cleared first so the project file can be written
                        // back later.
                        SetFileAttributes(filepath + "\\" + "BEprj.tft");
                        this.currentDocument = DocumentManager.Load(this.filepath + "\\" + "BEprj.tft", 0);
                    }
                    else
                    {
                        // If there is no BEprj.tft, an empty document is set and then closed
                        // again, so the space ends with nothing open.
                        this.currentDocument = new BizDraw.Core.Document();
                        this.currentDocument.filename = "";
                        this.CloseDocument();
                        return;
                    }
                }
                catch
                {
                    // Any failure while loading ends the same way as a missing file: no project
                    // stays open.
                    this.currentDocument = new BizDraw.Core.Document();
                    this.currentDocument.filename = "";
                    this.CloseDocument();
                    return;
                }
                #endregion
                this.documentFileName = CurrHmi;

                this.DoOpenDocument();

                // Stored settings are read only after DoOpenDocument, because they are applied to
                // the panes and editors created there.
                this.ReadConfigtft(this.documentFileName);
                
                try
                {
                    // The grid settings loaded into Globel are copied into the property pane
                    // controls; a value outside a NumericUpDown range throws, and the empty catch
                    // skips the remaining assignments.
                    m_Btnproperty.numericUpDown4.Value = (decimal)Globel.GriddingSize;
                    m_Btnproperty.numericUpDown2.Value = (decimal)Globel.Xoffset;
                    m_Btnproperty.numericUpDown3.Value = (decimal)Globel.Yoffset;

                    // The grid colour is shown as hex with at least four digits, e.g. 0x1F becomes
                    // "001F".
                    m_Btnproperty.Ed_Color.Text = Globel.GriddingColor.ToString("X4");

                    // The grid is hidden while its size, offsets and colour change, then shown
                    // again according to Globel.DisplayGrid.
                    tempeditor.drawArea1.DisplayGrid = false;
                    tempeditor.drawArea1.GriddingSize = Globel.GriddingSize;
                    tempeditor.drawArea1.Xoffset = Globel.Xoffset;
                    tempeditor.drawArea1.Yoffset = Globel.Yoffset;
                    tempeditor.drawArea1.GriddingColor = (ushort)(Globel.GriddingColor + 3);
                    tempeditor.drawArea1.GriddingColor = Globel.GriddingColor;
                    tempeditor.drawArea1.DisplayGrid = Globel.DisplayGrid;
                    m_Btnproperty.checkBox2.Checked = Globel.DisplayGrid;
                }
                catch
                {
                }
                Globel.InitMatfonts();


            }
            #endregion
        }

        //去除文件只读属性
        private void SetFileAttributes(string aFilePath)
        {
            // The attribute flags render as text such as "ReadOnly, Archive", so a search for
            // "ReadOnly" finds the flag in any combination.
            if (File.GetAttributes(aFilePath).ToString().IndexOf("ReadOnly") != -1)
            {
                // Normal replaces every attribute, so hidden or archive flags are cleared along
                // with read-only.
                File.SetAttributes(aFilePath, FileAttributes.Normal);
            }
        }

        //显示指定工程文件
        public void OpenDocument()
        {
            #region 打开prj
            // Same sequence as OpenDocument(string), except that the user picks the .hmi file in a
            // dialog.
            if (currentDocument != null)
                SaveConfigtft(this.documentFileName, true);

            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = classlanguage.myTDocumentSpaceForm.String_6;
            openfile.InitialDirectory = this.filepath;

            // This second assignment replaces the folder set just above, so the dialog starts in
            // the Documents folder under the application.
            openfile.InitialDirectory = Application.StartupPath + "\\Documents";

            if (openfile.ShowDialog() == DialogResult.OK)
            {
                oldRow = -1;
                // The old project is closed only after the user confirms a file; cancelling leaves
                // it open.
                if (!this.CloseDocument()) return;
                this.filepath = Path.GetDirectoryName(openfile.FileName);
                
                RWini = new IniFiles(openfile.FileName);
                String VerS1 = RWini.ReadString("INIT", "ProVersion", "0");
                int VerI1 = Int32.Parse(VerS1);
                int VerI2 = Int32.Parse(ProVersion);
				// Version check as in OpenDocument(string): a file version above ProVersion shows
				// the message and nothing is loaded.
				if (VerI1 > VerI2)
				{
				    string a1 ="软件版本："+ProVersion+" , 工程文件版本："+VerS1+" ,请用高版本软件打开该工程文件";
				    MessageBox.Show(a1);
				}
				else
				{
                #region try catch
                try
                {
                    if (File.Exists(this.filepath + "\\" + "BEprj.tft"))
                    {
                        if (!Directory.Exists(this.filepath + "\\" + Globel.ProjectPathName_Simple))
                            Directory.CreateDirectory(this.filepath + "\\" + Globel.ProjectPathName_Simple);

                        if (!Directory.Exists(this.filepath + "\\" + "TFT"))
                            Directory.CreateDirectory(this.filepath + "\\" + "TFT");
                        SetFileAttributes(filepath + "\\" + "BEprj.tft");
                        // Loading runs inside the try, so a damaged project file takes the catch
                        // path and leaves no project open.
                        this.currentDocument = DocumentManager.Load(this.filepath + "\\" + "BEprj.tft", 0);
                    }
                    else
                    {
                        this.currentDocument = new BizDraw.Core.Document();
                        this.currentDocument.filename = "";
                        this.CloseDocument();
                        return;
                    }
                }
                catch
                {
                    this.currentDocument = new BizDraw.Core.Document();
                    this.currentDocument.filename = "";
                    this.CloseDocument();
                    return;
                }
                #endregion

				    this.documentFileName = openfile.FileName;
				    
				    this.DoOpenDocument();
				    
				    this.ReadConfigtft(this.documentFileName);

                    // Unlike OpenDocument(string), the grid settings are not pushed into the
                    // property pane here.
                    Globel.InitMatfonts();
				}
            }
            #endregion
        }

        /// <summary>
        /// Reopens the project from another folder, for example after it is saved under a new
        /// location.
        /// </summary>
        private void OpenDocument_As(string NewFilepath)
        {
            #region 打开prj
            oldRow = -1;
            if (!this.CloseDocument()) return;
            // The new folder becomes the project folder; no version check is made and no
            // subfolders are created.
            this.filepath = NewFilepath;
            
            #region try catch
            try
            {
                if (File.Exists(this.filepath + "\\" + "BEprj.tft"))
                {
                    this.currentDocument = DocumentManager.Load(this.filepath + "\\" + "BEprj.tft", 0);
                }
                else
                {
                    // Unlike the public open methods, a missing or unreadable BEprj.tft leaves an
                    // empty document open, and opening continues.
                    this.currentDocument = new BizDraw.Core.Document();
                    this.currentDocument.filename = "";
                }
            }
            catch
            {
                this.currentDocument = new BizDraw.Core.Document();
                this.currentDocument.filename = "";
            }
            #endregion

            // The INI path is rebuilt as BEprj.hmi inside the new folder instead of being taken
            // from the caller.
            this.documentFileName = this.filepath + "\\" + "BEprj.hmi";

            this.DoOpenDocument();

            // The extra true argument selects a different reading mode in ReadConfigtft than the
            // plain open methods use.
            this.ReadConfigtft(this.documentFileName, true);

            
            #endregion
        }

        //关闭项目工程文件
        public bool CloseDocument()
        {
            bool b;
            try
            {
                // The selection handler is detached while rows are cleared, so clearing the grid
                // does not run page-switch code on a closing project.
                this.m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(dgvPictureList_SelectionChanged);

                if (currentDocument != null)
                {
                    {
                        DoCloseDocument();
                        this.m_taskList.dgvPictureList.Rows.Clear();

                        // b is set on each path through the try and in the catch, so it is always
                        // assigned before the return.
                        b = true;
                    }

                }
                else
                {
                    DoCloseDocument();
                    b = true;
                }
                // Removing before adding means exactly one subscription remains after a successful
                // close.
                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            }
            catch
            {
                b = true;
                // The handler is reattached in the catch too, so an exception does not leave the
                // page list dead.
                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            }


            // The tool panes are hidden in every case, even if no project was open.
            m_Btnproperty.Hide();
            m_controlList.Hide();
            m_taskList.Hide();
            m_Design.Hide();

            // ReadNPrj runs last, after the panes are hidden.
            ReadNPrj();

            return b;
        }

        //关闭项目工程文件(提示用户)
        public bool CloseDocument(bool ShowTS)
        {
            // The preview form is closed before the prompt, whatever the answer.
            if (frm_pre != null)
                frm_pre.Close();
            bool b;
            try
            {
                this.m_taskList.dgvPictureList.SelectionChanged -= new EventHandler(dgvPictureList_SelectionChanged);

                if (currentDocument != null)
                {
                    DialogResult result = Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_7,
                        classlanguage.myTDocumentSpaceForm.String_8, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // On Yes the whole close finishes and returns here, so the shared hide and
                    // ReadNPrj steps below run only when no project was open or an exception was
                    // caught.
                    if (result == DialogResult.Yes)
                    {
                        DoCloseDocument();
                        this.m_taskList.dgvPictureList.Rows.Clear();

                        m_Btnproperty.Hide();
                        m_controlList.Hide();
                        m_taskList.Hide();
                        m_Design.Hide();

                        ReadNPrj();

                        this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
                        return true;
                    }
                    else
                    {
                        // On No the handler is reattached and nothing else changes.
                        this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
                        return false;
                    }

                }
                else
                {
                    // With no project open there is nothing to confirm, so the editors are
                    // released straight away.
                    DoCloseDocument();
                    b = true;
                }

                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            }
            catch
            {
                b = true;
                this.m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
            }


            m_Btnproperty.Hide();
            m_taskList.Hide();
            m_controlList.Hide();
            m_Design.Hide();

            ReadNPrj();

            return b;
        }

        /// <summary>
        /// Reloads the font tables and tells the user whether it worked; strings 9 and 10 are the
        /// failure and success messages.
        /// </summary>
        public void InitFonts()
        {
            if (!Globel.InitMatfonts())
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_9);
            }
            else
            {
                Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_10);
            }
        }

        /// <summary>
        /// Releases both editor areas and forgets the document; the page-id lists are cleared
        /// first, even when no editor exists.
        /// </summary>
        private void DoCloseDocument()
		{
            this.m_taskList.idList.Clear();
            this.m_taskList.idDic.Clear();
			// With no editor, the method returns early, so currentDocument, IsOpenprj and the
			// variable form are left as they are.
			if (editor == null) return;
			editor.Dispose();
			editor = null;
			
			if (tempeditor != null)
			{
                // The page editor's picture path and document are cleared before Dispose, so the
                // disposed area no longer refers to project data.
                tempeditor.drawArea1.PicturePath = "";
                tempeditor.Document = null;
				tempeditor.Dispose();
				tempeditor = null;
			}

            currentDocument = null;
            this.m_taskList.dgvPictureList.Rows.Clear();

            IsOpenprj = false;

            // CloseVarFrm runs after IsOpenprj is false, at the end of the close.
            CloseVarFrm();
        }

        //保存文件
        public bool SaveDocument()
        {
            // bSaveing is true only while this method runs, so other code can tell a save is in
            // progress.
            bSaveing = true;
			if (documentFileName == null)
            {
                // With no file name, ChangeRectPty runs before the save call.
                this.ChangeRectPty();
				if (frm_pre != null )
				{
				  if (frm_pre != null)
				  {
				      // The preview form is TopMost, so it is lowered while the message shows and
				      // raised again afterwards; otherwise it could cover the message box.
				      frm_pre.TopMost=false;
				  }
				   Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_11);
				  if (frm_pre != null )
				  {
				      frm_pre.TopMost=true;
				  }
				}
				else
				{
					Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_11);
				}
                SaveConfigtft(this.documentFileName, true);
                bSaveing = false;
                return true;

            }
            else
            {
                // With a file name, settings are saved first and the confirmation comes
                // afterwards.
                SaveConfigtft(this.documentFileName, true);
				if (frm_pre != null )
				{
				  frm_pre.TopMost=false;
				  Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_11);
				  frm_pre.TopMost=true;
				}
				else
				{
				  Globel.MessageShow(classlanguage.myTDocumentSpaceForm.String_11);
				}
                bSaveing = false;
                return true;
            }
		}

        /// <summary>
        /// Same save path as SaveDocument, without any message box, for saves the user did not
        /// start.
        /// </summary>
        public bool SaveDocument_NoMessage()
        {
            bSaveing = true;
            if (documentFileName == null)
            {
                this.ChangeRectPty();
                SaveConfigtft(this.documentFileName, true);
                bSaveing = false;
                return true;
            }
            else
            {
                SaveConfigtft(this.documentFileName, true);
                bSaveing = false;
                
                return true;
            }
        }

        /// <summary>
        /// Saves the same way as SaveDocument_NoMessage but leaves bSaveing untouched; the argument
        /// is not read.
        /// </summary>
        private bool SaveDocument_B(bool B)
        {
            if (documentFileName == null)
            {
                this.ChangeRectPty();
                SaveConfigtft(this.documentFileName, true);
                return true;
            }
            else
            {
                SaveConfigtft(this.documentFileName, true);
                return true;
            }

        }

        /// <summary>
        /// Selection marks are cleared first so they do not appear on the printed page.
        /// </summary>
        private void Print()
        {
            tempeditor.Document.Items.UnselectAll();
            printEngine.Document = tempeditor.Document;
            printEngine.ShowDialog();

        }

        #region-------图片编辑-------

        //旋转
        public static Bitmap KiRotate(Bitmap img, int nRange)
        {
            try
            {
                switch (nRange)
                {
                    case 1:
                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 2:
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);

                        break;
                    case 3:
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);

                        break;
                }
                return img;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region-----工程属性-----

		//--显示工程属性
        public void ShowDocumentProperties()
        {
            if (this.currentDocument == null)
                return;
            // The size before the dialog is kept in OldWidth and OldHeight, so pages can be moved
            // from the old size to the new one afterwards.
            OldWidth = currentDocument.Width;
            OldHeight = currentDocument.Height;
            FrmDocumentPropertiesEditor form = new FrmDocumentPropertiesEditor();
            form.Document = this.currentDocument;
            form.button1.Enabled = false;
            form.textBox1.Text = this.filepath.ToString();
            form.groupBox4.Visible = false;
            // The dialog is shortened by the height of the hidden group, and the OK button and
            // check box move up to y=100 to fit.
            form.Height = form.Height - 91;
            form.btOk.Location = new Point(form.btOk.Location.X, 100);
            form.checkBox1.Location = new Point(form.checkBox1.Location.X, 100);
            form.StartPosition = FormStartPosition.CenterScreen;
            form.showproperty = true;
            form.ShowDialog();

            RWini = new IniFiles(documentFileName);
            // The INI file stores the size as "WxH" with a capital X; 1024 by 600 is written as
            // "1024X600".
            WritePrivateProfileString("INIT", "PICFIX", currentDocument.Picpix.ToString(), documentFileName);
            WritePrivateProfileString("INIT", "SCREENDSIZE", currentDocument.Width.ToString() + "X" + currentDocument.Height.ToString(), documentFileName);

            #region 屏幕界面旋转
            // The angle is reset to 0 before the images are rotated, so a later save of the
            // properties does not rotate them again.
            if (Globel.nImageAngle != 0)
            {
                int i = Globel.nImageAngle;
                Globel.nImageAngle = 0;
                string filepath = Path.GetDirectoryName(this.documentFileName);
                filepath += "\\" + Globel.ProjectPathName_Simple;

                string filter = "*.bmp"; //初始化

                // Only .bmp files directly in the project image folder are rotated; subfolders and
                // other formats are left alone.
                string[] sFileName = Directory.GetFiles(filepath, filter);
                foreach (string sPicfileName in sFileName)
                {
                    // The bitmap is read from a copy of the bytes, so the file is not locked by
                    // GDI+ and the same path can be overwritten on save.
                    Bitmap img = new Bitmap(new MemoryStream(File.ReadAllBytes(sPicfileName)));
                    img = KiRotate(img, i);
                    img.Save(sPicfileName, System.Drawing.Imaging.ImageFormat.Bmp);
                    img.Dispose();
                }
            }
            #endregion


            #region DGUS2 X5 屏幕分辨率发生改变
            // Column 2 of each page row holds that page's Document, and each one is given the new
            // screen size.
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Document oldDoc = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                oldDoc.Width = currentDocument.Width;
                oldDoc.Height = currentDocument.Height;

                foreach (DrawObject obj in oldDoc.Items)
                {
                    // The type is matched by its full class name, so only exact DrawRectangle
                    // objects are resized, not subclasses.
                    if (obj.GetClassName() == "BizDraw.Objects.DrawRectangle")
                    {
                        // A rectangle whose ScreenSize does not match the old size is first set to
                        // the old size with Drawbtn off, so the change to the new size starts from
                        // the size the page actually had.
                        if ((OldWidth != ((DrawRectangle)obj).ScreenSize.X) || OldHeight != ((DrawRectangle)obj).ScreenSize.Y)
                        {
                            ((DrawRectangle)obj).Drawbtn = false;
                            ((DrawRectangle)obj).ScreenSize = new Point(OldWidth, OldHeight);
                        }
                        ((DrawRectangle)obj).Drawbtn = true;
                        ((DrawRectangle)obj).ScreenSize = new Point(oldDoc.Width, oldDoc.Height);
                    }
                }
            }

            tempeditor.Document.Width = currentDocument.Width;
            tempeditor.Document.Height = currentDocument.Height;

            intWidth = currentDocument.Width;
            intHeight = currentDocument.Height;

            // The resized project is saved without a message, then the design area is laid out
            // again.
            SaveDocument_B(true);
            tabPage4_SizeChanged(null, null);
            #endregion
        }

        /// <summary>
        /// Resizes every page to currentDocument's current size, using OldWidth and OldHeight as
        /// set by the last ShowDocumentProperties; the nW and nH arguments are not read.
        /// </summary>
        public void SpecialPicPix(int nW, int nH)
        {
            if (currentDocument == null)
                return;
            for (int i = 0; i < m_taskList.dgvPictureList.RowCount; i++)
            {
                Document oldDoc = (Document)m_taskList.dgvPictureList.Rows[i].Cells[2].Value;
                oldDoc.Width = currentDocument.Width;
                oldDoc.Height = currentDocument.Height;

                foreach (DrawObject obj in oldDoc.Items)
                {
                    if (obj.GetClassName() == "BizDraw.Objects.DrawRectangle")
                    {
                        if ((OldWidth != ((DrawRectangle)obj).ScreenSize.X) || OldHeight != ((DrawRectangle)obj).ScreenSize.Y)
                        {
                            ((DrawRectangle)obj).Drawbtn = false;
                            ((DrawRectangle)obj).ScreenSize = new Point(OldWidth, OldHeight);
                        }
                        ((DrawRectangle)obj).Drawbtn = true;
                        ((DrawRectangle)obj).ScreenSize = new Point(oldDoc.Width, oldDoc.Height);
                    }
                }
            }

            tempeditor.Document.Width = currentDocument.Width;
            tempeditor.Document.Height = currentDocument.Height;

            intWidth = currentDocument.Width;
            intHeight = currentDocument.Height;

            SaveDocument_B(true);
            tabPage4_SizeChanged(null, null);
        }
        #endregion

        #region -----编辑，复制，剪切，删除-----

        private void UndoAction()
        {
        }

        private void RedoAction()
        {
        }

        public void CopySelection()
        {
            // Copying goes through Copy_Selection with false.
            Copy_Selection(false);
        }

        private void CutSelection()
        {
            tempeditor.Document.CutSelection();
        }

        /// <summary>
        /// Does nothing to the document unless the shared clipboard holds items, but repaints the
        /// page either way.
        /// </summary>
        public void PasteSelection()
        {
            if(Globel.tmpclipBoard != null && Globel.tmpclipBoard.Count > 0)
            {
                // The shared Globel clipboard is loaded into the document's own clipboard before
                // pasting, so items copied on another page can be pasted here.
                tempeditor.Document.ToClopBoard(Globel.tmpclipBoard);
                tempeditor.Document.Paste();
            }
            tempeditor.Refresh();
        }

        public void DeleteSelection()
        {
            // The page list of the project is given to the page document before deleting, so the
            // delete can see project-wide page data.
            tempeditor.Document.PageParamList = currentDocument.PageParamList;
            tempeditor.Document.DeleteSelection();
            tempeditor.Refresh();
        }

        #endregion

        #region-----层的调整-----
        public void BringSelectionToFront()
        {

            // Only the drawing order changes; Refresh repaints the whole control so the new order
            // shows.
            tempeditor.Document.MoveSelectionToFront();
            Refresh();
        }
        public void SendSelectionToBack()
        {

            tempeditor.Document.MoveSelectionToBack();
            Refresh();
        }
        #endregion
        
        #region--点击一级菜单弹出窗口

        private void apProposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAbout formAboutHMI = new FrmAbout();
                formAboutHMI.ShowDialog();
            }
            catch (Exception vEx)
            {
				Globel.MessageShow(vEx.Message);
            }
            
        }

        #endregion

        #region-----表格触摸数据------

        private void initTouch()
        {
            // Every touch byte is set to 0xFF, filling the whole array.
            for (int i = 0; i < TouchData.Length; i++)
                TouchData[i] = 0xFF;
        }

        #endregion

        //加载窗口，或打开窗口
        private void FrmMain_Load(object sender, EventArgs e)
        {
            Globel.ShowText = true;
            IntiRun = false;

            m_DGUS.FDocSpace = this;
            m_DGUS.Show(dockPanel1);
            m_DGUS.Set_Text();

            m_controlList.Set_Text();

            ReadNPrj();
        }

        #region--界面放大和缩小

        //放大
        public void tZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each step doubles the zoom and caps it at 5; 4 becomes 8 and is cut to 5, which
                // shows as "500%".
                Globel.EditorZoom *= 2;
                if (Globel.EditorZoom > 5)
                    Globel.EditorZoom = 5;
                // The "0%" format multiplies by 100 and rounds, so 0.5 is shown as "50%".
                Globel.TmpZoom = Globel.EditorZoom.ToString("0%");
                tabPage4_SizeChanged(null, null);
            }
            catch (Exception vEx)
            {
                Globel.MessageShow(vEx.Message);
            }
        }

        //缩小
        public void tZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Each step halves the zoom; 1 becomes 0.5 and 0.5 becomes 0.25.
                Globel.EditorZoom /= 2;
                Globel.TmpZoom = Globel.EditorZoom.ToString("0%");
                tabPage4_SizeChanged(null, null);
            }
            catch (Exception vEx)
            {
                Globel.MessageShow(vEx.Message);
            }
        }

        //获取文本框的缩放倍数
        public void tZoom_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (tempeditor != null)
                {
                    // The typed zoom is applied only on Enter, and only while a page editor
                    // exists.
                    if (e.KeyData == Keys.Enter)
                    {
                        // A typed value above 500 is replaced by "500%", so "750%" gives a zoom of
                        // 5; text that is not a number throws and is ignored.
                        if (Convert.ToDouble(((ToolStripComboBox)sender).Text.Replace("%", "")) > 500)
                            ((ToolStripComboBox)sender).Text = "500%";
                        Globel.EditorZoom = (float)(Convert.ToDouble(((ToolStripComboBox)sender).Text.Replace("%", "")) / 100);
                        tabPage4_SizeChanged(null, null);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        //获取下拉框的缩放倍数
        public void tZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tempeditor != null)
                {
                    // The item text is read as a percentage: "75%" gives a zoom of 0.75; text that
                    // is not a number is ignored by the catch.
                    Globel.EditorZoom = (float)(Convert.ToDouble(((ComboBox)sender).Text.Replace("%", "")) / 100);
                    tabPage4_SizeChanged(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region-----opex------

        /// <summary>
        /// COM calls this when the assembly is registered; registration is handed to
        /// ComRegistration.
        /// </summary>
        [ComRegisterFunction()]
        public static void Register(Type t)
        {
            ComRegistration.RegisterControl(t);
        }

        /// <summary>
        /// COM calls this when the assembly is unregistered.
        /// </summary>
        [ComUnregisterFunction()]
        public static void UnRegister(Type t)
        {
            ComRegistration.UnRegisterControl(t);
        }

        #endregion

        /// <summary>
        /// The target path is filepath, ProjectPathName and filename joined with no separator
        /// added, and an existing file there is overwritten.
        /// </summary>
        public void fileCopyto(string OrignFile, string filename)
        {
            string filepath = this.filepath + Globel.ProjectPathName + filename;
            System.IO.File.Copy(OrignFile, filepath, true);
        }

        private void openPic_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        //左对齐
        private void button2_Click(object sender, EventArgs e)
        {
            // Only sets the alignment mode; nothing is armed to run on the next selection.
            tempeditor.Document.UAlign = Document.TUAlignment.Left;
            Refresh();
        }
        //底对齐
        private void button3_Click(object sender, EventArgs e)
        {
            // Arms a bottom-align that runs on the next selection change, then sets the alignment
            // mode.
            PrepareNextInput(new WillExecuteHandle(tempeditor.Document.BottomA));
            tempeditor.Document.UAlign = Document.TUAlignment.Bottom;
            Refresh();
        }
        private void CheckProperty(BizDraw.Objects.DrawRectangle target)
        {
        }

        /// <summary>
        /// Runs any pending align action once, when the selection changes, and then ends target
        /// picking.
        /// </summary>
        public void Document_MutiSelectedObjectChanged(object sender, EventArgs e)
        {
            if (WillExecute != null)
            {
                // The action is cleared right after it runs, so the same selection change cannot
                // trigger it twice.
                WillExecute();
                WillExecute = null;
            }
            tempeditor.drawArea1.IsSetTarget = false;
            // The hint window shown by PrepareNextInput is closed once the action has run.
            if (ims != null)
            {
                ims.Close();
                ims = null;
            }

            Refresh();

        }

        public WillExecuteHandle WillExecute { get { return willExecute; } set { willExecute = value; } }

        /// <summary>
        /// Starts a two-step command: a hint window opens, the page goes into target-picking mode,
        /// and willx runs on the next selection change.
        /// </summary>
        public void PrepareNextInput(WillExecuteHandle willx)
        {
            // While a hint window is open, a new request is ignored and the action already waiting
            // is kept.
            if (ims == null)
            {
                ims = new InfoMsg();
                ims.Left = 100;
                ims.Top = 100;
                ims.Show();
                tempeditor.drawArea1.IsSetTarget = true;
                WillExecute = willx;
            }
        }

        //左对齐
        public void tUndo_Click(object sender, EventArgs e)
        {
            // Left-align needs at least two selected objects; with one or none the button does
            // nothing.
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new WillExecuteHandle(tempeditor.Document.LeftA));
                tempeditor.Document.UAlign = Document.TUAlignment.Left;

                Refresh();

            }
        }

        //右对齐
        public void tRigth_Click()
        {
            // Right-align is armed only when more than one object is selected, like left-align.
            if (tempeditor.Document.Items.SelectionCount > 1)
            {
                PrepareNextInput(new WillExecuteHandle(tempeditor.Document.RightA));
                tempeditor.Document.UAlign = Document.TUAlignment.Right;
                Refresh();
            }

        }

        #region-----屏幕下载-----
        /// <summary>
        /// These delegates let worker threads pass text, label and progress updates to the UI
        /// thread through Invoke.
        /// </summary>
        delegate void DisRecText(TextBox TextB, string value);
        delegate void WriteRTBText(TextBox TextB, string value);
        delegate void DeleDisText(Label Lab, string value);
        delegate void AbortTreah();
        delegate void changepg(ProgressBar pgB, int value, int ctype);


        private void SetLabel1(TextBox TextB, string value)
        {
            // Called from another thread, the method calls itself again on the UI thread with the
            // same arguments; on the UI thread it appends the text.
            if (this.InvokeRequired)
            {
                DisRecText st = new DisRecText(SetLabel1);
                object[] pList = { TextB, value };
                this.Invoke(st, pList);
            }
            else
            {
                TextB.AppendText(value);
            }
        }



        /// <summary>
        /// Appends the text on the UI thread; it works the same way as SetLabel1.
        /// </summary>
        private void _WriteRTBText(TextBox TextB, string value)
        {
            if (this.InvokeRequired)
            {
                WriteRTBText st = new WriteRTBText(_WriteRTBText);
                object[] pList = { TextB, value };
                this.Invoke(st, pList);
            }
            else
            {
                TextB.AppendText(value);
            }
        }

        /// <summary>
        /// Sets the label text on the UI thread, calling itself through Invoke when needed.
        /// </summary>
        private void DisLable(Label Lab, string value)
        {
            if (this.InvokeRequired)
            {
                DeleDisText st = new DeleDisText(DisLable);
                object[] pList = { Lab, value };
                this.Invoke(st, pList);
            }
            else
            {
                Lab.Text = value;
            }
        }



        /// <summary>
        /// Stops both build threads on the UI thread, aBuildpic first and then pic.
        /// </summary>
        private void _AbortTreah()
        {
            if (this.InvokeRequired)
            {
                AbortTreah st = new AbortTreah(_AbortTreah);
                object[] pList = { };
                this.Invoke(st, pList);
            }
            else
            {
                aBuildpic.Abort();
                pic.Abort();
            }
        }

        #endregion
        private void 设置TFTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(currentDocument==null)
            {
                return;
            }

            // Acts only when the current page row is selected; CurrentRow being null throws here.
            if (m_taskList.dgvPictureList.CurrentRow.Selected)
            {
                tempeditor = new DocumentArea();
                // The new page editor starts 86 pixels larger than its document and is then
                // widened or heightened to fill panel5.
                tempeditor.Size = new Size(tempeditor.Document.Width + 86, tempeditor.Document.Height + 86);
                if (tempeditor.Document.Width + 50 < this.m_Design.panel5.Width)
                {
                    tempeditor.Size = new Size(this.m_Design.panel5.Width, tempeditor.Size.Height);
                }
                if (tempeditor.Document.Height + 50 < this.m_Design.panel5.Height)
                {
                    tempeditor.Size = new Size(tempeditor.Size.Width, this.m_Design.panel5.Height);
                }
                tempeditor.Location = new Point(0, 0);
                // Dock Fill makes panel5 decide the final size once the editor is made its child.
                tempeditor.Dock = DockStyle.Fill;
                tempeditor.Parent = this.m_Design.panel5;
            }

        }

        private void 保存界面为图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a page row is current, and the dialog's FilterIndex counts
            // from 1, so 2 means PNG and any other value means BMP.
            if (m_taskList.dgvPictureList.CurrentRow == null) return;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.bmp|*.bmp|*.png|*.png";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // The page image is rendered from the current row's index and disposed after saving.
            using (Bitmap bmp = Form_Preview.PagePicture(this, m_taskList.dgvPictureList.CurrentRow.Index))
            {
                bmp.Save(dialog.FileName, dialog.FilterIndex == 2 ? ImageFormat.Png : ImageFormat.Bmp);
            }
        }

        //截图      
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }

            int w = b.Width;
            int h = b.Height;

            if (StartX >= w || StartY >= h)
            {
                return null;
            }

            // The width is cut to what remains; for a 100-pixel-wide image, StartX 60 with width
            // 50 gives width 40.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }

            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }

            try
            {
                // The output is 24 bits per pixel, so any transparency in the source is lost.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight),
                            new Rectangle(StartX, StartY, iWidth, iHeight),
                            GraphicsUnit.Pixel);
                g.Dispose();

                return bmpOut;
            }
            catch
            {
                return null;
            }
        }


        //图片缩放
        internal Bitmap KiResizeImage(System.Drawing.Image inImage, int newW, int newH)
        {
            Bitmap b = new Bitmap(newW, newH);
            Graphics g = Graphics.FromImage(b);
            // 插值算法的质量
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(inImage, new System.Drawing.Rectangle(0, 0, newW, newH), new System.Drawing.Rectangle(0, 0, inImage.Width, inImage.Height), GraphicsUnit.Pixel);
            g.Dispose();

            return b;

        }

        //改变进度条
        private void Changepg(ProgressBar pgB, int value, int ctype)
        {
            if (this.InvokeRequired)
            {
                changepg st = new changepg(Changepg);
                object[] pList = { pgB, value, ctype };
                this.Invoke(st, pList);
            }
            else
            {
                switch (ctype)
                {
                    case 0:
                        pgB.Minimum = value;
                        break;
                    case 1:
                        pgB.Maximum = value;
                        break;
                    case 2:
                        pgB.Value = value;
                        break;
                }
                pgB.Refresh();
            }
        }

        #region 去除PIC设置属性
       
        private void 取消设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                    // Removes the first selected page row; with no selection the index throws and
                    // the catch returns without a change.
                    m_taskList.dgvPictureList.Rows.RemoveAt(m_taskList.dgvPictureList.SelectedRows[0].Index);
                    m_taskList.dgvPictureList.CurrentRow.Selected = true;
            }
            catch
            {
                if (m_taskList.dgvPictureList.Rows.Count == 0)
                {
                    return;
                }
            }

         
        }

        private void 取消所有ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every page row in the list in one step.
            m_taskList.dgvPictureList.Rows.Clear();

        }
        #endregion
    }
}
