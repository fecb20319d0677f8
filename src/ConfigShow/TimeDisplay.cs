/*
 * Describes one variable-display item on a screen and converts it between editable properties,
 * .NET binary serialization and a fixed byte record. The numeric fields (address, position, color,
 * byte count, BCD flag, font library, font size) feed the byte record. The text properties
 * VarStrPoint, TextColor and VarDis_Positon mirror them for editing, and the setters of the first
 * two parse hex text back into the numbers. GetData writes bytes 4 to 16, plus up to 15 format
 * bytes, into the inherited Data buffer after the base class has run. CreatFromByte reads the same
 * layout back and then rebuilds the text mirrors.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// 变量显示
    /// </summary>
    [Serializable]
    public class TimeDisplay : ShowBase
    {
        /// <summary>
        /// Hex text of Color; the TextColor setter keeps both in step when the text parses.
        /// </summary>
        private string _TextColor;//文本RGB，内置
        /// <summary>
        /// Format string held as pairs of hex digits, one pair per byte, as written by GetData and
        /// read by CreatFromByte.
        /// </summary>
        private string _String_Code;


        private byte FLib_Id;//字库ID
        private string _VarStrPoint;

        private string _VarDis_Positon;

        private ushort _Color;
        private byte FFontSize;
        private byte FByte_Num;
        private byte FBCD;
        private ushort _Var_Point;
        private BizDraw.ConfigInput.Cpoint Var_Position_;
        /// <summary>
        /// 描述
        /// </summary>
        public override string Desc
        {
            get
            {
                // A null Var_Name is not equal to "", so it is returned as null rather than the
                // placeholder.
                if (Var_Name == "") return "HEX VAR";
                else return Var_Name;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public TimeDisplay()
        {
            FontSize = 16;
            Byte_Num = 1;

        }
        /// <summary>
        /// 快速创建一项
        /// </summary>
        /// <returns></returns>
        public override ShowBase New()
        {
            return new BizDraw.ConfigShow.TimeDisplay();
        }
        /// <summary>
        /// 返回SET的这一项的画面ID,变量起始地址,变量描述地址,变量描述
        /// </summary>
        public override string[] GetPoint()
        {
            // Normalised first because Var_Name.ToString() below would throw on null.
            if (Var_Name == null) Var_Name = "";
            // Example: Var_Point 0x1A2 gives "0x01A2"; the last entry is always the literal "HEX
            // VAR", whatever Desc returns.
            return new string[]{ 
                /*0*/  this.Pic_Id.ToString(), 
                       "0x" + this.Var_Point.ToString("X4"),
                /*2*/  "0x" + this.Desc_Point.ToString("X4"),
                       this.Var_Name.ToString(),"HEX VAR"};
        }
        /// <summary>
        /// 序列化
        /// </summary>
        public TimeDisplay(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // This constructor does not chain to the parameterless one, so any field not yet read
            // when an exception is swallowed keeps its type default (FontSize 0, not 16).
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                // Must be read before the VarDis_Positon line, which builds its "X,Y" text from
                // this value.
                Var_Position = (BizDraw.ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(BizDraw.ConfigInput.Cpoint));

                Color = info.GetUInt16("Color");//颜色

                Lib_Id = info.GetByte("Lib_Id");

                FontSize = info.GetByte("FontSize");//字体大小

                String_Code = info.GetString("String_Code");//显示格式

                VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();//Var_Position控件还原转换

                // Rebuilds the hex text; the setter parses it back to the same Var_Point, so the
                // address is unchanged.
                VarStrPoint = Var_Point.ToString("X4");

                Byte_Num = info.GetByte("Byte_Num");

                // Needs Color already read; the setter reparses the text and stores the same value
                // into Color.
                TextColor = Color.ToString("X4");//文本颜色还原

                BCD = info.GetByte("BCD");
            }
            catch { }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Keys here must match the names read by the serialization constructor; lookup is by
            // name, so the order of the calls does not matter.
            info.AddValue("Var_Point", Var_Point);//变量起始地址
            info.AddValue("Var_Position", Var_Position);//显示区显示的开始位置

            info.AddValue("Color", _Color);//颜色

            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("Byte_Num", Byte_Num);
            info.AddValue("FontSize", FontSize);//字体大小
            info.AddValue("String_Code", String_Code);//显示格式
            info.AddValue("BCD", BCD);

        }

        /// <summary>
        /// 整数型的颜色
        /// </summary>
        public ushort Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                UInt16 aaa = 0;
                // Plain hex without a "0x" prefix, at most 0xFFFF. "F800" sets Color to 0xF800,
                // while "10000" or "0xF800" fail and leave Color unchanged. The text is stored
                // either way.
                if (UInt16.TryParse(value, NumberStyles.HexNumber, null, out aaa))
                {
                    this.Color = aaa;
                }
                _TextColor = value;
            }
        }
        /// <summary>
        /// 字体大小
        /// </summary>
        public byte FontSize
        {
            get
            {
                return FFontSize;
            }
            set
            {
                FFontSize = value;
            }
        }
        /// <summary>
        /// 几字节
        /// </summary>
        public byte Byte_Num
        {
            get
            {
                return FByte_Num;
            }
            set
            {
                FByte_Num = value;
            }
        }

        /// <summary>
        /// 是否位BCD码
        /// </summary>
        public byte BCD
        {
            get
            {
                return FBCD;
            }
            set
            {
                FBCD = value;
            }
        }
        /// <summary>
        /// 显示格式
        /// </summary>
        public string String_Code
        {
            get
            {
                return _String_Code;
            }
            set
            {
                _String_Code = value;
            }
        }
        /// <summary>
        /// 解码字符
        /// </summary>
        /// <param name="strDecode"></param>
        /// <returns></returns>
        public static string Decode(string strDecode)
        {
            string retStr = "";
            char toShow;
            // Reads two characters per output character, so an odd trailing character is ignored.
            // A pair that is not hex throws FormatException from Int16.Parse.
            for (int i = 0; i < strDecode.Length / 2; i++)
            {
                toShow = (char)Int16.Parse(strDecode.Substring(i * 2, 2), NumberStyles.HexNumber);
                // NUL and carriage return are dropped, so "41000D42" decodes to "AB" and zero
                // padding from CreatFromByte disappears.
                if (toShow == (char)0 || toShow == '\r')
                {
                }
                else
                    retStr += toShow;
            }
            return retStr;
        }

        //Var_Position控件还原转换
        /// <summary>
        /// 界面中设置位置
        /// </summary>
        /// <param name="rect"></param>
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            BizDraw.ConfigInput.Cpoint pt = new BizDraw.ConfigInput.Cpoint();
            // In an unchecked context a negative Left such as -1 wraps to 65535.
            pt.X = (ushort)rect.Left;
            pt.Y = (ushort)rect.Top;
            Var_Position = pt;
            base.SetPosition(rect);
        }


        /// <summary>
        /// 字库ID信息
        /// </summary>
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
        }

        /// <summary>
        /// 变量起始地址
        /// </summary>
        public ushort Var_Point
        {
            get
            {
                return _Var_Point;
            }
            set
            {
                _Var_Point = value;
            }
        }
        /// <summary>
        /// 变量起始地址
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
                UInt16 outInt = 0;
                // Only hex without a prefix updates Var_Point. "1234" sets 0x1234, while "0x1234"
                // or non-hex text are stored as text with Var_Point unchanged.
                if (UInt16.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out outInt))
                {
                    Var_Point = outInt;
                }
            }
        }

        /// <summary>
        /// 字符显示格式
        /// </summary>
        public string Formatstr
        {
            get
            {
                // Null is replaced by "" because Decode reads strDecode.Length and cannot take
                // null.
                return Decode(this.String_Code ?? "");
            }
        }
        //变量显示区开始位置
        /// <summary>
        /// 变量显示区
        /// </summary>
        public BizDraw.ConfigInput.Cpoint Var_Position
        {
            get
            {
                return Var_Position_;
            }
            set
            {
                Var_Position_ = value;
            }
        }

        //变量显示区XY
        /// <summary>
        /// 字符串
        /// </summary>
        public string VarDis_Positon
        {
            get
            {

                return _VarDis_Positon;
            }
            set
            {
                _VarDis_Positon = value;

            }
        }
        /// <summary>
        /// 类型Id
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5A13;
            }
        }

        /// <summary>
        /// 生成可以传送的数据
        /// </summary>
        public override void GetData()
        {
            // The base call runs first, and the indexes below assume Data holds at least 32 bytes.
            base.GetData();
            Data[4] = 0x00;
            Data[5] = 0x0D;
            // Sixteen-bit values are written high byte first: Var_Point 0x1234 gives Data[6]=0x12
            // and Data[7]=0x34.
            Data[6] = (byte)((Var_Point >> 8) & 0xFF);
            Data[7] = (byte)(Var_Point & 0xFF);
            Data[8] = (byte)((Var_Position.X >> 8) & 0xFF);
            Data[9] = (byte)(Var_Position.X & 0xFF);
            Data[10] = (byte)((Var_Position.Y >> 8) & 0xFF);
            Data[11] = (byte)(Var_Position.Y & 0xFF);
            Data[12] = (byte)((Color >> 8) & 0xFF);
            Data[13] = (byte)(Color & 0xFF);
            // Low four bits carry Byte_Num and bit 7 carries BCD. Byte_Num 2 with BCD 1 gives
            // 0x82, and a Byte_Num above 15 loses its upper bits.
            Data[14] = (byte)(((Byte_Num) & 0x0F) + ((BCD & 0x1) << 7));
            Data[15] = Lib_Id;
            Data[16] = FontSize;
            int tmp = 17;
            if (!string.IsNullOrEmpty(String_Code))
            {
                ushort aa = 0;
                // Converts each hex pair into one byte from Data[17] up to Data[31], so at most 15
                // bytes are written. The extra i++ below makes the loop step by two, and an odd
                // last character is skipped.
                for (int i = 0; i + 1 < String_Code.Length && tmp < 32; i++)
                {
                    // A pair that is not hex leaves that Data byte as it was, but tmp still
                    // advances, so later bytes keep their positions. For example "31ZZ32" writes
                    // 0x31 at 17 and 0x32 at 19.
                    if (UInt16.TryParse(String_Code[i].ToString()
                        + String_Code[i + 1].ToString()
                        , NumberStyles.HexNumber, null, out aa))
                    {
                        Data[tmp] = (byte)aa;
                    }
                    tmp++;
                    i++;
                }
            }
        }


        /// <summary>
        /// 从字节中装载变量显示
        /// </summary>
        /// <param name="bt">一个已知格式</param>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Reverses GetData: high byte times 256 plus low byte, so 0x12 and 0x34 give 0x1234;
            // bt needs at least 32 bytes.
            this.Var_Point = (UInt16)(bt[6] * 256 + bt[7]);
            UInt16 x = (UInt16)(bt[8] * 256 + bt[9]);
            UInt16 y = (UInt16)(bt[10] * 256 + bt[11]);
            ConfigInput.Cpoint p = new ConfigInput.Cpoint(); p.X = x; p.Y = y;
            this.Var_Position = p;
            this.Color = (UInt16)(bt[12] * 256 + bt[13]);
            this.Byte_Num = (byte)(bt[14] & 0x0F);
            this.BCD = (byte)((bt[14] >> 7) & 0x1);
            this.Lib_Id = bt[15];
            this.FontSize = bt[16];
            StringBuilder sb = new StringBuilder();
            // All 15 bytes are turned back into 30 hex characters, including trailing zero bytes,
            // which Decode later drops.
            for (int i = 17; i < 32; i++)
            {
                if (bt[i] >= 0)
                {
                    sb.Append(bt[i].ToString("X2"));
                }
            }
            this.String_Code = sb.ToString();
            // The text mirrors are rebuilt after the numbers so that the editing fields show the
            // loaded values.
            this.TextColor = Color.ToString("X4");//文本颜色还原

            //Var_Position控件还原转换
            VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            VarStrPoint = Var_Point.ToString("X4");

        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override ShowBase Clone()
        {
            TimeDisplay a = new TimeDisplay();
            // Numeric fields are copied first so the derived texts below can be built from them.
            a.Var_Point = Var_Point;
            a.Var_Position = Var_Position;
            a.Color = Color;
            a.Lib_Id = Lib_Id;
            a.Byte_Num = Byte_Num;
            a.BCD = BCD;
            a.FontSize = FontSize;
            a.String_Code = String_Code;

            a.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();//变量值显示区XY
            a.VarStrPoint = Var_Point.ToString("X4");

            a.Var_MS = Var_MS;//变量描述信息还原
            a.Var_Name = Var_Name;//变量名称还原
            a.Desc_Point = Desc_Point;//变量描述地址还原
            a.VarDescAddress = VarDescAddress;
            return a;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override ShowBase Clone(string VarAdder)
        {
            TimeDisplay a = new TimeDisplay();
            a.Var_Point = Var_Point;
            a.Var_Position = Var_Position;
            a.Color = Color;
            a.Lib_Id = Lib_Id;
            a.Byte_Num = Byte_Num;
            a.BCD = BCD;
            a.FontSize = FontSize;
            a.String_Code = String_Code;

            a.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();//变量值显示区XY
            a.VarStrPoint = Var_Point.ToString("X4");

            a.Var_MS = Var_MS;//变量描述信息还原
            a.Var_Name = Var_Name;//变量名称还原
            a.Desc_Point = Desc_Point;//变量描述地址还原
            a.VarDescAddress = VarDescAddress;
            // Set last so that VarAdder overrides the copied address when it parses as hex. "2000"
            // makes Var_Point 0x2000, while text that does not parse is kept as VarStrPoint with
            // the copied Var_Point unchanged.
            a.VarStrPoint = VarAdder;
            return a;
        }
    }
}
