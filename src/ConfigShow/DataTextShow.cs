/*
 * Models a numeric data text element: a variable address, a screen position, a 16-bit colour,
 * font, alignment flags, integer and decimal digit counts, a variable type and a short unit
 * string. CreatFromByte decodes a 32-byte big-endian record and GetData encodes the same layout,
 * so offsets must change in both together. Several setters have side effects other code relies on:
 * N_Int and N_Dot rebuild FormatData, VarType sets DataLen, and TextColor and VarStrPoint parse
 * hex text into Color and Var_Point. ShowColor is computed from Color on every read, so Color is
 * the value that must be kept current.
 */
namespace BizDraw.ConfigShow
{
    using BizDraw.ConfigInput;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Text;

    [Serializable]
    public class DataTextShow : ShowBase
    {
        private string _TextColor;
        private string _VarStrPoint;
        private Color _ShowColor;
        private byte r;
        private byte g;
        private byte b;
        private byte FLib_Id;
        private byte _N_Int;
        private byte _N_Dot;
        private byte FVarType;
        /// <summary>
        /// Digit template rebuilt by the N_Int and N_Dot setters: N_Int '8' characters, then '.'
        /// and N_Dot zeros when N_Dot is above zero, e.g. N_Int 3 and N_Dot 2 give "888.00".
        /// </summary>
        public string FormatData = "";
        private ushort _Var_Point;
        private Cpoint _Var_Position;
        /// <summary>
        /// Colour packed as 5 bits of red, 6 of green and 5 of blue; ShowColor expands it.
        /// </summary>
        private ushort _Color;
        private byte _FontSize;
        private byte _Align;
        private byte _Modify;
        private byte _zeroDisplay;
        private byte _V_Len;
        private string _String_Uint;
        private Cpoint _Var_Position1;
        private Cpoint _Var_Position2;

        /// <summary>
        /// With font size 8, two integer digits and no decimals, FormatData starts as "88".
        /// </summary>
        public DataTextShow()
        {
            this.FontSize = 8;
            this.N_Int = 2;
            this.String_Uint = "";
            this.zeroDisplay = 0;
        }

        /// <summary>
        /// Deserialization constructor. Any exception from a missing or mistyped key is caught and
        /// ignored, leaving that field and every later one at its type default. N_Int is read
        /// before N_Dot, but each setter rebuilds FormatData from both values, so the final
        /// template is the same either way.
        /// </summary>
        public DataTextShow(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint) info.GetValue("Var_Position", typeof(Cpoint));
                this.Color = info.GetUInt16("Color");
                this.Lib_Id = info.GetByte("Lib_Id");
                this.FontSize = info.GetByte("FontSize");
                this.Align = info.GetByte("Align");
                this.N_Int = info.GetByte("N_Int");
                this.N_Dot = info.GetByte("N_Dot");
                this.VarType = info.GetByte("VarType");
                this.V_Len = info.GetByte("V_Len");
                this.String_Uint = info.GetString("String_Uint");
                // The address text is rebuilt from the loaded number; the setter re-parses it to
                // the same Var_Point.
                this.VarStrPoint = this.Var_Point.ToString("X4");
                this.ShowColor = (System.Drawing.Color) info.GetValue("ShowColor", typeof(System.Drawing.Color));
                this.TextColor = this.Color.ToString("X4");
                this.Modify = info.GetByte("Modify");
                this.zeroDisplay = info.GetByte("zeroDisplay");
                this.IsShowOnPopMenu = info.GetBoolean("IsShowOnPopMenu");
            }
            catch
            {
            }
        }

        public override ShowBase New()
        {
            return new DataTextShow();
        }

        /// <summary>
        /// Copies each value into a new instance through the property setters, so N_Dot, N_Int and
        /// VarType recompute FormatData and DataLen. DataLen is copied after VarType, so the
        /// source's DataLen is the final value. Reading this.VarType also runs its getter, which
        /// resets the source's own DataLen for types 0 to 8 before that copy.
        /// </summary>
        public override ShowBase Clone()
        {
            DataTextShow show = new DataTextShow();
            show.Align = this.Align;
            show.Color = this.Color;
            show.Desc_Point = this.Desc_Point;
            show.FontSize = this.FontSize;
            show.Lib_Id = this.Lib_Id;
            show.N_Dot = this.N_Dot;
            show.N_Int = this.N_Int;
            show.Pic_Id = this.Pic_Id;
            show.String_Uint = this.String_Uint;
            show.V_Len = this.V_Len;
            show.Var_Point = this.Var_Point;
            show.Var_Position = this.Var_Position;
            show.VarType = this.VarType;
            show.ShowColor = this.ShowColor;
            show.ICOFileName = this.ICOFileName;
            show.Var_MS = this.Var_MS;
            show.TextColor = this.Color.ToString("X4");
            show.Var_Point = this.Var_Point;
            show.VarStrPoint = this.Var_Point.ToString("X4");
            show.Desc_Point = this.Desc_Point;
            show.VarDescAddress = this.VarDescAddress;
            show.DataConfig = this.DataConfig;
            show.DataLen = this.DataLen;
            show.Modify = this.Modify;
            show.zeroDisplay = this.zeroDisplay;
            show.IsShowOnPopMenu = this.IsShowOnPopMenu;
            return show;
        }

        /// <summary>
        /// Makes the same copy as Clone(), except that VarAdder replaces the address text after the
        /// original address; it changes Var_Point only when it parses as hexadecimal.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            DataTextShow show = new DataTextShow();
            show.Align = this.Align;
            show.Color = this.Color;
            show.Desc_Point = this.Desc_Point;
            show.FontSize = this.FontSize;
            show.Lib_Id = this.Lib_Id;
            show.N_Dot = this.N_Dot;
            show.N_Int = this.N_Int;
            show.Pic_Id = this.Pic_Id;
            show.String_Uint = this.String_Uint;
            show.V_Len = this.V_Len;
            show.Var_Point = this.Var_Point;
            show.Var_Position = this.Var_Position;
            show.VarType = this.VarType;
            show.ShowColor = this.ShowColor;
            show.ICOFileName = this.ICOFileName;
            show.Var_MS = this.Var_MS;
            show.TextColor = this.Color.ToString("X4");
            show.Var_Point = this.Var_Point;
            show.VarStrPoint = this.Var_Point.ToString("X4");
            show.Desc_Point = this.Desc_Point;
            show.VarDescAddress = this.VarDescAddress;
            show.VarStrPoint = VarAdder;
            show.DataConfig = this.DataConfig;
            show.DataLen = this.DataLen;
            show.Modify = this.Modify;
            show.zeroDisplay = this.zeroDisplay;
            show.IsShowOnPopMenu = this.IsShowOnPopMenu;
            return show;
        }

        /// <summary>
        /// Decodes the record after the base part: Var_Point at 6, X at 8, Y at 10 and Color at 12
        /// (each big-endian). Then come the library id at 14, font size at 15, a flag byte at 16,
        /// digit counts at 17 and 18, type at 19, V_Len at 20 and up to 11 unit characters at 21 to
        /// 31. The array needs at least 32 bytes.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            this.Var_Point = (ushort) ((bt[6] << 8) + bt[7]);
            Cpoint point = new Cpoint();
            ushort x = (ushort) ((bt[8] << 8) + bt[9]);
            ushort y = (ushort) ((bt[10] << 8) + bt[11]);
            point.X = x;
            point.Y = y;
            this.Var_Position = point;
            this.Color = (ushort) ((bt[12] << 8) + bt[13]);
            this.Lib_Id = bt[14];
            this.FontSize = bt[15];
            // Byte 16 packs Align in its low four bits, zeroDisplay in bit 6 and Modify in bit 7;
            // e.g. 0xC2 gives Align 2, zeroDisplay 1 and Modify 1. Bits 4 and 5 are ignored.
            this.Align = (byte) (bt[0x10] & 15);
            this.Modify = (byte) (bt[0x10] >> 7);
            this.zeroDisplay = (byte) ((bt[0x10] >> 6) & 1);
            this.N_Int = bt[0x11];
            this.N_Dot = bt[0x12];
            this.VarType = bt[0x13];
            this.V_Len = bt[20];
            // Zero bytes are skipped rather than ending the text, so non-zero bytes after a zero
            // are still appended. Each remaining byte becomes the char with the same code, e.g.
            // 0x25 becomes '%'.
            StringBuilder builder = new StringBuilder();
            for (int i = 0x15; i < 0x20; i++)
            {
                if (bt[i] > 0)
                {
                    builder.Append((char) bt[i]);
                }
            }
            this.String_Uint = builder.ToString();
            this.ICOFileName = this.ICOFileName;
            this.Var_MS = this.Var_MS;
            // Hex mirrors are rebuilt from the decoded numbers, e.g. Color 0xF800 gives TextColor
            // "F800".
            this.TextColor = this.Color.ToString("X4");
            this.VarStrPoint = this.Var_Point.ToString("X4");
        }

        /// <summary>
        /// Returns the data length, "2", DataConfig and the address text in that order; DataLen is
        /// the value last assigned, for instance by the VarType mapping.
        /// </summary>
        public override string[] GetInitData()
        {
            string[] initData = new string[] { this.DataLen.ToString(), "2", this.DataConfig, this.VarStrPoint };
            return initData;
        }

        /// <summary>
        /// Writes the keys the deserialization constructor reads. Reading VarType here runs its
        /// getter, which resets DataLen for types 0 to 8.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("Color", this.Color);
            info.AddValue("Lib_Id", this.Lib_Id);
            info.AddValue("FontSize", this.FontSize);
            info.AddValue("Align", this.Align);
            info.AddValue("N_Int", this.N_Int);
            info.AddValue("N_Dot", this.N_Dot);
            info.AddValue("VarType", this.VarType);
            info.AddValue("V_Len", this.V_Len);
            info.AddValue("String_Uint", this.String_Uint);
            info.AddValue("ShowColor", this.ShowColor);
            info.AddValue("Modify", this.Modify);
            info.AddValue("zeroDisplay", this.zeroDisplay);
            info.AddValue("IsShowOnPopMenu", this.IsShowOnPopMenu);
        }

        /// <summary>
        /// Encodes into Data, after base.GetData, the layout CreatFromByte reads, so Data must hold
        /// at least 32 bytes; offsets 4 and 5 hold fixed values.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            this.Data[4] = 0;
            this.Data[5] = 13;
            this.Data[6] = (byte) (this.Var_Point >> 8);
            this.Data[7] = (byte) this.Var_Point;
            // Coordinates at or beyond the screen size held in Globel are clamped to its last
            // pixel, e.g. Width 800 and X 900 write 799; smaller values pass through.
            ushort x = (ushort) (Globel.Width - 1);
            ushort y = (ushort) (Globel.Height - 1);
            if (this.Var_Position.X < Globel.Width)
            {
                x = this.Var_Position.X;
            }
            if (this.Var_Position.Y < Globel.Height)
            {
                y = this.Var_Position.Y;
            }
            this.Data[8] = (byte) (x >> 8);
            this.Data[9] = (byte) x;
            this.Data[10] = (byte) (y >> 8);
            this.Data[11] = (byte) y;
            this.Data[12] = (byte) (this.Color >> 8);
            this.Data[13] = (byte) this.Color;
            this.Data[14] = this.Lib_Id;
            this.Data[15] = this.FontSize;
            // Modify and zeroDisplay are masked to one bit each in bits 7 and 6. Align is added
            // unmasked, and CreatFromByte reads back only its low four bits.
            this.Data[0x10] = (byte) (((this.Modify << 7) & 0x80) + ((this.zeroDisplay << 6) & 0x40) + this.Align);
            this.Data[0x11] = this.N_Int;
            this.Data[0x12] = this.N_Dot;
            this.Data[0x13] = this.VarType;
            this.Data[20] = this.V_Len;
            // Unit characters start at offset 21, and the loop stops once index passes 31, so text
            // is cut to 11 bytes. Each char keeps only its low 8 bits. Bytes after a shorter
            // string are left as base.GetData set them.
            int index = 0x15;
            if (!string.IsNullOrEmpty(this.String_Uint))
            {
                char character;
                string unit = this.String_Uint;
                int charIndex = 0;
                while (charIndex < unit.Length)
                {
                    character = unit[charIndex];
                    this.Data[index] = (byte) character;
                    index++;
                    if (index > 0x1f)
                    {
                        break;
                    }
                    charIndex++;
                }
            }
        }

        /// <summary>
        /// Builds a five-column summary row: picture id, the variable and description addresses
        /// each as "0x" plus four hex digits, the name and the type label. A null name is first
        /// replaced by an empty string.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
            {
                this.Var_Name = "";
            }
            string[] point = new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "0x" + this.Desc_Point.ToString("X4"), string.Empty, string.Empty };
            point[3] = this.Var_Name.ToString();
            point[4] = "Data variables";
            return point;
        }

        /// <summary>
        /// Stores the top-left corner in Var_Position and Var_Position1 and the bottom-right in
        /// Var_Position2, each cast to ushort so negative coordinates wrap, before the base class
        /// handles the rectangle.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            this.Var_Position = new Cpoint { X = (ushort) rect.Left, Y = (ushort) rect.Top };
            this.Var_Position1 = this.Var_Position;
            this.Var_Position2 = new Cpoint { X = (ushort) rect.Right, Y = (ushort) rect.Bottom };
            base.SetPosition(rect);
        }

        /// <summary>
        /// Returns the type label only for an empty name; a null name is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (base.Var_Name == "")
                {
                    return "Data variables";
                }
                return base.Var_Name;
            }
        }

        /// <summary>
        /// Stored in the low bits of offset 16; CreatFromByte restores only values 0 to 15.
        /// </summary>
        public byte Align
        {
            get
            {
                return this._Align;
            }
            set
            {
                this._Align = value;
            }
        }

        public ushort Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                this._Color = value;
            }
        }

        public byte FontSize
        {
            get
            {
                return this._FontSize;
            }
            set
            {
                this._FontSize = value;
            }
        }

        /// <summary>
        /// The type code depends on IsShowOnPopMenu: 0x5f10 when it is set, 0x5a10 otherwise.
        /// </summary>
        public override ushort Id
        {
            get
            {
                if (base.IsShowOnPopMenu)
                {
                    return 0x5f10;
                }
                return 0x5a10;
            }
        }

        public byte Lib_Id
        {
            get
            {
                return this.FLib_Id;
            }
            set
            {
                this.FLib_Id = value;
            }
        }

        /// <summary>
        /// One-bit flag placed in bit 7 of offset 16 by GetData.
        /// </summary>
        public byte Modify
        {
            get
            {
                return this._Modify;
            }
            set
            {
                this._Modify = value;
            }
        }

        /// <summary>
        /// Rebuilds FormatData from N_Int and the new value on every set; N_Dot 0 leaves no decimal
        /// part.
        /// </summary>
        public byte N_Dot
        {
            get
            {
                return this._N_Dot;
            }
            set
            {
                this._N_Dot = value;
                this.FormatData = "";
                this.FormatData = this.FormatData.PadLeft(this._N_Int, '8');
                if (this.N_Dot > 0)
                {
                    this.FormatData = this.FormatData + ".".PadRight(this.N_Dot + 1, '0');
                }
            }
        }

        /// <summary>
        /// Rebuilds FormatData the same way as N_Dot, so whichever of the two is set last produces
        /// the full template.
        /// </summary>
        public byte N_Int
        {
            get
            {
                return this._N_Int;
            }
            set
            {
                this._N_Int = value;
                this.FormatData = "";
                this.FormatData = this.FormatData.PadLeft(this._N_Int, '8');
                if (this.N_Dot > 0)
                {
                    this.FormatData = this.FormatData + ".".PadRight(this.N_Dot + 1, '0');
                }
            }
        }

        /// <summary>
        /// Expands the 16-bit Color into a 24-bit colour that depends only on Color: red from bits
        /// 15 to 11, green from bits 10 to 5 and blue from bits 4 to 0, each moved to the top of
        /// its byte. Low bits are filled with ones when the component's top bit is set and cleared
        /// otherwise, so full intensity reaches 255. For example, 0xF800 gives (255,0,0) and 0x07E0
        /// gives (0,255,0).
        /// </summary>
        public Color ShowColor
        {
            get
            {
                byte red = (byte) (((int) this.Color) >> 8);
                if ((red & 0x80) == 0)
                {
                    red = (byte) (red & 0xf8);
                }
                else
                {
                    red = (byte) (red | 7);
                }
                // Shifting left by 5 brings bits 10 to 3 into the high byte; the two low bits come
                // from blue and are cleared or filled just below.
                byte green = (byte) (((this.Color << 5) & 0xff00) >> 8);
                if ((green & 0x80) == 0)
                {
                    green = (byte) (green & 0xfc);
                }
                else
                {
                    green = (byte) (green | 3);
                }
                byte blue = (byte) (this.Color << 3);
                if ((blue & 0x80) == 0)
                {
                    blue = (byte) (blue & 0xf8);
                }
                else
                {
                    blue = (byte) (blue | 7);
                }
                int rgb = (((red << 0x10) + (green << 8)) + blue) & 0xffffff;
                return System.Drawing.Color.FromArgb(0xff, System.Drawing.Color.FromArgb(rgb));
            }
            set
            {
                this._ShowColor = value;
            }
        }

        /// <summary>
        /// Setting text updates Color only when it parses as hex, e.g. "07E0". The text is stored
        /// either way, so after invalid input it can disagree with Color.
        /// </summary>
        public string TextColor
        {
            get
            {
                return this._TextColor;
            }
            set
            {
                ushort color;
                if (ushort.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out color))
                {
                    this.Color = color;
                }
                this._TextColor = value;
            }
        }

        public byte V_Len
        {
            get
            {
                return this._V_Len;
            }
            set
            {
                this._V_Len = value;
            }
        }

        /// <summary>
        /// Stores the text and updates Var_Point only on a valid hex parse, as TextColor does.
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
                ushort point = 0;
                if (ushort.TryParse(this._VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out point))
                {
                    this.Var_Point = point;
                }
            }
        }

        public ushort Var_Point
        {
            get
            {
                return this._Var_Point;
            }
            set
            {
                this._Var_Point = value;
            }
        }

        public Cpoint Var_Position
        {
            get
            {
                return this._Var_Position;
            }
            set
            {
                this._Var_Position = value;
            }
        }

        /// <summary>
        /// Corners saved by SetPosition; they are written neither to the record nor to the
        /// serialized data.
        /// </summary>
        public Cpoint Var_Position1
        {
            get
            {
                return this._Var_Position1;
            }
            set
            {
                this._Var_Position1 = value;
            }
        }

        public Cpoint Var_Position2
        {
            get
            {
                return this._Var_Position2;
            }
            set
            {
                this._Var_Position2 = value;
            }
        }

        /// <summary>
        /// Getter and setter both map the type to DataLen: 0 gives 3, 1 gives 4, 2 gives 1, 3 gives
        /// 2, 4 gives 41, 5 gives 30, 6 gives 42, 7 gives 43 and 8 gives 44. Other values leave
        /// DataLen unchanged. Because the getter writes DataLen, any read of VarType, including
        /// those in Clone and GetObjectData, overwrites a DataLen assigned directly.
        /// </summary>
        public byte VarType
        {
            get
            {
                switch (this.FVarType)
                {
                    case 0:
                        this.DataLen = 3;
                        break;

                    case 1:
                        this.DataLen = 4;
                        break;

                    case 2:
                        this.DataLen = 1;
                        break;

                    case 3:
                        this.DataLen = 2;
                        break;

                    case 4:
                        this.DataLen = 0x29;
                        break;

                    case 5:
                        this.DataLen = 30;
                        break;

                    case 6:
                        this.DataLen = 0x2a;
                        break;

                    case 7:
                        this.DataLen = 0x2b;
                        break;

                    case 8:
                        this.DataLen = 0x2c;
                        break;
                }
                return this.FVarType;
            }
            set
            {
                this.FVarType = value;
                switch (value)
                {
                    case 0:
                        this.DataLen = 3;
                        break;

                    case 1:
                        this.DataLen = 4;
                        break;

                    case 2:
                        this.DataLen = 1;
                        break;

                    case 3:
                        this.DataLen = 2;
                        break;

                    case 4:
                        this.DataLen = 0x29;
                        break;

                    case 5:
                        this.DataLen = 30;
                        break;

                    case 6:
                        this.DataLen = 0x2a;
                        break;

                    case 7:
                        this.DataLen = 0x2b;
                        break;

                    case 8:
                        this.DataLen = 0x2c;
                        break;
                }
            }
        }

        /// <summary>
        /// Unit text written from offset 21; at most its first 11 characters reach the record.
        /// </summary>
        public string String_Uint
        {
            get
            {
                return this._String_Uint;
            }
            set
            {
                this._String_Uint = value;
            }
        }

        /// <summary>
        /// One-bit flag placed in bit 6 of offset 16 by GetData.
        /// </summary>
        public byte zeroDisplay
        {
            get
            {
                return this._zeroDisplay;
            }
            set
            {
                this._zeroDisplay = value;
            }
        }
    }
}
