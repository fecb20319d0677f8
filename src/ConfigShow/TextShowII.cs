/*
 * Keeps the settings of one text display element and moves them between .NET binary serialization,
 * a fixed big-endian byte record (GetData writes Data, CreatFromByte reads a byte array at the
 * same offsets) and copies made by the Clone overloads. Several values have two forms kept in
 * step: hex text and numbers for VarStrPoint/Var_Point and TextColor/Color, Text_Length and the
 * base DataLen, and, in the record, FontHeight and DisAdjust packed into one byte. ShowColor is
 * computed from the 16-bit Color on every read. SetPosition sets the start and end corners of the
 * text box, which GetData clamps to the Globel screen size.
 */
using System;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;
using System.Drawing;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class TextShowII : ShowBase
    {
        /// <summary>
        /// Setting Text_Length here also sets DataLen to 2 through its setter; DataConfig gets a
        /// fixed default text. The serialization constructor does not run this, so loaded objects
        /// keep FontX_Dot and FontY_Dot at zero.
        /// </summary>
        public TextShowII()
        {
            Text_Length = 2;
            FontX_Dot = 8;
            FontY_Dot = 8;
            Encode_Mode = 0;
            DataConfig = "星河电子";
        }
        public override ShowBase New()
        {
            return new TextShowII();
        }
        /// <summary>
        /// Only an exactly empty Var_Name gives the "Text" label; a null Var_Name is returned as
        /// null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Text";
                else
                    return Var_Name;
            }
        }
        /// <summary>
        /// Five-column row: picture id, Var_Point and Desc_Point as "0x" plus four hex digits, the
        /// name (null replaced by "" and stored back), and the "Text" label.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            string[] ss = new string[5];
            ss[0] = Pic_Id.ToString();
            ss[1] = "0x" + Var_Point.ToString("X4");
            ss[2] = "0x" + Desc_Point.ToString("X4");
            ss[4] = "Text";
            ss[3] = Var_Name.ToString();
            return ss;

        }
        /// <summary>
        /// The second entry is DataLen, which follows Text_Length, so a default element gives "2".
        /// </summary>
        public override string[] GetInitData()
        {
            return new string[] { "5", DataLen.ToString(), DataConfig, VarStrPoint };
        }
        /// <summary>
        /// Reads back the keys written by GetObjectData; it chains only to the base constructor, so
        /// unread fields stay zero or null.
        /// </summary>
        public TextShowII(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // One try with an empty catch: the first missing key ends the reading silently, so a
            // stream without "Align" still loads everything before it but leaves Align at 0, and
            // one without "ShowColor" also skips rebuilding _TextColor and VarStrPoint.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Color = info.GetUInt16("Color");
                Text_Start = (Cpoint)info.GetValue("Text_Start", typeof(Cpoint));
                Text_End = (Cpoint)info.GetValue("Text_End", typeof(Cpoint));
                Text_Length = info.GetUInt16("Text_Length");
                Font_ID = info.GetUInt16("Font_ID");
                DisAdjust = info.GetByte("DisAdjust");
                FontHeight = info.GetUInt16("FontHeight");
                Encode_Mode = info.GetByte("Encode_Mode");
                Hor_Dis = info.GetByte("Hor_Dis");
                Ver_Dis = info.GetByte("Ver_Dis");
                // The stored ShowColor only reaches a field the getter never reads; the colour
                // actually returned comes from Color.
                ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
                // Writes the backing field directly so the text is rebuilt without re-parsing;
                // Color 0xF800 becomes "F800".
                _TextColor = Color.ToString("X4");
                VarStrPoint = Var_Point.ToString("X4");
                Align = info.GetByte("Align");                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Editable hex view of Color. The text is always stored, but Color changes only when it
        /// parses as a hex ushort with no prefix, e.g. "07E0" sets 0x07E0 while "red" leaves Color
        /// unchanged.
        /// </summary>
        private string _TextColor;
        public string TextColor
        {
            get { return _TextColor; }
            set
            {
                ushort color = 0;
                if (ushort.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out color))
                {
                    Color = color;
                }
                _TextColor = value;
            }
        }

        /// <summary>
        /// Keys must match the constructor's reads; FontX_Dot, FontY_Dot, Font0_Id, Font1_Id and
        /// the text views are not stored.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", Color);
            info.AddValue("Text_Start", Text_Start);
            info.AddValue("Text_End", Text_End);
            info.AddValue("Text_Length", Text_Length);
            info.AddValue("Font_ID", Font_ID);
            info.AddValue("DisAdjust", DisAdjust);
            info.AddValue("FontHeight", FontHeight);
            info.AddValue("Encode_Mode", Encode_Mode);
            info.AddValue("Hor_Dis", Hor_Dis);
            info.AddValue("Ver_Dis", Ver_Dis);
            info.AddValue("ShowColor", ShowColor);
            info.AddValue("Align", Align);

        }
        /// <summary>
        /// Top-left goes to Var_Position and Text_Start, bottom-right to Text_End; coordinates are
        /// cast to ushort, so negatives wrap. Clamping to the screen happens later in GetData, not
        /// here.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint cp;
            cp.X = (ushort)rect.Left;
            cp.Y = (ushort)rect.Top;
            Var_Position = cp;
            Text_Start = Var_Position;
            Cpoint cp1;
            cp1.X = (ushort)rect.Right;
            cp1.Y = (ushort)rect.Bottom;
            Text_End = cp1;
            base.SetPosition(rect);
        }
        private ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }

        private string _VarStrPoint;
        /// <summary>
        /// Same hex parsing as TextColor: the text is kept even when it does not parse, and
        /// Var_Point then stays as it was.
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
                ushort value_ = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out value_))
                {
                    Var_Point = value_;
                }
            }
        }


        private Cpoint _Var_Position;
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }


        private ushort _Color;
        public ushort Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        private System.Drawing.Color _ShowColor;
        public System.Drawing.Color ShowColor
        {
            // Expands the 16-bit 5-6-5 Color into 8-bit red, green and blue: each channel's bits
            // are moved to the top of a byte and the empty low bits are filled with copies of the
            // channel's top bit, so full channels reach 255 and empty ones stay 0. For 0xF800, red
            // is 0xF8 | 0x07 = 0xFF and green and blue are 0, giving opaque pure red.
            get
            {
                byte rv = 0, gv = 0, bv = 0;
                int x_color = this.Color;
                rv = (byte)(x_color >> 8);
                if ((rv & 0X80) == 0)
                    rv = (byte)(rv & 0XF8);
                else
                    rv = (byte)(rv | 0X07);
                // Shifting left 5 then right 8 leaves Color bits 10 to 3 in the byte, so the six
                // green bits sit at the top and the two blue bits below them are masked or filled.
                gv = (byte)(x_color << 5 >> 8);
                if ((gv & 0X80) == 0)
                    gv = (byte)(gv & 0XFC);
                else
                    gv = (byte)(gv | 0X03);
                // Shifting left 3 and keeping the low byte puts the five blue bits at the top with
                // zeros below.
                bv = (byte)(x_color << 3);
                if ((bv & 0X80) == 0)
                    bv = (byte)(bv & 0XF8);
                else
                    bv = (byte)(bv | 0X07);
                int color = ((rv << 16)) + ((gv << 8)) + bv;
                // FromArgb of an int below 0x1000000 has alpha 0, so the outer call forces alpha
                // to 255.
                return System.Drawing.Color.FromArgb(0XFF, System.Drawing.Color.FromArgb(color));
            }
            // Only stores the value; reading ShowColor still returns the colour derived from
            // Color.
            set
            {
                _ShowColor = value;

            }
        }

        private Cpoint _Text_Start;
        public Cpoint Text_Start
        {
            get { return _Text_Start; }
            set { _Text_Start = value; }
        }

        private Cpoint _Text_End;
        public Cpoint Text_End
        {
            get { return _Text_End; }
            set { _Text_End = value; }
        }

        /// <summary>
        /// Both the getter and the setter copy the length into the base DataLen, so a DataLen set
        /// directly is overwritten the next time Text_Length is read.
        /// </summary>
        private ushort _Text_Length;
        public ushort Text_Length
        {
            get {

                DataLen = _Text_Length;
                return _Text_Length; 
            }
            set { DataLen = value;  _Text_Length = value; }
        }

        private ushort _Font_ID;
        public ushort Font_ID
        {
            get { return _Font_ID; }
            set { _Font_ID = value; }
        }

        private byte _Font0_Id;
        public byte Font0_Id
        {
            get { return _Font0_Id; }
            set { _Font0_Id = value; }
        }

        private byte _Font1_Id;
        public byte Font1_Id
        {
            get { return _Font1_Id; }
            set { _Font1_Id = value; }
        }

        private byte _FontX_Dot;
        public byte FontX_Dot
        {
            get { return _FontX_Dot; }
            set { _FontX_Dot = value; }
        }

        private byte _FontY_Dot;
        public byte FontY_Dot
        {
            get { return _FontY_Dot; }
            set { _FontY_Dot = value; }
        }

        private byte _Encode_Mode;
        public byte Encode_Mode
        {
            get { return _Encode_Mode; }
            set { _Encode_Mode = value; }
        }

        private byte _DisAdjust;
        public byte DisAdjust
        {
            get { return _DisAdjust; }
            set { _DisAdjust = value; }
        }

        private ushort _FontHeight;
        public ushort FontHeight
        {
            get { return _FontHeight; }
            set { _FontHeight = value; }
        }

        private byte _Hor_Dis;
        public byte Hor_Dis
        {
            get { return _Hor_Dis; }
            set { _Hor_Dis = value; }
        }

        private byte _Ver_Dis;
        public byte Ver_Dis
        {
            get { return _Ver_Dis; }
            set { _Ver_Dis = value; }
        }

        public override ushort Id
        {
            get { return 23062; }
        }
        private byte _Align;
        public byte Align
        {
            get { return _Align; }
            set { _Align = value; }
        }
        /// <summary>
        /// Fills the record after the base part: two fixed bytes at 4 and 5, 16-bit values high
        /// byte first at 6 to 13 and 16 to 27, single bytes at 28 to 31; Data[14] and Data[15] are
        /// left as the base wrote them. Offsets run to 31 and must match CreatFromByte.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0;
            Data[5] = 13;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            Data[8] = (byte)(Var_Position.X >> 8);
            Data[9] = (byte)Var_Position.X;
            Data[10] = (byte)(Var_Position.Y >> 8);
            Data[11] = (byte)Var_Position.Y;
            Data[12] = (byte)(Color >> 8);
            Data[13] = (byte)Color;
            ushort w = (ushort)(Globel.Width - 1);
            ushort h = (ushort)(Globel.Height - 1);
            // Each corner coordinate outside the screen is replaced by the last pixel: with
            // Globel.Width 800, a Text_Start.X of 900 is sent as 799, while 500 is sent unchanged.
            if (Text_Start.X < Globel.Width)
                w = Text_Start.X;
            if (Text_Start.Y < Globel.Height)
                h = Text_Start.Y;
            Data[16] = (byte)(w >> 8);
            Data[17] = (byte)w;
            Data[18] = (byte)(h >> 8);
            Data[19] = (byte)h;
            w = (ushort)(Globel.Width - 1);
            h = (ushort)(Globel.Height - 1);   
            if (Text_End.X < Globel.Width)
                w = Text_End.X;
            if (Text_End.Y < Globel.Height)
                h = Text_End.Y;
            Data[20] = (byte)(w >> 8);
            Data[21] = (byte)w;
            Data[22] = (byte)(h >> 8);
            Data[23] = (byte)h;
            Data[24] = (byte)(Text_Length >> 8);
            Data[25] = (byte)Text_Length;
            Data[26] = (byte)(Font_ID >> 8);
            Data[27] = (byte)Font_ID;
            // Packs FontHeight/100 in units of 1/16 into the low 7 bits and DisAdjust's low bit
            // into bit 7: FontHeight 150 gives 1.5 × 16 = 24, and with DisAdjust 1 the byte is
            // 0x80 + 24 = 0x98. Fractions are dropped, and Encode_Mode is overwritten with the
            // packed byte.
            double height = (double)(FontHeight / 100d); 
            height *= 16;
            byte b =(byte)height;
            Encode_Mode = (byte)((byte)(DisAdjust << 7 & 0X80)+b);
            Data[28] = Encode_Mode;
            Data[29] = Hor_Dis;
            Data[30] = Ver_Dis;
            Data[31] = Align;

        }
        /// <summary>
        /// Reads the record at GetData's offsets; bt needs at least 32 bytes. Bytes 14 and 15 are
        /// skipped and the corners are taken as stored, without clamping.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort x = (ushort)((bt[8] << 8) + bt[9]);
            ushort y = (ushort)((bt[10] << 8) + bt[11]);
            Cpoint cp;
            cp.X = x;
            cp.Y = y;
            Var_Position = cp;
            Color = (ushort)((bt[12] << 8) + bt[13]);
            x = (ushort)((bt[16] << 8) + bt[17]);
            y = (ushort)((bt[18] << 8) + bt[19]);
            Cpoint cp1;
            cp1.X = x;
            cp1.Y = y;
            Text_Start = cp1;
            x = (ushort)((bt[20] << 8) + bt[21]);
            y = (ushort)((bt[22] << 8) + bt[23]);
            Cpoint cp2;
            cp2.X = x;
            cp2.Y = y;
            Text_End = cp2;
            Text_Length = (ushort)((bt[24] << 8) + bt[25]);
            Font_ID = (ushort)((bt[26] << 8) + bt[27]);
            // Unpacks bit 7 into DisAdjust and the low 7 bits back into FontHeight: 0x98 gives 24
            // / 16 × 100 = 150. The round trip can lose precision, e.g. 110 is sent as 17 and read
            // back as 106.
            Encode_Mode = bt[28];
            FontHeight = (byte)(Encode_Mode & 0X7F);
            double data = FontHeight / 16d;
            data *= 100;
            FontHeight = (ushort)data;
            DisAdjust = (byte)(Encode_Mode >> 7);
            Hor_Dis = bt[29];
            Ver_Dis = bt[30];
            Align = bt[31];
            // Rebuilds both hex texts from the loaded numbers; each setter parses its text back to
            // the same value.
            TextColor = Color.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");
        }
        /// <summary>
        /// Copies the settings into a new element built by the parameterless constructor; Font0_Id
        /// and Font1_Id keep that constructor's zero.
        /// </summary>
        public override ShowBase Clone()
        {
            TextShowII c = new TextShowII();
            c.DisAdjust = DisAdjust;
            c.FontHeight = FontHeight;
            c.Color = Color;
            c.Desc_Point = Desc_Point;
            c.Encode_Mode = Encode_Mode;
            c.Font_ID = Font_ID;
            c.FontX_Dot = FontX_Dot;
            c.FontY_Dot = FontY_Dot;
            c.Hor_Dis = Hor_Dis;
            c.Ver_Dis = Ver_Dis;
            c.Var_Name = Var_Name;
            c.Pic_Id = Pic_Id;
            c.Text_End = Text_End;
            // Reading the source's Text_Length also resets its DataLen, and assigning it sets the
            // copy's DataLen; the DataLen copy below then writes the same value.
            c.Text_Length = Text_Length;
            c.Text_Start = Text_Start;
            c.Var_Point = Var_Point;
            c.Var_Position = Var_Position;
            c.Ver_Dis = Ver_Dis;
            c.Var_MS = Var_MS;
            c.ICOFileName = ICOFileName;
            c.VarStrPoint = Var_Point.ToString("X4");
            c.TextColor = Color.ToString("X4");
            c.Desc_Point = Desc_Point;
            c.VarDescAddress = VarDescAddress;
            c.DataConfig = DataConfig;
            c.DataLen = DataLen;      
            c.Align = Align;
            return c;
        }
        /// <summary>
        /// Same copy as Clone(), then the address text is replaced by VarAdder; the copy's
        /// Var_Point takes VarAdder's hex value when it parses and otherwise keeps the source
        /// address.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            TextShowII c = new TextShowII();
            c.DisAdjust = DisAdjust;
            c.FontHeight = FontHeight;
            c.Color = Color;
            c.Desc_Point = Desc_Point;
            c.Encode_Mode = Encode_Mode;
            c.Font_ID = Font_ID;
            c.FontX_Dot = FontX_Dot;
            c.FontY_Dot = FontY_Dot;
            c.Hor_Dis = Hor_Dis;
            c.Pic_Id = Pic_Id;
            c.Text_End = Text_End;
            c.Text_Length = Text_Length;
            c.Text_Start = Text_Start;
            c.Var_Point = Var_Point;
            c.Var_Position = Var_Position;
            c.Ver_Dis = Ver_Dis;
            c.Var_MS = Var_MS;
            c.ICOFileName = ICOFileName;
            c.VarStrPoint = Var_Point.ToString("X4");
            c.TextColor = Color.ToString("X4");
            c.Desc_Point = Desc_Point;
            c.VarDescAddress = VarDescAddress;
            // Comes after the earlier VarStrPoint assignment so VarAdder is the text left in
            // place.
            c.VarStrPoint = VarAdder;
            c.DataConfig = DataConfig;
            c.DataLen = DataLen;   
            c.Align = Align;
            return c;
        }
    }
}
