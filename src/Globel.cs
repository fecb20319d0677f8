/*
 * Settings shared by the whole designer: the page being edited, the defaults for new objects, the
 * project's folder and output file names, the serial-port settings of the download window, the
 * dot-matrix fonts of the project, message boxes, and the encoders of the display-variable file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BizDraw.Core;
using BizDraw.Objects;

namespace BizDraw
{
    public static class Globel
    {
        #region 页面与编辑器
        public static int Width;
        public static int Height;
        public static float EditorZoom = 1f;
        public static string TmpZoom = "100%";
        /// <summary>
        /// The canvas menu item the user clicked (3 copy, 4 paste, 5 delete, 6 undo ...); the
        /// TDocumentSpace timer runs it and puts 0 back.
        /// </summary>
        public static int nDrawClickNum;
        public static Document CurrDoc;
        public static List<DrawObject> tmpclipBoard = new List<DrawObject>();
        public static bool DisplayGrid;
        public static ushort GriddingSize;
        public static ushort GriddingColor;
        public static ushort Xoffset;
        public static ushort Yoffset;
        public static bool ShowText;
        public static int nImageAngle;
        /// <summary>0: the tool goes back to the pointer after each new object.</summary>
        public static int RightCancel = 1;
        public static bool bPreviewTopMost;
        #endregion

        #region 新建控件的默认值
        public static bool AutoData = true;
        public static ushort ColorValue;
        public static ushort FontID;
        public static ushort FontSize = 4;
        public static ushort IconDisMode;
        #endregion

        #region 工程路径
        public static string PrjFilePath = "";
        public static string ProjectPath = "";
        /// <summary>The output folder of the screen files (named in TDocumentSpaceForm.String_23), with a separator on both sides.</summary>
        public static string ProjectPathName = "\\DWINSET\\";
        /// <summary>The output folder's bare name.</summary>
        public static string ProjectPathName_Simple = "DWINSET";
        /// <summary>Touch-control file, joined to the output folder (the help text's 13.bin).</summary>
        public static string FileName_13 = "\\13.bin";
        /// <summary>Display-variable file, joined to the output folder (the help text's 14.bin).</summary>
        public static string FileName_14 = "\\14.bin";
        /// <summary>0: project and 14 files are XOR-coded.</summary>
        public static int Project_Custom = 0;
        public static ushort VarCount = 64;
        public static int VersionBh;
        /// <summary>Page ID → image file name of the open project.</summary>
        public static Dictionary<ushort, string> Refimglist = new Dictionary<ushort, string>();
        #endregion

        #region 串口设置 (Config\Terminal.ini)
        public static string CurrCom = "";
        public static string CurrPackT = "5A";
        public static string CurrPackW = "A5";
        public static int CurrBaudRateIndex = 3;
        public static bool ReadCom;
        public static int ReadFlag;

        private static string TerminalIni
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Terminal.ini"); }
        }

        public static void ReadComSet()
        {
            StringBuilder sb = new StringBuilder(256);
            ClassINI.GetPrivateProfileString("COMSET", "Com", "", sb, 256, TerminalIni);
            CurrCom = sb.ToString();
            ClassINI.GetPrivateProfileString("COMSET", "BaudRateIndex", "3", sb, 256, TerminalIni);
            if (!int.TryParse(sb.ToString(), out CurrBaudRateIndex))
                CurrBaudRateIndex = 3;
            ClassINI.GetPrivateProfileString("COMSET", "PackT", "5A", sb, 256, TerminalIni);
            CurrPackT = sb.ToString();
            ClassINI.GetPrivateProfileString("COMSET", "PackW", "A5", sb, 256, TerminalIni);
            CurrPackW = sb.ToString();
        }

        public static void WriteComset()
        {
            ClassINI.WritePrivateProfileString("COMSET", "Com", CurrCom, TerminalIni);
            ClassINI.WritePrivateProfileString("COMSET", "BaudRateIndex", CurrBaudRateIndex.ToString(), TerminalIni);
            ClassINI.WritePrivateProfileString("COMSET", "PackT", CurrPackT, TerminalIni);
            ClassINI.WritePrivateProfileString("COMSET", "PackW", CurrPackW, TerminalIni);
        }
        #endregion

        #region 字体
        private static readonly Font UIFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);

        /// <summary>
        /// Dot-matrix fonts of the project (*.hzk, *.dzk in the output folder), indexed by the
        /// number their file name starts with.
        /// </summary>
        public static MatFonts[] ArrMatfont = new MatFonts[256];

        /// <summary>Gives every form and pane the same UI font.</summary>
        public static void SetType(Control c)
        {
            c.Font = UIFont;
        }

        /// <summary>Font ID and size for new text variables before Terminal.ini is read.</summary>
        public static void initFontsize()
        {
            FontID = 0;
            FontSize = 4;
        }

        public static void InitArrMatfont()
        {
            ArrMatfont = new MatFonts[256];
        }

        /// <summary>Reloads the font list from the output folder; false when it holds none.</summary>
        public static bool InitMatfonts()
        {
            InitArrMatfont();
            bool found = false;
            string dir = PrjFilePath + ProjectPathName;
            if (!Directory.Exists(dir))
                return false;
            foreach (string file in Directory.GetFiles(dir))
            {
                string ext = Path.GetExtension(file).ToLower();
                if (ext != ".hzk" && ext != ".dzk")
                    continue;
                string name = Path.GetFileName(file);
                int n = 0;
                while (n < name.Length && char.IsDigit(name[n]))
                    n++;
                int id;
                if (n == 0 || !int.TryParse(name.Substring(0, n), out id) || id > 255)
                    continue;
                ArrMatfont[id] = new MatFonts((byte)id, name);
                found = true;
            }
            return found;
        }
        #endregion

        #region 消息框
        public static void MessageShow(string text)
        {
            MessageBox.Show(text);
        }

        public static void MessageShow(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        public static DialogResult MessageShow(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult MessageShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
        #endregion

        #region 14文件编码
        /// <summary>
        /// Fills bytes 4..31 of a 32-byte display record from values[] for the types whose
        /// GetData leaves the layout here: 21 Data_Window, 36 ZoneScrolling, 38
        /// ZoneLightSetting (the low byte of the record Id). [4] = 0, [5] = body length in words.
        /// </summary>
        public static unsafe void SetData(int type, ushort[] values, ref byte data0)
        {
            // Triples: index into values, byte offset in the record, 1 = byte / 2 = big-endian word.
            int[] map;
            int len;
            switch (type)
            {
                case 21:
                    map = new int[] { 2, 6, 2, 0, 8, 2, 1, 10, 2, 6, 12, 1, 7, 13, 1, 8, 14, 1, 9, 15, 1, 3, 16, 2, 4, 18, 2,
                        5, 20, 2, 10, 22, 1, 11, 23, 1, 12, 24, 2, 13, 26, 1, 14, 27, 1, 15, 28, 2 };
                    len = 13;       // [30] Lib_Id is set by the caller
                    break;
                case 36:
                    map = new int[] { 2, 6, 2, 0, 8, 2, 1, 10, 2, 3, 12, 2, 4, 14, 2, 6, 16, 2, 5, 18, 1 };
                    len = 7;
                    break;
                case 38:
                    map = new int[] { 2, 6, 2, 0, 8, 2, 1, 10, 2, 3, 12, 2, 4, 14, 2, 5, 16, 2 };
                    len = 6;
                    break;
                default:
                    return;
            }
            fixed (byte* p = &data0)
            {
                p[4] = 0;
                p[5] = (byte)len;
                for (int i = 0; i < map.Length; i += 3)
                {
                    ushort v = values[map[i]];
                    int at = map[i + 1];
                    if (map[i + 2] == 2)
                    {
                        p[at] = (byte)(v >> 8);
                        p[at + 1] = (byte)v;
                    }
                    else
                    {
                        p[at] = (byte)v;
                    }
                }
            }
        }

        /// <summary>
        /// The 16-byte head of the 14 file: 0x14 "DGUS_2" 0x10, highest page ID (big-endian) at
        /// [8..9], zeros after.
        /// </summary>
        public static unsafe void Func02(ushort maxPageId, ref byte data0)
        {
            byte[] head = { 0x14, (byte)'D', (byte)'G', (byte)'U', (byte)'S', (byte)'_', (byte)'2', 0x10,
                (byte)(maxPageId >> 8), (byte)maxPageId, 0, 0, 0, 0, 0, 0 };
            fixed (byte* p = &data0)
            {
                for (int i = 0; i < head.Length; i++)
                    p[i] = head[i];
            }
        }

        /// <summary>
        /// One 4-byte page-table entry of the 14 file: [0] record count, [1..3] file offset of
        /// the page's records (24-bit big-endian). Returns the next page's offset, or 0 when it
        /// no longer fits in 24 bits.
        /// </summary>
        public static unsafe int Func03(int offset, byte count, ref byte data0)
        {
            int next = offset + count * 32;
            if (next > 0xFFFFFF)
                return 0;
            fixed (byte* p = &data0)
            {
                p[0] = count;
                p[1] = (byte)(offset >> 16);
                p[2] = (byte)(offset >> 8);
                p[3] = (byte)offset;
            }
            return next;
        }
        #endregion
    }
}
