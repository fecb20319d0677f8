/*
 * VariableJpeg is a drawable element that describes an icon or JPEG picture bound to a variable
 * address, with its position, size, filter settings and video page. Each value is kept twice where
 * it is edited in the property grid: typed fields (Var_Point, Var_Position) and string forms
 * (VarStrPoint, VarDis_Positon) whose setters parse back into the typed fields. GetObjectData and
 * the deserialization constructor save and restore the typed fields by key. GetData packs them
 * into the shared Data buffer in big-endian order, and CreatFromByte reads the same layout back.
 * Clone copies the state into a fresh instance.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing.Design;

using BizDraw.ConfigInput;


namespace BizDraw.ConfigShow
{
    [Serializable ]
    public class VariableJpeg : ShowBase
    {
        /// <summary>
        /// Sets the defaults for a newly created element; the deserialization constructor does not
        /// run these.
        /// </summary>
        public VariableJpeg()
            : base()
        {
            this.Icon_lib = (byte)23;
            this.BackMode = 0x00;
            this.Filter_Set = 0x00;
            this.ICONLight = 0xff;
            this.BackLight = 0x00;

            // Assigning through the property setter also parses the text, so Var_Position becomes
            // (0,0) as well.
            this.VarDis_Positon = "0,0";
        }

        /// <summary>
        /// RunFlag and RunValue are plain stored values; they are not serialized, not cloned and
        /// not packed into Data.
        /// </summary>
        private bool _RunFlag;
        [Description("屏幕运行中 True-已运行 False-未运行"), Category("YH_滤镜图标"), DisplayName("YH 1.屏幕运行标志")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHBoolTypeConverter))]
        public bool RunFlag
        {
            get { return _RunFlag; }
            set
            {
                _RunFlag = value;
            }
        }
        private int _RunValue;
        [Description("1交直流电 -1蓄电池"), Category("YH_滤镜图标"), DisplayName("YH 2.当前运行中")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHIntTypeConverter))]
        public int RunValue
        {
            get { return _RunValue; }
            set
            {
                _RunValue = value;
            }
        }

        /// <summary>
        /// Returns a fresh default instance rather than a copy; Clone is the method that copies
        /// state.
        /// </summary>
        public override ShowBase New()
        {
            ShowBase a = new VariableJpeg();
            return a;
        }

        public override string Desc
        {
            get
            {
                // A null Var_Name is not equal to "", so the getter returns null in that case and
                // the fixed label only for an empty name.
                if (Var_Name == "")
                    return "Icon Overlay";
                else
                    return Var_Name;
            }
        }


        /// <summary>
        /// Builds the five-column row describing this element; the slots are filled out of order,
        /// but each index ends up holding one value.
        /// </summary>
        public override string[] GetPoint()
        {
            string[] str = new string[5];
            // Normalizes a null name first so the ToString call below cannot throw.
            if (Var_Name == null)
                Var_Name = "";

            str[0] = this.Pic_Id.ToString();
            // Formats the address as four uppercase hex digits, e.g. Var_Point 0x1A2 gives
            // "0x01A2".
            str[1] = "0x" + Var_Point.ToString("X4");
            str[2] = "0x" + Desc_Point.ToString("X4");
            str[4] = "Icon Page Tran";

            str[3] = Var_Name.ToString();

            return str;
        }

        public override string[] GetInitData()
        {
            // The first two entries are fixed codes; the address is taken from the hex string
            // form, not from Var_Point.
            return new string[] { "3", "2", DataConfig, VarStrPoint };
        }

        //反序列化添加
        public VariableJpeg(SerializationInfo info, StreamingContext context)
            :
            base(info, context)
        {
            // Restores fields in independent groups: a missing key throws inside one group and
            // skips only the rest of that group. A field that is never reached keeps its type
            // default, not the constructor default, so a missing ICONLight leaves it at 0 rather
            // than 0xff.
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.V_Min = info.GetUInt16("V_Min");
                this.V_Max = info.GetUInt16("V_Max");
                this.Icon_Min = info.GetUInt16("Icon_Min");
                this.Icon_Max = info.GetUInt16("Icon_Max");
                this.Icon_lib = info.GetByte("Icon_lib");
                this.Mode = info.GetByte("Mode");
                // The string forms are not serialized, so they are rebuilt from the restored
                // values. The VarDis_Positon setter parses the text again and reassigns
                // Var_Position with the same coordinates.
                this.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();

                // Going through the VarStrPoint setter parses the hex text back into Var_Point,
                // which gives the same number it was made from.
                this.VarStrPoint = Var_Point.ToString("X4");
            }
            catch
            {
            }
            try
            {
                this.BackMode = info.GetByte("BackMode");//0x00
                this.ICONLight = info.GetByte("ICONLight");//0xff
                this.BackLight = info.GetByte("BackLight");//0x00
                this.Filter_Set = info.GetByte("Filter_Set");//滤色
            }
            catch
            {
            }
            try
            {
                this.Var_Position1 = (Cpoint)info.GetValue("Var_Position1", typeof(Cpoint));
                this.Var_Position2 = (Cpoint)info.GetValue("Var_Position2", typeof(Cpoint));
                // Repeats the rebuild from the first group so that VarDis_Positon is set even when
                // the first group stopped early after Var_Position was read.
                this.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
                this.VarDis_Positon1 = Var_Position1.X.ToString() + "," + Var_Position1.Y.ToString();
                // VarDis_Positon2 only stores its text, so Var_Position2 keeps the value read
                // above.
                this.VarDis_Positon2 = Var_Position2.X.ToString() + "," + Var_Position2.Y.ToString();
            }
            catch
            {
            }
            try
            {
                this.Move_Mode = info.GetByte("Move_Mode");
                this.ICON_ID = info.GetUInt16("ICON_ID");
                this.Wide_X = info.GetUInt16("Wide_X");
                this.Wide_Y = info.GetUInt16("Wide_Y");
            }
            catch
            {
            }
            try
            {
                this.JpgFormat = info.GetByte("JpgFormat");
                this.VPAddr = info.GetByte("VPAddr");
             
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every key that the deserialization constructor reads, under identical names;
        /// renaming a key on one side makes that group fall back to defaults on load. RunFlag,
        /// RunValue and the string forms are not written.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("V_Min", this.V_Min);
            info.AddValue("V_Max", this.V_Max);
            info.AddValue("Icon_Min", this.Icon_Min);
            info.AddValue("Icon_Max", this.Icon_Max);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Mode", this.Mode);

            info.AddValue("BackMode", this.BackMode);
            info.AddValue("ICONLight", this.ICONLight);
            info.AddValue("BackLight", this.BackLight);
            info.AddValue("Filter_Set", this.Filter_Set);
            info.AddValue("Var_Position1", this.Var_Position1);
            info.AddValue("Var_Position2", this.Var_Position2);

            info.AddValue("Move_Mode", this.Move_Mode);
            info.AddValue("ICON_ID", this.ICON_ID);
            info.AddValue("Wide_X", this.Wide_X);
            info.AddValue("Wide_Y", this.Wide_Y);

            info.AddValue("JpgFormat", this.JpgFormat);
            info.AddValue("VPAddr", this.VPAddr);
         
        }

        /// <summary>
        /// The address used in the byte layout; hidden from the grid and edited through
        /// VarStrPoint.
        /// </summary>
        private ushort _Var_Point;
        [Description("图标变量地址"), Category("YH_图标"), DisplayName("YH 3.图标变量地址")]
        [ReadOnly(true)]
        [Browsable(false)]
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }


        private string _VarStrPoint;
        [Description("图标变量地址"), Category("YH_图标"), DisplayName("YH 4.图标变量地址")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        [Browsable(true)]
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            // Stores the text first and then parses it as hex, e.g. "1A2" sets Var_Point to
            // 0x01A2. Text that does not parse keeps the new string while Var_Point keeps its old
            // value. With the HexNumber style this covers a "0x" prefix and anything above FFFF.
            set
            {
                _VarStrPoint = value;
                ushort tem = 0x000;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out tem))
                {
                    Var_Point = tem;
                }
            }
        }


        private Cpoint _Var_Position;
        [Description("图片左上角坐标"), Category("YH_图片"), DisplayName("YH 5.左上角坐标")]
        [TypeConverter(typeof(BizDraw.ConfigShow.PFeatures.Cpoint_Converter))]
        [Browsable(false), ReadOnly(true)]
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set
            {
                _Var_Position = value;
            }
        }



        private string _VarDis_Positon;
        [Description("yh 6.图片左上角坐标"), Category("YH_图片"), DisplayName("YH 6.左上角坐标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHPositionTypeConverter))]
        [Browsable(true)]
        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            // Expects "x,y" in decimal, e.g. "12,34" gives X=12, Y=34; parts after the second are
            // ignored. The string is stored before parsing, so text with no comma (index error) or
            // non-numeric text (format error) throws after the string has already changed. Each
            // value is cast to ushort, so out-of-range numbers do not raise an error here.
            set
            {
                _VarDis_Positon = value;
                string[] v1 = _VarDis_Positon.Split(new char[] { ',' });
                int x1 = int.Parse(v1[0]);
                int y1 = int.Parse(v1[1]);
                Cpoint temp = new Cpoint();
                temp.X = (ushort)x1;
                temp.Y = (ushort)y1;
                Var_Position = temp;
            }
        }


        /// <summary>
        /// V_Min, V_Max, Icon_Min, Icon_Max and Icon_lib are serialized and cloned but do not
        /// appear in the byte layout of GetData.
        /// </summary>
        private ushort _V_Min;
        [Description("图标取状态参数最小值"), Category("YH_图标"), DisplayName("YH 4.图标取状态参数最小值")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        [Browsable(false)]
        public ushort V_Min
        {
            get { return _V_Min; }
            set { _V_Min = value; }
        }
        private ushort _V_Max;
        [Description("图标取状态参数最大值"), Category("YH_图标"), DisplayName("YH 5.图标取状态参数最大值")]
        [ReadOnly(true)]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        [Browsable(false)]
        public ushort V_Max
        {
            get { return _V_Max; }
            set { _V_Max = value; }
        }
        private ushort _Icon_Min;
        [Description("图标取图标参数最小值"), Category("YH_图标"), DisplayName("YH 6.图标取图标参数最小值")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        public ushort Icon_Min
        {
            get { return _Icon_Min; }
            set { _Icon_Min = value; }
        }
        private ushort _Icon_Max;
        [Description("图标取图标参数最大值"), Category("YH_图标"), DisplayName("YH 7.图标取图标参数最大值")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        public ushort Icon_Max
        {
            get { return _Icon_Max; }
            set { _Icon_Max = value; }
        }
        private byte _Icon_lib;
        [Description("图标库  1=16*16 2=32*32 3=64*64"), Category("YH_图标"), DisplayName("YH 8.图标库")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHBYTETypeConverter))]
        public byte Icon_lib
        {
            get { return _Icon_lib; }
            set { _Icon_lib = value; }
        }
        private byte _Mode;
        [Description("0 状态值 1 数值  在A取值方式的基础上"), Category("YH_图标"), DisplayName("YH 9.取值方式")]
        [TypeConverter( typeof(BizDraw.YHBASE.YTypeConverter))]
        public byte Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// BackMode, BackLight, Move_Mode and ICON_ID are serialized and cloned, but GetData and
        /// CreatFromByte do not use them.
        /// </summary>
        private byte _BackMode; //0x00
        [Description("YH"), Category("YH_滤镜图标"), DisplayName("YH 10.滤镜图标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHBackModeTypeConverter))]
        public byte BackMode
        {
            get { return _BackMode; }
            set
            {
                _BackMode = value;
            }
        }

        private byte _ICONLight; //0xff
        [Description("YH"), Category("YH_滤镜图标"), DisplayName("YH 11.滤镜图标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHICONLightTypeConverter))]
        public byte ICONLight
        {
            get { return _ICONLight; }
            set
            {
                _ICONLight = value;
            }
        }
        private byte _BackLight;//0x00
        [Description("YH"), Category("YH_滤镜图标"), DisplayName("YH 12.滤镜图标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHBackLightTypeConverter))]
        public byte BackLight
        {
            get { return _BackLight; }
            set
            {
                _BackLight = value;
            }
        }

        private byte _Filter_Set; //0x00
        [Description("YH"), Category("YH_滤镜图标"), DisplayName("YH 13.滤镜图标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHFilter_SetTypeConverter))]
        public byte Filter_Set
        {
            get { return _Filter_Set; }
            set
            {
                _Filter_Set = value;
            }
        }


        byte _Move_Mode;
        [Description("YH"), Category("YH_滤镜图标"), DisplayName("YH 14.滤镜图标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHMove_ModeTypeConverter))]
        public byte Move_Mode
        {
            get
            {
                return _Move_Mode;
            }
            set
            {
                _Move_Mode = value;
            }
        }

        private ushort _ICON_ID;
        [Description("YH 要显示的图标ID"), Category("YH_图标"), DisplayName("YH 15.要显示的图标ID")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        public ushort ICON_ID
        {
            get { return _ICON_ID; }
            set
            {
                _ICON_ID = value;
            }
        }

        /// <summary>
        /// Wide_X and Wide_Y are the size written to bytes 12–15. SetPosition and CreatFromByte
        /// keep them consistent with Var_Position2.
        /// </summary>
        ushort _Wide_X;
        [Description("YH 滤镜图标X方向宽度"), Category("YH_滤镜图标"), DisplayName("YH 16.滤镜图标X方向宽度")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        public ushort Wide_X
        {
            get { return _Wide_X; }
            set
            {
                _Wide_X = value;
            }
        }
        ushort _Wide_Y;
        [Description("YH 滤镜图标Y方向高度"), Category("YH_滤镜图标"), DisplayName("YH 17.滤镜图标Y方向高度")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHHEXTypeConverter))]
        public ushort Wide_Y
        {
            get { return _Wide_Y; }
            set
            {
                _Wide_Y = value;
            }
        }


        /// <summary>
        /// Only the lowest bit reaches the byte layout, as bit 7 of byte 19.
        /// </summary>
        byte _JpgFormat;
        [Description("YH 0 ICON 1 JPEG "), Category("YH_图标"), DisplayName("YH 30.ICON_JPEG")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYH_ICON_Format))]
        public byte JpgFormat
        {
            get { return _JpgFormat; }
            set
            {
                _JpgFormat = value;
            }
        }
        /// <summary>
        /// Shares byte 19 with JpgFormat and is ORed in without a mask, so it must stay within
        /// 0..0x7F to leave the format bit alone.
        /// </summary>
        byte _VPAddr;
        [Description("YH JPEG Video Page"), Category("YH_图标"), DisplayName("YH 40.JPEG_Page")]
        public byte VPAddr
        {
            get { return _VPAddr; }
            set
            {
                _VPAddr = value;
            }
        }

     


        /// <summary>
        /// Var_Position1 is the position written to bytes 8–11. The methods that set positions keep
        /// it equal to Var_Position.
        /// </summary>
        private Cpoint _Var_Position1;
        [Description("图片左上角坐标"), Category("YH_图片"), DisplayName("YH 7.左上角坐标")]
        [TypeConverter(typeof(BizDraw.ConfigShow.PFeatures.Cpoint_Converter))]
        [Browsable(false), ReadOnly(true)]
        public Cpoint Var_Position1
        {
            get { return _Var_Position1; }
            set
            {
                _Var_Position1 = value;
            }
        }

        private string _VarDis_Positon1;
        [Description("yh 6.图片左上角坐标"), Category("YH_图片"), DisplayName("YH 7.左上角坐标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHPositionTypeConverter))]
        [Browsable(true)]
        public string VarDis_Positon1
        {
            get { return _VarDis_Positon1; }
            // Parses like VarDis_Positon, with the same error behaviour, but updates Var_Position1
            // only.
            set
            {
                _VarDis_Positon1 = value;
                string[] v1 = _VarDis_Positon1.Split(new char[] { ',' });
                int x1 = int.Parse(v1[0]);
                int y1 = int.Parse(v1[1]);
                Cpoint temp = new Cpoint();
                temp.X = (ushort)x1;
                temp.Y = (ushort)y1;
                Var_Position1 = temp;
            }
        }
        private Cpoint _Var_Position2;
        [Description("图片左上角坐标"), Category("YH_图片"), DisplayName("YH 8.左上角坐标")]
        [TypeConverter(typeof(BizDraw.ConfigShow.PFeatures.Cpoint_Converter))]
        [Browsable(false), ReadOnly(true)]
        public Cpoint Var_Position2
        {
            get { return _Var_Position2; }
            set
            {
                _Var_Position2 = value;
            }
        }

        private string _VarDis_Positon2;
        [Description("yh 6.图片右下角坐标"), Category("YH_图片"), DisplayName("YH 8.右下角坐标")]
        [TypeConverter(typeof(BizDraw.PropertyPage.UYHPositionTypeConverter))]
        [Browsable(true)]
        public string VarDis_Positon2
        {
            get { return _VarDis_Positon2; }
            // Stores the text only; Var_Position2 is changed by SetPosition, CreatFromByte,
            // deserialization and Clone, not by this setter.
            set
            {
                _VarDis_Positon2 = value;
            }
        }
       
        //更新图片到指定坐标
        public override void SetPosition(Rectangle rect)
        {
            // Left/Top become the start point (both Var_Position and Var_Position1) and
            // Right/Bottom the end point, e.g. a rectangle at (100,40) sized 50×20 gives end
            // (150,60) and widths 50 and 20. Only the typed fields change; the VarDis_Positon
            // strings keep their previous text.
            Cpoint point = new Cpoint();
            point.X = (ushort)rect.Left;
            point.Y = (ushort)rect.Top;
            Var_Position = point;
            Var_Position1 = Var_Position;
            Cpoint point2 = new Cpoint();
            point2.X = (ushort)rect.Right;
            point2.Y = (ushort)rect.Bottom;
            Var_Position2 = point2;
            Wide_X = (ushort)rect.Width;
            Wide_Y = (ushort)rect.Height;
            // The base class receives the same rectangle after the fields here are updated.
            base.SetPosition(rect);
        }

        /// <summary>
        /// 对象类型ID
        /// </summary>
        public override ushort Id
        {
            get { return 0x5a08; }
        }
        //根据参数生成byte[]
        public override void GetData()
        {
            // The base call runs first; bytes from index 4 onward are then overwritten with this
            // element's layout, multi-byte values high byte first.
            base.GetData();
            Data[4] = 0x00;
            Data[5] = 0x07;
            // Splits the address big-endian, e.g. 0x01A2 gives bytes 0x01, 0xA2.
            Data[6] = (byte)(this.Var_Point >> 8);
            Data[7] = (byte)this.Var_Point;
            // The start point comes from Var_Position1, not Var_Position.
            Data[8] = (byte)(this.Var_Position1.X >> 8);
            Data[9] = (byte)this.Var_Position1.X;
            Data[10] = (byte)(this.Var_Position1.Y >> 8);
            Data[11] = (byte)this.Var_Position1.Y;
            Data[12] = (byte)(Wide_X >> 8);
            Data[13] = (byte)Wide_X;
            Data[14] = (byte)(Wide_Y >> 8);
            Data[15] = (byte)Wide_Y;
            Data[16] = ICONLight;
            Data[17] = Mode;
            Data[18] = this.Filter_Set;
            // Packs format and page into one byte, e.g. JpgFormat 1 and VPAddr 5 give 0x85. A
            // JpgFormat of 2 shifts to 0x100, which the mask clears, so only its lowest bit
            // counts.
            this.Data[19] = (byte)(((this.JpgFormat << 7) & 0x80) | this.VPAddr);
        }
        //根据原始数据生成对象
        public override void CreatFromByte(byte[] bt)
        {
            // Reads the layout written by GetData, so bt needs at least 20 bytes. Bytes 4 and 5
            // are not checked.
            base.CreatFromByte(bt);
            this.Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            // Reassigning the hex text parses back to the same Var_Point, keeping both forms in
            // step.
            this.VarStrPoint = this.Var_Point.ToString("X4");
            ICONLight = (byte)bt[16];
            this.Mode = (byte)bt[17];//取值方式

            this.Filter_Set = (byte)bt[18];

            ushort x = (ushort)((bt[8] << 8) + bt[9]);
            ushort y = (ushort)((bt[10] << 8) + bt[11]);
            Cpoint point = new Cpoint();
            point.X = x;
            point.Y = y;
            Var_Position = point;
            Var_Position1 = Var_Position;
            Wide_X = (ushort)((bt[12] << 8) + bt[13]);
            Wide_Y = (ushort)((bt[14] << 8) + bt[15]);

            Cpoint point2 = new Cpoint();
            // The end point is derived rather than stored, e.g. x=100 and Wide_X=50 give 150,
            // which matches Rectangle.Right in SetPosition. Sums above 65535 wrap because of the
            // ushort cast.
            point2.X = (ushort)(x + Wide_X);
            point2.Y = (ushort)(y + Wide_Y);
            Var_Position2 = point2;
            // Setting the string form parses it again and reassigns Var_Position with the same
            // coordinates.
            this.VarDis_Positon = x.ToString() + "," + y.ToString();
            this.VarDis_Positon1 = x.ToString() + "," + y.ToString();
            this.VarDis_Positon2 = point2.X.ToString() + "," + point2.Y.ToString();

            // Bit 7 becomes JpgFormat (0 or 1) and the low seven bits become VPAddr, the reverse
            // of the packing in GetData.
            JpgFormat = ((bt[19] & 0x80) == 0x00) ? (byte)0x00 : (byte)0x01;//格式
            VPAddr = (byte)(bt[19] & 0x7f);

        }
        //克隆本身
        public override ShowBase Clone()
        {
            // Copies state field by field into a new instance. RunFlag, RunValue, VarDis_Positon1
            // and VarDis_Positon2 are not copied, so the clone shows its default texts for those
            // until they are set.
            VariableJpeg vcbs = new VariableJpeg();
            vcbs.Desc_Point = this.Desc_Point;
            vcbs.Icon_lib = this.Icon_lib;
            vcbs.Icon_Max = this.Icon_Max;
            vcbs.Icon_Min = this.Icon_Min;
            vcbs.Mode = this.Mode;
            vcbs.Pic_Id = this.Pic_Id;
            vcbs.V_Max = this.V_Max;
            vcbs.V_Min = this.V_Min;
            vcbs.Var_Point = this.Var_Point;
            vcbs.Var_Position = this.Var_Position;
            vcbs.Var_MS = this.Var_MS;
            vcbs.ICOFileName = ICOFileName;
            // The display string is rebuilt from the copied position, and its setter assigns
            // Var_Position again from the parsed text.
            vcbs.VarDis_Positon = vcbs.Var_Position.X.ToString() + "," + vcbs.Var_Position.Y.ToString();
            // The hex text is regenerated from the copied address, not taken from the source's
            // string.
            vcbs.VarStrPoint = vcbs.Var_Point.ToString("X4");
            vcbs.Desc_Point = vcbs.Desc_Point;
            vcbs.VarDescAddress = VarDescAddress;
            vcbs.DataConfig = DataConfig;
            vcbs.DataLen = DataLen;
       
            vcbs.BackMode = BackMode;
            vcbs.ICONLight = ICONLight;
            vcbs.BackLight = BackLight;
            vcbs.Filter_Set = Filter_Set;
            vcbs.Var_Position1 = Var_Position1;
            vcbs.Var_Position2 = Var_Position2;
            vcbs.Move_Mode = Move_Mode;
            vcbs.ICON_ID = ICON_ID;
            vcbs.Wide_X = Wide_X;
            vcbs.Wide_Y = Wide_Y;
            vcbs.JpgFormat = JpgFormat;
            vcbs.VPAddr = VPAddr;
         
            return vcbs;
        }

        public override ShowBase Clone(string VarAdder)
        {
            // Same copy as Clone(), except that the variable address is replaced by VarAdder.
            VariableJpeg vcbs = new VariableJpeg();
            vcbs.Desc_Point = this.Desc_Point;
            vcbs.Icon_lib = this.Icon_lib;
            vcbs.Icon_Max = this.Icon_Max;
            vcbs.Icon_Min = this.Icon_Min;
            vcbs.Mode = this.Mode;
            vcbs.Pic_Id = this.Pic_Id;
            vcbs.V_Max = this.V_Max;
            vcbs.V_Min = this.V_Min;
            vcbs.Var_Point = this.Var_Point;
            vcbs.Var_Position = this.Var_Position;
            vcbs.Var_MS = this.Var_MS;
            vcbs.ICOFileName = ICOFileName;
            vcbs.VarDis_Positon = vcbs.Var_Position.X.ToString() + "," + vcbs.Var_Position.Y.ToString();
            vcbs.VarStrPoint = vcbs.Var_Point.ToString("X4");
            vcbs.Desc_Point = vcbs.Desc_Point;
            vcbs.VarDescAddress = VarDescAddress;
            // Overrides the address copied above with the caller's hex text. If VarAdder does not
            // parse as hex, the clone shows that text but Var_Point keeps the source's address.
            vcbs.VarStrPoint = VarAdder;
            vcbs.DataConfig = DataConfig;
            vcbs.DataLen = DataLen;
         
            vcbs.BackMode = BackMode;
            vcbs.ICONLight = ICONLight;
            vcbs.BackLight = BackLight;
            vcbs.Filter_Set = Filter_Set;
            vcbs.Var_Position1 = Var_Position1;
            vcbs.Var_Position2 = Var_Position2;
            vcbs.Move_Mode = Move_Mode;
            vcbs.ICON_ID = ICON_ID;
            vcbs.Wide_X = Wide_X;
            vcbs.Wide_Y = Wide_Y;
            vcbs.JpgFormat = JpgFormat;
            vcbs.VPAddr = VPAddr;
            
            return vcbs;
        }

    }



}
