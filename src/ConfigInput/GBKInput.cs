/*
 * Holds the settings of a GBK text-input element and moves them between three forms: editable
 * properties, .NET serialization entries, and a 64-byte configuration stream. Each coordinate is
 * kept both as a Cpoint and as "x,y" text. The text setters parse into the points. Every load,
 * scale or clone path rewrites the text afterwards so the two forms agree. Tp_Code and FEorFD keep
 * each other in step through their setters. GetByte and CreatFromStream share one fixed layout of
 * big-endian fields from byte 16 on, so both must change together.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;

namespace BizDraw.ConfigInput
{
    /// <summary>
    /// 汉字输入：从键盘或展示区域直接输入汉字或拼音。
    /// </summary>
    [Serializable]
    public class GBKInput : InputBase
    {
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty. A null Var_Name is
        /// returned as null, which matters where CreatFromStream writes Desc back into Var_Name.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "GBK Input";
                return Var_Name;
            }
        }
        /// <summary>
        /// Scratch point that PositionChange fills with each scaled coordinate before assigning it
        /// to a property.
        /// </summary>
        Cpoint Cp = new Cpoint();
        /// <summary>
        /// Written unchanged to byte 16 by GetByte. CreatFromStream does not read it back, so a
        /// loaded object keeps this initializer value.
        /// </summary>
        public byte ConstCode = 0xfe;
        /// <summary>
        /// Last text assigned through TextColor, stored even when it fails to parse, so it can
        /// differ from Color0.
        /// </summary>
        string _TextColor;
        string _TextColor1;
        /// <summary>
        /// Scratch rectangle that PositionChange uses only to hold each rounded coordinate pair.
        /// </summary>
        Rectangle fRect;

        /// <summary>
        /// Every coordinate text starts as "0,0", which the string setters parse into zero points.
        /// PIC_KB starts at -1, which GetByte writes as 0xFF 0xFF, and FEorFD = true keeps Tp_Code
        /// at 0xFE06. Only this constructor sets Scan_Return_Mode to 0xAA; the deserialization
        /// constructor leaves it 0 unless the stream supplies it.
        /// </summary>
        public GBKInput()
        {
            Scan_Dis = 1;
            VP_Len_Max = 1;
            Font_Scale1 = 16;
            Font_Scale2 = 16;
            PIC_KB = -1;
            FEorFD = true;
            Area_KB_SPositon = "0,0";
            Area_KB_EPositon = "0,0";
            Area_Start = "0,0";
            Area_End = "0,0";
            Key_DisPosition = "0,0";
            Area_Disp = "0,0";
            Scan_Return_Mode = 0xaa;
            FTDesc = "1：通过键盘设置，实现输入效果\r\n" +
                     "2：文本变量最大长度，字（Word）数目，0x01-0x7B；文本保存到指定地址时，自动在文本结束处加上0xFFFF作为结束符；录入的文本变量实际可能占用最大变量空间＝VP_Len_Max＋1\r\n" +
                     "3：通过字库设置，设置显示效果的同时，还可设置录入过程时的显示效果和显示位置，使应用效果更加友好";
        }
        /// <summary>
        /// Help text set by both constructors. It is not serialized, and a clone gets it from the
        /// parameterless constructor.
        /// </summary>
        string _FTDesc;
        public string FTDesc { get => _FTDesc; set => _FTDesc = value; }
        /// <summary>
        /// Returns a fresh instance with constructor defaults, not a copy; Clone is the member that
        /// duplicates settings.
        /// </summary>
        public override InputBase New()
        {
            return new GBKInput();
        }
        /// <summary>
        /// Builds a display row: picture id, the variable address as 0x plus four hex digits
        /// (0x1A2B for 6699), the fixed type label, and the name. A null Var_Name is replaced by ""
        /// first, which changes the object itself.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + VarPoint.ToString("X4"), "GBK Input", Var_Name };
        }
        byte _Scan_Return_Mode;
        /// <summary>
        /// Written to byte 31 of the stream and stored as an optional serialization entry.
        /// </summary>
        public byte Scan_Return_Mode { get => _Scan_Return_Mode; set => _Scan_Return_Mode = value; }
        /// <summary>
        /// Parses the text as hex into Color0, so "F800" gives 63488. The HexNumber style does not
        /// accept a 0x prefix. So "0xF800", like any unparsable or out-of-range text, leaves Color0
        /// unchanged while the text is still stored.
        /// </summary>
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                ushort nv = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out nv))
                {
                    Color0 = nv;
                }
                _TextColor = value;
            }
        }
        /// <summary>
        /// Same hex parsing as TextColor, feeding Color1.
        /// </summary>
        public string TextColor1
        {
            get
            {
                return _TextColor1;
            }
            set
            {
                ushort nv = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out nv))
                {
                    Color1 = nv;
                }
                _TextColor1 = value;
            }
        }
        /// <summary>
        /// 输入区域位置调整。
        /// 按缩放比例转换各坐标。
        /// </summary>
        public void PositionChange(float xZoom, float yZoom)
        {
            // Each coordinate is scaled and rounded half up by adding 0.5 before truncating: X =
            // 101 with xZoom = 1.5 gives 151.5 + 0.5 = 152. The rectangle only carries the rounded
            // pair, and its 10×10 size is not used. Results must fit 0 to 65535 for the ushort
            // casts.
            fRect = new Rectangle((int)(Area_KB_Positon.X * xZoom + 0.5), (int)(Area_KB_Positon.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Area_KB_Positon = Cp;//键盘添加坐标

            fRect = new Rectangle((int)(Area_KB_Start.X * xZoom + 0.5), (int)(Area_KB_Start.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Area_KB_Start = Cp;//键盘区域坐标

            fRect = new Rectangle((int)(Area_KB_End.X * xZoom + 0.5), (int)(Area_KB_End.Y * yZoom + 0.5), 10, 10);//键盘的结束坐标
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Area_KB_End = Cp;//键盘区域坐标

            fRect = new Rectangle((int)(Scan_Area_Start.X * xZoom + 0.5), (int)(Scan_Area_Start.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Scan_Area_Start = Cp;//输入区域开始坐标

            fRect = new Rectangle((int)(Scan_Area_End.X * xZoom + 0.5), (int)(Scan_Area_End.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Scan_Area_End = Cp;//输入区域结束坐标

            fRect = new Rectangle((int)(Scan_Area_Disp.X * xZoom + 0.5), (int)(Scan_Area_Disp.Y * yZoom + 0.5), 10, 10);
            Cp.X = (ushort)fRect.X;
            Cp.Y = (ushort)fRect.Y;
            Scan_Area_Disp = Cp;//输入显示坐标

            // The text forms are rewritten last so they equal the scaled points. Each string
            // setter also reparses its text and replaces the matching Cpoint property.
            Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            Area_Start = Scan_Area_Start.X + "," + Scan_Area_Start.Y;
            Area_End = Scan_Area_End.X + "," + Scan_Area_End.Y;
            Area_Disp = Scan_Area_Disp.X + "," + Scan_Area_Disp.Y;
        }
        /// <summary>
        /// Entry names must match those written by GetObjectData; renaming one breaks loading of
        /// files already saved. Text forms of coordinates, address and colours are not stored, so
        /// they are rebuilt from the loaded values below.
        /// </summary>
        public GBKInput(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Any failure among the required reads is shown through Globel.MessageShow and
            // swallowed. The object is then left holding only what was read before the failing
            // entry.
            try
            {
                VarPoint = info.GetUInt16("VarPoint");
                VP_Len_Max = info.GetByte("VP_Len_Max");
                Scan_Mode = info.GetByte("Scan_Mode");
                Lib_GBK1 = info.GetByte("Lib_GBK1");
                Lib_GBK2 = info.GetByte("Lib_GBK2");
                Font_Scale1 = info.GetByte("Font_Scale1");
                Font_Scale2 = info.GetByte("Font_Scale2");
                Cusor_Color = info.GetByte("Cusor_Color");
                Color0 = info.GetUInt16("Color0");
                ShowColor0 = (System.Drawing.Color)info.GetValue("ShowColor0", typeof(System.Drawing.Color));
                Color1 = info.GetUInt16("Color1");
                ShowColor1 = (System.Drawing.Color)info.GetValue("ShowColor1", typeof(System.Drawing.Color));
                PY_Disp_Mode = info.GetByte("PY_Disp_Mode");
                Scan_Area_Start = (Cpoint)info.GetValue("Scan_Area_Start", typeof(Cpoint));
                Scan_Area_End = (Cpoint)info.GetValue("Scan_Area_End", typeof(Cpoint));
                Scan_Area_Disp = (Cpoint)info.GetValue("Scan_Area_Disp", typeof(Cpoint));
                Scan_Dis = info.GetByte("Scan_Dis");
                KB_Source = info.GetByte("KB_Source");
                PIC_KB = info.GetInt16("PIC_KB");
                Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
                Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
                Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));
                Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
                Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
                Area_Start = Scan_Area_Start.X + "," + Scan_Area_Start.Y;
                Area_End = Scan_Area_End.X + "," + Scan_Area_End.Y;
                Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
                Area_Disp = Scan_Area_Disp.X + "," + Scan_Area_Disp.Y;
                VarStrPoint = VarPoint.ToString("X4");
                TextColor = Color0.ToString("X4");
                TextColor1 = Color1.ToString("X4");
                // These three entries are optional, and the first missing one skips the rest of
                // this block. So a stream without FEorFD also leaves Scan_Return_Mode and GBK_Type
                // at 0 even if they are present, while FEorFD and Tp_Code keep their initializer
                // values, true and 0xFE06.
                try
                {
                    FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
                    Scan_Return_Mode = info.GetByte("Scan_Return_Mode");
                    GBK_Type = info.GetByte("GBK_Type");
                }
                catch
                {
                }
                // FTDesc is not serialized, so the help text is restored here; keep it in step
                // with the copy in the parameterless constructor.
                FTDesc = "1：通过键盘设置，实现输入效果\r\n" +
                   "2：文本变量最大长度，字（Word）数目，0x01-0x7B；文本保存到指定地址时，自动在文本结束处加上0xFFFF作为结束符；录入的文本变量实际可能占用最大变量空间＝VP_Len_Max＋1\r\n" +
                   "3：通过字库设置，设置显示效果的同时，还可设置录入过程时的显示效果和显示位置，使应用效果更加友好";
            }
            catch (Exception ex)
            {
                Globel.MessageShow(ex.Message);
            }
        }
        /// <summary>
        /// The base entries are stored first. Every name added here is read back by the
        /// deserialization constructor, which treats FEorFD, Scan_Return_Mode and GBK_Type as
        /// optional. Tp_Code is saved only through FEorFD.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("VarPoint", VarPoint);
            info.AddValue("VP_Len_Max", VP_Len_Max);
            info.AddValue("Scan_Mode", Scan_Mode);
            info.AddValue("Lib_GBK1", Lib_GBK1);
            info.AddValue("Lib_GBK2", Lib_GBK2);
            info.AddValue("Font_Scale1", Font_Scale1);
            info.AddValue("Font_Scale2", Font_Scale2);
            info.AddValue("Cusor_Color", Cusor_Color);
            info.AddValue("Color0", Color0);
            info.AddValue("ShowColor0", ShowColor0);
            info.AddValue("Color1", Color1);
            info.AddValue("ShowColor1", ShowColor1);
            info.AddValue("PY_Disp_Mode", PY_Disp_Mode);
            info.AddValue("Scan_Area_Start", Scan_Area_Start);
            info.AddValue("Scan_Area_End", Scan_Area_End);
            info.AddValue("Scan_Area_Disp", Scan_Area_Disp);
            info.AddValue("Scan_Dis", Scan_Dis);
            info.AddValue("KB_Source", KB_Source);
            info.AddValue("PIC_KB", PIC_KB);
            info.AddValue("Area_KB_Start", Area_KB_Start);
            info.AddValue("Area_KB_End", Area_KB_End);
            info.AddValue("Scan_Return_Mode", Scan_Return_Mode);
            info.AddValue("Area_KB_Positon", Area_KB_Positon);
            info.AddValue("FEorFD", FEorFD);
            info.AddValue("GBK_Type", GBK_Type);
        }
        /// <summary>  
        /// 变量地址
        /// </summary>
        ushort _VarPoint;
        /// <summary>
        /// 16-bit variable address, written high byte first to bytes 17–18. VarStrPoint parses hex
        /// text into it.
        /// </summary>
        public ushort VarPoint
        {
            get => _VarPoint;
            set => _VarPoint = value;
        }
        //私有变量

        string _VarStrPoint;
        /// <summary>
        /// Stores the text first, then updates VarPoint only when the text is valid hex within 16
        /// bits. "2000" gives 0x2000, while "0x2000" or "" leaves VarPoint as it was.
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                ushort nv = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out nv))
                {
                    VarPoint = nv;
                }
            }
        }
        /// <summary>
        /// 输入变量的长度
        /// </summary>
        byte _VP_Len_Max;
        /// <summary>
        /// Written to byte 19; the constructor starts it at 1.
        /// </summary>
        public byte VP_Len_Max { get => _VP_Len_Max; set => _VP_Len_Max = value; }
        /// <summary>  
        /// 输入方式
        /// </summary>
        byte _Scan_Mode;
        public byte Scan_Mode { get => _Scan_Mode; set => _Scan_Mode = value; }
        byte _GBK_Type;
        /// <summary>
        /// Serialized as an optional entry and copied by Clone, but not part of the byte stream.
        /// </summary>
        public byte GBK_Type { get => _GBK_Type; set => _GBK_Type = value; }
        byte _Scan_Dis;
        /// <summary>
        /// Written to byte 45; the constructor starts it at 1.
        /// </summary>
        public byte Scan_Dis { get => _Scan_Dis; set => _Scan_Dis = value; }
        /// <summary>
        /// 汉字选择方式
        /// </summary>
        byte _PY_Disp_Mode;
        public byte PY_Disp_Mode
        {
            get => _PY_Disp_Mode;
            set => _PY_Disp_Mode = value;
        }

        /// <summary>
        /// 扫描输入区域的坐标
        /// </summary>
        Cpoint _Scan_Area_Start;
        /// <summary>
        /// Cpoint form of the scan-area start; Area_Start holds the same point as "x,y" text.
        /// </summary>
        public Cpoint Scan_Area_Start { get => _Scan_Area_Start; set => _Scan_Area_Start = value; }
        Cpoint _Scan_Area_End;
        public Cpoint Scan_Area_End { get => _Scan_Area_End; set => _Scan_Area_End = value; }
        Cpoint _Scan_Area_Disp;
        public Cpoint Scan_Area_Disp { get => _Scan_Area_Disp; set => _Scan_Area_Disp = value; }

        string _Area_Disp;
        /// <summary>
        /// Splits "x,y" on the comma and parses each part as a decimal int, so "120,48" sets
        /// Scan_Area_Disp to (120,48). Text without a comma throws IndexOutOfRangeException, and a
        /// non-numeric part throws FormatException, after the text is already stored. Parts past
        /// the second are ignored.
        /// </summary>
        public string Area_Disp
        {
            get
            {
                return _Area_Disp;
            }
            set
            {
                _Area_Disp = value;
                string[] S1 = _Area_Disp.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Scan_Area_Disp = tmp;
            }
        }
        string _Area_Start;
        /// <summary>
        /// Same "x,y" parsing as Area_Disp, feeding Scan_Area_Start.
        /// </summary>
        public string Area_Start
        {
            get
            {
                return _Area_Start;
            }
            set
            {
                _Area_Start = value;
                string[] S1 = _Area_Start.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Scan_Area_Start = tmp;
            }
        }
        string _Area_End;
        /// <summary>
        /// Same "x,y" parsing as Area_Disp, feeding Scan_Area_End.
        /// </summary>
        public string Area_End
        {
            get
            {
                return _Area_End;
            }
            set
            {
                _Area_End = value;
                string[] S1 = _Area_End.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Scan_Area_End = tmp;
            }
        }



        ushort _Color0;
        /// <summary>
        /// Written high byte first to bytes 26–27; TextColor is its hex text form.
        /// </summary>
        public ushort Color0
        {
            get => _Color0;
            set => _Color0 = value;
        }
        ushort _Color1;
        public ushort Color1
        {
            get => _Color1;
            set => _Color1 = value;
        }
        byte FLib_GBK1;//样式：GBK字库指针+字库参数
        byte FLib_GBK2;
        public byte Lib_GBK1
        {
            get
            {
                return FLib_GBK1;
            }
            set
            {
                FLib_GBK1 = value;
            }
        }
        public byte Lib_GBK2
        {
            get
            {
                return FLib_GBK2;
            }
            set
            {
                FLib_GBK2 = value;
            }
        }
        byte _Font_Scale1;
        public byte Font_Scale1 { get => _Font_Scale1; set => _Font_Scale1 = value; }
        byte _Font_Scale2;
        public byte Font_Scale2 { get => _Font_Scale2; set => _Font_Scale2 = value; }

        byte _Cusor_Color;
        public byte Cusor_Color { get => _Cusor_Color; set => _Cusor_Color = value; }
        /// <summary>
        /// 键盘库的来源。
        /// </summary>
        byte _KB_Source;
        /// <summary>
        /// Written to byte 47 and read back from the same byte.
        /// </summary>
        public byte KB_Source { get => _KB_Source; set => _KB_Source = value; }
        short _PIC_KB;
        /// <summary>
        /// Signed 16-bit picture id. The constructor's -1 is written as 0xFF 0xFF and, in an
        /// unchecked context, read back as -1 because CreatFromStream casts the sum 65535 to Int16.
        /// </summary>
        public short PIC_KB { get => _PIC_KB; set => _PIC_KB = value; }
        Color _ShowColor0;
        Color _ShowColor1;
        /// <summary>
        /// Kept through serialization and Clone only; GetByte does not write it.
        /// </summary>
        public Color ShowColor0
        {
            get
            {
                return _ShowColor0;
            }
            set
            {
                _ShowColor0 = value;

            }
        }
        public Color ShowColor1
        {
            get
            {
                return _ShowColor1;
            }
            set
            {
                _ShowColor1 = value;

            }
        }
        Cpoint _Area_KB_Start;
        Cpoint _Area_KB_End;
        /// <summary>
        /// Keyboard area corners, written to bytes 51–58. Area_KB_SPositon and Area_KB_EPositon are
        /// their text forms.
        /// </summary>
        public Cpoint Area_KB_Start { get => _Area_KB_Start; set => _Area_KB_Start = value; }
        public Cpoint Area_KB_End { get => _Area_KB_End; set => _Area_KB_End = value; }
        string _Area_KB_SPositon;
        string _Area_KB_EPositon;
        /// <summary>
        /// Same "x,y" parsing as Area_Disp, feeding Area_KB_Start.
        /// </summary>
        public string Area_KB_SPositon
        {
            get
            {
                return _Area_KB_SPositon;
            }
            set
            {
                _Area_KB_SPositon = value;
                string[] S1 = _Area_KB_SPositon.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Area_KB_Start = tmp;
            }
        }
        /// <summary>
        /// Same "x,y" parsing as Area_Disp, feeding Area_KB_End.
        /// </summary>
        public string Area_KB_EPositon
        {
            get
            {
                return _Area_KB_EPositon;
            }
            set
            {
                _Area_KB_EPositon = value;
                string[] S1 = _Area_KB_EPositon.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Area_KB_End = tmp;
            }
        }
        //键盘图片在画面中的显示位置。
        Cpoint _Area_KB_Positon;
        /// <summary>
        /// Written to bytes 59–62; Key_DisPosition is its text form.
        /// </summary>
        public Cpoint Area_KB_Positon { get => _Area_KB_Positon; set => _Area_KB_Positon = value; }
        string _Key_DisPosition;
        /// <summary>
        /// Same "x,y" parsing as Area_Disp, feeding Area_KB_Positon.
        /// </summary>
        public string Key_DisPosition
        {
            get
            {
                return _Key_DisPosition;
            }
            set
            {
                _Key_DisPosition = value;
                string[] S1 = _Key_DisPosition.Split(new char[] { ',' });
                int tmpX = Int32.Parse(S1[0]);
                int tmpY = Int32.Parse(S1[1]);
                Cpoint tmp = new Cpoint();
                tmp.X = (ushort)tmpX;
                tmp.Y = (ushort)tmpY;
                Area_KB_Positon = tmp;
            }
        }
        /// <summary>
        /// Initial code, matching the FEorFD initializer of true.
        /// </summary>
        ushort _Tp_Code = 0xfe06;//= 0xfe06,0xFD06
        /// <summary>
        /// 输入类别控制码
        /// </summary>
        public override ushort Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The inequality guard ends the mutual calls with FEorFD: once the stored value
                // matches, the setter does nothing. 65030 is 0xFE06. Any other value sets FEorFD
                // false, which in turn rewrites Tp_Code to 0xFD06, so setting 0x1234 ends with
                // Tp_Code at 0xFD06.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 65030)
                    {
                        FEorFD = true;
                    }
                    else
                        FEorFD = false;
                }
            }
        }
        bool _FEorFD = true;
        /// <summary>
        /// true：控制码0xFE06；false：控制码0xFD06
        /// </summary>
        public bool FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                // Always pushes the matching code into Tp_Code, whose guard stops the round trip
                // after one more call.
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xfe06;
                }
                else
                    Tp_Code = 0xFD06;
            }
        }
        /// <summary>
        /// 转换为配置流。
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByte()
        {
            // The base stream must be at least 64 bytes long, since bytes 16–63 are overwritten
            // here. Every 16-bit value goes high byte first: VarPoint 0x1234 gives S1[17] = 0x12
            // and S1[18] = 0x34. Bytes 14–15, which CreatFromStream reads as Tp_Code, are not
            // written here.
            byte[] S1 = base.GetByte();
            //输入控制码1
            S1[16] = ConstCode;
            S1[17] = (byte)((VarPoint >> 8) & 0xff);
            S1[18] = (byte)(VarPoint & 0Xff);
            S1[19] = VP_Len_Max;
            S1[20] = Scan_Mode;
            // Bytes 21–31 hold the font libraries, scales, cursor colour, both colours, display
            // mode and return mode, in the order CreatFromStream reads them.
            S1[21] = Lib_GBK1;
            S1[22] = Lib_GBK2;

            S1[23] = Font_Scale1;
            S1[24] = Font_Scale2;

            S1[25] = Cusor_Color;
            S1[26] = (byte)((Color0 >> 8) & 0xff);
            S1[27] = (byte)(Color0 & 0Xff);
            S1[28] = (byte)((Color1 >> 8) & 0xff);
            S1[29] = (byte)(Color1 & 0Xff);

            S1[30] = PY_Disp_Mode;
            S1[31] = Scan_Return_Mode;
            //扫描输入控制码2
            S1[32] = 0xFE;   //0无效 指令0xfe
            // Start, end and display points of the scan area fill bytes 33–44, four bytes each, X
            // before Y.
            S1[33] = (byte)((Scan_Area_Start.X >> 8) & 0xff);
            S1[34] = (byte)(Scan_Area_Start.X & 0Xff);
            S1[35] = (byte)((Scan_Area_Start.Y >> 8) & 0xff);
            S1[36] = (byte)(Scan_Area_Start.Y & 0Xff);

            S1[37] = (byte)((Scan_Area_End.X >> 8) & 0xff);
            S1[38] = (byte)(Scan_Area_End.X & 0Xff);
            S1[39] = (byte)((Scan_Area_End.Y >> 8) & 0xff);
            S1[40] = (byte)(Scan_Area_End.Y & 0Xff);
            //指定用户输入扫描显示区域的起始坐标
            S1[41] = (byte)((Scan_Area_Disp.X >> 8) & 0xff);
            S1[42] = (byte)(Scan_Area_Disp.X & 0Xff);
            S1[43] = (byte)((Scan_Area_Disp.Y >> 8) & 0xff);
            S1[44] = (byte)(Scan_Area_Disp.Y & 0Xff);

            S1[45] = Scan_Dis;
            // Byte 46 is written as zero and skipped by CreatFromStream.
            S1[46] = 0x00;
            S1[47] = KB_Source;
            //键盘输入控制码2
            S1[48] = 0xFE;   //0无效 指令0xfe
            S1[49] = (byte)((PIC_KB >> 8) & 0xff);
            S1[50] = (byte)(PIC_KB & 0Xff);

            S1[51] = (byte)((Area_KB_Start.X >> 8) & 0xff);
            S1[52] = (byte)(Area_KB_Start.X & 0Xff);
            S1[53] = (byte)((Area_KB_Start.Y >> 8) & 0xff);
            S1[54] = (byte)(Area_KB_Start.Y & 0Xff);

            S1[55] = (byte)((Area_KB_End.X >> 8) & 0xff);
            S1[56] = (byte)(Area_KB_End.X & 0Xff);
            S1[57] = (byte)((Area_KB_End.Y >> 8) & 0xff);
            S1[58] = (byte)(Area_KB_End.Y & 0Xff);

            S1[59] = (byte)((Area_KB_Positon.X >> 8) & 0xff);
            S1[60] = (byte)(Area_KB_Positon.X & 0Xff);
            S1[61] = (byte)((Area_KB_Positon.Y >> 8) & 0xff);
            S1[62] = (byte)(Area_KB_Positon.Y & 0Xff);
            // Fixed last byte, which CreatFromStream does not read.
            S1[63] = 2;
            return S1;
        }
        /// <summary>
        /// 从流中创建
        /// </summary>
        /// <param name="bt"></param>
        public override void CreatFromStream(byte[] bt)
        {
            // The base part is read first. The array must hold at least 63 bytes because indexes
            // up to 62 are read. The marker bytes 16, 32 and 48, and bytes 46 and 63, are neither
            // checked nor stored.
            base.CreatFromStream(bt);
            //16Byte代表输入类型控制码，为0xfe;
            Tp_Code =(ushort)( (bt[14] << 8) + bt[15]);
            VarPoint = (ushort)((bt[17] << 8) + bt[18]);
            VP_Len_Max = bt[19];
            Scan_Mode = bt[20];
            Lib_GBK1 = bt[21];
            Lib_GBK2 = bt[22];
            Font_Scale1 = bt[23];
            Font_Scale2 = bt[24];
            Cusor_Color = bt[25];
            Color0 = (ushort)((bt[26] << 8) + bt[27]);
            Color1 = (ushort)((bt[28] << 8) + bt[29]);
            PY_Disp_Mode = bt[30];
            Scan_Return_Mode = bt[31];
            //第32byte代表输入扫描控制码，为0xfe;

            //第33Byte 扫描输入的起始坐标
            ushort tmpX, tmpY;
            tmpX = (ushort)((bt[33] << 8) + bt[34]);
            tmpY = (ushort)((bt[35] << 8) + bt[36]);
            Cpoint tmp;
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Scan_Area_Start = tmp;
            tmpX = (ushort)((bt[37] << 8) + bt[38]);
            tmpY = (ushort)((bt[39] << 8) + bt[40]);
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Scan_Area_End = tmp;
            tmpX = (ushort)((bt[41] << 8) + bt[42]);
            tmpY = (ushort)((bt[43] << 8) + bt[44]);
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Scan_Area_Disp = tmp;
            Scan_Dis = bt[45];
            //第47Byte代表键盘来源
            KB_Source = bt[47];
            //(49,50Byte）键盘的图片ID
            PIC_KB = (Int16)((bt[49] << 8) + bt[50]);
            //（51-54Byte）键盘的区域开始绝对坐标
            tmpX = (ushort)((bt[51] << 8) + bt[52]);
            tmpY = (ushort)((bt[53] << 8) + bt[54]);
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Area_KB_Start = tmp;
            //（55-58Byte）键盘的区域结束绝对坐标
            tmpX = (ushort)((bt[55] << 8) + bt[56]);
            tmpY = (ushort)((bt[57] << 8) + bt[58]);
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Area_KB_End = tmp;
            //（59-62Byte）键盘图片在画面中的显示位置
            tmpX = (ushort)((bt[59] << 8) + bt[60]);
            tmpY = (ushort)((bt[61] << 8) + bt[62]);
            tmp = new Cpoint();
            tmp.X = tmpX;
            tmp.Y = tmpY;
            Area_KB_Positon = tmp;

            // Rebuilds the text forms from the decoded values so both forms agree; each setter
            // reparses its text into a new point or number.
            Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            Area_Start = Scan_Area_Start.X + "," + Scan_Area_Start.Y;
            Area_End = Scan_Area_End.X + "," + Scan_Area_End.Y;
            Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            Area_Disp = Scan_Area_Disp.X + "," + Scan_Area_Disp.Y;
            VarStrPoint = VarPoint.ToString("X4");
            TextColor = Color0.ToString("X4");
            TextColor1 = Color1.ToString("X4");
            // Tp_Code already drives FEorFD through its setter; this assignment again maps any
            // code other than 0xFE06 to 0xFD06.
            if (Tp_Code == 0xfe06)
                FEorFD = true;
            else FEorFD = false;
            // Desc returns Var_Name unless it is exactly empty, so an empty name becomes the fixed
            // label while a null name stays null.
            Var_Name = Desc;
        }
        byte[] byt = new byte[64];
        /// <summary>
        /// Returns the same 64-byte array on every call; GetByte builds its stream from
        /// base.GetByte, not from this array.
        /// </summary>
        public override byte[] TargetBytes
        {
            get
            {
                return byt;
            }
        }
        /// <summary>
        /// Copies each setting into a new instance. The point properties are assigned first and
        /// then replaced by the text setters, which parse the copied "x,y" text into new points.
        /// FEorFD is set last and drives Tp_Code on the copy.
        /// </summary>
        public override InputBase Clone()
        {
            GBKInput tmp = new GBKInput();
            tmp.VarPoint = VarPoint;
            tmp.VP_Len_Max = VP_Len_Max;
            tmp.Scan_Mode = Scan_Mode;
            tmp.Lib_GBK1 = Lib_GBK1;
            tmp.Lib_GBK2 = Lib_GBK2;
            tmp.Font_Scale1 = Font_Scale1;
            tmp.Font_Scale2 = Font_Scale2;
            tmp.Cusor_Color = Cusor_Color;
            tmp.Color0 = Color0;
            tmp.ShowColor0 = ShowColor0;
            tmp.Color1 = Color1;
            tmp.ShowColor1 = ShowColor1;
            tmp.PY_Disp_Mode = PY_Disp_Mode;
            tmp.Scan_Area_Start = Scan_Area_Start;
            tmp.Scan_Area_End = Scan_Area_End;
            tmp.Scan_Area_Disp = Scan_Area_Disp;
            tmp.Scan_Dis = Scan_Dis;
            tmp.KB_Source = KB_Source;
            tmp.PIC_KB = PIC_KB;
            tmp.Area_KB_Start = Area_KB_Start;
            tmp.Area_KB_End = Area_KB_End;
            tmp.Area_KB_Positon = Area_KB_Positon;
            tmp.Pic_Id = Pic_Id;
            tmp.Pic_Next = Pic_Next;
            tmp.Pic_On = Pic_On;
            tmp.Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            tmp.Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            tmp.Area_Start = Scan_Area_Start.X + "," + Scan_Area_Start.Y;
            tmp.Area_End = Scan_Area_End.X + "," + Scan_Area_End.Y;
            tmp.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            tmp.Area_Disp = Scan_Area_Disp.X + "," + Scan_Area_Disp.Y;
            tmp.VarStrPoint = VarPoint.ToString("X4");
            tmp.TextColor = Color0.ToString("X4");
            tmp.TextColor1 = Color1.ToString("X4");
            tmp.Scan_Return_Mode = Scan_Return_Mode;
            tmp.Keying = Keying;
            tmp.KeyCode = KeyCode;
            tmp.FEorFD = FEorFD;
            tmp.GBK_Type = GBK_Type;
            return tmp;
        }
        /// <summary>
        /// Same copy as Clone, then VarStrPoint is set to VarAdder. Hex text such as "2000" gives
        /// the copy VarPoint 0x2000. Text that fails to parse keeps the source's address in
        /// VarPoint but still stores VarAdder as the text.
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            GBKInput tmp = new GBKInput();
            tmp.VarPoint = VarPoint;
            tmp.VP_Len_Max = VP_Len_Max;
            tmp.Scan_Mode = Scan_Mode;
            tmp.Lib_GBK1 = Lib_GBK1;
            tmp.Lib_GBK2 = Lib_GBK2;
            tmp.Font_Scale1 = Font_Scale1;
            tmp.Font_Scale2 = Font_Scale2;
            tmp.Cusor_Color = Cusor_Color;
            tmp.Color0 = Color0;
            tmp.ShowColor0 = ShowColor0;
            tmp.Color1 = Color1;
            tmp.ShowColor1 = ShowColor1;
            tmp.PY_Disp_Mode = PY_Disp_Mode;
            tmp.Scan_Area_Start = Scan_Area_Start;
            tmp.Scan_Area_End = Scan_Area_End;
            tmp.Scan_Area_Disp = Scan_Area_Disp;
            tmp.Scan_Dis = Scan_Dis;
            tmp.KB_Source = KB_Source;
            tmp.PIC_KB = PIC_KB;
            tmp.Area_KB_Start = Area_KB_Start;
            tmp.Area_KB_End = Area_KB_End;
            tmp.Area_KB_Positon = Area_KB_Positon;
            tmp.Pic_Id = Pic_Id;
            tmp.Pic_Next = Pic_Next;
            tmp.Pic_On = Pic_On;
            tmp.Area_KB_SPositon = Area_KB_Start.X + "," + Area_KB_Start.Y;
            tmp.Area_KB_EPositon = Area_KB_End.X + "," + Area_KB_End.Y;
            tmp.Area_Start = Scan_Area_Start.X + "," + Scan_Area_Start.Y;
            tmp.Area_End = Scan_Area_End.X + "," + Scan_Area_End.Y;
            tmp.Key_DisPosition = Area_KB_Positon.X + "," + Area_KB_Positon.Y;
            tmp.Area_Disp = Scan_Area_Disp.X + "," + Scan_Area_Disp.Y;
            tmp.VarStrPoint = VarPoint.ToString("X4");
            tmp.TextColor = Color0.ToString("X4");
            tmp.TextColor1 = Color1.ToString("X4");
            tmp.Scan_Return_Mode = Scan_Return_Mode;
            tmp.VarStrPoint = VarAdder;
            tmp.Keying = Keying;
            tmp.KeyCode = KeyCode;
            tmp.FEorFD = FEorFD;
            tmp.GBK_Type = GBK_Type;
            return tmp;
        }
    }
}
