/*
 * Holds the settings of a scrolling text element and converts them between named serialization
 * entries, a byte frame at Data indices 4 to 28, and the hex text used for editing. The numeric
 * Color and Var_Point are mirrored by the strings TextColor and VarStrPoint: setting a string
 * parses it as hex and updates the number, and CreatFromByte, Clone and the serialization
 * constructor rebuild the strings from the numbers afterwards. SetPosition turns a drawn rectangle
 * into Var_Position, Text_Start and Text_End, and GetData clamps those corners to Globel.Width and
 * Globel.Height as it writes them. ShowColor expands the 16-bit Color into a displayable color.
 */
using System;
using System.Windows.Forms;
using BizDraw.ConfigInput;
using BizDraw.Objects;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// д▓▓╩╥д╨╛
    /// </summary>
    [Serializable()]
    public class ScrTextShow : ShowBase
    {
        /// <summary>
        /// A new element defaults to 8 by 8 dots, Encode_Mode 0 and an empty DataConfig; New and
        /// both Clone overloads start from these values before copying.
        /// </summary>
        public ScrTextShow()
        {
            FontX_Dot = 8;
            FontY_Dot = 8;
            Encode_Mode = 0;
            DataConfig ="";
        }

        public override ShowBase New()
        {
            return new ScrTextShow();
        }

        /// <summary>
        /// Falls back to "RollText" only for an empty name; because null does not equal "", a null
        /// Var_Name is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "RollText";
                else
                    return Var_Name;
            }
        }

/// <summary>
/// Row layout: picture id, Var_Point and Desc_Point as "0x" plus four hex digits (e.g. 0x1000), the
/// name, and the label "Text". A null Var_Name is first replaced by "" so ToString cannot throw.
/// </summary>
public override string[] GetPoint()
{
    if (Var_Name == null) Var_Name = "";
    string[] list = new string[5];
    list[0] = Pic_Id.ToString();
    list[1] = "0x" + Var_Point.ToString("X4");
    list[2] = "0x" + Desc_Point.ToString("X4");
     list[4] = "Text";
    list[3] = Var_Name.ToString();
    return list;
}

/// <summary>
/// Returns four strings: the constant "5", DataLen, DataConfig with a single space turned into "",
/// and VarStrPoint.
/// </summary>
public override string[] GetInitData()
{
     return new string[] { "5", DataLen.ToString(), DataConfig== " "?"":DataConfig,VarStrPoint};
}
        /// <summary>
        /// Reads the core entries in the outer try and the five rolling and speed entries in an
        /// inner one, so data without those keys still keeps every earlier field. This constructor
        /// does not run the default one, so a failure in the outer block leaves the remaining
        /// fields at zero or null, not at the 8-dot defaults.
        /// </summary>
        public ScrTextShow(
SerializationInfo info, StreamingContext context)
: base(info, context)
        {
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Color = info.GetUInt16("Color");
                Text_Start = (Cpoint)info.GetValue("Text_Start", typeof(Cpoint));
                Text_End = (Cpoint)info.GetValue("Text_End", typeof(Cpoint));
                Font0_Id = info.GetByte("Font0_Id");
                Font1_Id = info.GetByte("Font1_Id");
                FontX_Dot = info.GetByte("FontX_Dot");
                FontY_Dot = info.GetByte("FontY_Dot");
                Encode_Mode = info.GetByte("Encode_Mode");
                Hor_Dis = info.GetByte("Hor_Dis");
                ShowColor = (Color)info.GetValue("ShowColor", typeof(Color));
                // The hex strings are rebuilt from the numbers just read, e.g. Color 0xF800 gives
                // "F800". Setting VarStrPoint re-parses its text and assigns the same Var_Point
                // again.
                _TextColor = Color.ToString("X4");
                VarStrPoint = Var_Point.ToString("X4");
                try
                {
                    Rolling_Dis = info.GetByte("Rolling_Dis");
                    Rolling_Mode = info.GetByte("Rolling_Mode");
                    Adjust_Mode = info.GetByte("Adjust_Mode");
                    runControl = info.GetByte("runControl");
                    Speed_Set = info.GetByte("Speed_Set");
                }
                catch { }
            }
            catch { }
        }

        private byte _runControl;
        public ushort Var_Point
        {
            get
            {
                return __VarPoint;
            }
            set
            {
                __VarPoint = value;
            }
        }

        public byte Rolling_Dis
        {
            get
            {
                return __Rolling_Dis;
            }
            set
            {
                __Rolling_Dis = value;
            }
        }

        public byte Rolling_Mode
        {
            get
            {
                return __Rolling_Model;
            }
            set
            {
                __Rolling_Model = value;
            }
        }

        public byte Adjust_Mode
        {
            get
            {
                return __Adjust_Mode;
            }
            set
            {
                __Adjust_Mode = value;
            }
        }

        /// <summary>
        /// Text last given to TextColor; it can differ from Color when that text did not parse.
        /// </summary>
        private string _TextColor;

        /// <summary>
        /// Setting "F800" updates Color to 0xF800. Text that is not hex or exceeds FFFF, such as
        /// "red" or "12345", is still stored but leaves Color unchanged.
        /// </summary>
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                UInt16 num = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out num))
                {
                    Color = num;
                }
                _TextColor = value;
            }
        }

        /// <summary>
        /// Turns a DataConfig of a single space into "" before base.GetObjectData runs, matching
        /// what GetInitData reports. The rolling entries are written last, in the order the
        /// constructor reads them.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (DataConfig == " ")
            {
                DataConfig = "";
            }
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", Color);
            info.AddValue("Text_Start", Text_Start);
            info.AddValue("Text_End", Text_End);
            info.AddValue("Font0_Id", Font0_Id);
            info.AddValue("Font1_Id", Font1_Id);
            info.AddValue("FontX_Dot", FontX_Dot);
            info.AddValue("FontY_Dot", FontY_Dot);
            info.AddValue("Encode_Mode", Encode_Mode);

            info.AddValue("Hor_Dis", Hor_Dis);
            // The value saved is the one the ShowColor getter computes from Color.
            info.AddValue("ShowColor", ShowColor);
            try
            {
                info.AddValue("Rolling_Dis", Rolling_Dis);
                info.AddValue("Rolling_Mode", Rolling_Mode);
                info.AddValue("Adjust_Mode", Adjust_Mode);
                info.AddValue("runControl", runControl);
                info.AddValue("Speed_Set", Speed_Set);
            }
            catch { }
        }

        /// <summary>
        /// Text_Start gets the same top-left corner as Var_Position, and Text_End gets Right and
        /// Bottom, which lie one past the last inside pixel: a rectangle at (10, 20) sized 100 by
        /// 50 gives start (10, 20) and end (110, 70).
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint point = new Cpoint();
            point.X = (ushort)rect.Left;
            point.Y = (ushort)rect.Top;
            Var_Position = point;
            Text_Start = Var_Position;
            point = new Cpoint();
            point.X = (ushort)rect.Right;
            point.Y = (ushort)rect.Bottom;
            Text_End = point;
            base.SetPosition(rect);
        }
        private byte __Rolling_Dis;
        private byte __Rolling_Model;
        private byte __Adjust_Mode;
        private ushort __VarPoint;
        private string _VarStrPoint;
        private Cpoint __Var_Position;
        private ushort __Color;
        private Color _ShowColor;
        private Cpoint __Text_Start;
        private Cpoint __Text_End;
        /// <summary>
        /// Keeps the typed text and updates Var_Point only when it parses as hex up to FFFF, e.g.
        /// "1A00" gives 0x1A00. Setting Var_Point directly does not refresh this string, so
        /// CreatFromByte and Clone reassign it afterwards.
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
                UInt16 num = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out num))
                {
                    Var_Point = num;
                }
            }
        }
        public Cpoint Var_Position
        {
            get
            {
                return __Var_Position;
            }
            set
            {
                __Var_Position = value;
            }
        }
        public ushort Color
        {
            get
            {
                return __Color;
            }
            set
            {
                __Color = value;
            }
        }
        /// <summary>
        /// Expands the 16-bit Color, read as 5 red, 6 green and 5 blue bits from high to low, to 8
        /// bits per channel.
        /// </summary>
        public Color ShowColor
        {
            get
            {
                byte r, g, b;
                int color = Color;
                r = (byte)(color >> 8);
                // Each channel's unused low bits are filled with 1s when its top bit is set and
                // cleared otherwise. So 0xF800 gives red 0xFF with green and blue 0, and 0xFFFF
                // gives white.
                if ((r & 0x80) == 0)
                    r &= 0xf8;
                else
                    r |= 0x07;

                // Shifting left 5 and then right 8 brings bits 10 to 3 into the low byte, so the
                // byte cast keeps the six green bits at its top.
                g = (byte)((color << 5) >> 8);
                if ((g & 0x80) == 0)
                    g &= 0xfc;
                else
                    g |= 0x03;

                // Shifting left 3 puts the five blue bits at the top of the low byte.
                b = (byte)(color << 3);
                if ((b & 0x80) == 0)
                    b &= 0xf8;
                else
                    b |= 0x07;

                int c = (r << 16) + (g << 8) + (b);
                c = c & 0xffffff;

                // FromArgb(255, ...) forces full opacity, since the packed value has no alpha bits
                // and FromArgb(c) alone would be transparent.
                return System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(c));
            }
            set
            {
                _ShowColor = value;
            }
        }
        public Cpoint Text_Start
        {
            get
            {
                return __Text_Start;
            }
            set
            {
                __Text_Start = value;
            }
        }
        public Cpoint Text_End
        {
            get
            {
                return __Text_End;
            }
            set
            {
                __Text_End = value;
            }
        }
        private byte FFont0_Id;
        public byte Font0_Id
        {
            get
            {
                return FFont0_Id;
            }
            set
            {
                FFont0_Id = value;
            }
        }

        public byte runControl
        {
            get
            {
                return _runControl;
            }
            set
            {
                _runControl = value;
            }
        }
        private byte FFont1_Id;
        public byte Font1_Id
        {
            get
            {
                return FFont1_Id;
            }
            set
            {
                FFont1_Id = value;
            }
        }
        private byte FFontX_Dot;
        public byte FontX_Dot
        {
            get
            {
                return FFontX_Dot;
            }
            set
            {
                FFontX_Dot = value;
            }
        }
        private byte FFontY_Dot;
        public byte FontY_Dot
        {
            get
            {
                return FFontY_Dot;
            }
            set
            {
                FFontY_Dot = value;
            }
        }
        private byte FEncode_Mode;

        public byte Encode_Mode
        {
            get
            {
                return FEncode_Mode;
            }
            set
            {
                FEncode_Mode = value;
            }
        }
        private byte FHor_Dis;

        public byte Hor_Dis
        {
            get
            {
                return FHor_Dis;
            }
            set
            {
                FHor_Dis = value;
            }
        }
        private byte FVer_Dis;

        public byte Ver_Dis
        {
            get
            {
                return FVer_Dis;
            }
            set
            {
                FVer_Dis = value;
            }
        }

 #region ЙнйШ╢╘╧є

        private byte r;
        private byte g;
        private byte b;

        private byte FSpeed_Set;

        public byte Speed_Set
        {
            get
            {
                return FSpeed_Set;
            }
            set
            {
                FSpeed_Set = value;
            }
        }

        #endregion

        #region ИМ│i╩╩└¤
        public override UInt16 Id
        {
            get
            {


                return 0x5A14;
            }
        }


        /// <summary>
        /// Writes the frame after the base call, with 16-bit values high byte first; for example,
        /// Var_Point 0x1234 gives Data[6] 0x12 and Data[7] 0x34.
        /// </summary>
        public override void GetData()
        {
            base.GetData();

            // Indices 4 and 5 always get the fixed bytes 0x00 and 0x0C, replacing anything the
            // base put there.
            Data[4] = 0x00;
            Data[5] = 0x0C;

            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)(Var_Point);
            Data[8] = Rolling_Mode;
            Data[9] = Rolling_Dis;
            Data[10] = Adjust_Mode;
            Data[11] = runControl;
            Data[12] = (byte)(Color >> 8);
            Data[13] = (byte)(Color);

            // X and Y are checked separately: each is sent as is when inside the screen and
            // replaced by the last pixel otherwise. With Globel.Width 800, an X of 810 is sent as
            // 799 and an X of 100 as 100. The properties themselves are not changed.
            ushort x = (ushort)(Globel.Width - 1);
            ushort y = (ushort)(Globel.Height - 1);
            if (Text_Start.X < Globel.Width) x = Text_Start.X;
            if (Text_Start.Y < Globel.Height) y = Text_Start.Y;
            Data[14] = (byte)(x >> 8);
            Data[15] = (byte)(x);
            Data[16] = (byte)(y >> 8);
            Data[17] = (byte)(y);

            // The end corner is clamped the same way, so a Text_End from SetPosition at the right
            // edge, with X equal to Globel.Width, is sent as Width - 1.
            x = (ushort)(Globel.Width - 1);
            y = (ushort)(Globel.Height - 1);
            if (Text_End.X < Globel.Width) x = Text_End.X;
            if (Text_End.Y < Globel.Height) y = Text_End.Y;
            Data[18] = (byte)(x >> 8);
            Data[19] = (byte)(x);
            Data[20] = (byte)(y >> 8);
            Data[21] = (byte)(y);

            Data[22] = Font0_Id;
            Data[23] = Font1_Id;
            Data[24] = FontX_Dot;
            Data[25] = FontY_Dot;
            Data[26] = Encode_Mode;
            Data[27] = Hor_Dis;
            Data[28] = Speed_Set;


        }


        /// <summary>
        /// Reads the GetData layout back, so bt needs at least 29 elements. Ver_Dis and
        /// Var_Position are not in the frame and keep their current values.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);

            Var_Point = (ushort)((bt[6] << 8) + (bt[7]));
            Rolling_Mode = bt[8];
            Rolling_Dis = bt[9];
            Adjust_Mode = bt[10];
            runControl = bt[11];
            Color = (ushort)((bt[12] << 8) + (bt[13]));

            ushort x = (ushort)((bt[14] << 8) + (bt[15]));
            ushort y = (ushort)((bt[16] << 8) + (bt[17]));
            Cpoint point = new Cpoint();
            point.X = x;
            point.Y = y;
            Text_Start = point;
            x = (ushort)((bt[18] << 8) + (bt[19]));
            y = (ushort)((bt[20] << 8) + (bt[21]));
            point = new Cpoint();
            point.X = x;
            point.Y = y;
            Text_End = point;
            Font0_Id = bt[22];
            Font1_Id = bt[23];
            FontX_Dot = bt[24];
            FontY_Dot = bt[25];
            Encode_Mode = bt[26];
            Hor_Dis = bt[27];
            Speed_Set = bt[28];


            Var_MS = Var_MS;
            ICOFileName = ICOFileName;
            // The hex strings are refreshed last because setting Color and Var_Point above does
            // not update TextColor or VarStrPoint.
            TextColor = Color.ToString("X4");
            VarStrPoint = Var_Point.ToString("X4");

        }
        #endregion

        #region Clone

        /// <summary>
        /// Builds a new element through the default constructor and copies each setting. The hex
        /// strings are regenerated from Color and Var_Point, so TextColor text that failed to parse
        /// is not carried over.
        /// </summary>
        public override ShowBase Clone()
        {

            ScrTextShow ctr = new ScrTextShow();
            ctr.Color = Color;
            ctr.Desc_Point = Desc_Point;
            ctr.Encode_Mode = Encode_Mode;
            ctr.Font0_Id = Font0_Id;
            ctr.Font1_Id = Font1_Id;
            ctr.FontX_Dot = FontX_Dot;
            ctr.FontY_Dot = FontY_Dot;
            ctr.Hor_Dis = Hor_Dis;
            ctr.Pic_Id = Pic_Id;
            ctr.Text_End = Text_End;
            ctr.Text_Start = Text_Start;
            ctr.Var_Point = Var_Point;
            ctr.Var_Position = Var_Position;
            ctr.Ver_Dis = Ver_Dis;
            ctr.Var_MS = Var_MS;
            ctr.ICOFileName = ICOFileName;
            ctr.Rolling_Dis = Rolling_Dis;
            ctr.Rolling_Mode = Rolling_Mode;
            ctr.Adjust_Mode = Adjust_Mode;
            ctr.VarStrPoint = Var_Point.ToString("X4");
            ctr.TextColor = Color.ToString("X4");
            ctr.Desc_Point = Desc_Point;
            ctr.VarDescAddress = VarDescAddress;
            ctr.DataConfig = DataConfig;
            ctr.DataLen = DataLen;
            ctr.Var_Name = Var_Name;
            ctr.runControl = runControl;
            ctr.Speed_Set = Speed_Set;
            return ctr;
        }

        /// <summary>
        /// Copies like Clone, then assigns VarAdder to VarStrPoint after Var_Point. "2000" moves
        /// the copy to 0x2000, while non-hex text keeps the copied Var_Point but still becomes the
        /// VarStrPoint text.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {

            ScrTextShow ctr = new ScrTextShow();
            ctr.Color = Color;
            ctr.Desc_Point = Desc_Point;
            ctr.Encode_Mode = Encode_Mode;
            ctr.Font0_Id = Font0_Id;
            ctr.Font1_Id = Font1_Id;
            ctr.FontX_Dot = FontX_Dot;
            ctr.FontY_Dot = FontY_Dot;
            ctr.Hor_Dis = Hor_Dis;
            ctr.Pic_Id = Pic_Id;
            ctr.Text_End = Text_End;
            ctr.Text_Start = Text_Start;
            ctr.Var_Point = Var_Point;
            ctr.Var_Position = Var_Position;
            ctr.Ver_Dis = Ver_Dis;
            ctr.Var_MS = Var_MS;
            ctr.ICOFileName = ICOFileName;
            ctr.Rolling_Dis = Rolling_Dis;
            ctr.Rolling_Mode = Rolling_Mode;
            ctr.Adjust_Mode = Adjust_Mode;
            ctr.VarStrPoint = Var_Point.ToString("X4");
            ctr.TextColor = Color.ToString("X4");
            ctr.Desc_Point = Desc_Point;
            ctr.VarDescAddress = VarDescAddress;
            ctr.VarStrPoint = VarAdder;
            ctr.DataConfig = DataConfig;
            ctr.DataLen = DataLen;
            ctr.Var_Name = Var_Name;
            ctr.runControl = runControl;
            ctr.Speed_Set = Speed_Set;
            return ctr;
        }
        #endregion

    }


}
