/*
 * Hosts the design workspace: it loads localized UI text, creates or opens a project document, and
 * writes project and application settings to INI files. Copy_Selection clones the selected drawing
 * objects onto the shared Globel clipboard. It also packs their configuration bytes into the
 * 9600-byte TouchData buffer and posts that buffer via WM_COPYDATA to other matching processes'
 * windows. NewDocument closes the current project, creates its folder tree and either reopens an
 * existing BEprj.hmi or saves a fresh one through SaveConfigtft. ReadNPrj reads back the
 * recent-project list and options that SaveConfigtft writes, mostly through Globel statics,
 * PrjInfo, filepath and documentFileName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BizDraw.ComDataGrid;
using BizDraw.Core;
using BizDraw.Objects.Editors;
using WeifenLuo.WinFormsUI.Docking;
using System.Reflection;
using BizDraw.Controls;
using BizDraw.IO;
using BizDraw.Tools;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using BizDraw.Objects;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BizDraw.Controls
{
    [ComVisibleAttribute(true)]
    public partial class TDocumentSpace : UserControl
    {
        #region Win32 API函数声明
        // The profile functions are managed (ClassINI), so they also run on Mono.
        public static int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName) => ClassINI.GetPrivateProfileString(segName, keyName, sDefault, buffer, nSize, fileName);
        /// <summary>
        /// Each of these wrappers passes its arguments unchanged to ClassINI and returns its
        /// result, so callers keep the Win32 profile-function signatures.
        /// </summary>
        public static int GetPrivateProfileSection(string segName, StringBuilder buffer, int nSize, string fileName) => ClassINI.GetPrivateProfileSection(segName, buffer, nSize, fileName);
        public static int WritePrivateProfileSection(string segName, string sValue, string fileName) => ClassINI.WritePrivateProfileSection(segName, sValue, fileName);
        public static int WritePrivateProfileString(string segName, string keyName, string sValue, string fileName) => ClassINI.WritePrivateProfileString(segName, keyName, sValue, fileName);
        public static int GetPrivateProfileSectionNamesA(byte[] buffer, int iLen, string fileName) => ClassINI.GetPrivateProfileSectionNamesA(buffer, iLen, fileName);
        //找返回整数的
        private static int GetPrivateProfileInt(string section, string key, int def, string filePath) => ClassINI.GetPrivateProfileInt(section, key, def, filePath);
        /// <summary>
        /// SendMessageA is the ANSI entry point; lParam goes by reference so the receiver gets a
        /// pointer to the COPYDATASTRUCT, which Copy_Selection uses with WM_COPYDATA.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]

        private static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref COPYDATASTRUCT lParam);
        /// <summary>
        /// Win32 lookup of a top-level window by class name and/or window title; returns
        /// IntPtr.Zero when none matches.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Returns at once when nothing is selected, leaving the previous clipboard contents in
        /// place; otherwise the clipboard is replaced by clones of this selection and the packed
        /// configuration buffer is sent to other windows.
        /// </summary>
        private void Copy_Selection(bool cut)
        {
            List<DrawObject> AllObject = tempeditor.Document.GetSelectedObjects();
            if (AllObject.Count == 0) return;
            // The shared list is reused and emptied rather than replaced, so a later paste sees
            // only the objects copied here.
            if (Globel.tmpclipBoard != null)
            {
                Globel.tmpclipBoard.Clear();
            }
            else
            {
                Globel.tmpclipBoard = new List<DrawObject>();
            }
            initTouch();
            // Local write cursors that shadow the fields of the same name: input configs fill
            // bytes 0..4799 and show configs fill 4800..9599. For example, three 32-byte input
            // configs move crch through 0, 32, 64 to 96.
            int crch = 0;
            int crcl = 4800;
            foreach (DrawObject d in AllObject)
            {
                // Every selected object must be a DrawRectangle for this cast to succeed.
                DrawRectangle dr = (DrawRectangle)d;
                // f13Type below 100 marks an input config; Showtype 0 or 1 admits inputs. The
                // rectangle is pushed into the config first so the serialized bytes carry the
                // object's current position.
                if (dr.f13Type < 100 && (tempeditor.Document.Showtype == 0 || tempeditor.Document.Showtype == 1))
                {
                    (dr.ConfigObject as IPositionFace).SetPosition(dr.Rectangle);
                    byte[] b = ((InputBase)dr.ConfigObject).GetByte();
                    // A config that would cross the 4800-byte boundary is skipped, not truncated:
                    // with crch at 4790 a 16-byte config (4806) is dropped, yet a later config of
                    // 10 bytes or fewer still fits.
                    if (crch + b.Length <= 4800)
                    {
                        b.CopyTo(TouchData, crch);
                        crch += b.Length;
                    }
                }
                // f13Type 100 and above marks a show config, admitted when Showtype is 0 or 2;
                // GetData refreshes Data before its length is measured.
                if (dr.f13Type >= 100 && (tempeditor.Document.Showtype == 0 || tempeditor.Document.Showtype == 2))
                {
                    (dr.ConfigObject as IPositionFace).SetPosition(dr.Rectangle);
                    ((ShowBase)dr.ConfigObject).GetData();
                    // Same overflow rule for the upper half: with crcl at 9590 a 16-byte Data
                    // array is skipped.
                    if (crcl + ((ShowBase)dr.ConfigObject).Data.Length <= 9600)
                    {
                        int count = ((ShowBase)dr.ConfigObject).Data.Length;
                        ((ShowBase)dr.ConfigObject).Data.CopyTo(TouchData, crcl);
                        crcl += count;
                    }
                }
                // Cloning happens for every selected object, even those whose bytes were filtered
                // out or skipped above.
                DrawObject dro = (DrawObject)d.Clone();
                Globel.tmpclipBoard.Add(dro);
            }
            // Scans every running process to find peer windows that should receive the packed
            // buffer.
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                var process = processes[i];
                // Matching is a case-insensitive substring test on the process name, and processes
                // without a main window (handle 0) are ignored.
                if (process.ProcessName.ToUpper().IndexOf("DGUS") > -1 && process.MainWindowHandle.ToInt32() != 0)
                {
                    // Skips the window that hosts this control, so the buffer is not sent back to
                    // ourselves.
                    if (process.MainWindowHandle.ToInt32() == this.Parent.Handle.ToInt32()) { continue; };
                    // cbData is always the whole 9600-byte buffer, not just the filled part, so
                    // both halves are sent whatever crch and crcl reached.
                    COPYDATASTRUCT cd = new COPYDATASTRUCT();
                    cd.dwData = (IntPtr)0;
                    cd.cbData = TouchData.Length;
                    // WM_COPYDATA needs an unmanaged pointer; because SendMessage blocks until the
                    // receiver has handled the message, the block can be freed right after the
                    // call returns.
                    cd.lpData = Marshal.AllocHGlobal(cd.cbData);
                    Marshal.Copy(TouchData, 0, cd.lpData, TouchData.Length);
                    SendMessage(process.MainWindowHandle, FrmMain.WM_COPYDATA, this.Parent.Handle, ref cd);   //把自定义的数据结构发送出去  
                    Marshal.FreeHGlobal(cd.lpData);
                }
            }
        }
        #endregion
        bool projectOpened;//是否有工程被打开
        public delegate void WillExecuteHandle();
        WillExecuteHandle willExecute;
        public bool IsOpenprj { get { return projectOpened; } set { projectOpened = value; } }
        bool executeFlag = false;
        static Color savedColor;

        /// <summary>
        /// Reads the Language key from the [Language] section of Language\Lang.ini under the
        /// application base directory, defaulting to "Chinese", then applies the translated strings
        /// to this control's labels and to each docked panel.
        /// </summary>
        public void Set_Text()
        {
            string langFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language\\Lang.ini";
            // The 1024-character buffer caps how much of the language name is read.
            StringBuilder langName = new StringBuilder(1024);
            ClassINI.GetPrivateProfileString("Language", "Language", "Chinese", langName, 1024, langFile);
            language_name = langName.ToString().Trim();
            classlanguage.change_language(language_name);
            classlanguage.change_language_Btn_PropertyFrom();
            classlanguage.change_language_TDocumentSpaceForm();
            label2.Text = classlanguage.myTDocumentSpaceForm.label2;
            checkBox2.Text = classlanguage.myTDocumentSpaceForm.checkBox2;
            label1.Text = classlanguage.myTDocumentSpaceForm.label1;
            checkBox1.Text = classlanguage.myTDocumentSpaceForm.checkBox1;
            checkBox3.Text = classlanguage.myTDocumentSpaceForm.checkBox3;
            m_taskList.Set_Text();
            m_Design.Set_Text();
            m_Btnproperty.Set_Text();
            m_DGUS.Set_Text();
            m_controlList.Set_Text();
            // The constructor calls this method before tempeditor is created, so the null check is
            // needed there.
            if (tempeditor != null)
                tempeditor.drawArea1.Set_Text();
        }

        #region public
        public string filepath = Application.StartupPath.ToString();  //新工程默认路径
        public string projectFilePath = "";
        BizDraw.Objects.Editors.IniFiles RWini;
        BizDraw.Objects.Editors.IniFiles RWTerminal;
        public Thread aBuildpic;
        public Thread pic;
        public bool ExistFrm = false;      //文档地图是否存在
        ToolTip toolTip1 = new ToolTip();
        Form6 FFrm;
        frm_imgview Fimgview = null;
        frm_cmdhelp FCmdhelp = null;
        frm_Privew1 FPrivew = null;
        AboutBox FAboutBox = null;
        ICOvariable FICOFrom;
        Anim_DisICO FAnim_DisICO;
        frm_SliderSet Ffrm_SliderSet;
        frm_ArtTextSet Ffrm_ArtTextSet;
        frm_ImgAnimate Ffrm_ImgAnimate;
        frm_PopMenu Ffrm_PopMenu;
        frm_IncAdjust Ffrm_IncAdjust;
        DockContent Frm_Property;
        Form_IconPageTrans Form_iconPageTrans;

        System.Collections.Specialized.StringCollection prjlist = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// Default screen size; SaveConfigtft writes intWidth x intHeight instead of the document's
        /// size when nCurrentPage is 1000 or more.
        /// </summary>
        public int intWidth = 600;
        /// <summary>
        /// These fields are not the cursors Copy_Selection uses; that method declares locals with
        /// the same names.
        /// </summary>
        public int crch = 0;
        public int crcl = 0;
        public int intHeight = 480;
        public int FontFrm = 0;
        int currsize = 3;
        int currpixel = 0;
        #endregion
        public bool SendFont = false;

        public bool stopflag = false;
        public bool blnTouchTest = false;
        public bool highspeed = false;
        int PubTag = 0;
        bool SendNext = false;
        int CurrBaudRate = 921600;
        internal List<byte> pn = new List<byte>(3200);
        public int CurrVarAddress = 0;
        public int CrrrSpAddress = 18364; //0x47BC
        public string ProVersion = "";
        Dictionary<ushort, string> iniData_Touch = new Dictionary<ushort, string>();
        COPYDATASTRUCT _CopyData = new COPYDATASTRUCT();
        /// <summary>
        /// Layout: input configs in bytes 0..4799, show configs in 4800..9599; Copy_Selection sends
        /// all 9600 bytes.
        /// </summary>
        byte[] TouchData = new byte[9600];
        ClassLanguage classlanguage = new ClassLanguage();
        string language_name = "";
        int currwin = -1;
        public bool bSaveing = false;
        public BizDraw.Core.Document currentDocument;
        BizDraw.Core.Document tempDocument;
        BizDraw.Printing.DocumentPrintEngine printEngine;
        public DocumentArea editor;
        public DocumentArea tempeditor;
        private Dictionary<string, Command> Commands = null;  //   功能对象集合(名称 类型)
        BizDraw.ComDataGrid.DataWindow CurrComDataWindow;
        #region 地图相关
        public float xZoom = 1.0f;
        public float yZoom = 1.0f;
        /// <summary>
        /// Full path of the project's BEprj.hmi; the parameterless SaveConfigtft writes to this
        /// file.
        /// </summary>
        public string documentFileName;
        public int OldWidth = 1;
        public int OldHeight = 1;

        /// <summary>
        /// Recent project paths, rebuilt by ReadNPrj; SaveConfigtft reads it without a null check,
        /// so ReadNPrj must have run first.
        /// </summary>
        public List<string> PrjInfo;
        public bool IntiRun = true; //工程初始化
        TouchTool FTouchTool;


        #endregion
        public DrawRectangle currRectangle;     //当前图形对象
        DrawRectangle curRectangle;
        InfoMsg ims;  //状态栏

        PageSet FPageSet;
        byte[] InitData;
        string SSSS;
        Control LastPropety = null;

        private BizDraw.ComDataGrid.DataWindow dataWindow1;
        private BizDraw.Core.PageParam FPageParam;
        private List<BizDraw.Core.PageParam> PageParamList;
        private int InShowColor;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        public SerialPort spMain;
        internal BackgroundWorker bwFontSend;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 取消设置ToolStripMenuItem;
        private ToolStripMenuItem 取消所有ToolStripMenuItem;
        internal BackgroundWorker bwPicSend;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 保存界面为图片ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        internal BackgroundWorker bwFileSend;
        private SaveFileDialog SFDfile;
        private TextBox textBox2;
        private Label label6;
        private Button button7;
        private TextBox textBox1;
        private Label label7;
        private NumericUpDown numericUpDown2;
        private Label label5;
        private NumericUpDown numericUpDown1;
        private Label label4;
        private Button button6;
        private ToolStripSeparator toolStripSeparator20;
        private OpenFileDialog openFileDialog1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Panel Area_Panel;
        private Button button1;
        private NumericUpDown numericUpDown7;
        private Label label14;
        private Label label15;
        private NumericUpDown numericUpDown8;
        private NumericUpDown numericUpDown5;
        private Label label17;
        private Label label16;
        private NumericUpDown numericUpDown6;
        internal DockPanel dockPanel1;
        private CheckBox checkBox1;
        private Label label1;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private Label label2;
        private CheckBox checkBox2;
        private NumericUpDown numericUpDown9;
        private CheckBox checkBox3;
        private System.ComponentModel.IContainer components = null;

        public bool PicDown = false;
        public int oldRow = -1;
        int nCurrentPage = 0;
        int nCurrentX = 0; int nCurrentY = 0;
        DataGridViewRow row = null;
        public string strJiamiCode = "";
        private ushort Maxus = 0;
        public bool bStartOrNow = true;
        public bool g_bPreview = false;
        public Form_Preview frm_pre = null;
        internal string Helppath = Application.StartupPath + "\\DGUSV5.0.pdf";
        public DummyTaskList m_taskList = new DummyTaskList();
        public DGUS_Design m_Design = new DGUS_Design();
        public Btn_Property m_Btnproperty = new Btn_Property();
        public DGUS_Welcome m_DGUS = new DGUS_Welcome();
        public ControlList m_controlList = new ControlList();
        /// <summary>
        /// InitializeComponent runs first so that Set_Text finds the labels and panels it
        /// localizes.
        /// </summary>
        public TDocumentSpace()
        {
            this.InitializeComponent();
            Globel.SetType(this);
            Set_Text();
            Globel.initFontsize();
            printEngine = new BizDraw.Printing.DocumentPrintEngine();
            RegisterCommands();

            //底图
            tempeditor = new DocumentArea();
            // Switches this thread's UI culture to German ("de"), which affects culture-dependent
            // resources and formatting on this thread from here on.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
            tempeditor.drawArea1.ContextMenuStrip = this.contextMenuStrip2;
            this.tempeditor.drawArea1.MouseEnter += new EventHandler(panel5_MouseEnter);
            // Tooltip timings in milliseconds: 10 s visible, 0.5 s before first showing, 0.2 s
            // between tips.
            toolTip1.AutoPopDelay = 10000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 200;
            toolTip1.ShowAlways = false;
            this.IsOpenprj = false;
            dataWindow1 = new BizDraw.ComDataGrid.DataWindow();
            // Hooks sorting and mouse handling of the page-list grid owned by the task-list panel.
            m_taskList.dgvPictureList.SortCompare += dgvPictureList_SortCompare;
            m_taskList.dgvPictureList.CellMouseDown += dgvPictureList_CellMouseDown;
            m_taskList.dgvPictureList.CellMouseUp += dgvPictureList_CellMouseUp;
        }
        #region  auto
        private void tTools_ToolChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region
        #region 动作段 命令集 类型集
        private void RegisterCommands()
        {
        }

        /// <summary>
        /// Reflection lookup of a non-public instance method by exact name on the runtime type;
        /// public methods are not found with these flags, and a missing name yields null.
        /// </summary>
        private System.Reflection.MethodInfo GetMethod(string name)
        {
            return this.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        }
        #endregion
        #endregion
        #region 文档操作
        private void InitNewDocument()
        {
        }


        /// <summary>
        /// 新建
        /// </summary>
        public void NewDocument()
        {
            string ss23;
            // The save prompt appears only when the page list has rows: Yes saves first, No
            // continues without saving, Cancel returns and keeps the current project.
            if (m_taskList.dgvPictureList.RowCount > 0)
            {
                ss23 = " Saving current modification?  If yes, save and close current project, and then create a new one.\r\n If no, the project will be closed without saving modifications, and then create a new.\r\n If cancel, turn back to current project.";

                DialogResult result = Globel.MessageShow(ss23, "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.Yes) SaveDocument_B(true);

                if (result == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            oldRow = -1;
            try
            {


                // A false result from CloseDocument stops here, before any new document is
                // created.
                if (!this.CloseDocument()) return;
                currentDocument = new BizDraw.Core.Document();
                currentDocument.filename = "";

                //用属性编辑器设置页面设置
                BizDraw.Core.FrmDocumentPropertiesEditor frm = new BizDraw.Core.FrmDocumentPropertiesEditor();
                // The folder box is pre-filled with the startup path; cancelling the dialog
                // discards the new document and returns, with the previous project already closed.
                frm.textBox1.Text = Application.StartupPath;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Document = currentDocument;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    currentDocument = null;
                    return;
                }

                oldRow = -1;
                filepath = frm.textBox1.Text;
                // CreateDirectory does nothing for an existing folder; the Exists checks below
                // guard the subfolders the same way.
                Directory.CreateDirectory(filepath);
                {

                    if (!Directory.Exists(filepath + "\\image"))
                        Directory.CreateDirectory(filepath + "\\image");
                    if (!Directory.Exists(filepath + "\\ICON"))
                        Directory.CreateDirectory(filepath + "\\ICON");
                    if (!Directory.Exists(filepath + "\\" + Globel.ProjectPathName_Simple))
                        Directory.CreateDirectory(filepath + "\\" + Globel.ProjectPathName_Simple);
                    if (!Directory.Exists(filepath + "\\TFT"))
                        Directory.CreateDirectory(filepath + "\\TFT");
                    // An existing BEprj.hmi in the chosen folder means the project is reopened
                    // rather than created; BEprj.tft is loaded only if it exists.
                    if (File.Exists(filepath + "\\BEprj.hmi"))
                    {
                        try
                        {
                            if (File.Exists(filepath + "\\BEprj.tft"))
                                currentDocument = BizDraw.IO.DocumentManager.Load(filepath + "\\BEprj.tft", 0);
                        }
                        catch
                        {
                            // If loading BEprj.tft throws, the project is opened with an empty
                            // document, its INI is read, and the method returns here.
                            currentDocument = new BizDraw.Core.Document();
                            currentDocument.filename = "";
                            m_taskList.dgvPictureList.Rows.Clear();
                            DoOpenDocument();
                            documentFileName = filepath + "\\BEprj.hmi";

                            ReadConfigtft(documentFileName);
                            FTouchTool.Show();
                            oldRow = -1;
                            m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
                            return;
                        }

                        // Successful reopen path: clears the page list, opens, reads the INI and
                        // returns without the SaveConfigtft call or the panel setup done for a new
                        // project.
                        m_taskList.dgvPictureList.Rows.Clear();

                        documentFileName = filepath + "\\BEprj.hmi";
                        DoOpenDocument();
                        ReadConfigtft(documentFileName);
                        return;
                    }


                }
                // New-project path: the INI and BEprj.tft are written immediately by SaveConfigtft
                // so the folder becomes a reopenable project.
                m_taskList.dgvPictureList.Rows.Clear();
                DoOpenDocument();
                documentFileName = filepath + "\\BEprj.hmi";
                m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);


                SaveConfigtft(documentFileName, true);
                // Each panel gets its FDocSpace back-reference before it is shown in the dock
                // panel.
                m_controlList.FDocSpace = this;
                m_controlList.Show(dockPanel1);


                m_taskList.FDocSpace = this;

                m_taskList.Show(dockPanel1);

                m_Design.FDocSpace = this;
                m_Design.Show(dockPanel1);
                m_Btnproperty.FDocSpace = this;
                m_Btnproperty.Show(dockPanel1);
                this.tabPage4_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                // On any exception the page-list selection handler is still attached and the
                // message is shown to the user.
                m_taskList.dgvPictureList.SelectionChanged += new EventHandler(dgvPictureList_SelectionChanged);
                Globel.MessageShow(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ShowControlList()
        {
            m_controlList.Show(dockPanel1);
        }
        /// <summary>
        /// Shows the task-list panel in the same dock panel; no panel is hidden explicitly here.
        /// </summary>
        public void HideControlList()
        {
            m_taskList.Show(dockPanel1);
        }
        #region 菜单与工具栏

        /// <summary>
        /// Writes only SPADDRESS into documentFileName, and does nothing when there is no current
        /// document.
        /// </summary>
        public void SaveConfigtft()
        {
            if (currentDocument != null)
            {
                WritePrivateProfileString("INIT", "SPADDRESS", currentDocument.SPAddress.ToString(), documentFileName);
            }
        }
       
        /// <summary>
        /// Writes the [INIT] keys and one [IMG] entry per page into prjFileName, saves each page
        /// and the main document as .tft files next to it, then updates the shared Terminal.ini;
        /// nothing happens when the document or path is null.
        /// </summary>
        public void SaveConfigtft(string prjFileName, bool SaveAS)
        {
            if (currentDocument != null && prjFileName != null)
            {
                RWini = new BizDraw.Objects.Editors.IniFiles(prjFileName);
                WritePrivateProfileString("INIT", "PICFIX", currentDocument.Picpix.ToString(), prjFileName);
                WritePrivateProfileString("INIT", "VARCount", m_DGUS.comboBox2.Text.ToString(), prjFileName);
                WritePrivateProfileString("INIT", "Version", m_DGUS.comboBox3.SelectedIndex.ToString(), prjFileName);
                WritePrivateProfileString("INIT", "ProVersion", ProVersion, prjFileName);
                // SCREENDSIZE is written as width "X" height, e.g. "800X480".
                if (nCurrentPage < 1000)
                    WritePrivateProfileString("INIT", "SCREENDSIZE", currentDocument.Width.ToString() + "X" + currentDocument.Height.ToString(), prjFileName);
                else
                    WritePrivateProfileString("INIT", "SCREENDSIZE", intWidth.ToString() + "X" + intHeight.ToString(), prjFileName);
                WritePrivateProfileString("INIT", "SPADDRESS", currentDocument.SPAddress.ToString(), prjFileName);
                // The [IMG] section is erased first so deleted pages leave no stale keys.
                RWini.EraseSection("IMG");
                // Per row: cell 0 is the key, cell 1 the page name, cell 2 the page Document. A
                // row ("0", "Page0", doc) writes 0=Page0 and saves TFT\Page0.tft; cells 0 and 1
                // must be non-null.
                for (int p = 0; p < m_taskList.dgvPictureList.RowCount; p++)
                {
                    DataGridViewRow pageRow = m_taskList.dgvPictureList.Rows[p];
                    WritePrivateProfileString("IMG", pageRow.Cells[0].Value.ToString(), pageRow.Cells[1].Value.ToString(), prjFileName);
                    tempDocument = (BizDraw.Core.Document)pageRow.Cells[2].Value;
                    BizDraw.IO.DocumentManager.Save(tempDocument, System.IO.Path.GetDirectoryName(prjFileName) + "\\TFT\\" + pageRow.Cells[1].Value.ToString() + ".tft");
                }
                // Globel.ProjectPath is set from filepath; the recent-project entry below is also
                // built from filepath, not from prjFileName.
                Globel.ProjectPath = filepath;
                BizDraw.IO.DocumentManager.Save(currentDocument, System.IO.Path.GetDirectoryName(prjFileName) + "\\BEprj.tft");
                // A new path goes to the front of the list; a path already present keeps its
                // position.
                if (PrjInfo.IndexOf(filepath + "\\BEprj.hmi") < 0)
                    PrjInfo.Insert(0, filepath + "\\BEprj.hmi");
                // At most four entries are written (Prj1..Prj4): with six entries, f reaches 4 and
                // the loop stops.
                for (int f = 0; f < PrjInfo.Count; f++)
                {
                    if (f > 3) break;
                    WritePrivateProfileString("TFTPRJ", "Prj" + (f + 1).ToString(), PrjInfo[f], Application.StartupPath + "\\Config\\Terminal.ini");
                }

                // DATAAUTO is stored as "1" or "0", which ReadNPrj reads back as an integer.
                if (m_DGUS.CK_AutoData.Checked) WritePrivateProfileString("DGUSOption", "DATAAUTO", "1", Application.StartupPath + "\\Config\\Terminal.ini");
                else WritePrivateProfileString("DGUSOption", "DATAAUTO", "0", Application.StartupPath + "\\Config\\Terminal.ini");

                // The colour box is parsed as hex and stored in decimal, e.g. "F800" becomes
                // 63488; unparsable text leaves tmpuse at 0, so 0 is written.
                ushort tmpuse = 0;
                if (ushort.TryParse(m_DGUS.Ed_Color.Text, System.Globalization.NumberStyles.HexNumber, null, out tmpuse))
                {
                }
                WritePrivateProfileString("DGUSOption", "COLOR", tmpuse.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "FONTID", m_DGUS.numericUpDown3.Value.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "FONTSIZE", m_DGUS.numericUpDown2.Value.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "ICONDISPLAY", m_DGUS.comboBox1.SelectedIndex.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "GriddingColor", Globel.GriddingColor.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "Xoffset", Globel.Xoffset.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "Yoffset", Globel.Yoffset.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                WritePrivateProfileString("DGUSOption", "GriddingSize", Globel.GriddingSize.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");
                // bool.ToString yields "True" or "False", which ReadNPrj compares against "True".
                WritePrivateProfileString("DGUSOption", "DisplayGrid", Globel.DisplayGrid.ToString(), Application.StartupPath + "\\Config\\Terminal.ini");

            }
        }

        #region 执行按键

        /// <summary>
        /// Opens or creates CONFIG.txt in the project subfolder and appends one line: "RC=00;" when
        /// Globel.VarCount is 64, otherwise "RC=10;".
        /// </summary>
        public void VarCountSave()//Alive+Data256字节  需要特殊处理底层CONFIG
        {
            string sPath = Globel.ProjectPath + "\\" + Globel.ProjectPathName_Simple + "\\CONFIG.txt";
            using (FileStream fs = File.Open(sPath, FileMode.OpenOrCreate))
            {
                StreamWriter sw = new StreamWriter(fs);
                // Moving to the end appends instead of overwriting earlier lines; this is safe
                // because the writer has buffered nothing yet.
                fs.Position = fs.Length;
                if (Globel.VarCount == 64) sw.WriteLine("RC=00;");
                else sw.WriteLine("RC=10;");
                // The StreamWriter is never disposed, so without this Flush its buffered line
                // would be lost when the FileStream closes.
                sw.Flush();
            }
        }
        /// <summary>
        /// Clears the five recent-project labels, rebuilds PrjInfo from the [TFTPRJ] keys of
        /// Terminal.ini in the order they are read, then loads the [DGUSOption] values into Globel
        /// and the option panel.
        /// </summary>
        private void ReadNPrj()
        {
            m_DGUS.Path_Prj1.Text = "";
            m_DGUS.Path_Prj2.Text = "";
            m_DGUS.Path_Prj3.Text = "";
            m_DGUS.Path_Prj4.Text = "";
            m_DGUS.Path_Prj5.Text = "";
            PrjInfo = null;
            PrjInfo = new List<string>();


            BizDraw.Objects.Editors.IniFiles RWini = new BizDraw.Objects.Editors.IniFiles(Application.StartupPath + "\\Config\\Terminal.ini");
            System.Collections.Specialized.StringCollection AllValues = new System.Collections.Specialized.StringCollection();
            RWini.ReadSection("TFTPRJ", AllValues);

            string st = "";
            for (int i = 0; i < AllValues.Count; i++)
            {
                // The previous value is passed as the default, so a key with no value repeats the
                // previous path.
                st = RWini.ReadString("TFTPRJ", AllValues[i], st);
                PrjInfo.Add(st);
                switch (i)
                {
                    // Labels show only the directory of each stored BEprj.hmi path, numbered from
                    // 1.
                    case 0: m_DGUS.Path_Prj1.Text = "1:  " + Path.GetDirectoryName(st); break;
                    case 1: m_DGUS.Path_Prj2.Text = "2:  " + Path.GetDirectoryName(st); break;
                    case 2: m_DGUS.Path_Prj3.Text = "3:  " + Path.GetDirectoryName(st); break;
                    case 3: m_DGUS.Path_Prj4.Text = "4:  " + Path.GetDirectoryName(st); break;
                    case 4: m_DGUS.Path_Prj5.Text = "5:  " + Path.GetDirectoryName(st); break;
                    default: return;
                }
            }
            // A missing DATAAUTO key defaults to 1, so automatic data is on until the option has
            // been saved as 0.
            Globel.AutoData = (GetPrivateProfileInt("DGUSOption", "DATAAUTO", 1, Application.StartupPath + "\\Config\\Terminal.ini")) > 0;
            // Integers are cast to ushort, so values outside 0..65535 wrap.
            Globel.ColorValue = (ushort)GetPrivateProfileInt("DGUSOption", "COLOR", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.FontID = (ushort)GetPrivateProfileInt("DGUSOption", "FONTID", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.FontSize = (ushort)GetPrivateProfileInt("DGUSOption", "FONTSIZE", 4, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.FontSize = (ushort)GetPrivateProfileInt("DGUSOption", "FONTSIZE", 4, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.IconDisMode = (ushort)GetPrivateProfileInt("DGUSOption", "ICONDISPLAY", 0, Application.StartupPath + "\\Config\\Terminal.ini");

            StringBuilder temp1 = new StringBuilder(255);
            GetPrivateProfileString("DGUSOption", "DisplayGrid", "", temp1, 255, Application.StartupPath + "\\Config\\Terminal.ini");
            // Only the exact text "True", as written by SaveConfigtft, turns the grid display on;
            // a missing key reads as off.
            Globel.DisplayGrid = (temp1.ToString() == "True");
            Globel.Xoffset = (ushort)GetPrivateProfileInt("DGUSOption", "Xoffset", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.Yoffset = (ushort)GetPrivateProfileInt("DGUSOption", "Yoffset", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.GriddingColor = (ushort)GetPrivateProfileInt("DGUSOption", "GriddingColor", 0, Application.StartupPath + "\\Config\\Terminal.ini");
            Globel.GriddingSize = (ushort)GetPrivateProfileInt("DGUSOption", "GriddingSize", 0, Application.StartupPath + "\\Config\\Terminal.ini");


            // The colour is shown as four hex digits, e.g. 63488 becomes "F800"; a font value
            // outside a NumericUpDown's range, or an index outside comboBox1's items, throws
            // ArgumentOutOfRangeException.
            m_DGUS.CK_AutoData.Checked = Globel.AutoData;
            m_DGUS.Ed_Color.Text = Globel.ColorValue.ToString("X4");
            m_DGUS.numericUpDown3.Value = Globel.FontID;
            m_DGUS.numericUpDown2.Value = Globel.FontSize;
            m_DGUS.comboBox1.SelectedIndex = Globel.IconDisMode;
        }
        #endregion
        #endregion
        #endregion
    }
}
