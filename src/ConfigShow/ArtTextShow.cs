/*
 * Holds the settings of an artistic-text display item and converts them between editor properties,
 * .NET serialization and a fixed byte layout. GetData writes the properties high byte first into
 * Data at offsets 4 to 23 after base.GetData runs, and CreatFromByte reads the same offsets back.
 * On the way back it undoes the BackMode offset, the brightness scaling and the flag packed into
 * the alignment byte. Var_Point and Var_Position each have a text mirror, VarStrPoint as four hex
 * digits and DisPositon as "x,y", whose setters parse back into the numbers, so every path that
 * loads or copies an item rebuilds both strings. Setting or reading VarType also sets DataLen.
 */
using BizDraw.ConfigInput;
using System;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Art字显示控件
    /// </summary>
    [Serializable]
    public class ArtTextShow : ShowBase
    {
        /// <summary>
        /// Hex text of the variable address as last assigned through VarStrPoint; it can differ
        /// from Var_Point when the text was not valid hex.
        /// </summary>
        private string _VarStrPoint;
        /// <summary>
        /// Text form of Var_Position as "x,y", kept by DisPositon.
        /// </summary>
        private string _DisPosition;

        /// <summary>
        /// Backing value of VarType; always go through the property so DataLen follows it.
        /// </summary>
        private byte FVarType;

        /// <summary>
        /// Returns a fresh item with constructor defaults, not a copy; Clone is the copying path.
        /// </summary>
        public override ShowBase New()
        {
            return new ArtTextShow();
        }

        /// <summary>
        /// Defaults for a new item; assigning DisPositon "0,0" also sets Var_Position to (0,0)
        /// through its setter. The deserializing constructor does not run this one, so items loaded
        /// from a stream start from zeroed fields instead.
        /// </summary>
        public ArtTextShow()
        {
            this.Icon_lib = 23;
            this.N_Int = 8;
            this.DisPositon = "0,0";
            this.TxtAlign = 0;
            this.BackMode = 0;
            this.Filter_Set = 0;
            this.ICONLight = 0;
            this.BackLight = 0;

        }

        public override string Desc
        {
            get
            {
                // An empty name gives the fixed label; a null name is not equal to "" and so is
                // returned as null.
                if (this.Var_Name == "") return "Artistic variables"; else return this.Var_Name;
            }
        }

        public override string[] GetPoint()
        {
            // A null name is replaced first so that Var_Name.ToString() below cannot throw.
            if (this.Var_Name == null)
                this.Var_Name = "";

            // Five columns: picture id, variable address and description address as 0x plus four
            // hex digits (Var_Point 300 gives "0x012C"), the name and the type label.
            string[] str =
                new string[]{
                    this.Pic_Id.ToString(),
                    "0x"+this.Var_Point.ToString("X4"),
                    "0x"+this.Desc_Point.ToString("X4"),
                    this.Var_Name.ToString(),
                    "Artistic variables"};
            return str;
        }

        private byte ul;

        /// <summary>
        /// Alignment code used by SetPosition: 0 anchors Var_Position at the left edge, 1 at the
        /// right edge and 2 at the horizontal centre. GetData packs it into the low seven bits of
        /// byte 19.
        /// </summary>
        public byte TxtAlign
        {
            get
            {
                return this.ul;
            }
            set
            {
                this.ul = value;
            }
        }

        /// <summary>
        /// Restores a serialized item. The first block of entries must be present, since
        /// SerializationInfo throws when a name is missing; the later block is wrapped so a stream
        /// without them still loads. The first missing entry in that block stops the rest, leaving
        /// them at zero because the default constructor does not run here.
        /// </summary>
        public ArtTextShow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {


            this.Var_Point = info.GetUInt16("Var_Point");

            this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
            this.Icon0 = info.GetUInt16("Icon0");
            this.N_Int = info.GetByte("N_Int");
            this.N_Dot = info.GetByte("N_Dot");
            this.VarType = info.GetByte("VarType");
            this.Icon_lib = info.GetByte("Icon_lib");
            this.Icon_Mod = info.GetByte("Icon_Mod");
            // Rebuild both text mirrors from the restored numbers; the DisPositon setter parses
            // its string and writes the same point back to Var_Position.
            VarStrPoint = this.Var_Point.ToString("X4");
            this.DisPositon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            try
            {
                this.TxtAlign = info.GetByte("TxtAlign");
                this.BackMode = info.GetByte("BackMode");
                this.ICONLight = info.GetByte("ICONLight");
                this.BackLight = info.GetByte("BackLight");
                this.Filter_Set = info.GetByte("Filter_Set");
                this.isShow0 = info.GetBoolean("isShow0");
            }
            catch
            { }
        }

        /// <summary>
        /// Sets the anchor point from the drawn rectangle according to TxtAlign, always taking the
        /// top edge for Y. For a rectangle with Left 100 and Width 50, alignment 0 gives X 100, 1
        /// gives 150 and 2 gives 125. Any other TxtAlign leaves Var_Position unchanged. Coordinates
        /// are cast to ushort, so negative values wrap.
        /// </summary>
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint pstart, pend, pCenter;
            if (TxtAlign == 0)
            {
                pstart = new Cpoint();
                pstart.X = (ushort)rect.Left;
                pstart.Y = (ushort)rect.Top;
                this.Var_Position = pstart;
            }
            else if (TxtAlign == 1)
            {
                pend = new Cpoint();
                pend.X = (ushort)(rect.Left + rect.Width);
                pend.Y = (ushort)(rect.Top);
                this.Var_Position = pend;
            }
            else if (TxtAlign == 2)
            {
                pCenter = new Cpoint();
                pCenter.X = (ushort)(rect.Left + (rect.Width / 2));
                pCenter.Y = (ushort)(rect.Top);
                this.Var_Position = pCenter;
            }
            base.SetPosition(rect);
        }

        #region 序列化属性

        /// <summary>
        /// Writes every entry the deserializing constructor reads, under the same names. The text
        /// mirrors are not stored because they are rebuilt on load, and TxtAlign through isShow0
        /// are the entries that constructor reads inside its try block.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("Icon0", this.Icon0);
            info.AddValue("N_Int", this.N_Int);
            info.AddValue("N_Dot", this.N_Dot);
            info.AddValue("VarType", this.VarType);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Icon_Mod", this.Icon_Mod);
            info.AddValue("TxtAlign", this.TxtAlign);
            info.AddValue("BackMode", this.BackMode);
            info.AddValue("ICONLight", this.ICONLight);
            info.AddValue("BackLight", this.BackLight);
            info.AddValue("Filter_Set", this.Filter_Set);
            info.AddValue("isShow0", this.isShow0);
        }

        private ushort um;
        /// <summary>
        /// Variable address, written by GetData at bytes 6 and 7.
        /// </summary>
        public ushort Var_Point
        {
            get
            {
                return this.um;
            }
            set
            {
                this.um = value;
            }
        }

        /// <summary>
        /// Stores the text as given and updates Var_Point only when it parses as hex. For example
        /// "12AB" sets 0x12AB, while "zz" is kept as text and Var_Point keeps its old value.
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return this._VarStrPoint;
            }
            set
            {
                this._VarStrPoint = value;
                UInt16 i;
                if (UInt16.TryParse(this._VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out i))
                {
                    this.Var_Point = i;
                }
            }
        }


        private Cpoint un;
        public Cpoint Var_Position
        {
            get
            {
                return this.un;
            }
            set
            {
                this.un = value;
            }
        }

        /// <summary>
        /// Text position "x,y". The setter needs a comma and two integers: with no comma strs[1]
        /// throws, and non-numeric parts make Int32.Parse throw. Each number is cast to ushort
        /// without a range check, so 70000 becomes 4464.
        /// </summary>
        public string DisPositon
        {
            get
            {
                return this._DisPosition;
            }
            set
            {
                this._DisPosition = value;
                string[] strs = _DisPosition.Split(new char[] { ',' });
                Int32 x = Int32.Parse(strs[0]);
                Int32 y = Int32.Parse(strs[1]);
                Cpoint Dis = new Cpoint();
                Dis.X = (ushort)x;
                Dis.Y = (ushort)y;
                this.Var_Position = Dis;
            }
        }

        private ushort uo;
        public ushort Icon0
        {
            get
            {
                return this.uo;
            }
            set
            {
                this.uo = value;
            }
        }

        private byte up;
        /// <summary>
        /// Written to byte 16; new items start at 8.
        /// </summary>
        public byte N_Int
        {
            get
            {
                return this.up;
            }
            set
            {
                this.up = value;
            }
        }


        private byte uq;
        public byte N_Dot
        {
            get
            {
                return this.uq;
            }
            set
            {
                this.uq = value;
            }
        }

        private byte ur;

        public byte BackMode
        {
            get
            {
                return this.ur;
            }
            set
            {
                this.ur = value;
            }
        }

        private byte ut;

        /// <summary>
        /// Treated as a percentage by GetData, which scales it to 0-255 for byte 21, and
        /// CreatFromByte scales it back; BackLight is handled the same way at byte 22.
        /// </summary>
        public byte ICONLight
        {
            get
            {
                return this.ut;
            }
            set
            {
                this.ut = value;
            }
        }

        private byte uu;

        public byte BackLight
        {
            get
            {
                return this.uu;
            }
            set
            {
                this.uu = value;
            }
        }

        private byte uv;

        public byte Filter_Set
        {
            get
            {
                return this.uv;
            }
            set
            {
                this.uv = value;
            }
        }



        /// <summary>
        /// Getter and setter both set DataLen from the code: 0 gives 3, 1 gives 4, 2 gives 1, 3
        /// gives 2, and 4 to 8 give 41, 30, 42, 43 and 44. Codes above 8 leave DataLen unchanged.
        /// Because the getter also writes DataLen, merely reading VarType, as GetData and Clone do,
        /// resets DataLen to the value for the current code.
        /// </summary>
        public byte VarType
        {
            get
            {
                switch (this.FVarType)
                {
                    case 0://VarBytes
                        this.DataLen = 3;
                        break;
                    case 1://VarWord
                        this.DataLen = 4;
                        break;
                    case 2://VarByte
                        this.DataLen = 1;
                        break;
                    case 3://VarShort
                        this.DataLen = 2;
                        break;
                    case 4:
                        this.DataLen = 41;
                        break;
                    case 5:
                        this.DataLen = 30;
                        break;
                    case 6:
                        this.DataLen = 42;
                        break;
                    case 7:
                        this.DataLen = 43;
                        break;
                    case 8:
                        this.DataLen = 44;
                        break;
                    default:
                        break;
                }
                return this.FVarType;
            }
            set
            {
                this.FVarType = value;
                switch (value)
                {
                    case 0://VarBytes
                        this.DataLen = 3;
                        break;
                    case 1://VarWord
                        this.DataLen = 4;
                        break;
                    case 2://VarByte
                        this.DataLen = 1;
                        break;
                    case 3://VarShort
                        this.DataLen = 2;
                        break;
                    case 4:
                        this.DataLen = 41;
                        break;
                    case 5:
                        this.DataLen = 30;
                        break;
                    case 6:
                        this.DataLen = 42;
                        break;
                    case 7:
                        this.DataLen = 43;
                        break;
                    case 8:
                        this.DataLen = 44;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Backing field of isShow0, packed as bit 0x80 of byte 19 alongside TxtAlign.
        /// </summary>
        private bool uw;
        /// <summary>
        /// 是否显示0
        /// </summary>
        public bool isShow0
        {
            get
            {
                return this.uw;
            }
            set
            {
                this.uw = value;
            }
        }

        /// <summary>
        /// Returns DataLen, a fixed "2", DataConfig and the hex address text, in that order.
        /// DataLen is whatever the last VarType read or write, or a direct assignment, left there.
        /// </summary>
        public override string[] GetInitData()
        {
            return new string[] { this.DataLen.ToString(), "2", this.DataConfig, this.VarStrPoint };
        }

        private byte ux;
        /// <summary>
        /// Written to byte 14; CreatFromByte also uses it to look up ICOFileName.
        /// </summary>
        public byte Icon_lib
        {
            get
            {
                return this.ux;
            }
            set
            {
                this.ux = value;
            }
        }

        private byte uy;
        public byte Icon_Mod
        {
            get
            {
                return this.uy;
            }
            set
            {
                this.uy = value;
            }
        }

        #endregion

        /// <summary>
        /// Constant id of this item type; ChartShow returns its own.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5A03;
            }
        }

        /// <summary>
        /// 属性转化为16进制
        /// </summary>
        public override void GetData()
        {
            // Data must hold at least 24 bytes after base.GetData runs, or the writes below throw.
            base.GetData();
            // Bytes 4 and 5 hold the constant 0x0009, high byte first.
            this.Data[4] = (byte)0x00;
            this.Data[5] = (byte)0x09;

            // Each 16-bit value is split high byte first: Var_Point 0x12AB gives 0x12 then 0xAB.
            this.Data[6] = (byte)(this.Var_Point >> 8);
            this.Data[7] = (byte)(this.Var_Point);


            this.Data[8] = (byte)(this.Var_Position.X >> 8);
            this.Data[9] = (byte)(this.Var_Position.X);

            this.Data[10] = (byte)(this.Var_Position.Y >> 8);
            this.Data[11] = (byte)(this.Var_Position.Y);

            this.Data[12] = (byte)(this.Icon0 >> 8);
            this.Data[13] = (byte)(this.Icon0);

            this.Data[14] = (byte)(this.Icon_lib);
            this.Data[15] = (byte)(this.Icon_Mod);

            this.Data[16] = (byte)(this.N_Int);
            this.Data[17] = (byte)(this.N_Dot);
            this.Data[18] = (byte)(this.VarType);
            // Alignment and the show-zero flag share byte 19: TxtAlign 2 with isShow0 set gives
            // 0x82.
            this.Data[19] = (byte)(this.TxtAlign);
            if (isShow0)
            {
                this.Data[19] |= 0x80;
            }

            // BackMode is stored one higher when nonzero, so 0 stays 0 and 1 becomes 2; a stored 1
            // is never produced here.
            this.Data[20] = (byte)this.BackMode;
            if(this.BackMode>0)
            {
                this.Data[20] += 1;
            }

            // Percent to byte with integer division: 100 gives 255 and 50 gives 127.
            this.Data[21] = (byte)(255 * ICONLight / 100);
            this.Data[22] = (byte)(255 * BackLight / 100);

            this.Data[23] = (byte)(this.Filter_Set);

        }

        /// <summary>
        /// 16进制转换为属性.
        /// </summary>
        /// <param name="bt"></param>
        public override void CreatFromByte(byte[] bt)
        {
            // Reads the same offsets GetData writes, high byte first; bt must hold at least 24
            // bytes.
            base.CreatFromByte(bt);
            this.Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            UInt16 Dpx = (UInt16)((bt[8] << 8) + bt[9]);
            UInt16 Dpy = (UInt16)((bt[10] << 8) + bt[11]);
            Cpoint DisPos = new Cpoint();
            DisPos.X = Dpx;
            DisPos.Y = Dpy;
            this.Var_Position = DisPos;
            this.Icon0 = (UInt16)((bt[12] << 8) + bt[13]);
            this.Icon_lib = bt[14];
            // ICOFileName is replaced only when the library number maps to a file; otherwise it
            // keeps its current value.
            string library = IconLibraryFile(Icon_lib);
            if (library != null)
                ICOFileName = library;
            this.Icon_Mod = bt[15];
            this.N_Int = bt[16];
            this.N_Dot = bt[17];
            // Assigning VarType also sets DataLen for the code just read.
            this.VarType = bt[18];

            // Any byte above 2 sets isShow0, which covers every value with 0x80 set; nothing here
            // sets it false, so an earlier true stays. The mask then drops the flag bit, so 0x82
            // gives TxtAlign 2.
            if (bt[19] > 2) this.isShow0 = true;
            this.TxtAlign = bt[19];
            this.TxtAlign &= 0x7F;

            // Rebuild the text mirrors so they match the decoded numbers.
            this.VarStrPoint = this.Var_Point.ToString("X4");
            this.DisPositon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();

            this.ICOFileName = this.ICOFileName;
            this.Var_MS = this.Var_MS;

            this.BackMode = bt[20];
            // Undo the +1 applied by GetData: stored 2 gives 1, stored 0 stays 0, and a stored 1
            // becomes 0.
            if (this.BackMode > 0) this.BackMode -= 1;
            // Rounded inverse of GetData's scaling: 127 gives (12700 + 127) / 255 = 50, and 255
            // gives 100.
            this.ICONLight = (byte)((100 * bt[21] + 127) / 255);
            this.BackLight = (byte)((100 * bt[22] + 127) / 255);
            this.Filter_Set = bt[23];

        }

        /// <summary>
        /// Copies each property onto a new item. VarType is assigned before DataLen, so the copied
        /// DataLen wins over the value the setter derives, and the text mirrors are rebuilt from
        /// the numbers rather than copied.
        /// </summary>
        public override ShowBase Clone()
        {
            ArtTextShow _txt = new ArtTextShow();
            _txt.Desc_Point = this.Desc_Point;
            _txt.Icon_lib = this.Icon_lib;
            _txt.Icon_Mod = this.Icon_Mod;
            _txt.Icon0 = this.Icon0;
            _txt.N_Dot = this.N_Dot;
            _txt.N_Int = this.N_Int;
            _txt.Pic_Id = this.Pic_Id;
            _txt.Var_Point = this.Var_Point;
            _txt.Var_Position = this.Var_Position;
            _txt.VarType = this.VarType;
            _txt.VarStrPoint = this.Var_Point.ToString("X4");
            _txt.DisPositon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            _txt.ICOFileName = this.ICOFileName;
            _txt.Var_MS = this.Var_MS;
            _txt.Desc_Point = this.Desc_Point;
            _txt.VarDescAddress = this.VarDescAddress;
            _txt.TxtAlign = this.TxtAlign;
            _txt.DataConfig = this.DataConfig;
            _txt.DataLen = this.DataLen;
            _txt.BackMode = this.BackMode;
            _txt.ICONLight = this.ICONLight;
            _txt.BackLight = this.BackLight;
            _txt.Filter_Set = this.Filter_Set;
            _txt.isShow0 = this.isShow0;
            return _txt;
        }

        /// <summary>
        /// Same copy as Clone(), then VarAdder replaces the address text. If it parses as hex it
        /// also replaces Var_Point; otherwise Var_Point keeps the copied value while VarStrPoint
        /// holds VarAdder.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            ArtTextShow _txt = new ArtTextShow();
            _txt.Desc_Point = this.Desc_Point;
            _txt.Icon_lib = this.Icon_lib;
            _txt.Icon_Mod = this.Icon_Mod;
            _txt.Icon0 = this.Icon0;
            _txt.N_Dot = this.N_Dot;
            _txt.N_Int = this.N_Int;
            _txt.Pic_Id = this.Pic_Id;
            _txt.Var_Point = this.Var_Point;
            _txt.Var_Position = this.Var_Position;
            _txt.VarType = this.VarType;
            _txt.VarStrPoint = this.Var_Point.ToString("X4");
            _txt.DisPositon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
            _txt.ICOFileName = this.ICOFileName;
            _txt.Var_MS = this.Var_MS;
            _txt.Desc_Point = this.Desc_Point;
            _txt.VarDescAddress = this.VarDescAddress;
            _txt.VarStrPoint = VarAdder;
            _txt.TxtAlign = this.TxtAlign;
            _txt.DataConfig = this.DataConfig;
            _txt.DataLen = this.DataLen;
            _txt.BackMode = this.BackMode;
            _txt.ICONLight = this.ICONLight;
            _txt.BackLight = this.BackLight;
            _txt.Filter_Set = this.Filter_Set;
            _txt.isShow0 = this.isShow0;
            return _txt;
        }

    }
}
