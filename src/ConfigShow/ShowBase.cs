/*
 * Models a display element as a fixed 32-byte record and keeps that record in step with editable
 * properties, .NET serialization and copies. ShowBase owns the common header. GetData writes Id
 * and Desc_Point big-endian into bytes 0–3 of the reused Data buffer, and CreatFromByte reads them
 * back. SliderShow extends both methods to fill and parse bytes 4–28 with its coordinates, value
 * range, icon settings and brightness. The hex text properties VarDescAddress and SliderShow's
 * VarStrPoint parse into their numeric partners whenever they are set. SliderShow overrides New,
 * Clone, GetObjectData and the serialization constructor so its own fields travel with it.
 */
using System;
using System.Drawing;
using BizDraw.ConfigInput;
using System.Runtime.Serialization;
using BizDraw.Objects;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class ShowBase : IPositionFace, ISerializable
    {
        #region Gloabl
        /// <summary>
        /// Output buffer that GetData rewrites in place on every call. Read it only after GetData;
        /// bytes 29–31 stay zero because GetData clears bytes 4–31 first.
        /// </summary>
        public byte[] Data = new byte[32];
        public ShowBase()
        {
            for (int i = 0; i < Data.Length; i++)
            {
                this.Data[i] = 0;
            }
            _IsSpMode = true;
            _VarMS = "";
            _VarName = "";
            // Desc is virtual, so a derived override runs here before the derived constructor
            // body. For SliderShow, Var_Name is still "" at this point, so a new slider starts
            // named "Slider Display".
            _VarName = Desc;
            // Goes through the setter, so Desc_Point starts as 0xFFFF.
            VarDescAddress = "FFFF";
            _PicFileName = "";
            // Goes through any override; in SliderShow this also sets Var_Point to 0.
            VarStrPoint = "0000";
            this.DataLen = 0;
            this.DataConfig = "";
        }
        public virtual ushort Id
        {
            get { return 0x5A00; }
        }
        private bool _IsShowOnPopMenu;
        public virtual bool IsShowOnPopMenu
        {
            get
            {
                return _IsShowOnPopMenu;
            }
            set
            {
                _IsShowOnPopMenu = value;
            }
        }
        private string _VarDescAddress;
        private ushort _DescPoint;
        public ushort Desc_Point
        {
            get
            {
                return _DescPoint;
            }
            set
            {
                _DescPoint = value;
            }
        }

        private Rectangle _DrawRect;
        public Rectangle DrawRect
        {
            get
            {
                return _DrawRect;
            }
            set
            {
                _DrawRect = value;
            }
        }
        public string VarDescAddress
        {
            get { return _VarDescAddress; }
            set
            {
                _VarDescAddress = value;
                ushort _var;
                // The text is stored even when it does not parse. Desc_Point changes only on
                // success: "1A2B" gives 0x1A2B, while "0x1A2B" or "" leaves Desc_Point as it was.
                if (ushort.TryParse(_VarDescAddress, System.Globalization.NumberStyles.HexNumber, null, out _var))
                {
                    Desc_Point = _var;
                }
            }
        }
        public virtual bool CheckRange(ushort us)
        {
            // The addition wraps in ushort. With Desc_Point 0x0100 the method accepts only
            // 0x0101–0x0109, since both bounds are exclusive. With Desc_Point 0xFFFA, `to` becomes
            // 4, so nothing matches.
            ushort to = (ushort)(Desc_Point + 10);
            if (us > Desc_Point && us < to) return true;
            else return false;
        }
        public virtual String[] GetInitData()
        {
            return new string[] { "0", "0", "",VarStrPoint};
        }
        #region ISliderManager 成员
        private string _VarStrPoint;
        public virtual string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
            }
        }
        public virtual void GetData()
        {
            // Only bytes 4–31 are cleared; the header bytes 0–3 are always rewritten below.
            Array.Clear(Data, 4, 28);
            Data[0] = (byte)(Id >> 8);
            Data[1] = (byte)Id;
            // Big-endian: Desc_Point 0x1234 gives Data[2] = 0x12 and Data[3] = 0x34.
            Data[2] = (byte)(Desc_Point >> 8);
            Data[3] = (byte)Desc_Point;
        }

        public virtual void CreatFromByte(byte[] bt)
        {
            // Only sets the flag to true; a value already set on the instance is left unchanged.
            // The buffer needs at least four bytes.
            if (bt[0] == 0x5F)
            {
                IsShowOnPopMenu = true;
            }
            Desc_Point = (ushort)((bt[2] << 8) + bt[3]);
            // Rewrites the text as four uppercase hex digits so it matches the number just read,
            // for example 0x00AB becomes "00AB".
            VarDescAddress = Desc_Point.ToString("X4");
        }

        public virtual void SetPosition(Rectangle rect)
        {
        }

        #endregion
        public virtual void LoadFondLib(int Fontlx) { }

        /// <summary>
        /// The key names must match those read by the serialization constructor below.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Var_Name", Var_Name);
            info.AddValue("Var_MS", Var_MS);
            info.AddValue("ICOFileName", ICOFileName);
            info.AddValue("Desc_Point", Desc_Point);
            info.AddValue("Sp_Mode", Sp_Mode);
            info.AddValue("VarDescAddress", VarDescAddress);
            info.AddValue("DrawRect", DrawRect);
            info.AddValue("DataConfig", this.DataConfig);
            info.AddValue("DataLen", this.DataLen);
        }

        /// <summary>
        /// The parameterless constructor does not run here, so anything not read stays at its type
        /// default; only Data is allocated, by its field initializer.
        /// </summary>
        public ShowBase(SerializationInfo info, StreamingContext context)
        {
            Desc_Point = info.GetUInt16("Desc_Point");
            Var_Name = (string)info.GetValue("Var_Name", typeof(string));
            Var_MS = (string)info.GetValue("Var_MS", typeof(string));
            ICOFileName = (string)info.GetValue("ICOFileName", typeof(string));
            // An exception from any read ends the remaining reads. For example, a stream without
            // "Sp_Mode" leaves Sp_Mode, DataConfig, DataLen and DrawRect at their defaults. The
            // four reads before this block are not guarded.
            try
            {
                VarDescAddress = (string)info.GetValue("VarDescAddress", typeof(string));
                Sp_Mode = (bool)info.GetValue("Sp_Mode", typeof(bool));
                // The setter call above first takes Desc_Point from the stored text when that text
                // is hex. This line then normalises the text, for example "a" becomes "000A".
                VarDescAddress = Desc_Point.ToString("X4");
                this.DataConfig = (string)info.GetValue("DataConfig", typeof(string));
                // DataLen is written as an int and read through GetUInt16, relying on the
                // formatter's conversion.
                this.DataLen = (int)info.GetUInt16("DataLen");
                DrawRect = (Rectangle)info.GetValue("DrawRect", typeof(Rectangle));
            }
            catch { }
        }

        /// <summary>
        /// The base returns no point list; it only replaces a null Var_Name with "".
        /// </summary>
        public virtual String[] GetPoint() { if (Var_Name == null) Var_Name = ""; return null; }

        /// <summary>
        /// Factory for a blank instance of the runtime type; SliderShow overrides it.
        /// </summary>
        public virtual ShowBase New() { return new ShowBase(); }

        /// <summary>
        /// The project's icon library file of exactly this number: for 2, a name such as 2.icl or
        /// 2_Name.icl but not 23.icl; null when the project has none.
        /// </summary>
        protected static string IconLibraryFile(byte lib)
        {
            // Directory.GetFiles throws if the project folder does not exist. The first acceptable
            // name wins, in whatever order GetFiles returns them.
            foreach (string file in System.IO.Directory.GetFiles(Globel.PrjFilePath + Globel.ProjectPathName, lib.ToString() + "*.icl"))
            {
                string name = System.IO.Path.GetFileName(file);
                // The pattern guarantees that the number plus ".icl" fits in the name, so this
                // index exists. It selects the character right after the number.
                if (!char.IsDigit(name[lib.ToString().Length]))
                    return name;
            }
            return null;
        }

        public virtual ShowBase Clone()
        {
            // The copy gets its own Data buffer; only the properties assigned below carry over.
            ShowBase _show = new ShowBase();
            _show.Desc_Point = this.Desc_Point;
            _show.Sp_Mode = this.Sp_Mode;
            _show.VarDescAddress = this.VarDescAddress;
            _show.Var_MS = this.Var_MS;
            _show.ICOFileName = this.ICOFileName;
            _show.DrawRect = this.DrawRect;
            _show.Var_Name = this.Var_Name;
            _show.DataConfig = this.DataConfig;
            _show.DataLen = this.DataLen;
            return _show;
        }

        public virtual ShowBase Clone(string VarAdder)
        {
            ShowBase _show = new ShowBase();
            _show.Desc_Point = Desc_Point;
            _show.Sp_Mode = Sp_Mode;
            _show.VarDescAddress = VarDescAddress;
            _show.Var_MS = Var_MS;
            _show.ICOFileName = ICOFileName;
            _show.DrawRect = DrawRect;
            _show.Var_Name = Var_Name;
            // Differs from Clone() only here: the copy takes the given text as VarStrPoint, which
            // the base stores without parsing.
            _show.VarStrPoint = VarAdder;
            _show.DataConfig = this.DataConfig;
            _show.DataLen = this.DataLen;
            return _show;
        }

        public virtual string Desc
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Free-form configuration text; SliderShow returns it as the third entry of GetInitData.
        /// </summary>
        public string DataConfig { get; set; }

        /// <summary>
        /// In SliderShow, DataLen is recomputed every time VP_Mod is read or written.
        /// </summary>
        public int DataLen { get; set; }
        #region IShowBase 成员
        private string _VarName;
        public string Var_Name { get => _VarName; set => _VarName = value; }
        private UInt16 _PicID;
        public UInt16 Pic_Id { get => _PicID; set => _PicID = value; }
        private bool _IsSpMode;
        public bool Sp_Mode { get => _IsSpMode; set => _IsSpMode = value; }

        private string _VarMS;

        public string Var_MS { get => _VarMS; set => _VarMS = value; }
        private string _PicFileName;
        public string ICOFileName
        {
            get
            {
                return _PicFileName;
            }
            set
            {
                _PicFileName = value;
            }
        }

        #endregion
        private MatFonts _matfont;
        public MatFonts MatFontDataSource
        {
            get
            {
                return _matfont;
            }
            set
            {
                _matfont = value;
            }
        }
        private MatFonts _matfont0;
        public MatFonts MatFont_ASC_0_DataSource
        {
            get
            {
                return _matfont0;
            }
            set
            {
                _matfont0 = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// A slider display that lays its settings out in bytes 4–28 of the shared record, after the
    /// base header.
    /// </summary>
    [Serializable]
    public class SliderShow : ShowBase
    {
        /// <summary>
        /// Separate from the base's private field of the same name; the VarStrPoint override uses
        /// only this one.
        /// </summary>
        private string _VarStrPoint;
        byte FVarType = 0;
        /// <summary>
        /// The base constructor has already run by now, so Var_Point is 0 and Var_Name is "Slider
        /// Display" before these defaults are set.
        /// </summary>
        public SliderShow()
        {
            this.Icon_lib = 23;
            this.BackMode = 0;
            this.Filter_Set = 0;
            this.ICONLight = 0;
            this.BackLight = 0;
        }
        public override ShowBase New() { return new SliderShow(); }
        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "Slider Display";
                else return Var_Name;
            }
        }

        public override String[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            // Returns five entries in this order: Pic_Id in decimal, Var_Point and Desc_Point as
            // "0x" plus four hex digits, the name, and a fixed label.
            return new string[5] { this.Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "Slider Display" };
        }
        public override String[] GetInitData()
        {
            return new string[] { "3", "2", DataConfig, VarStrPoint };
        }
        public SliderShow(SerializationInfo info, StreamingContext context)
: base(info, context)
        {
            // As in the base, the first failing read stops the rest, and later fields keep their
            // type defaults.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                V_Begin = info.GetInt16("V_Begin");
                V_End = info.GetInt16("V_End");
                X_Begin = info.GetUInt16("X_Begin");
                X_End = info.GetUInt16("X_End");
                Icon_Id = info.GetUInt16("Icon_Id");
                Y = info.GetUInt16("Y");
                X_Adj = info.GetByte("X_Adj");
                Icon_lib = info.GetByte("Icon_lib");
                Icon_Mod = info.GetByte("Icon_Mod");
                Mode = info.GetByte("Mode");
                // The VP_Mod setter recomputes DataLen, replacing the value the base constructor
                // read from the stream.
                VP_Mod = info.GetByte("VP_Mod");
                // Keeps the hex text matching the Var_Point just read.
                VarStrPoint = Var_Point.ToString("X4");
                BackMode = info.GetByte("BackMode");
                ICONLight = info.GetByte("ICONLight");
                BackLight = info.GetByte("BackLight");
                Filter_Set = info.GetByte("Filter_Set");
            }
            catch { }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("V_Begin", V_Begin);
            info.AddValue("V_End", V_End);
            info.AddValue("X_Begin", X_Begin);
            info.AddValue("X_End", X_End);
            info.AddValue("Icon_Id", Icon_Id);
            info.AddValue("Y", Y);
            info.AddValue("X_Adj", X_Adj);
            info.AddValue("Icon_lib", Icon_lib);
            info.AddValue("Icon_Mod", Icon_Mod);
            info.AddValue("Mode", Mode);
            info.AddValue("VP_Mod", VP_Mod);
            info.AddValue("BackMode", BackMode);
            info.AddValue("ICONLight", ICONLight);
            info.AddValue("BackLight", BackLight);
            info.AddValue("Filter_Set", Filter_Set);
        }
        public override void SetPosition(Rectangle rect)
        {
            // Mode 0 maps the rectangle horizontally, any other value maps it vertically. For rect
            // (10, 20, 100, 30), Mode 0 gives X_Begin 10, X_End 110 and Y 20. Other modes give 20,
            // 50 and 10. The casts wrap negatives, so -5 becomes 65531.
            if (Mode == 0)   // 横向滑动条
            {
                this.X_Begin = (ushort)rect.Left;
                this.X_End = (ushort)(rect.Right );
                this.Y = (ushort)(rect.Y);
            }
            else
            {
                this.X_Begin = (ushort)rect.Top;
                this.X_End = (ushort)(rect.Bottom);
                this.Y = (ushort)(rect.X);
            }
        }
        private ushort _varpoint;
        public ushort Var_Point { get => _varpoint; set => _varpoint = value; }
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                ushort _var;
                // As with VarDescAddress, the text is kept even when it does not parse; Var_Point
                // changes only on a successful hex parse.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out _var))
                {
                    Var_Point = _var;
                }
            }
        }
        private Int16 _v_beg;
        public Int16 V_Begin { get => _v_beg; set => _v_beg = value; }
        private Int16 _v_end;
        public Int16 V_End { get => _v_end; set => _v_end = value; }
        private UInt16 _x_beg;//X开始坐标
        public UInt16 X_Begin { get => _x_beg; set => _x_beg = value; }
        private UInt16 _x_end;//X结束坐标
        public UInt16 X_End { get => _x_end; set => _x_end = value; }
        private UInt16 _icon_Id;//ICON号
        public UInt16 Icon_Id { get => _icon_Id; set => _icon_Id = value; }
        private UInt16 _y;//Y 坐标
        public UInt16 Y { get => _y; set => _y = value; }
        private byte _x_adj;//对齐模式
        public byte X_Adj { get => _x_adj; set => _x_adj = value; }
        private byte _icon_lib;//图标库号
        public byte Icon_lib { get => _icon_lib; set => _icon_lib = value; }
        private byte _icon_mode;//数字叠加的方式
        public byte Icon_Mod { get => _icon_mode; set => _icon_mode = value; }
        private byte _back_mod;//背景
        public byte BackMode { get => _back_mod; set => _back_mod = value; }
        private byte _icon_light;//【图标亮度】
        public byte ICONLight { get => _icon_light; set => _icon_light = value; }
        private byte _backlight;//【背景亮度】
        public byte BackLight { get => _backlight; set => _backlight = value; }
        private byte _filter_set;//【图标过滤色】
        public byte Filter_Set { get => _filter_set; set => _filter_set = value; }
        /// <summary>
        /// Reading or writing this property has a side effect: it recomputes DataLen. Value 0 gives
        /// 3, values 1 and 2 give themselves, and any other value gives 0. GetData and Clone read
        /// it, so they also reset DataLen.
        /// </summary>
        public byte VP_Mod
        {
            get
            {
                DataLen = 0;
                if (FVarType == 0)
                {
                    DataLen = 3;
                }
                if (FVarType == 1 || FVarType == 2)
                {
                    DataLen = FVarType;
                }
                return FVarType;
            }
            set
            {
                FVarType = value;
                DataLen = 0;
                if (value == 0)
                {
                    DataLen = 3;
                }
                if (value == 1 || value == 2)
                {
                    DataLen = value;
                }
            }
        }
        private byte _mode;//滑动条方向
        public byte Mode { get => _mode; set => _mode = value; }

        /// <summary>
        /// Replaces the base Id, so GetData writes this value into bytes 0–1.
        /// </summary>
        public override ushort Id { get { return 0x5A02; } }
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0x00; Data[5] = 12; //内容长度
            // Every 16-bit field is written high byte first, matching the parsing in
            // CreatFromByte.
            Data[6] = (byte)(Var_Point >> 8); Data[7] = (byte)Var_Point; //变量点

            // Signed values use two's complement: V_Begin -1 is written as 0xFF 0xFF, and
            // CreatFromByte casts it back to -1.
            Data[8] = (byte)(V_Begin >> 8); Data[9] = (byte)V_Begin;
            Data[10] = (byte)(V_End >> 8); Data[11] = (byte)V_End;
            Data[12] = (byte)(X_Begin >> 8); Data[13] = (byte)X_Begin;
            Data[14] = (byte)(X_End >> 8); Data[15] = (byte)X_End;

            Data[16] = (byte)(Icon_Id >> 8); Data[17] = (byte)Icon_Id;
            Data[18] = (byte)(Y >> 8); Data[19] = (byte)Y;
            Data[20] = (byte)X_Adj;
            Data[21] = (byte)Mode;
            Data[22] = (byte)Icon_lib;
            Data[23] = (byte)Icon_Mod;
            Data[24] = (byte)VP_Mod;
            // A nonzero BackMode is stored one higher, so 1 is written as 2 and 2 as 3; 0 stays 0.
            Data[25] = (byte)BackMode; if (BackMode > 0) { Data[25]++; }
            // Scales a 0–100 percentage to 0–255 with integer division, so 50 becomes 127 and 100
            // becomes 255. Values above 100 wrap on the byte cast, for example 200 becomes 254.
            Data[26] = (byte)(255 * ICONLight / 100);
            Data[27] = (byte)(255 * BackLight / 100);
            Data[28] = (byte)(this.Filter_Set);
        }
        public override void CreatFromByte(byte[] bt)
        {
            // The buffer needs at least 29 bytes; the base reads the header first.
            base.CreatFromByte(bt);
            Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            V_Begin = (short)((bt[8] << 8) + bt[9]);
            V_End = (short)((bt[10] << 8) + bt[11]);
            X_Begin = (UInt16)((bt[12] << 8) + bt[13]);
            X_End = (UInt16)((bt[14] << 8) + bt[15]);
            Icon_Id = (UInt16)((bt[16] << 8) + bt[17]);
            Y = (UInt16)((bt[18] << 8) + bt[19]);
            X_Adj = bt[20];
            Mode = bt[21];
            Icon_lib = bt[22];
            // ICOFileName is replaced only when a matching library file exists; otherwise the
            // earlier name stays.
            string library = IconLibraryFile(Icon_lib);
            if (library != null)
                this.ICOFileName = library;
            Icon_Mod = bt[23];
            // Through the setter, this also sets DataLen from the stored byte.
            VP_Mod = bt[24];
            // The setter reparses this text into the same Var_Point, so the text and the number
            // agree.
            VarStrPoint = Var_Point.ToString("X4");
            Var_MS = Var_MS;
            ICOFileName = ICOFileName;
            BackMode = bt[25];
            // Reverses the +1 applied in GetData: stored 2 becomes 1, and both 0 and 1 become 0.
            if (BackMode > 0)
                BackMode -= 1;
            // Rounds the 0–255 byte back to a percentage. For example, 127 gives (12700 + 127) /
            // 255 = 50, so 50 survives a round trip through GetData.
            ICONLight = (byte)((100 * bt[26] + 127) / 255);
            BackLight = (byte)((100 * bt[27] + 127) / 255);
            Filter_Set = bt[28];
        }
        public override ShowBase Clone()
        {
            SliderShow _show = new SliderShow();
            _show.Desc_Point = this.Desc_Point;
            _show.Icon_Id = Icon_Id;
            _show.Icon_lib = Icon_lib;
            _show.Icon_Mod = Icon_Mod;
            _show.Mode = Mode;
            // Setting VP_Mod recomputes DataLen on the copy. The copy of DataLen further down is
            // assigned later, so the source's value is what remains.
            _show.VP_Mod = VP_Mod;
            _show.Pic_Id = Pic_Id;
            _show.V_Begin = V_Begin;
            _show.V_End = V_End;
            _show.Var_Point = Var_Point;
            _show.X_Adj = X_Adj;
            _show.X_Begin = X_Begin;
            _show.X_End = X_End;
            _show.VP_Mod = VP_Mod;
            _show.Y = Y;
            _show.Var_MS = Var_MS;
            _show.ICOFileName = this.ICOFileName;
            _show.VarStrPoint = Var_Point.ToString("X4");
            _show.Desc_Point = Desc_Point;
            _show.VarDescAddress = VarDescAddress;
            _show.DataConfig = this.DataConfig;
            _show.DataLen = this.DataLen;
            _show.BackMode = this.BackMode;
            _show.ICONLight = this.ICONLight;
            _show.BackLight = this.BackLight;
            _show.Filter_Set = this.Filter_Set;
            _show.Var_Name = this.Var_Name;
            _show.Sp_Mode = this.Sp_Mode;
            _show.DrawRect = this.DrawRect;
            return _show;
        }
        public override ShowBase Clone(string VarAdder)
        {
            SliderShow _show = new SliderShow();
            _show.Desc_Point = this.Desc_Point;
            _show.Icon_Id = Icon_Id;
            _show.Icon_lib = Icon_lib;
            _show.Icon_Mod = Icon_Mod;
            _show.Mode = Mode;
            _show.VP_Mod = VP_Mod;
            _show.Pic_Id = Pic_Id;
            _show.V_Begin = V_Begin;
            _show.V_End = V_End;
            _show.Var_Point = Var_Point;
            _show.X_Adj = X_Adj;
            _show.X_Begin = X_Begin;
            _show.X_End = X_End;
            _show.VP_Mod = VP_Mod;
            _show.Y = Y;
            _show.Var_MS = Var_MS;
            _show.ICOFileName = this.ICOFileName;
            _show.VarStrPoint = Var_Point.ToString("X4");
            _show.Desc_Point = Desc_Point;
            _show.VarDescAddress = VarDescAddress;
            // This overrides the hex text set just above. When VarAdder parses as hex, Var_Point
            // follows it; otherwise the copy keeps the source's Var_Point with VarAdder as its
            // text.
            _show.VarStrPoint = VarAdder;
            _show.Var_Name = this.Var_Name;
            _show.Sp_Mode = this.Sp_Mode;
            _show.DrawRect = this.DrawRect;
            _show.DataConfig = this.DataConfig;
            _show.DataLen = this.DataLen;
            _show.BackMode = this.BackMode;
            _show.ICONLight = this.ICONLight;
            _show.BackLight = this.BackLight;
            _show.Filter_Set = this.Filter_Set;
            return _show;
        }
    }
}
