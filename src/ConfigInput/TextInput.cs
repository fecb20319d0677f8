/*
 * Holds the settings of one text-input control and converts them four ways: into a fixed-offset
 * byte record with GetByte and back with CreatFromStream, into named SerializationInfo entries and
 * back, and into copies with Clone. Each screen point is held twice, as a Cpoint and as an "x,y"
 * string whose setter parses it into that Cpoint, so every load or copy path rebuilds the strings
 * from the points after setting them. Addresses and colours are likewise mirrored as hex text,
 * which changes the number only when it parses. Tp_Code and FEorFD set each other, which keeps the
 * code at 0xFE06 or 0xFD06. PositionChange rescales all five points in place for a zoomed image.
 */
using System;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class TextInput : InputBase
    {
        /// <summary>
        /// Scratch rectangle used only by PositionChange to hold each scaled point; only its X and
        /// Y are read, and its 10x10 size is never used.
        /// </summary>
        System.Drawing.Rectangle fRect;  //鼠标打开的区域

        /// <summary>
        /// Only an exactly empty Var_Name gets the fixed label; a null name falls to the else
        /// branch and is returned as null. CreatFromStream writes this value back into Var_Name.
        /// </summary>
        public override string Desc
        {
            get
            {
                    if (Var_Name == "")
                        return "ASCII Text Input";
                    else
                        return Var_Name;
             
            }
        }


        /**
         * 区间的坐标描述 从左到右，从上到下
         * 反应在文本数据中的坐标为  8位x坐标  8位y坐标   8位x坐标 8位y坐高
         */
        private Cpoint Cp = new Cpoint();
        /// <summary>
        /// Marker byte that GetByte writes at offsets 16, 32 and 48 of the record; being public and
        /// not const, changing it changes every record emitted afterwards.
        /// </summary>
        public byte ConstCode = 0xFE;

        private string _VarStrPoint;
        /// <summary>
        /// Backing store for VP_Len_Max; it is only touched through that property, so DataLen
        /// follows it.
        /// </summary>
        private byte FVP_Len_Max;

         /// <summary>
         /// Text forms "x,y" of the points, each set through its property, whose setter parses the
         /// text into the matching Cpoint.
         /// </summary>
         private string _Area_Start;
         private string _Area_End;
         private byte FLib_Id;
         private string _TextColor;
         /// <summary>
         /// Kept through serialization and Clone but not part of the byte record that GetByte
         /// writes.
         /// </summary>
         private System.Drawing.Color _ShowColor;

        private byte r = new byte();
        private byte g = new byte();
        private byte b = new byte();

        /// <summary>
        /// 键盘按键区1
        /// </summary>
         private string _Area_KB_SPositon;
         private string _Area_KB_EPositon;
        /// <summary>
        /// 文件键盘输入文字的位置
        /// </summary>
         private string _Key_DisPosition;

         /// <summary>
         /// Defaults are assigned through the properties so their side effects run: VP_Len_Max = 2
         /// also sets DataLen, FEorFD = true pins Tp_Code to 0xFE06, and each "0,0" string parses
         /// into a zero Cpoint, so every point holds a value before any other member reads it. The
         /// serialization constructor does not run this body.
         /// </summary>
         public TextInput()
         {
             Layer_Gama = 0;
             Font_Hor = 16;
             Font_Ver = 16;
             DataLen = 2;
             PIC_KB = -1;
             FEorFD = true;
             Area_KB_SPositon = "0,0";
             Area_KB_EPositon = "0,0";

             Area_Start = "0,0";
             Area_End = "0,0";
             Key_DisPosition = "0,0";
             Scan_Return_Mode = 0x00; //页面切换后不返回

             VP_Len_Max = 2;
             // Fixed help text; the serialization constructor assigns the same text, because
             // FTDesc is never stored.
             FTDesc = "1.Create buttons in particular position on designated image ID to input words\r\n" +
                               "2.Max length of text variable is 0x7B (words). End mark 0xFFFF will be added in the end of text data, so the space of text data is VP_Len_Max + 1.\r\n"+
                               "3.Use user-defined font files to change fonts, sizes for texts.";
         }
         #region
         string _FTDesc;
         public string FTDesc
         {
             get { return _FTDesc; }
             set { _FTDesc = value; }
         }
         #endregion
         /// <summary>
         /// Returns a fresh default instance with nothing copied; Clone is the copying path.
         /// </summary>
         public override InputBase New()
         {
             return new TextInput();
         }
         /// <summary>
         /// Builds a four-entry row whose first entry is the fixed text "5", followed by DataLen,
         /// DataConfig and the address text as entered, which can differ from VarPoint when that
         /// text did not parse.
         /// </summary>
         public override string[] GetInitData()
         {
             return new string[]{"5",
                             DataLen.ToString(),
                                               DataConfig,
                                               VarStrPoint
                    };
         }
         /// <summary>
         /// A null Var_Name is replaced with "" first so the last entry is never null. The address
         /// is shown as 0x plus four uppercase hex digits, e.g. VarPoint 4096 gives "0x1000".
         /// </summary>
         public override string[] GetPoint()
         {
             if (Var_Name == null) Var_Name = "";
             return new string[]{Pic_Id.ToString(),
                              "0x" + VarPoint.ToString("X4"),
                              "Text Input",
                              Var_Name
                    };
         }

        /// <summary>
        /// 改变图片X，Y的缩放
        /// </summary>
        /// <param name="xZoom"></param>
        /// <param name="yZoom"></param>
         public void PositionChange(float xZoom, float yZoom)
         {
             // Each point is scaled and rounded half up by adding 0.5 before truncating: X = 101
             // with xZoom 1.5 gives 151.5 + 0.5 = 152, and X = 100 gives 150.5, which truncates to
             // 150. The shared Cp scratch point carries the result into the property.
             fRect = new System.Drawing.Rectangle((int)(Scan_Area_Start.X * xZoom + 0.5), (int)(Scan_Area_Start.Y * yZoom + 0.5), 10, 10);
             Cp.X = (ushort)fRect.X; Cp.Y = (ushort)fRect.Y;
             Scan_Area_Start = Cp;

             fRect = new System.Drawing.Rectangle((int)(Scan_Area_End.X * xZoom + 0.5), (int)(Scan_Area_End.Y * yZoom + 0.5), 10, 10);
             Cp.X = (ushort)fRect.X; Cp.Y = (ushort)fRect.Y;
             Scan_Area_End = Cp;

             fRect = new System.Drawing.Rectangle((int)(Area_KB_Positon.X * xZoom + 0.5), (int)(Area_KB_Positon.Y * yZoom + 0.5), 10, 10);
             Cp.X = (ushort)fRect.X; Cp.Y = (ushort)fRect.Y;
             Area_KB_Positon = Cp;

             fRect = new System.Drawing.Rectangle((int)(Area_KB_Start.X * xZoom + 0.5), (int)(Area_KB_Start.Y * yZoom + 0.5), 10, 10);
             Cp.X = (ushort)fRect.X; Cp.Y = (ushort)fRect.Y;
             Area_KB_Start = Cp;

             fRect = new System.Drawing.Rectangle((int)(Area_KB_End.X * xZoom + 0.5), (int)(Area_KB_End.Y * yZoom + 0.5), 10, 10);
             Cp.X = (ushort)fRect.X; Cp.Y = (ushort)fRect.Y;
             Area_KB_End = Cp;

             // The "x,y" strings are rebuilt last from the scaled points; their setters parse them
             // and reassign the same coordinates, so strings and points agree after the call.
             Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
             Area_KB_EPositon = Area_KB_End.X.ToString() + "," +Area_KB_End.Y.ToString();
             Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();

             Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
             Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
         }
         #region SerializableSupport
         /// <summary>
         /// Runs instead of the default constructor, so only field initializers apply first:
         /// _FEorFD starts true, _Tp_Code starts at 0xFE06, and other fields stay zero or null
         /// until read here.
         /// </summary>
         public TextInput(SerializationInfo info, StreamingContext context)
             : base(info, context)
         {
             try
             {
                 
                     // A missing key anywhere from here to the inner try throws to the outer
                     // catch, which shows the message and leaves the object partly loaded, with
                     // the fields not yet read at zero or null.
                     VarPoint = info.GetUInt16("VarPoint");
                     VP_Len_Max = info.GetByte("VP_Len_Max");

                     Scan_Mode = info.GetByte("Scan_Mode");
                     Lib_Id = info.GetByte("Lib_Id");
                     Font_Hor = info.GetByte("Font_Hor");
                     Font_Ver = info.GetByte("Font_Ver");
                     Cusor_Color = info.GetByte("Cusor_Color");
                     DisColor = info.GetUInt16("DisColor");
                     ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
                     Scan_Area_Start = (Cpoint)info.GetValue("Scan_Area_Start", typeof(Cpoint));
                     Scan_Area_End = (Cpoint)info.GetValue("Scan_Area_End", typeof(Cpoint));
                     KB_Source = info.GetByte("KB_Source");
                     PIC_KB = info.GetInt16("PIC_KB");
                     Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
                     Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
                     Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));

                     // The string forms are not in the stream; they are rebuilt from the loaded
                     // points, and each setter reparses the text into the same point.
                     Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();

                     Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();

                     Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
                     Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
                     Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();


                     // Hex texts derived from the numbers, e.g. DisColor 0xF800 gives "F800";
                     // their setters parse it straight back, so the numbers are unchanged.
                     VarStrPoint = VarPoint.ToString("X4");
                     TextColor = DisColor.ToString("X4");



                     // These four keys are read in order inside their own try so that a stream
                     // lacking them still loads. The first missing key skips the rest, leaving
                     // FEorFD at its initializer value of true and the later fields at zero.
                     try
                     {
                         FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));


                         Scan_Return_Mode = info.GetByte("Scan_Return_Mode");
                         DISPLAY_EN = info.GetByte("DISPLAY_EN");

                         Layer_Gama = info.GetByte("Layer_Gama");
                     }
                     catch
                     { }
                         FTDesc = "1.Create buttons in particular position on designated image ID to input words\r\n" +
                               "2.Max length of text variable is 0x7B (words). End mark 0xFFFF will be added in the end of text data, so the space of text data is VP_Len_Max + 1.\r\n"+
                               "3.Use user-defined font files to change fonts, sizes for texts.";
                     
               

             }
             catch (Exception e)
             {
                 Globel.MessageShow(e.Message);
             }
         }

         /// <summary>
         /// Every key written here is read back by the serialization constructor under the same
         /// name, so renaming one side breaks loading. The reader treats FEorFD and the three keys
         /// after it as optional. Tp_Code is stored only through FEorFD.
         /// </summary>
         public override void GetObjectData(SerializationInfo info, StreamingContext context)
         {
             base.GetObjectData(info, context);
             info.AddValue("VarPoint", VarPoint);
             info.AddValue("VP_Len_Max", VP_Len_Max);

             info.AddValue("Scan_Mode", Scan_Mode);
             info.AddValue("Lib_Id", Lib_Id);
             info.AddValue("Font_Hor", Font_Hor);
             info.AddValue("Font_Ver", Font_Ver);
             info.AddValue("Cusor_Color", Cusor_Color);
             info.AddValue("DisColor", DisColor);
             info.AddValue("ShowColor", ShowColor);
             info.AddValue("Scan_Area_Start", Scan_Area_Start);
             info.AddValue("Scan_Area_End", Scan_Area_End);
             info.AddValue("KB_Source", KB_Source);
             info.AddValue("PIC_KB", PIC_KB);
             info.AddValue("Area_KB_Start", Area_KB_Start);
             info.AddValue("Area_KB_End", Area_KB_End);
             info.AddValue("Area_KB_Positon", Area_KB_Positon);

             info.AddValue("FEorFD", FEorFD);

             info.AddValue("Scan_Return_Mode", Scan_Return_Mode);
             info.AddValue("DISPLAY_EN", DISPLAY_EN);

             info.AddValue("Layer_Gama", Layer_Gama);
         }
#endregion

         private ushort _VarPoint;
         public ushort VarPoint
        {
            get { return _VarPoint; }
            set
            {
                    _VarPoint = value;
            }
        }   /// VarPoint 变量地址
        
        /// <summary>
        /// Keeps the text exactly as given but updates VarPoint only when the text parses as plain
        /// hex within 0 to FFFF. "1000" sets 0x1000, while "0x1000", "10000" or null leave VarPoint
        /// unchanged, and the text and number then disagree.
        /// </summary>
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out p))
                {

                    VarPoint = p;
                }
            }
        }
        private byte _Layer_Gama;
        public byte Layer_Gama
        {
            get { return _Layer_Gama; }
            set { _Layer_Gama = value; }
        }

        private byte _DISPLAY_EN;
        public byte DISPLAY_EN
        {
            get { return _DISPLAY_EN; }
            set { _DISPLAY_EN = value; }
        }
        private byte _Scan_Return_Mode;
        public byte Scan_Return_Mode
        {
            get { return _Scan_Return_Mode; }
            set { _Scan_Return_Mode = value; }
        }
        /// <summary>
        /// Both the getter and the setter write DataLen, so even reading VP_Len_Max resets DataLen
        /// to this value. GetByte emits it at offset 19.
        /// </summary>
        public byte VP_Len_Max       /// VP_Len_Max 变量存储最大长度
        {
            get { DataLen = FVP_Len_Max; return FVP_Len_Max; }
            set { DataLen = value; FVP_Len_Max = value; }
        }
        private byte _Scan_Mode;
        public byte Scan_Mode
        {
            get { return _Scan_Mode; }
            set { _Scan_Mode = value; }
        }


        private byte _N_Dot;
        public byte N_Dot
        {
            get { return _N_Dot; }
            set { _N_Dot = value; }
        }
        private Cpoint _Scan_Area_Start;
        public Cpoint Scan_Area_Start   //扫描区开始位置
        {
            get { return _Scan_Area_Start; }
            set { _Scan_Area_Start = value; }
        }

        private Cpoint _Scan_Area_End;
        public Cpoint Scan_Area_End   //扫描区结束位置
        {
            get { return _Scan_Area_End; }
            set { _Scan_Area_End = value; }
        }

         /// <summary>
         /// The setter splits on ',' and uses int.Parse, then casts to ushort. "10, 20" gives
         /// (10,20) because surrounding spaces are allowed, parts after a second comma are ignored,
         /// and "-1" wraps to 65535 in the default unchecked context. Text with no comma, a
         /// non-numeric part or null throws after the string field is already updated.
         /// </summary>
         public string Area_Start   //扫描区开始位置
         {
             get { return _Area_Start; }
             set
             {
                 _Area_Start = value;
                 string[] xy = _Area_Start.Split(',');

                 int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                 Cpoint c = new Cpoint();
                 c.X = (ushort)x; c.Y = (ushort)y;
                 Scan_Area_Start = c;
             }
         }


         /// <summary>
         /// Same parsing rules as Area_Start; the result becomes Scan_Area_End, which GetByte
         /// clamps to the screen.
         /// </summary>
         public string Area_End   //扫描区结束位置
         {
             get { return _Area_End; }
             set
             {
                 _Area_End = value;
                 string[] xy = _Area_End.Split(',');

                 int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                 Cpoint c = new Cpoint();
                 c.X = (ushort)x; c.Y = (ushort)y;
                 Scan_Area_End = c;
             }
         }


         private ushort _DisColor;
         /// <summary>
         /// 16-bit display colour sent high byte first at offsets 25 and 26; TextColor holds its
         /// hex text.
         /// </summary>
         public ushort DisColor
        {
            get { return _DisColor; }
            set { _DisColor = value; }
        }            //!< 文本显示颜色

         public byte Lib_Id
         {
             get
             {
                 return FLib_Id;
             }
             set
             {
                 FLib_Id = value;
             }
         }   //!< 文字所属库名    
        private byte _Font_Hor;
        public byte Font_Hor           /// 水平放大倍数	1~8	0x00	不放大
        {
            get { return _Font_Hor; }
            set { _Font_Hor = value; }
        }
        private byte _Font_Ver;
        public byte Font_Ver               /// 垂直放大倍数	1~8	0x00	不放大
        {
            get { return _Font_Ver; }
            set { _Font_Ver = value; }
        }
        private byte _Cusor_Color;
        public byte Cusor_Color                /// 光标颜色
        {
            get { return _Cusor_Color; }
            set { _Cusor_Color = value; }
        }
        private byte _KB_Source;
        public byte KB_Source
        {
            get { return _KB_Source; }
            set { _KB_Source = value; }
        } //!< 选择键盘源
        private short _PIC_KB;
        public short PIC_KB
        {
            get { return _PIC_KB; }
            set { _PIC_KB = value; }
        }  //!< 如果键盘源是图片，指定图片ID   int


         /// <summary>
         /// Works like VarStrPoint: DisColor changes only when the text parses as hex within 16
         /// bits, but the text is stored either way, so after an invalid entry TextColor shows text
         /// that DisColor does not match.
         /// </summary>
         public string TextColor
         {
             get
             {
                 return _TextColor;
             }
             set
             {
                 ushort p = 0;
                 if (ushort.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out p))
                 {
                     DisColor = p;
                 }
                 _TextColor = value;
             }
         }

         public System.Drawing.Color ShowColor
         {
             get
             {
                 return _ShowColor;
             }
             set
             {
                 _ShowColor = value;
             }
         }

         private Cpoint _Area_KB_Start;
        public Cpoint Area_KB_Start  //!< 显示键盘区域开始位置
        {
            get { return _Area_KB_Start; }
            set { _Area_KB_Start = value; }
        }


        private Cpoint _Area_KB_End;
        public Cpoint Area_KB_End //!< 显示键盘区域结束位置
        {
            get { return _Area_KB_End; }
            set { _Area_KB_End = value; }
        }

         /// <summary>
         /// 键盘区域的起点
         /// </summary>
         public string Area_KB_SPositon
         {
             get { return _Area_KB_SPositon; }
             // Parses the same way as Area_Start and writes Area_KB_Start, which GetByte emits
             // unclamped at offsets 40 to 43.
             set
             {
                 _Area_KB_SPositon = value;
                 string[] xy = _Area_KB_SPositon.Split(',');

                 int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                 Cpoint c = new Cpoint();
                 c.X = (ushort)x; c.Y = (ushort)y;
                 Area_KB_Start = c;
             }
         }

         /// <summary>
         /// 键盘区域的终点
         /// </summary>
         public string Area_KB_EPositon
         {
             get { return _Area_KB_EPositon; }
             // Writes Area_KB_End, which GetByte clamps to the screen at offsets 44 to 47.
             set
             {
                 _Area_KB_EPositon = value;
                 string[] xy = _Area_KB_EPositon.Split(',');

                 int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                 Cpoint c = new Cpoint();
                 c.X = (ushort)x; c.Y = (ushort)y;
                 Area_KB_End = c;
             }
         }


        private Cpoint _Area_KB_Positon;
        public Cpoint Area_KB_Positon	//!< 键盘输入时显示文字的位置
        {
            get { return _Area_KB_Positon; }
            set { _Area_KB_Positon = value; }
        }

         /// <summary>
         /// 键盘上显示文字的位置
         /// </summary>
         public string Key_DisPosition
         {
             get { return _Key_DisPosition; }
             // Writes Area_KB_Positon, which GetByte clamps in the same way as the area ends and
             // places at offsets 49 to 52.
             set
             {
                 _Key_DisPosition = value;
                 string[] xy = _Key_DisPosition.Split(',');

                 int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                 Cpoint c = new Cpoint();
                 c.X = (ushort)x; c.Y = (ushort)y;
                 Area_KB_Positon = c;
             }
         }

         /// <summary>
         /// Starts at 0xFE06 to match the initial true of _FEorFD, so the two agree before any
         /// setter runs.
         /// </summary>
         private ushort _Tp_Code = 0xFE06;
         /// <summary>
         /// Tp_Code and FEorFD call each other's setters, and the != check stops the loop once the
         /// value settles. Any value other than 0xFE06 ends up as 0xFD06: setting 0x1234 stores it
         /// and sets FEorFD false, which sets 0xFD06, which sets FEorFD false again, and that
         /// setter then finds no change.
         /// </summary>
         public override ushort Tp_Code
         {
             get
             {
                 return _Tp_Code;
             }
             set
             {
                 if (_Tp_Code != value)
                 {
                     _Tp_Code = value;
                     if (_Tp_Code == 0xFE06)
                     {
                         FEorFD = true;
                     }
                     else
                         FEorFD = false;

                 }
             }
         }
         private bool _FEorFD = true;
         /// <summary>
         /// True selects code 0xFE06 and false selects 0xFD06 through the Tp_Code setter, so this
         /// flag is how Tp_Code is carried through serialization and Clone.
         /// </summary>
         public bool FEorFD
         {
             get
             {
                 return _FEorFD;
             }
             set
             {
                 _FEorFD = value;
                 if (_FEorFD)
                 {
                     Tp_Code = 0xFE06;
                 }
                 else
                     Tp_Code = 0xFD06;
             }
         }


         /// <summary>
         /// Fills the record returned by base.GetByte(), which needs at least 57 bytes because
         /// offsets up to 56 are written here. Sixteen-bit values go high byte first: VarPoint
         /// 0x1234 becomes 0x12 at offset 17 and 0x34 at 18, and PIC_KB -1 becomes 0xFF 0xFF.
         /// </summary>
         public override byte[] GetByte()
         {
             byte[] bt = base.GetByte();

             bt[16] = ConstCode; ///保留位
             bt[17] = (byte)(VarPoint >> 8);
             bt[18] = (byte)VarPoint;

             bt[19] = VP_Len_Max;
             bt[20] = Scan_Mode;
             bt[21] = Lib_Id;
             bt[22] = Font_Hor;
             bt[23] = Font_Ver;
             bt[24] = Cusor_Color;
             bt[25] = (byte)(DisColor >> 8);
             bt[26] = (byte)DisColor;
             bt[27] = (byte)(Scan_Area_Start.X >> 8);
             bt[28] = (byte)Scan_Area_Start.X;
             bt[29] = (byte)(Scan_Area_Start.Y >> 8);
             bt[30] = (byte)Scan_Area_Start.Y;

             bt[31] = Scan_Return_Mode;  //是否页面切换后返回
             bt[32] = ConstCode;

             // End points are clamped to the last pixel. With Globel.Width 800, an end X of 900 is
             // written as 799, while 500 is kept. Start points are written as they are.
             ushort xMax = (ushort)(Globel.Width - 1);
             ushort yMax = (ushort)(Globel.Height - 1);

             if (Scan_Area_End.X < Globel.Width)
                 xMax = Scan_Area_End.X;
             if (Scan_Area_End.Y < Globel.Height)
                 yMax = Scan_Area_End.Y;

             bt[33] = (byte)(xMax >> 8);
             bt[34] = (byte)xMax;
             bt[35] = (byte)(yMax >> 8);
             bt[36] = (byte)yMax;

             bt[37] = KB_Source;
             bt[38] = (byte)(PIC_KB >> 8);
             bt[39] = (byte)PIC_KB;
             bt[40] = (byte)(Area_KB_Start.X >> 8);
             bt[41] = (byte)Area_KB_Start.X;
             bt[42] = (byte)(Area_KB_Start.Y >> 8);
             bt[43] = (byte)Area_KB_Start.Y;

             // The bounds are reset before each point because the previous point overwrote xMax
             // and yMax.
             xMax = (ushort)(Globel.Width - 1);
             yMax = (ushort)(Globel.Height - 1);

             if (Area_KB_End.X < Globel.Width)
                 xMax = Area_KB_End.X;
             if (Area_KB_End.Y < Globel.Height)
                 yMax = Area_KB_End.Y;

             bt[44] = (byte)(xMax >> 8);
             bt[45] = (byte)xMax;
             bt[46] = (byte)(yMax >> 8);
             bt[47] = (byte)yMax;

             bt[48] = ConstCode;

             xMax = (ushort)(Globel.Width - 1);
             yMax = (ushort)(Globel.Height - 1);

             if (Area_KB_Positon.X < Globel.Width)
                 xMax = Area_KB_Positon.X;
             if (Area_KB_Positon.Y < Globel.Height)
                 yMax = Area_KB_Positon.Y;

             bt[49] = (byte)(xMax >> 8);
             bt[50] = (byte)xMax;
             bt[51] = (byte)(yMax >> 8);
             bt[52] = (byte)yMax;

             bt[53] = DISPLAY_EN;
             bt[56] = 0;
             bt[55] = 0;

             // Maps Layer_Gama from a 0 to 100 scale onto 0 to 255 with integer division: 50 gives
             // 12750 / 100 = 127. CreatFromStream reverses this with rounding.
             bt[54] = (byte)(255 * Layer_Gama / 100);

             return bt;
         }


         /// <summary>
         /// Reads the record back at the offsets GetByte uses, high byte first, after
         /// base.CreatFromStream has run. Coordinates are taken as stored, without the clamping
         /// GetByte applies, and offsets 16 and 48 are not read. The Tp_Code from offsets 14 and 15
         /// is normalised by its setter, so any code other than 0xFE06 becomes 0xFD06.
         /// </summary>
         public override void CreatFromStream(byte[] bt)
         {
             base.CreatFromStream(bt);
             //tp code
             Tp_Code = (ushort)((bt[14] << 8) + bt[15]);

             VarPoint = (ushort)((bt[17] << 8) + bt[18]);
             VP_Len_Max = bt[19];

             Scan_Mode = bt[20];
             Lib_Id = bt[21];
             Font_Hor = bt[22];
             Font_Ver = bt[23];
             Cusor_Color = bt[24];
             DisColor = (ushort)((bt[25] << 8) + bt[26]);

             ushort x = (ushort)((bt[27] << 8) + bt[28]);
             ushort y = (ushort)((bt[29] << 8) + bt[30]);
             Cpoint p = new Cpoint();
             p.X = x; p.Y = y;
             Scan_Area_Start = p;

             Scan_Return_Mode = bt[31];
             bt[32] = ConstCode;
             x = (ushort)((bt[33] << 8) + bt[34]);
             y = (ushort)((bt[35] << 8) + bt[36]);
             p = new Cpoint();
             p.X = x; p.Y = y;
             Scan_Area_End = p;
             KB_Source = bt[37];

             // The signed cast restores negative picture IDs: bytes 0xFF 0xFF give 65535, which
             // casts to -1.
             PIC_KB = (short)((bt[38] << 8) + bt[39]);

             x = (ushort)((bt[40] << 8) + bt[41]);
             y = (ushort)((bt[42] << 8) + bt[43]);
             p = new Cpoint();
             p.X = x; p.Y = y;
             Area_KB_Start = p;

             x = (ushort)((bt[44] << 8) + bt[45]);
             y = (ushort)((bt[46] << 8) + bt[47]);
             p = new Cpoint();
             p.X = x; p.Y = y;
             Area_KB_End = p;


             x = (ushort)((bt[49] << 8) + bt[50]);
             y = (ushort)((bt[51] << 8) + bt[52]);

             p = new Cpoint();
             p.X = x; p.Y = y;
             Area_KB_Positon = p;

             DISPLAY_EN = bt[53];


             // The strings and hex texts are rebuilt so they match the points and numbers just
             // read, the same way the serialization constructor does it.
             Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();

             Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();

             Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
             Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
             Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();


             VarStrPoint = VarPoint.ToString("X4");
             TextColor = DisColor.ToString("X4");


             // Tp_Code was already normalised by its setter, so this reassigns the flag to the
             // value it already holds.
             if (Tp_Code == 0xFE06)
                 FEorFD = true;
             else
                 FEorFD = false;

             // An empty Var_Name becomes "ASCII Text Input"; a non-empty name is written back
             // unchanged.
             Var_Name = Desc;
             // Inverse of the mapping in GetByte, rounded to nearest by adding 127 before dividing
             // by 255. Byte 127 gives (12700 + 127) / 255 = 50, so a value of 50 survives the
             // round trip, and 33 goes to 84 and back to 33.
             Layer_Gama = (byte)((100 * bt[54] + 127) / 255);
         }

         /// <summary>
         /// 用于存储转换之后的数据
         /// </summary>
         byte[] byt = new byte[64];
         /// <summary>
         /// Returns the same 64-byte array instance on every call, so anything written into it is
         /// seen by every caller.
         /// </summary>
         public override byte[] TargetBytes
         {
             get { return byt; }
         }

         /// <summary>
         /// Builds a fresh instance through the default constructor, then copies values property by
         /// property. The string forms are rebuilt from the copied points and reparsed, so they
         /// agree with the points. Of the base members, only Pic_Id, Pic_Next, Pic_On and the
         /// Keying and IVR group are assigned here; Tp_Code is carried by FEorFD.
         /// </summary>
         public override InputBase Clone()
         {
             TextInput p = (new TextInput()) as TextInput;
             p.VarPoint = VarPoint;
             p.VP_Len_Max = VP_Len_Max;

             p.Scan_Mode = Scan_Mode;
             p.Lib_Id = Lib_Id;
             p.Font_Hor = Font_Hor;
             p.Font_Ver = Font_Ver;
             p.Cusor_Color = Cusor_Color;
             p.DisColor = DisColor;
             p.ShowColor = ShowColor;
             p.Scan_Area_Start = Scan_Area_Start;
             p.Scan_Area_End = Scan_Area_End;
             p.KB_Source = KB_Source;
             p.PIC_KB = PIC_KB;
             p.Area_KB_Start = Area_KB_Start;
             p.Area_KB_End = Area_KB_End;
             p.Area_KB_Positon = Area_KB_Positon;


             p.Pic_Id = Pic_Id;
             p.Pic_Next = Pic_Next;
             p.Pic_On = Pic_On;

             p.Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
             p.Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();

             p.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
             p.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
             p.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();

             p.VarStrPoint = VarPoint.ToString("X4");
             p.TextColor = DisColor.ToString("X4");
             p.Scan_Return_Mode = Scan_Return_Mode;
             p.DISPLAY_EN = DISPLAY_EN;

             p.Keying = Keying;
             p.KeyCode = KeyCode;
             p.IVRing = IVRing;
             p.IVRCode = IVRCode;
             p.IVRLen = IVRLen;

             p.FEorFD = FEorFD;
             p.Layer_Gama = Layer_Gama;



             return p;
         }
         /// <summary>
         /// Same copy as Clone, except that VarAdder is applied as the new address text. It
         /// replaces VarPoint only when it parses as hex; otherwise the clone keeps the source
         /// address while VarStrPoint shows VarAdder.
         /// </summary>
         public override InputBase Clone(string VarAdder)
         {
             TextInput p = (new TextInput()) as TextInput;
             p.VarPoint = VarPoint;
             p.VP_Len_Max = VP_Len_Max;

             p.Scan_Mode = Scan_Mode;
             p.Lib_Id = Lib_Id;
             p.Font_Hor = Font_Hor;
             p.Font_Ver = Font_Ver;
             p.Cusor_Color = Cusor_Color;
             p.DisColor = DisColor;
             p.ShowColor = ShowColor;
             p.Scan_Area_Start = Scan_Area_Start;
             p.Scan_Area_End = Scan_Area_End;
             p.KB_Source = KB_Source;
             p.PIC_KB = PIC_KB;
             p.Area_KB_Start = Area_KB_Start;
             p.Area_KB_End = Area_KB_End;
             p.Area_KB_Positon = Area_KB_Positon;


             p.Pic_Id = Pic_Id;
             p.Pic_Next = Pic_Next;
             p.Pic_On = Pic_On;

             p.Area_KB_SPositon = Area_KB_Start.X.ToString() + "," + Area_KB_Start.Y.ToString();
             p.Area_KB_EPositon = Area_KB_End.X.ToString() + "," + Area_KB_End.Y.ToString();

             p.Area_Start = Scan_Area_Start.X.ToString() + "," + Scan_Area_Start.Y.ToString();
             p.Area_End = Scan_Area_End.X.ToString() + "," + Scan_Area_End.Y.ToString();
             p.Key_DisPosition = Area_KB_Positon.X.ToString() + "," + Area_KB_Positon.Y.ToString();

             p.VarStrPoint = VarPoint.ToString("X4");
             p.TextColor = DisColor.ToString("X4");
             p.Scan_Return_Mode = Scan_Return_Mode;
             p.DISPLAY_EN = DISPLAY_EN;

             // Must come after the hex text copied above, or that line would overwrite the new
             // address.
             p.VarStrPoint = VarAdder;

             p.Keying = Keying;
             p.KeyCode = KeyCode;
             p.IVRing = IVRing;
             p.IVRCode = IVRCode;
             p.IVRLen = IVRLen;

             p.FEorFD = FEorFD;
             p.Layer_Gama = Layer_Gama;

             return p;
         }
    }
}
