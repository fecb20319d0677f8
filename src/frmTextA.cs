/*
 * Windows Forms dialog that downloads a list of binary files to a device over a serial port,
 * cutting each file into 256 KiB chunks that take consecutive position numbers. The grid holds one
 * row per file, with its start position in column 0 and its path in column 1. Choosing files fills
 * the grid, and each new row's position is moved past the chunks of the file before it. Download
 * packs every row, plus the optional 13 and 14 files, into FontPack and sends a short position
 * request. After each reply, a background thread sends that chunk's data and then the next
 * request, until the list ends or Stop clears FileDW. Replies and timeouts arrive through
 * CommPortAdapter events that set SendType, which the send loops poll; port, baud rate and header
 * bytes are loaded from Globel on open and saved back on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BizDraw.Controls;
using BizDraw.Serial;

namespace BizDraw
{
    public class frmTextA : Form
    {
        private string DWfileName;
        /// <summary>
        /// Serial adapter wrapping spMain, created on the first spMainSend and released in
        /// frmText_FormClosed; its accept and timeout events are what change SendType.
        /// </summary>
        private CommPortAdapter Com;
        /// <summary>
        /// Chunks to download in order, rebuilt by Fontfile_pack on each Download click; Downfile
        /// walks it with dwfileIndex.
        /// </summary>
        private List<PackData> FontPack;
        /// <summary>
        /// Progress bar maximum in timer ticks, computed by CalPressbox from total bytes, row count
        /// and baud rate.
        /// </summary>
        private int Load_duration;
        private bool _Font_Img;

        /// <summary>
        /// One download unit: the device position it goes to and up to 256 KiB of file bytes. Being
        /// a struct, each Add to FontPack stores a copy, so Packfile can reuse one local variable
        /// as long as it allocates a fresh FontData array on every pass.
        /// </summary>
        public struct PackData
        {
            public int FontPosition;
            public byte[] FontData;
        }

        /// <summary>
        /// Unsigned so that Delay's subtraction still gives the elapsed milliseconds when
        /// Environment.TickCount wraps, because unsigned subtraction is modular.
        /// </summary>
        private static UInt32 GetTickCount() => (UInt32)Environment.TickCount;

        /// <summary>
        /// Waits at least ms milliseconds, pumping the message loop and sleeping 5 ms on each pass,
        /// so a UI-thread caller such as the reply wait in button1_Click_2 keeps the form
        /// responsive.
        /// </summary>
        private static void Delay(UInt32 ms)
        {
            UInt32 a = GetTickCount();
            while (GetTickCount() - a < ms)
            {
                System.Windows.Forms.Application.DoEvents();   //转让控制权
                System.Threading.Thread.Sleep(5);
            }
        }
        #region 窗体加载,初始化载入
        internal bool fileselAll = false;//是否文件夹全选
        internal bool fontcheck = false;//是否打开配置文件
        internal bool fontsend = false;
        internal List<byte> pn = new List<byte>(3200);
        private bool SendFont = false;
        /// <summary>
        /// Overwritten from the baud box text when comBTN opens the port.
        /// </summary>
        private int CurrBaudRate = 900000;
        /// <summary>
        /// Reply state polled by the send loops: spMainSend sets 11 (waiting), _AcceptData sets 0
        /// (reply seen), and DelauEvent turns 11 into 111 (adapter timeout); 12 and 122 are a
        /// second pair that DelauEvent handles the same way.
        /// </summary>
        private int SendType = 0;
        /// <summary>
        /// Index into FontPack of the chunk Downfile sends next.
        /// </summary>
        private int dwfileIndex = 0;
        /// <summary>
        /// Download-running flag: set true by button1_Click_2 and cleared by Stop or by a reply
        /// timeout; Downfile checks it after sending each chunk.
        /// </summary>
        private bool FileDW = false;
        public frmTextA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// KeyPress filter: digits, backspace (char 8) and comma pass through; any other key is
        /// swallowed by setting Handled.
        /// </summary>
        private void txtKeyPressNumberComma(System.Object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == ',')
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Empty text is accepted. Otherwise the text is split on commas, and both cases, two parts
        /// or any other count, show a message and return focus to the box, so no non-empty value
        /// leaves it without a message.
        /// </summary>
        private void txtTextCoordinate_Leave(object sender, EventArgs e)
        {
            TextBox tb_buf = sender as TextBox;
            string txt = tb_buf.Text;
            if (txt == "")
                return;
            string[] coordinates = txt.Split(',');
            if (coordinates.Length == 2)
            {
                Globel.MessageShow("横坐标越界");
                tb_buf.Focus();
            }
            else
            {
                Globel.MessageShow("错误的坐标格式");
                tb_buf.Focus();
            }
        }

        /// <summary>
        /// The port list is filled before settings are restored so that the saved port name can be
        /// looked up; ReadComSet must run before the Globel values below are read.
        /// </summary>
        private void frmText_Load(object sender, EventArgs e)
        {
            //初始化串口
            SerialInital();
            //接收设置
            Globel.ReadComSet();

            //波特率
            if (Globel.CurrBaudRateIndex <= cboSerialBaud.Items.Count - 1 && Globel.CurrBaudRateIndex >= 0)
            {
                // Only a saved index inside the item range is used; otherwise index 3 is taken,
                // which is 115200 among the six baud items.
                cboSerialBaud.SelectedIndex = Globel.CurrBaudRateIndex;
            }
            else
            {
                //默认115200
                cboSerialBaud.SelectedIndex = 3;
            }
            //串口
            int nSearchPortIndex = cboSerialName.Items.IndexOf(Globel.CurrCom);
            // Testing for greater than zero, rather than not -1, also skips entry 0, the Refresh
            // placeholder that SerialInital puts first.
            if (nSearchPortIndex > 0)
                cboSerialName.SelectedIndex = nSearchPortIndex;

            // Restore the two hex header bytes that checkPackT later joins into the request
            // prefix.
            Ed_Pack1.Text = Globel.CurrPackT;
            Ed_Pack.Text = Globel.CurrPackW;
            // Detaching tabPage1 removes the configuration tab, so only Files remains.
            tabPage1.Parent = null;
            tabPage2.Show();    // the Files tab left: Mono keeps a tab that was not the selected one hidden
        }
        #endregion

        #region 取字体颜色
        /// <summary>
        /// Opens a full colour picker seeded with the label's background colour and writes the
        /// dialog's colour back to the label.
        /// </summary>
        private void FontColor(Label lblColor)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = lblColor.BackColor;
            dlg.FullOpen = true;
            dlg.ShowDialog();
            lblColor.BackColor = dlg.Color;
        }
        #endregion

        #region 添加字体发送条目

        /// <summary>
        /// FileOk handler for the dialog built in brnPictureChoose_Click. Each added row gets the
        /// current nudTextCFont value as its position, and the value then advances by that file's
        /// PackCount, so consecutive rows cover position ranges that do not overlap.
        /// </summary>
        private void ofdTextFont_FileOk(object sender, CancelEventArgs e)
        {
            OpenFileDialog dlg = sender as OpenFileDialog;

            string path1 = System.IO.Path.GetDirectoryName(dlg.FileName); //得到目录名;

            if (fileselAll == false)
            {
                int nCount = dgvPictureList.RowCount;
                // Rows are added in one batch; nCount, the old row count, is the index of the
                // first new row.
                dgvPictureList.Rows.Add(dlg.FileNames.Length);

                for (int i = 0; i < dlg.FileNames.Length; i++)
                {
                    string strName = dlg.FileNames[i];
                    string[] arrS1 = strName.Split('\\');
                    string attribtePath = arrS1[arrS1.Length - 1];
                    string[] arrS = attribtePath.Split('_');

                    dgvPictureList.Rows[nCount + i].Cells[0].Value = nudTextCFont.Value;
                    dgvPictureList.Rows[nCount + i].Cells[1].Value = dlg.FileNames[i];

                    // Example: starting at 0x24 with a 600,000-byte file, PackCount is 3, so the
                    // next file starts at 0x27.
                    nudTextCFont.Value += PackCount(dlg.FileNames[i]);
                }
            }
            else
            {
                #region 选取所有文件

                // Folder mode ignores the picked names and scans every file in the folder of the
                // first selected file.
                string[] arrPath = System.IO.Directory.GetFiles(path1);
                foreach (string item in arrPath)
                {
                    string pstrName;
                    int n;
                    n = item.LastIndexOf(@"\");
                    pstrName = item.Substring(n + 1);
                    {  // 得到扩展名;
                        String GetFileName;
                        String Extension;
                        GetFileName = pstrName;
                        Extension = System.IO.Path.GetExtension(GetFileName).ToString();
                        string ExName = "*.hzk;*.dzk";

                        // Substring test against the pattern string after lowercasing, so .HZK
                        // becomes .hzk and is found. An empty extension is rejected separately
                        // because IndexOf of an empty string returns 0.
                        if (ExName.IndexOf(Extension.ToLower()) > -1 && Extension != "")
                        {
                            dgvPictureList.Rows.Add(1);

                            dgvPictureList.Rows[dgvPictureList.RowCount - 1].Cells[1].Value = path1.ToString() + "\\" + pstrName.ToString();
                            dgvPictureList.Rows[dgvPictureList.RowCount - 1].Cells[0].Value = nudTextCFont.Value;
                            nudTextCFont.Value += PackCount(item);
                        }
                    }
                }

                #endregion
            }

            // Select the first row so the move and delete buttons find an entry in SelectedRows.
            if (dgvPictureList.RowCount > 0)
                dgvPictureList.Rows[0].Selected = true;
        }

        // Positions a file takes on the screen: one per 256 KiB chunk of Packfile.
        private static int PackCount(string file)
        {
            // Ceiling division by 2^18, since 256 << 10 = 262144. Example: 600,000 bytes gives
            // (600,000 + 262,143) >> 18 = 3, while an empty file gives 0, which is raised to 1.
            return (int)Math.Max(1, (new System.IO.FileInfo(file).Length + (256 << 10) - 1) >> 18);
        }
        #endregion



        #region 字库发送

        /// <summary>
        /// Needs an open spMain, then starts bwFontSend and disables the font controls.
        /// </summary>
        private void btnTextCSend_Click(object sender, EventArgs e)
        {

            if (!spMain.IsOpen)
            {
                Globel.MessageShow("Please establish connection with LCD module first!");
                return;
            }

            bwFontSend.RunWorkerAsync();
            FontLock(false);
        }

        /// <summary>
        /// true enables and false disables the position box, both library-size radio buttons and
        /// btnTextSend.
        /// </summary>
        internal void FontLock(bool blnlock)
        {
            nudTextCFont.Enabled = blnlock;
            rbtTextCLibaryB.Enabled = blnlock;
            rbtTextCLibaryS.Enabled = blnlock;
            btnTextSend.Enabled = blnlock;
        }

        #endregion

        #region 串口相关开启关闭等
        /// <summary>
        /// Saves port name, baud index and header bytes to Globel and writes them out before the
        /// port is closed and the adapter released.
        /// </summary>
        private void frmText_FormClosed(object sender, FormClosedEventArgs e)
        {
            //保存当前串口参数
            Globel.CurrCom = cboSerialName.Text;
            Globel.CurrBaudRateIndex = cboSerialBaud.SelectedIndex;

            Globel.CurrPackT = Ed_Pack1.Text;
            Globel.CurrPackW = Ed_Pack.Text;
            //保存串口参数
            Globel.WriteComset();
            Globel.ReadCom = false;
            spMain.Close();
            if (Com != null)
                Com.DestoryComm();
        }

        /// <summary>
        /// Sends a frame through the CommPortAdapter rather than through spMain directly. The
        /// form's DataReceived handler is detached first, so spMain_DataReceived no longer reads
        /// incoming bytes. The adapter is fetched once through Instance(spMain), and its events are
        /// hooked only when it reports IsInit. A closed port shows a warning, and any exception is
        /// swallowed.
        /// </summary>
        public void spMainSend(byte[] data, int DelayLen)
        {
            try
            {
                if (spMain.IsOpen)
                {
                    spMain.DataReceived -= new SerialDataReceivedEventHandler(spMain_DataReceived);


                    if (Com == null)
                    {
                        Com = CommPortAdapter.Instance(spMain);
                        if (Com.IsInit)
                        {
                            Com.AcceptDelay = DelayLen;
                            Com.SerialAcceptData += new AcceptData(_AcceptData);
                            Com.SerialDelay += new DelayEvent(DelauEvent);
                        }
                    }
                    // Set before Write so that a quick reply, which sets SendType to 0, is not
                    // overwritten afterwards; DelayLen becomes the adapter's AcceptDelay.
                    SendType = 11;
                    Com.AcceptDelay = DelayLen;
                    Com.ReadDatalen = 2;

                    Com.Write(data, 0, data.Length);

                }
                else
                {
                    Globel.MessageShow("串口未打开，请重试", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
        }
        #endregion



        #region 字体判断
        /// <summary>
        /// Check pass over the grid rows. Each file is read whole into memory and its row position
        /// copied into nudTextCFont. Files up to 1 MiB are checked against the size rules below,
        /// and a row still flagged after the wait is marked Error in the hidden third column, which
        /// stops the pass.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int i = 0;
            int pn = 0;
            int waitCount = 0;
            while (!(i > dgvPictureList.RowCount - 1))
            {
                string str = dgvPictureList.Rows[i].Cells[1].Value.ToString();
                nudTextCFont.Value = Int32.Parse(dgvPictureList.Rows[i].Cells[0].Value.ToString());

                // This pn is a local holding the row's position, not the byte-list field of the
                // same name.
                pn = Convert.ToInt16(dgvPictureList.Rows[i].Cells[0].Value.ToString());

                if (!spMain.IsOpen)
                {
                    Globel.MessageShow("The serial is unopene");
                    return;
                }
                btnTextSend.Enabled = false;
                if (str == "")
                {
                    Globel.MessageShow("Please choice font");
                    btnTextSend.Enabled = true;
                }
                else
                {
                    // The read loop repeats until bs is full, because one Read call may return
                    // fewer bytes; a zero return before then throws EndOfStreamException.
                    System.IO.FileStream Fs = System.IO.File.OpenRead(str);
                    byte[] bs = new byte[Fs.Length];
                    int readOffset = 0;
                    int readLen = bs.Length;

                    string address = Convert.ToString(((int)nudTextCFont.Value), 16);
                    #region 字库转化成字节集
                    List<byte[]> datagroup = new List<byte[]>();
                    datagroup.Capacity = 28;
                    while (readLen > 0)
                    {
                        int tmpRdLen = Fs.Read(bs, readOffset, readLen);
                        if (tmpRdLen <= 0)
                            throw new System.IO.EndOfStreamException(@"Read comes to" + tmpRdLen.ToString() + "then failed!");
                        readLen -= tmpRdLen;
                        readOffset += tmpRdLen;
                    }
                    Fs.Close();


                    #endregion

                    #region 字体不分批次模式
                    // Files up to 1 MiB (1,048,576 bytes) take the single-block branch; larger
                    // ones are split into 1 MiB blocks below.
                    if (bs.Length <= 1048576)
                    {
                        byte[] btFontPosition = { 0xaa, 0x7c, (byte)nudTextCFont.Value, 0xcc, 0x33, 0xc3, 0x3c };

                        fontcheck = true;
                        //8位模式最大支持128k字库
                        if (pn <= 31 && bs.Length >= 131072)
                        {
                            btnTextSend.Enabled = true;
                            Globel.MessageShow("small fonts only  sustaim space of  less than 128k");
                            return;
                        }
                        // Padding that fills the rest of the 128 KiB or 1 MiB slot. Example: a
                        // 100,000-byte file at position 10 needs 31,072 bytes, where indices 0 and
                        // 1 stay zero and the rest are set to 0xff.
                        byte[] btFontCreate = new byte[pn <= 31 ? 131072 - bs.Length : 1048576 - bs.Length];
                        if (pn <= 31 && bs.Length < 131072)//最大支持64页小字库
                        {
                            for (int m = 2; m < 131072 - bs.Length; m++)
                            {
                                btFontCreate[m] = 0xff;
                            }
                        }
                        else
                        {
                            for (int m = 2; m < 1048576 - bs.Length; m++)
                            {
                                btFontCreate[m] = 0xff;//填充
                            }
                        }
                        // Waits while fontcheck stays true, polling every 200 ms and giving up
                        // once waitCount passes 55.
                        System.Threading.Thread.Sleep(500);//等待智能屏加载
                        while (fontcheck)
                        {
                            System.Threading.Thread.Sleep(200);
                            if (waitCount > 55)
                            {
                                break;
                            }
                            waitCount++;
                        }
                        if (fontcheck)
                        {
                            dgvPictureList.Rows[i].Cells[2].Value = "Error";
                            btnTextSend.Enabled = true;
                            break;
                        }

                    }
                    #endregion
                    #region  字体分批次模式
                    else
                    {
                        byte[] btFontPosition = { 0xaa, 0x7c, (byte)nudTextCFont.Value, 0xcc, 0x33, 0xc3, 0x3c };
                        int fileLen = bs.Length;
                        // Runs length / 1 MiB + 1 times. Example: 2,500,000 bytes gives blocks of
                        // 1,048,576, 1,048,576 and 402,848 bytes, each copied into its own
                        // zero-filled 1 MiB array.
                        for (short x = 0; x <= bs.Length / 1048576; x++)
                        {
                            byte[] tempbyt = new byte[1048576];
                            for (int y = 0; y < Math.Min(fileLen, 1048576); y++)
                            {
                                tempbyt[y] = bs[x * 1048576 + y];
                            }
                            fileLen -= 1048576;
                            datagroup.Add(tempbyt);
                        }
                        for (short i1 = 0; i1 < 1; i1++)
                        {
                            btFontPosition[2] = (byte)(nudTextCFont.Value + i1);
                            fontcheck = true;

                            System.Threading.Thread.Sleep(2500);  //给智能屏延时准备读取字库数据
                            if (datagroup[i1].Length < 1048576)//最后剩余的字库数据要补至1M
                            {
                                byte[] btFontCreate = new byte[1048576 - datagroup[i1].Length];
                                for (int m = 2; m < 1048576 - datagroup[i1].Length; m++)
                                {
                                    btFontCreate[m] = 0xff;
                                }
                            }
                        }
                    }
                    #endregion
                    btnTextSend.Enabled = true;
                }
                i++;
            }
            Globel.MessageShow("Check fineshed ，Please view log file!");
            return;
        }


        #endregion

        /// <summary>
        /// Re-enables btnTextSend and the font controls disabled by btnTextCSend_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            btnTextSend.Enabled = true;
            FontLock(true);
        }
        #region 字体发送条目操作
        /// <summary>
        /// Yes selects folder mode, taking every matching file in the chosen file's folder, and No
        /// keeps just the picked files; ofdTextFont_FileOk reads the choice from fileselAll.
        /// </summary>
        private void brnPictureChoose_Click(object sender, EventArgs e)
        {
            if (Globel.MessageShow("Notice: \r\nIf you click YES, all the font files within the folder will be selected; to choose single font file, please click NO.", "Notice: Batch process", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                fileselAll = true;

            }
            else
                fileselAll = false;

            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = true;
            dlg.Filter = "file（*.hzk;*.bin,）|*.hzk;*.bin";
            dlg.FileOk += new CancelEventHandler(ofdTextFont_FileOk);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Only the path cells of this row and the row above are swapped, and the selection moves
        /// up. Position cells stay with their rows, so the moved file takes over its neighbour's
        /// start position.
        /// </summary>
        private void btnPictureUp_Click(object sender, EventArgs e)
        {
            if (dgvPictureList.SelectedRows.Count <= 0)
                return;

            string path, path1;
            int cur_row_index = dgvPictureList.SelectedRows[0].Index;

            if (cur_row_index == 0)
            {
                Globel.MessageShow("Come to first line");
                return;
            }

            path = dgvPictureList.Rows[cur_row_index].Cells[1].Value.ToString();
            path1 = dgvPictureList.Rows[cur_row_index - 1].Cells[1].Value.ToString();

            dgvPictureList.Rows[cur_row_index].Cells[1].Value = path1;
            dgvPictureList.Rows[cur_row_index - 1].Cells[1].Value = path;

            dgvPictureList.Rows[cur_row_index].Selected = false;
            dgvPictureList.Rows[cur_row_index - 1].Selected = true;
        }

        /// <summary>
        /// Same swap as btnPictureUp_Click, but with the row below.
        /// </summary>
        private void btnPictureDown_Click(object sender, EventArgs e)
        {
            if (dgvPictureList.SelectedRows.Count <= 0)
                return;

            string path, path1;
            int cur_row_index = dgvPictureList.SelectedRows[0].Index;

            if (cur_row_index == dgvPictureList.RowCount - 1)
            {
                Globel.MessageShow("Come to last line");
                return;
            }

            path = dgvPictureList.Rows[cur_row_index].Cells[1].Value.ToString();
            path1 = dgvPictureList.Rows[cur_row_index + 1].Cells[1].Value.ToString();

            dgvPictureList.Rows[cur_row_index].Cells[1].Value = path1;
            dgvPictureList.Rows[cur_row_index + 1].Cells[1].Value = path;


            dgvPictureList.Rows[cur_row_index].Selected = false;
            dgvPictureList.Rows[cur_row_index + 1].Selected = true;
        }

        /// <summary>
        /// Removes the selected row; with nothing selected, the index access throws and the catch
        /// ignores it. Positions of the remaining rows are not renumbered.
        /// </summary>
        private void btnPictureDelOne_Click(object sender, EventArgs e)
        {
            try
            {
                dgvPictureList.Rows.RemoveAt(dgvPictureList.SelectedRows[0].Index);
                dgvPictureList.CurrentRow.Selected = true;
            }
            catch
            {
            }
        }

        private void btnPictureDelAll_Click(object sender, EventArgs e)
        {
            dgvPictureList.Rows.Clear();
        }

        /// <summary>
        /// Keeps the whole-row selection in step with the current cell, because the move and delete
        /// buttons read SelectedRows.
        /// </summary>
        private void dgvPictureList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvPictureList.CurrentRow.Selected = true;
            }
            catch
            {
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            byte[] btLCDOn = { 0xaa, 0x45, 0x00, 0xcc, 0x33, 0xc3, 0x3c };
        }
        #endregion
        /// <summary>
        /// Set when a position request goes out; spMain_DataReceived clears it and sets
        /// Globel.ReadFlag to -1 when it sees the reply bytes.
        /// </summary>
        private bool Dw_Request = false;
        #region  串口输出信号捕捉
        /// <summary>
        /// Reads every pending byte. While Dw_Request is set, it looks for the pair 79, 75 anywhere
        /// in this read, and the length test keeps i + 1 inside the array. A pair split across two
        /// DataReceived calls is not matched.
        /// </summary>
        private void spMain_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int len = spMain.BytesToRead;
            byte[] ReceivedData = new byte[len];
            spMain.Read(ReceivedData, 0, len);
            if (Dw_Request)
            {
                for (int i = 0; i < ReceivedData.Length; i++)
                {
                    if (ReceivedData.Length >= i + 2)
                    {
                        if (ReceivedData[i] == 79 && ReceivedData[i + 1] == 75)
                        {
                            Dw_Request = false;
                            Globel.ReadFlag = -1;
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Entry 0 is always the Refresh placeholder, followed by the current port names; the first
        /// real port is preselected when there is one.
        /// </summary>
        private void SerialInital()
        {
            cboSerialName.Items.Clear();
            cboSerialName.Items.Add("Refresh");
            string[] strAllCom = SerialPort.GetPortNames();
            foreach (string port in strAllCom)
                cboSerialName.Items.Add(port);

            if (cboSerialName.Items.Count > 1)
                cboSerialName.SelectedIndex = 1;
        }
        private delegate void DisLabText(string value);

        /// <summary>
        /// Re-invokes itself on the UI thread through Invoke when called from another thread.
        /// </summary>
        private void SetLabel2(string value)
        {
            if (this.InvokeRequired)
            {
                DisLabText d = new DisLabText(SetLabel2);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                if (value.Contains("Please"))
                {
                }
                else if (value.Contains("Saved OK"))
                {
                }
            }
        }

        #region 串口设备初始化

        /// <summary>
        /// Choosing the Refresh entry rescans the ports.
        /// </summary>
        private void cboSerialName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSerialName.SelectedIndex == 0)
            {
                SerialInital();
            }
        }

        /// <summary>
        /// Toggles the port according to the button caption, in either of its two languages. An
        /// index below 1 means Refresh or no port, and then nothing happens. A failed open rescans
        /// the ports and restores the Open Port caption, and while the port is open the port and
        /// baud boxes are locked.
        /// </summary>
        private void comBTN_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboSerialName.SelectedIndex < 1) return;
                //当前所选的端口名字
                if (comBTN.Text.ToString() == "打开串口" || comBTN.Text.ToString() == "Open Port")
                {
                    comBTN.Text = "Close Port";
                    try
                    {
                        //打开串口
                        if (!spMain.IsOpen)
                        {
                            spMain.PortName = cboSerialName.Text;
                            if (Convert.ToInt32(cboSerialBaud.Text) == 921600)
                            {
                                CurrBaudRate = 900000;
                            }
                            // The baud rate actually applied comes from the baud box text.
                            CurrBaudRate = Convert.ToInt32(cboSerialBaud.Text);
                            spMain.BaudRate = CurrBaudRate;

                            spMain.Open();
                        }
                    }
                    catch
                    {
                        SerialInital();
                        comBTN.Text = "Open Port";
                        return;
                    }
                    cboSerialName.Enabled = false;
                    cboSerialBaud.Enabled = false;
                }
                else
                {
                    //关闭串口
                    if (spMain.IsOpen)
                    {
                        spMain.Close();
                    }
                    comBTN.Text = "Open Port";
                    cboSerialName.Enabled = true;
                    cboSerialBaud.Enabled = true;
                }

            }

            catch
            {
            }
        }

        private void FontNumberSend(byte num)
        {
            byte[] btData = { 0xaa, 0xF2, 0xF2, 0xF2, 0x5a, 0xa5, num, 0xcc, 0x33, 0xc3, 0x3c };
        }

        /// <summary>
        /// Same UI-thread marshalling as SetLabel2.
        /// </summary>
        private void SetLabel3(string value)
        {
            if (this.InvokeRequired)
            {
                DisLab_FontText d = new DisLab_FontText(SetLabel3);
                this.Invoke(d, new object[] { value });
            }
            else
            {
            }
        }

        private delegate void DisLab_FontText(string value);

        #endregion

        #region 串口后台关闭
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            byte[] btbklight = { 0xaa, 0x00, 0xcc, 0x33, 0xc3, 0x3c };//后台关闭
        }
        #endregion

        #region 后台打开
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            byte[] btbklight = { 0xaa, 0x52, 0xcc, 0x33, 0xc3, 0x3c };//后台打开
        }
        #endregion

        /// <summary>
        /// Reopens spMain from the toolbar settings, closing it first and pausing 100 ms before the
        /// reopen. If anything throws, it rescans the ports, shows a message and returns false.
        /// </summary>
        public bool InitCom()
        {

            try
            {
                spMain.Close();
                System.Threading.Thread.Sleep(100);
                if (!spMain.IsOpen)
                {
                    spMain.PortName = cboSerialName.Text;
                    if (checkBox2.Checked)
                    {
                        // Two stop bits with the default 8 data bits and no parity give 11-bit
                        // frames, which matches the checkBox2 label.
                        spMain.StopBits = StopBits.Two;
                    }
                    else
                        spMain.StopBits = StopBits.One;
                    spMain.BaudRate = Convert.ToInt32(cboSerialBaud.Text);
                    spMain.Open();
                }
                return true;
            }
            catch
            {
                SerialInital();
                Globel.MessageShow("Fail to open the serial port, please try again!");
                return false;
            }
        }




        /// <summary>
        /// Parses the joined header text as hex, and on failure TryParse leaves 0. Example: 5A and
        /// A5 join to 5AA5, which gives 0x5AA5 = 23205.
        /// </summary>
        public ushort checkPackT(string spack)
        {
            ushort result = 0;
            if (ushort.TryParse(spack, System.Globalization.NumberStyles.HexNumber, null, out result))
            {

            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread started by button1_Click_2 and calls itself once per chunk.
        /// Each call sends the chunk at dwfileIndex, whose request has just been answered, then
        /// sleeps 500 ms. It then stops if FileDW was cleared, finishes at the end of FontPack, or
        /// sends the request for the next chunk and waits for the reply before recursing.
        /// </summary>
        private void Downfile()
        {
            int i = 0;
            SendType = 11;
            spMainSend(FontPack[dwfileIndex].FontData, 0);
            System.Threading.Thread.Sleep(500);

            if (!FileDW)
            {
                Globel.MessageShow("文件下载已经终止");
                Changepg(progressBar1, 0, 2);
                timer1.Enabled = false;
                return;
            }
            dwfileIndex++;
            if (dwfileIndex >= FontPack.Count)
            {
                Globel.MessageShow("文件下发完成");
                Changepg(progressBar1, 0, 2);
                timer1.Enabled = false;
                spMain.Close();
                return;
            }

            Globel.ReadCom = true;
            string spack = "";
            string request = "";
            bool crc = false;
            // Control values are read on the UI thread through Invoke.
            this.Invoke((MethodInvoker)delegate
            {
                spack = Ed_Pack1.Text + Ed_Pack.Text;
                nudTextCFont.Value = FontPack[dwfileIndex].FontPosition;
                crc = checkBox1.Checked;
            });
            string address = ((int)nudTextCFont.Value).ToString("X2");
            CRC16 crc16 = new CRC16();
            // The CRC covers the three bytes 0x8F, 0x55 and the position, and is formatted as four
            // hex digits, which become two bytes.
            string crcres = crc16.CalculateCrc16(new byte[] { 0x8f, 0x55, (byte)nudTextCFont.Value }).ToString("X4");
            // The byte after the header counts the bytes that follow it: 03 for 8F, 55 and the
            // position, or 05 when the two CRC bytes are added. Example: position 0x24 without CRC
            // gives 5AA5038F5524.
            if (crc)
                request = checkPackT(spack).ToString("X4").PadLeft(4, '0') + "058F55" + address + crcres;
            else
                request = checkPackT(spack).ToString("X4").PadLeft(4, '0') + "038F55" + address;

            int m = 0;
            byte[] bPackT = new byte[request.Length / 2];
            string s = request;
            // Converts the hex string two digits at a time, so 5AA5038F5524 becomes 5A A5 03 8F 55
            // 24.
            for (int n = 0; n < s.Length / 2; n++)
            {
                bPackT[m] = Convert.ToByte(s.Substring(2 * n, 2), 16);
                m += 1;
            }
            Globel.ReadFlag = 3;
            Dw_Request = true;

            int i_ForCount = 0;
            SendType = 11;
            spMainSend(bPackT, 8000);
            i = 0;

            // Polls SendType about every 10 ms, up to 100 times: 0 means a reply came, and 111
            // means the adapter's timeout fired.
            while (i < 100)
            {
                Delay(10);
                if (SendType == 111)
                {
                    Globel.MessageShow("终端无响应，请重新尝试下载", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (SendType == 0)
                {
                    break;
                }
                i++;
            }
            // Running out of polls clears FileDW and ends the chain with a message.
            if (i >= 100)
            {
                FileDW = false;
                Globel.MessageShow("终端无响应，请重新尝试下载!");
            }
            else
                Downfile();
        }
        private string oy;
        /// <summary>
        /// Folder that is joined with Globel.ProjectPathName_Simple and the 13 or 14 file name to
        /// locate those files.
        /// </summary>
        public string filepath
        {

            get { return oy; }
            set { oy = value; }

        }
        private delegate void changepg(ProgressBar pgB, int value, int ctype);
        /// <summary>
        /// ctype 0 sets Minimum, 1 sets Maximum, and 2 sets Value only when it is not above
        /// Maximum, so timer ticks past the end leave the bar full. Calls from other threads are
        /// re-sent through Invoke.
        /// </summary>
        private void Changepg(ProgressBar pgB, int value, int ctype)
        {

            if (this.InvokeRequired)
            {
                changepg d = new changepg(Changepg);
                object[] obj = new object[] { pgB, value, ctype };
                this.Invoke(d, obj);
                return;
            }
            switch (ctype)
            {
                case 0://初始化进度条
                    pgB.Minimum = value;
                    break;
                case 1:
                    pgB.Maximum = value;
                    break;
                case 2:
                    if (value <= pgB.Maximum)
                        pgB.Value = value;
                    break;
            }
            pgB.Refresh();
        }
        /// <summary>
        /// Adapter timeout handler: marks a pending wait as timed out (11 to 111, 12 to 122) and
        /// leaves any other state alone.
        /// </summary>
        private void DelauEvent()
        {

            if (SendType == 11)
                SendType = 111;


            if (SendType == 12)
                SendType = 122;

        }

        /// <summary>
        /// Adapter reply handler: any received data counts as the reply, and its bytes are not
        /// inspected.
        /// </summary>
        private void _AcceptData(byte[] B)
        {
            SendType = 0;
        }

        /// <summary>
        /// Download button. Builds FontPack, resets the index and FileDW, reopens the port and
        /// starts the progress estimate. It then sends the request for the first chunk on the UI
        /// thread and waits for the reply. Only after a reply does a background thread take over
        /// with Downfile, which sends that chunk's data first.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            Fontfile_pack();

            if (FontPack.Count <= 0)
            {
                Globel.MessageShow("Please select the file to download");
                return;
            }
            dwfileIndex = 0;
            FileDW = true;

            if (InitCom())
            {
                CalPressbox(dgvPictureList, false);
                Globel.ReadCom = true;
                string spack = Ed_Pack1.Text + Ed_Pack.Text;

                string request = "";
                nudTextCFont.Value = FontPack[dwfileIndex].FontPosition;
                string address = ((int)nudTextCFont.Value).ToString("X2");
                CRC16 crc16 = new CRC16();
                string crcres = crc16.CalculateCrc16(new byte[] { 0x8f, 0x55, (byte)nudTextCFont.Value }).ToString("X4");
                if (checkBox1.Checked)
                    request = checkPackT(spack).ToString("X4").PadLeft(4, '0') + "058F55" + address + crcres;
                else
                    request = checkPackT(spack).ToString("X4").PadLeft(4, '0') + "038F55" + address;

                int m = 0;
                byte[] bPackT = new byte[request.Length / 2];
                string s = request;
                for (int n = 0; n < s.Length / 2; n++)
                {
                    bPackT[m] = Convert.ToByte(s.Substring(2 * n, 2), 16);
                    m += 1;
                }
                Globel.ReadFlag = 3;
                Dw_Request = true;
                int i = 0;
                SendType = 11;
                spMainSend(bPackT, 8000);
                while (i < 100)
                {
                    Delay(10);
                    if (SendType == 111)
                    {
                        Globel.MessageShow("终端无响应，请重新尝试下载", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (SendType == 0)
                    {
                        break;
                    }
                    i++;
                }
                if (i >= 100)
                {
                    FileDW = false;
                    Globel.MessageShow("终端无响应，请重新尝试下载!");
                }
                else
                {
                    // A background thread does not keep the process alive, and it leaves the UI
                    // thread free to serve the Invoke calls Downfile makes.
                    System.Threading.ThreadStart ThreadPool4 = new System.Threading.ThreadStart(Downfile);
                    System.Threading.Thread myThreadFile = new System.Threading.Thread(ThreadPool4);
                    myThreadFile.IsBackground = true;
                    myThreadFile.Start();
                }
            }
        }

        /// <summary>
        /// Rebuilds FontPack from the grid in row order, setting nudTextCFont to each row's
        /// position before Packfile, which advances it by one per chunk. The 13 and 14 files are
        /// appended last, at positions 13 and 14, only when their box is ticked and the file
        /// exists.
        /// </summary>
        private void Fontfile_pack()
        {
            FontPack = null;
            FontPack = new List<PackData>();
            int i = 0;

            while (i <= dgvPictureList.RowCount - 1)
            {
                SendFont = true;
                string str = dgvPictureList.Rows[i].Cells[1].Value.ToString();
                // Convert.ToInt16 throws on a non-numeric position cell, and nudTextCFont accepts
                // only values from 0 to 63.
                int i_posi = Convert.ToInt16(dgvPictureList.Rows[i].Cells[0].Value.ToString());
                nudTextCFont.Value = (decimal)Convert.ToInt16(i_posi.ToString());

                Packfile(str);
                i = i + 1;
            }

            if (checkBox3.Checked)
            {
                //只有在此变量标签为真的情况下，文件才会被压缩成包发送
                string filename = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_13;
                if (System.IO.File.Exists(filename))
                {
                    nudTextCFont.Value = 13;
                    Packfile(filename);
                }
            }
            if (checkBox4.Checked)
            {
                //只有在此变量标签为真的情况下，文件才会被压缩成包发送
                string filename = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_14;
                if (System.IO.File.Exists(filename))
                {
                    nudTextCFont.Value = 14;
                    Packfile(filename);
                }
            }
        }


        /// <summary>
        /// Appends the file to FontPack as 256 KiB chunks at consecutive positions starting from
        /// nudTextCFont, leaving the control one past the last. Example: a 600,000-byte file at
        /// 0x24 gives chunks of 262,144, 262,144 and 75,712 bytes at 0x24, 0x25 and 0x26. An empty
        /// file adds nothing.
        /// </summary>
        private void Packfile(string filename)
        {
            System.IO.FileStream font = System.IO.File.OpenRead(filename);
            int i = 0;
            int pn = 0;
            string address = Convert.ToString(((int)nudTextCFont.Value), 16);
            int cur_pack_size = 256 << 10;
            int rdLen = 1;
            PackData locPack = new PackData();
            while (rdLen > 0)
            {
                // Once the remainder drops below the chunk size, the last chunk is cut to fit it.
                // At end of file that size is 0, Read returns 0 and the loop ends.
                int left_len = (int)(font.Length - font.Position);
                if (left_len < cur_pack_size)
                    cur_pack_size = left_len;
                locPack.FontData = new byte[cur_pack_size];
                locPack.FontPosition = (int)nudTextCFont.Value;
                rdLen = font.Read(locPack.FontData, 0, cur_pack_size);
                if (rdLen > 0)
                {
                    FontPack.Add(locPack);
                    nudTextCFont.Value = nudTextCFont.Value + 1;
                }
            }
            font.Close();
        }


        /// <summary>
        /// Stop: clears FileDW, which Downfile sees after the chunk in flight has been sent.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            FileDW = false;
        }

        /// <summary>
        /// Ticking is undone, with a notice in Lab13, when the 13 file is missing; the resulting
        /// unchecked event does nothing.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                //只有在此变量标签为真的情况下，文件才会被压缩成包发送
                string sFileName = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_13;
                if (!System.IO.File.Exists(sFileName))
                {
                    Lab13.Text = "未发现13触控配置文件!";
                    checkBox3.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same as checkBox3_CheckedChanged, for the 14 file and Lab14.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                //只有在此变量标签为真的情况下，文件才会被压缩成包发送
                string sFileName = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_14;
                if (!System.IO.File.Exists(sFileName))
                {
                    Lab14.Text = "未发现14变量配置文件!";
                    checkBox4.Checked = false;
                }
            }
        }

        /// <summary>
        /// Estimates the download time for the progress bar from the total size of every grid file
        /// plus the ticked 13 and 14 files, then starts timer1 to advance the bar.
        /// </summary>
        private void CalPressbox(DataGridView Dvg, bool Font_Img)
        {
            long pbfSum = 0;
            string pbfper = "";
            System.IO.FileStream Fs;
            int pos = 0;
            _Font_Img = Font_Img;
            for (int i = 0; i < Dvg.Rows.Count; i++)
            {
                pbfper = Dvg.Rows[i].Cells[1].Value.ToString();
                Fs = System.IO.File.OpenRead(pbfper);
                pbfSum = pbfSum + Fs.Length;
                Fs.Dispose();
            }


            //只有在此变量标签为真的情况下，文件才会被压缩成包发送
            string isFileName = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_13;
            if (checkBox3.Checked)
            {
                if (System.IO.File.Exists(isFileName))
                {
                    Fs = System.IO.File.OpenRead(isFileName);
                    pbfSum = pbfSum + Fs.Length;
                    Fs.Dispose();
                }
            }

            //只有在此变量标签为真的情况下，文件才会被压缩成包发送
            isFileName = filepath + "\\" + Globel.ProjectPathName_Simple + Globel.FileName_14;
            if (checkBox4.Checked)
            {
                if (System.IO.File.Exists(isFileName))
                {
                    Fs = System.IO.File.OpenRead(isFileName);
                    pbfSum = pbfSum + Fs.Length;
                    Fs.Dispose();
                }
            }
            // baud / 10 is bytes per second at 10 bits per byte, and the division is done in
            // integers before rounding. Example: 1,000,000 bytes at 115200 baud gives 1,000,000 /
            // 11,520 = 86, plus Math.Round(3 rows * 0.6) = 2, for a total of 88.
            Load_duration = (int)(Math.Round((double)((pbfSum) / (spMain.BaudRate / 10))) + Math.Round(Dvg.Rows.Count * 0.6));
            if (Load_duration <= 1)
                Load_duration = 1;
            // Below 30 the bar steps every 200 ms, otherwise every second. Two ticks are then
            // added, so the example's 88 becomes a maximum of 90 one-second ticks.
            if (Load_duration < 30)
                timer1.Interval = 200;
            else
                timer1.Interval = 1000;
            Load_duration = Load_duration + 2;
            Changepg(progressBar1, 0, 0);
            Changepg(progressBar1, Load_duration, 1);
            Changepg(progressBar1, 0, 2);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Advances the bar one step per tick; Changepg ignores steps past Maximum.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Changepg(progressBar1, progressBar1.Value + 1, 2);
        }

        /// <summary>
        /// Clicking the box while Refresh is selected also rescans the ports.
        /// </summary>
        private void cboSerialName_Click(object sender, EventArgs e)
        {
            if (cboSerialName.SelectedIndex == 0)
            {
                SerialInital();
            }
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the container also disposes spMain and timer1, which were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid column 0 holds the position, column 1 the read-only path, and
        /// column 2 a hidden check result. nudTextCFont is hexadecimal, runs from 0 to 63, starts
        /// at 36 and seeds new rows. Download (button1) runs button1_Click_2, Stop (button2) runs
        /// button2_Click_2, and spMain's DataReceived goes to spMain_DataReceived.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextA));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnTextSend = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.Lab14 = new System.Windows.Forms.Label();
            this.Lab13 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPictureDown = new System.Windows.Forms.Button();
            this.txtTextCPath = new System.Windows.Forms.TextBox();
            this.btnPictureDelAll = new System.Windows.Forms.Button();
            this.btnPictureUp = new System.Windows.Forms.Button();
            this.btnPictureDelOne = new System.Windows.Forms.Button();
            this.brnPictureChoose = new System.Windows.Forms.Button();
            this.dgvPictureList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.nudTextCFont = new System.Windows.Forms.NumericUpDown();
            this.rbtTextCLibaryB = new System.Windows.Forms.RadioButton();
            this.rbtTextCLibaryS = new System.Windows.Forms.RadioButton();
            this.spMain = new System.IO.Ports.SerialPort(this.components);
            this.bwFontSend = new System.ComponentModel.BackgroundWorker();
            this.bwFileSend = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboSerialName = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cboSerialBaud = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.Ed_Pack1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.Ed_Pack = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.comBTN = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPictureList)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextCFont)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(8, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(641, 342);
            this.tabControl1.TabIndex = 49;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnTextSend);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(633, 317);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Configuration file deliver";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnTextSend
            // 
            this.btnTextSend.Location = new System.Drawing.Point(457, 367);
            this.btnTextSend.Name = "btnTextSend";
            this.btnTextSend.Size = new System.Drawing.Size(75, 23);
            this.btnTextSend.TabIndex = 55;
            this.btnTextSend.Text = "发送";
            this.btnTextSend.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.Lab14);
            this.tabPage2.Controls.Add(this.Lab13);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.progressBar1);
            this.tabPage2.Controls.Add(this.checkBox4);
            this.tabPage2.Controls.Add(this.checkBox3);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.btnPictureDown);
            this.tabPage2.Controls.Add(this.txtTextCPath);
            this.tabPage2.Controls.Add(this.btnPictureDelAll);
            this.tabPage2.Controls.Add(this.btnPictureUp);
            this.tabPage2.Controls.Add(this.btnPictureDelOne);
            this.tabPage2.Controls.Add(this.brnPictureChoose);
            this.tabPage2.Controls.Add(this.dgvPictureList);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(633, 317);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Files";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(325, 269);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "Progress:";
            // 
            // Lab14
            // 
            this.Lab14.AutoSize = true;
            this.Lab14.ForeColor = System.Drawing.Color.Red;
            this.Lab14.Location = new System.Drawing.Point(145, 218);
            this.Lab14.Name = "Lab14";
            this.Lab14.Size = new System.Drawing.Size(0, 12);
            this.Lab14.TabIndex = 66;
            // 
            // Lab13
            // 
            this.Lab13.AutoSize = true;
            this.Lab13.ForeColor = System.Drawing.Color.Red;
            this.Lab13.Location = new System.Drawing.Point(145, 198);
            this.Lab13.Name = "Lab13";
            this.Lab13.Size = new System.Drawing.Size(0, 12);
            this.Lab13.TabIndex = 65;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(527, 290);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 22);
            this.button2.TabIndex = 64;
            this.button2.Text = "Stop";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(325, 287);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(196, 21);
            this.progressBar1.TabIndex = 57;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(7, 290);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(150, 16);
            this.checkBox4.TabIndex = 63;
            this.checkBox4.Text = "14 Configuration file";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(8, 269);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(150, 16);
            this.checkBox3.TabIndex = 62;
            this.checkBox3.Text = "13 Configuration file";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(527, 265);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 22);
            this.button1.TabIndex = 61;
            this.button1.Text = "Download";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // btnPictureDown
            // 
            this.btnPictureDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPictureDown.AutoSize = true;
            this.btnPictureDown.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Down;
            this.btnPictureDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPictureDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPictureDown.Location = new System.Drawing.Point(591, 14);
            this.btnPictureDown.Name = "btnPictureDown";
            this.btnPictureDown.Size = new System.Drawing.Size(32, 32);
            this.btnPictureDown.TabIndex = 57;
            this.btnPictureDown.UseVisualStyleBackColor = true;
            this.btnPictureDown.Click += new System.EventHandler(this.btnPictureDown_Click);
            // 
            // txtTextCPath
            // 
            this.txtTextCPath.Location = new System.Drawing.Point(223, 106);
            this.txtTextCPath.Name = "txtTextCPath";
            this.txtTextCPath.Size = new System.Drawing.Size(296, 21);
            this.txtTextCPath.TabIndex = 57;
            this.txtTextCPath.Visible = false;
            // 
            // btnPictureDelAll
            // 
            this.btnPictureDelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPictureDelAll.AutoSize = true;
            this.btnPictureDelAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPictureDelAll.Location = new System.Drawing.Point(527, 96);
            this.btnPictureDelAll.Name = "btnPictureDelAll";
            this.btnPictureDelAll.Size = new System.Drawing.Size(105, 22);
            this.btnPictureDelAll.TabIndex = 59;
            this.btnPictureDelAll.Text = "Delete All";
            this.btnPictureDelAll.UseVisualStyleBackColor = true;
            this.btnPictureDelAll.Click += new System.EventHandler(this.btnPictureDelAll_Click);
            // 
            // btnPictureUp
            // 
            this.btnPictureUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPictureUp.AutoSize = true;
            this.btnPictureUp.BackgroundImage = global::BizDraw.Properties.Resources.Arrow_Up;
            this.btnPictureUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPictureUp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnPictureUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPictureUp.Location = new System.Drawing.Point(548, 14);
            this.btnPictureUp.Name = "btnPictureUp";
            this.btnPictureUp.Size = new System.Drawing.Size(32, 32);
            this.btnPictureUp.TabIndex = 58;
            this.btnPictureUp.UseVisualStyleBackColor = true;
            this.btnPictureUp.Click += new System.EventHandler(this.btnPictureUp_Click);
            // 
            // btnPictureDelOne
            // 
            this.btnPictureDelOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPictureDelOne.AutoSize = true;
            this.btnPictureDelOne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPictureDelOne.Location = new System.Drawing.Point(527, 74);
            this.btnPictureDelOne.Name = "btnPictureDelOne";
            this.btnPictureDelOne.Size = new System.Drawing.Size(105, 22);
            this.btnPictureDelOne.TabIndex = 60;
            this.btnPictureDelOne.Text = "Delete Selected";
            this.btnPictureDelOne.UseVisualStyleBackColor = true;
            this.btnPictureDelOne.Click += new System.EventHandler(this.btnPictureDelOne_Click);
            // 
            // brnPictureChoose
            // 
            this.brnPictureChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.brnPictureChoose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.brnPictureChoose.Location = new System.Drawing.Point(527, 52);
            this.brnPictureChoose.Name = "brnPictureChoose";
            this.brnPictureChoose.Size = new System.Drawing.Size(105, 22);
            this.brnPictureChoose.TabIndex = 56;
            this.brnPictureChoose.Text = "Choose File";
            this.brnPictureChoose.UseVisualStyleBackColor = true;
            this.brnPictureChoose.Click += new System.EventHandler(this.brnPictureChoose_Click);
            // 
            // dgvPictureList
            // 
            this.dgvPictureList.AllowUserToAddRows = false;
            this.dgvPictureList.AllowUserToDeleteRows = false;
            this.dgvPictureList.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvPictureList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPictureList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPictureList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvPictureList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPictureList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.JY});
            this.dgvPictureList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPictureList.Location = new System.Drawing.Point(6, 6);
            this.dgvPictureList.MultiSelect = false;
            this.dgvPictureList.Name = "dgvPictureList";
            this.dgvPictureList.RowHeadersVisible = false;
            this.dgvPictureList.RowTemplate.Height = 23;
            this.dgvPictureList.Size = new System.Drawing.Size(513, 256);
            this.dgvPictureList.TabIndex = 55;
            this.dgvPictureList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPictureList_CellEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Position";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Path";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // JY
            // 
            this.JY.HeaderText = "校验结果";
            this.JY.Name = "JY";
            this.JY.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.ForeColor = System.Drawing.Color.Black;
            this.checkBox2.Location = new System.Drawing.Point(403, 5);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(84, 16);
            this.checkBox2.TabIndex = 57;
            this.checkBox2.Text = "11bit Uart";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(493, 5);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 56;
            this.checkBox1.Text = "CRC Verify";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.nudTextCFont);
            this.groupBox1.Controls.Add(this.rbtTextCLibaryB);
            this.groupBox1.Controls.Add(this.rbtTextCLibaryS);
            this.groupBox1.Location = new System.Drawing.Point(11, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(635, 72);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Font Download";
            this.groupBox1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 56;
            this.label2.Text = "0x";
            this.label2.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(237, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 12);
            this.label40.TabIndex = 54;
            this.label40.Text = "字库存储位置：";
            this.label40.Visible = false;
            // 
            // nudTextCFont
            // 
            this.nudTextCFont.Hexadecimal = true;
            this.nudTextCFont.Location = new System.Drawing.Point(342, 16);
            this.nudTextCFont.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.nudTextCFont.Name = "nudTextCFont";
            this.nudTextCFont.Size = new System.Drawing.Size(41, 21);
            this.nudTextCFont.TabIndex = 55;
            this.nudTextCFont.Value = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.nudTextCFont.Visible = false;
            // 
            // rbtTextCLibaryB
            // 
            this.rbtTextCLibaryB.AutoSize = true;
            this.rbtTextCLibaryB.Checked = true;
            this.rbtTextCLibaryB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtTextCLibaryB.Location = new System.Drawing.Point(342, 17);
            this.rbtTextCLibaryB.Name = "rbtTextCLibaryB";
            this.rbtTextCLibaryB.Size = new System.Drawing.Size(59, 16);
            this.rbtTextCLibaryB.TabIndex = 45;
            this.rbtTextCLibaryB.TabStop = true;
            this.rbtTextCLibaryB.Text = "大字库";
            this.rbtTextCLibaryB.UseVisualStyleBackColor = true;
            this.rbtTextCLibaryB.Visible = false;
            // 
            // rbtTextCLibaryS
            // 
            this.rbtTextCLibaryS.AutoSize = true;
            this.rbtTextCLibaryS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtTextCLibaryS.Location = new System.Drawing.Point(407, 17);
            this.rbtTextCLibaryS.Name = "rbtTextCLibaryS";
            this.rbtTextCLibaryS.Size = new System.Drawing.Size(59, 16);
            this.rbtTextCLibaryS.TabIndex = 44;
            this.rbtTextCLibaryS.Text = "小字库";
            this.rbtTextCLibaryS.UseVisualStyleBackColor = true;
            this.rbtTextCLibaryS.Visible = false;
            // 
            // spMain
            // 
            this.spMain.WriteBufferSize = 20480;
            this.spMain.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.spMain_DataReceived);
            // 
            // bwFontSend
            // 
            this.bwFontSend.WorkerReportsProgress = true;
            this.bwFontSend.WorkerSupportsCancellation = true;
            // 
            // bwFileSend
            // 
            this.bwFileSend.WorkerReportsProgress = true;
            this.bwFileSend.WorkerSupportsCancellation = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cboSerialName,
            this.toolStripLabel2,
            this.cboSerialBaud,
            this.toolStripLabel3,
            this.Ed_Pack1,
            this.toolStripLabel4,
            this.Ed_Pack,
            this.toolStripSeparator4,
            this.comBTN});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(659, 25);
            this.toolStrip1.TabIndex = 55;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel1.Text = "Port";
            // 
            // cboSerialName
            // 
            this.cboSerialName.DropDownWidth = 80;
            this.cboSerialName.Name = "cboSerialName";
            this.cboSerialName.Size = new System.Drawing.Size(75, 25);
            this.cboSerialName.Click += new System.EventHandler(this.cboSerialName_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel2.Text = "BaudRate";
            // 
            // cboSerialBaud
            // 
            this.cboSerialBaud.Items.AddRange(new object[] {
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "907000"});
            this.cboSerialBaud.Name = "cboSerialBaud";
            this.cboSerialBaud.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel3.Text = "R3(0x)";
            // 
            // Ed_Pack1
            // 
            this.Ed_Pack1.MaxLength = 2;
            this.Ed_Pack1.Name = "Ed_Pack1";
            this.Ed_Pack1.Size = new System.Drawing.Size(26, 25);
            this.Ed_Pack1.Text = "5A";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel4.Text = "RA(0x)";
            // 
            // Ed_Pack
            // 
            this.Ed_Pack.MaxLength = 2;
            this.Ed_Pack.Name = "Ed_Pack";
            this.Ed_Pack.Size = new System.Drawing.Size(26, 25);
            this.Ed_Pack.Text = "A5";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // comBTN
            // 
            this.comBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.comBTN.Image = ((System.Drawing.Image)(resources.GetObject("comBTN.Image")));
            this.comBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.comBTN.Name = "comBTN";
            this.comBTN.Size = new System.Drawing.Size(63, 22);
            this.comBTN.Text = "Open Port";
            this.comBTN.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Position";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Path";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "校验结果";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // frmTextA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 377);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTextA";
            this.Text = "DGUS Configuration File Download";
            this.Load += new System.EventHandler(this.frmText_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmText_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPictureList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTextCFont)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtTextCLibaryB;
        private System.Windows.Forms.RadioButton rbtTextCLibaryS;
        private System.Windows.Forms.Button btnPictureDown;
        private System.Windows.Forms.Button btnPictureDelAll;
        private System.Windows.Forms.Button btnPictureDelOne;
        private System.Windows.Forms.Button brnPictureChoose;
        internal System.Windows.Forms.DataGridView dgvPictureList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// Hidden hexadecimal position counter shared by file selection, packing and request
        /// building; its range of 0 to 63 bounds every position written to it.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown nudTextCFont;
        private System.Windows.Forms.Button btnTextSend;
        internal System.Windows.Forms.TextBox txtTextCPath;
        internal System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// The only serial port here, used by every send path and wrapped by CommPortAdapter.
        /// </summary>
        public System.IO.Ports.SerialPort spMain;
        internal System.ComponentModel.BackgroundWorker bwFontSend;
        internal System.ComponentModel.BackgroundWorker bwFileSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn JY;
        private System.Windows.Forms.Button btnPictureUp;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cboSerialName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cboSerialBaud;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        internal System.Windows.Forms.ToolStripTextBox Ed_Pack1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        internal System.Windows.Forms.ToolStripTextBox Ed_Pack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton comBTN;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label Lab14;
        private System.Windows.Forms.Label Lab13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
    }
}
