/*
 * Holds the settings of one text display element: a variable address, a position, a 16-bit colour,
 * the corners of the text box, the text length, font sizes, alignment and spacing. GetData packs
 * these fields big-endian into Data[4..30], and CreatFromByte reads back the same offsets. The
 * serialization constructor and GetObjectData move the same fields as named entries, and both
 * Clone overloads copy them field by field. The hex text properties TextColor and VarStrPoint
 * parse into Color and Var_Point when set. Each load path rebuilds that text from the numbers.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Data;
using System.Windows.Forms;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// The (SerializationInfo, StreamingContext) constructor reads entries by the same names that
    /// GetObjectData writes, so any new entry must be added to both.
    /// </summary>
    [Serializable]
    public class TextShow : ShowBase 
    {
        /// <summary>
        /// Hex text of Color, for example "F800" for 0xF800. The hex text is not serialized, so
        /// each load path rebuilds it from Color.
        /// </summary>
        private String _TextColor;
        private String _VarStrPoint;
        /// <summary>
        /// Holds whatever is assigned to ShowColor; the ShowColor getter computes its result from
        /// Color instead.
        /// </summary>
        private Color _ShowColor;
        private byte r;
        private byte g;
        private byte b;
        /// <summary>
        /// Setting Text_Length through its setter also sets DataLen to 2. DataConfig becomes the
        /// third item returned by GetInitData.
        /// </summary>
        public TextShow()
        {
            Text_Length = 2;
            FontX_Dot = 8;
            FontY_Dot = 8;
            Encode_Mode = 0;
            DataConfig = "ralnedex";
        }
        /// <summary>
        /// Returns a new instance with default settings rather than a copy; Clone is the copying
        /// path.
        /// </summary>
        public override ShowBase New()
        {
            return new TextShow();
        }
        public override String Desc
        {
            // A null Var_Name is not equal to "", so the getter returns it unchanged; GetPoint
            // replaces null with "" before calling this.
            get {
                if (Var_Name == "")
                    return "Text";
                else
                    return Var_Name;
            }
        }
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // The X4 format pads to four hex digits, so a Var_Point of 0x2A appears as "0x002A".
            string[] ShowDesc = {  Pic_Id.ToString() , "0x" + this.Var_Point.ToString("X4") ,    "0x" + Desc_Point.ToString("X4") , Var_Name.ToString() , "Text" };//顺序Pic_Id, Var_Point, Desc_Point ,Desc ,FType
            return ShowDesc;
        }
        public override String[] GetInitData()
        {
            // DataLen matches Text_Length because the Text_Length accessors write it.
            String[] str = new String[4] {"5", DataLen.ToString(), DataConfig , VarStrPoint};
            return str;
        }
        public TextShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // If an entry is missing or has another type, reading stops at that entry and the
            // exception is dropped. Every field after it keeps its type default, because this
            // constructor does not run the default constructor.
            try
            {
            
              
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.Color = info.GetUInt16("Color");
               
                Text_Start = (Cpoint)info.GetValue("Text_Start", typeof(Cpoint));
                Text_End = (Cpoint)info.GetValue("Text_End", typeof(Cpoint));
                // The Text_Length setter also writes DataLen, so the loaded length becomes the
                // data length.
                Text_Length = info.GetUInt16("Text_Length");
                Font0_Id = info.GetByte("Font0_Id");
                Font1_Id = info.GetByte("Font1_Id");
                FontX_Dot = info.GetByte("FontX_Dot");
                FontY_Dot = info.GetByte("FontY_Dot");
                Encode_Mode = info.GetByte("Encode_Mode");
                Hor_Dis = info.GetByte("Hor_Dis");
                Ver_Dis = info.GetByte("Ver_Dis");
                ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
                 // The hex text is rebuilt from the numbers just read. VarStrPoint goes through
                 // its setter, which parses the text back into the same Var_Point.
                 _TextColor  = Color.ToString("X4") ;
                 VarStrPoint = Var_Point.ToString("X4");
                 duiqi = info.GetByte("duiqi");
                 verticalDuiqi = info.GetByte("verticalDuiqi");
              IsAdjust =   info.GetBoolean("IsAdjust");
              IsShowOnPopMenu = info.GetBoolean("IsShowOnPopMenu");
            }
            catch
            {
            }
        }
        /// <summary>
        /// The setter stores the text in every case, but it changes Color only when the text parses
        /// as a 16-bit hex number. For example, "F800" sets Color to 63488, while "GZ" or "12345"
        /// (too large) leave Color as it was.
        /// </summary>
        public String TextColor
        {
            get { return _TextColor; }
            set
            {
                ushort Col = 0;
                if (ushort.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out Col) == true)
                {
                    Color = Col;
                }

                this._TextColor = value;
            }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);     
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", this.Color);  
            info.AddValue("Text_Start", this.Text_Start);
            info.AddValue("Text_End", this.Text_End);
            info.AddValue("Text_Length", Text_Length);
            info.AddValue("Font0_Id", Font0_Id);
            info.AddValue("Font1_Id", Font1_Id);
            info.AddValue("FontX_Dot", FontX_Dot);
            info.AddValue("FontY_Dot", FontY_Dot);

            info.AddValue("Encode_Mode", Encode_Mode);
            info.AddValue("Hor_Dis", Hor_Dis);
            info.AddValue("Ver_Dis", Ver_Dis);
            info.AddValue("ShowColor", ShowColor);
            info.AddValue("duiqi", duiqi);
            info.AddValue("verticalDuiqi", verticalDuiqi);
            info.AddValue("IsAdjust", IsAdjust);
            info.AddValue("IsShowOnPopMenu", IsShowOnPopMenu);
        }

        /// <summary>
        /// The rectangle's top-left corner becomes both Var_Position and Text_Start, and its
        /// bottom-right corner becomes Text_End. For example, Left 10, Top 20, Width 100 and Height
        /// 16 give a start of (10,20) and an end of (110,36). The ushort casts are unchecked, so a
        /// negative coordinate such as -1 wraps to 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint  Point, EndPoint;
            Point = new Cpoint ();
            EndPoint = new Cpoint ();
            Point.X = (ushort)rect.Left;
            Point.Y = (ushort)rect.Top;
            this.Var_Position = Point;

            Text_Start = Var_Position;

            EndPoint.X = (ushort)(rect.Right);
            EndPoint.Y = (ushort)rect.Bottom;
            this.Text_End = EndPoint;
            base.SetPosition(rect);
        }
         private ushort  _Var_Point ;
        public ushort Var_Point { get => _Var_Point; set => _Var_Point = value; }


        /// <summary>
        /// The setter stores the text and updates Var_Point only when the text parses as hex. For
        /// example, "1A" gives 26, while text that does not parse keeps the previous Var_Point.
        /// </summary>
        override public String VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;

                ushort Dex = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out Dex) == true)
                {
                    Var_Point = Dex;
                }
            }
        }

        private BizDraw.ConfigInput.Cpoint _Var_Position ;
        public BizDraw.ConfigInput.Cpoint Var_Position { get => _Var_Position; set => _Var_Position = value; }
         private ushort _Color ;
        public ushort Color { get => _Color; set => _Color = value; }
        /// <summary>
        /// Reads Color as RGB565, with 5 bits of red, 6 of green and 5 of blue, and widens it to an
        /// opaque 24-bit colour.
        /// </summary>
        public Color ShowColor
        {
            get
            {
                byte r, g, b;
                int i = this.Color;
                // The red byte comes from the top 8 bits. Its low three bits belong to green, so
                // they are cleared, or set to 1 when red's top bit is set so that full red reaches
                // 255. For example, 0xF800 gives 0xF8 and then 0xFF.
                r = (byte)(i >> 8);
                if ((byte)(r & 0x80) == 0)
                    r &= 0xf8;
                else
                    r |= 0x07;
                // Shifting left by 5 and then right by 8 puts the six green bits in bits 7..2. The
                // byte cast drops the red bits, and the two leftover low bits are cleared or
                // filled. For example, 0x07E0 gives 0xFC and then 0xFF.
                g = (byte)(i << 5 >> 8);
                if ((byte)(g & 0x80) == 0)
                    g &= 0xfc;
                else
                    g |= 0x03;

                // Shifting left by 3 puts the five blue bits in bits 7..3, and the byte cast drops
                // the rest. For example, 0x001F gives 0xF8 and then 0xFF.
                b = (byte)(i << 3);
                if ((byte)(b & 0x80) == 0)
                    b &= 0xf8;
                else
                    b |= 0x07;

                // Packs the bytes as 0xRRGGBB. FromArgb(255, ...) then sets alpha to opaque,
                // because the packed value itself has alpha 0.
                int ii = r << 16 | g << 8 | b;
                ii &= 0xffffff;
                return System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(ii));

            }
            set
            {
                _ShowColor = value;
            }
        }

        private BizDraw.ConfigInput.Cpoint _Text_Start ;
        public BizDraw.ConfigInput.Cpoint Text_Start { get => _Text_Start; set => _Text_Start = value; }
        private BizDraw.ConfigInput.Cpoint _Text_End ;
        public BizDraw.ConfigInput.Cpoint Text_End { get => _Text_End; set => _Text_End = value; }
        ushort FText_Length;
        /// <summary>
        /// The getter also writes DataLen, so every read of Text_Length brings DataLen back to the
        /// same value.
        /// </summary>
        public ushort Text_Length
        {
            get { this.DataLen = FText_Length;return FText_Length; }
            set { DataLen = value; this.FText_Length = value; }
        }
        byte FFont0_Id;
        public byte Font0_Id
        {
            get { return FFont0_Id ; }
            set { FFont0_Id = value; }
        }
        byte FFont1_Id;
        public byte Font1_Id
        {
            get { return FFont1_Id; }
            set { FFont1_Id = value; }
        }

        private byte _FontX_Dot ;
        public byte FontX_Dot { get => _FontX_Dot; set => _FontX_Dot = value; }
        private byte _FontY_Dot ;
        public byte FontY_Dot { get => _FontY_Dot; set => _FontY_Dot = value; }
        private byte _Encode_Mode ;
        public byte Encode_Mode { get => _Encode_Mode; set => _Encode_Mode = value; }

        private byte _duiqi ;
        public byte duiqi { get => _duiqi; set => _duiqi = value; }
        private byte _verticalDuiqi ;
        public byte verticalDuiqi { get => _verticalDuiqi; set => _verticalDuiqi = value; }
        private byte _Hor_Dis ;
        public byte Hor_Dis { get => _Hor_Dis; set => _Hor_Dis = value; }
        private byte _Ver_Dis ;
        public byte Ver_Dis { get => _Ver_Dis; set => _Ver_Dis = value; }
        private bool _IsAdjust ;
        public bool IsAdjust { get => _IsAdjust; set => _IsAdjust = value; }
        /// <summary>
        /// Returns one of two fixed codes, chosen only by IsShowOnPopMenu.
        /// </summary>
        public override ushort Id
        {
            get
            {
                if (IsShowOnPopMenu)
                    return (0x5F11);
                else
                    return (0x5A11);
            }
        }
        /// <summary>
        /// Runs the base fill first, then writes each 16-bit field high byte first. For example, a
        /// Var_Point of 0x1234 puts 0x12 in Data[6] and 0x34 in Data[7].
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0x00;//区域
            Data[5] = 0x0D;//长度
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)(Var_Point);
            Data[8] = (byte)(Var_Position.X >> 8);
            Data[9] = (byte)(Var_Position.X);
            Data[10] = (byte)(Var_Position.Y >> 8);
            Data[11] = (byte)(Var_Position.Y);
            Data[12] = (byte)(Color >> 8);
            Data[13] = (byte)(Color);
            // Text box corners are clamped to the screen. A coordinate at or past Globel.Width or
            // Globel.Height is replaced by Width-1 or Height-1, so an X of 900 on an 800-wide
            // screen is sent as 799. Var_Position is not clamped.
            ushort X = (ushort)(Globel.Width - 1);
            ushort Y = (ushort)(Globel.Height - 1);
            if (Text_Start.X < Globel.Width)
                X = Text_Start.X;
            if (Text_Start.Y < Globel.Height)
                Y = Text_Start.Y;
            Data[14] = (byte)(X >> 8);
            Data[15] = (byte)(X);
            Data[16] = (byte)(Y >> 8);
            Data[17] = (byte)(Y);
            X = (ushort)(Globel.Width - 1);
            Y = (ushort)(Globel.Height - 1);
            if (Text_End.X < Globel.Width)
                X = Text_End.X ;
            if (Text_End.Y < Globel.Height)
                Y = Text_End.Y;
            Data[18] = (byte)(X >> 8);
            Data[19] = (byte)(X);
            Data[20] = (byte)(Y >> 8);
            Data[21] = (byte)(Y);

            Data[22] = (byte)(Text_Length >> 8);
            Data[23] = (byte)(Text_Length);
            Data[24] = Font0_Id;
            Data[25] = Font1_Id;
            Data[26] = FontX_Dot;
            Data[27] = FontY_Dot;
            // Byte 28 holds Encode_Mode in bits 0-3, verticalDuiqi in bit 4, duiqi in bits 5-6 and
            // IsAdjust in bit 7. The values are added, so they must stay in range (0-15, 0-1, 0-3)
            // or they carry into the neighbouring fields. For example, Encode_Mode 1,
            // verticalDuiqi 1 and duiqi 2 give 1+16+64 = 0x51.
            Data[28] =  (byte)(Encode_Mode+ (duiqi<<5) +( verticalDuiqi<<4));
            
            if (IsAdjust)
            {
                Data[28] |= 0x80;
                
            }
            
            Data[29] = Hor_Dis;
            Data[30] = Ver_Dis;
        }

        /// <summary>
        /// Reverses GetData using the same offsets. The input must hold at least 31 bytes, since
        /// index 30 is read.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point  = (ushort)((bt[6] << 8) + (bt[7]));
            ushort X = (ushort)((bt[8] << 8) + (bt[9]));
            ushort Y = (ushort)((bt[10] << 8) + (bt[11]));
            Cpoint temp;
            Cpoint temp0;
            temp = new Cpoint ();
            temp.X = X;
            temp.Y = Y;
            Var_Position = temp;

            Color = (ushort)((bt[12] << 8) + (bt[13]));


            X = (ushort)((bt[14] << 8) + (bt[15]));
            Y = (ushort)((bt[16] << 8) + (bt[17]));
            temp = new Cpoint();
            temp.X = X;
            temp.Y = Y;
            Text_Start = temp;

            X = (ushort)((bt[18] << 8) + (bt[19]));
            Y = (ushort)((bt[20] << 8) + (bt[21]));
            temp0 = new Cpoint();
            temp0.X = X;
            temp0.Y = Y;
            Text_End = temp0;
            Text_Length = (ushort)((bt[22] << 8) + (bt[23]));
            Font0_Id = (byte)(bt[24]);
            Font1_Id = (byte)(bt[25]);
            FontX_Dot = bt[26];
            FontY_Dot = bt[27];
            // Splits byte 28 with the same bit layout used in GetData; for example, 0xD1 gives
            // IsAdjust true, Encode_Mode 1, verticalDuiqi 1 and duiqi 2.
            IsAdjust  = ((bt[28]&0x80)==0x80);
            Encode_Mode= (byte)(bt[28]&0X0f);
            duiqi = (byte)((bt[28] >> 5)&0x03); ;
            verticalDuiqi = (byte)((bt[28] >> 4) & 0x01);
            System.Console.WriteLine("垂直对齐=" + verticalDuiqi);
            Hor_Dis = bt[29];
            Ver_Dis = bt[30];
            Var_MS = Var_MS;
            ICOFileName = ICOFileName;
            // Rebuilds the hex text from the numbers just read; the setters parse it back into the
            // same Color and Var_Point.
            TextColor = Color.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");

        }
        /// <summary>
        /// Copies each setting into a new instance. Any new property has to be added here and in
        /// Clone(string), or copies will carry its default. The hex text is rebuilt from the copied
        /// numbers.
        /// </summary>
        public override ShowBase Clone()
        {
            TextShow p = new TextShow();
            p.Color = this.Color;
            p.Desc_Point = this.Desc_Point;
            p.Encode_Mode = this.Encode_Mode;
            p.duiqi = this.duiqi;
            p.verticalDuiqi = this.verticalDuiqi;
            p.Font0_Id = this.Font0_Id;
            p.Font1_Id = this.Font1_Id;
            p.FontX_Dot = this.FontX_Dot;
            p.FontY_Dot = this.FontY_Dot;
            p.Hor_Dis = this.Hor_Dis;
            p.Ver_Dis = this.Ver_Dis;
            p.Pic_Id = this.Pic_Id;
            p.Text_End= this.Text_End;
            p.Text_Length=this.Text_Length;
            p.Text_Start=this.Text_Start;
            p.Var_Point=this.Var_Point;
            p.Var_Position= this.Var_Position;
            p.Ver_Dis = this.Ver_Dis;
            p.Var_MS = this.Var_MS;
            p.ICOFileName = this.ICOFileName;
            p.VarStrPoint = this.Var_Point.ToString("X4");
            p.TextColor = this.Color.ToString("X4");
            p.Desc_Point = this.Desc_Point;
            p.VarDescAddress = this.VarDescAddress;
            p.DataConfig = this.DataConfig;
            p.DataLen = this.DataLen;
            p.IsAdjust = this.IsAdjust;
            p.IsShowOnPopMenu = this.IsShowOnPopMenu; 
          

            return p;
        }
        /// <summary>
        /// Works like Clone(), except the copy's address text is then replaced with VarAdder.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            TextShow p = new TextShow();
            p.Color = this.Color;
            p.Desc_Point = this.Desc_Point;
            p.Encode_Mode = this.Encode_Mode;
            p.duiqi = this.duiqi;
            p.verticalDuiqi = this.verticalDuiqi;
            p.Font0_Id = this.Font0_Id;
            p.Font1_Id = this.Font1_Id;
            p.FontX_Dot = this.FontX_Dot;
            p.FontY_Dot = this.FontY_Dot;
            p.Hor_Dis = this.Hor_Dis;
            p.Pic_Id = this.Pic_Id;
            p.Text_End = this.Text_End;
            p.Text_Length = this.Text_Length;
            p.Text_Start = this.Text_Start;
            p.Var_Point = this.Var_Point;
            p.Var_Position = this.Var_Position;
            p.Ver_Dis = this.Ver_Dis;
            p.Var_MS = this.Var_MS;
            p.ICOFileName = this.ICOFileName;
            p.VarStrPoint = this.Var_Point.ToString("X4");
            p.TextColor = this.Color.ToString("X4");
            p.Desc_Point = this.Desc_Point;
            p.VarDescAddress = this.VarDescAddress;
            // Assigned after the copied address, so VarAdder wins. When VarAdder parses as hex,
            // for example "2000", Var_Point becomes 0x2000. Otherwise Var_Point keeps the source
            // value while VarStrPoint holds the unparsed text.
            p.VarStrPoint = VarAdder;
            p.DataConfig = this.DataConfig;
            p.DataLen = this.DataLen;
            p.IsAdjust = this.IsAdjust;
            p.IsShowOnPopMenu = this.IsShowOnPopMenu;


            return p;

        }
    }
}
