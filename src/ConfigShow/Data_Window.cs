/*
 * Holds the settings of one display element: a variable address, a signed value range, digit
 * counts, display modes, a step, two font sizes and colors, a font library id and positions. The
 * values move between binary serialization (GetObjectData and the SerializationInfo constructor)
 * and a device record, where GetData fills Data and CreatFromByte reads fixed byte offsets. Clone
 * copies them into a fresh instance. SetPosition derives the top-left, bottom-right and center
 * points from a rectangle. Hex text properties for the address and both colors update their
 * numeric fields when set.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BizDraw.ConfigInput;
using System.Drawing;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class Data_Window : ShowBase
    {
        public override String Desc
        {
            get
            {
                // An empty Var_Name falls back to the fixed display name; a null Var_Name is
                // returned as null.
                if (Var_Name == "")
                    return "Data Window";
                else
                    return Var_Name;
            }
        }
        public Data_Window()
            : base()
        {
            // Defaults are three digits, step 1, both fonts 4 by 8 dots and library 0; the other
            // numeric settings stay zero.
            NUM_Digit = 3;
            NUM_I = 0;
            NUM_F = 0;
            Step_Adj = 1;
            Font0_X_DotS = 4;
            Font0_Y_DotS = 8;
            Font1_X_DotS = 4;
            Font1_Y_DotS = 8;
            Lib_Id = 0;
        }
        public override ShowBase New()
        {
            return new Data_Window();
        }
        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            // Slots are filled out of order; the row reads picture id, address, description
            // address, name, then the fixed type text.
            String[] Res = new String[5];

            Res[0] = Pic_Id.ToString();
            Res[1] = "0x" + Var_Point.ToString("X4");
            Res[2] = "0x" + Desc_Point.ToString("X4");
            Res[4] = "Data Window";
            Res[3] = Var_Name.ToString();
            return Res;
        }

        #region 变量

        /// <summary>
        /// Signed values; the record carries them as their 16-bit two's-complement bit patterns.
        /// </summary>
        public Int16 V_Min { get; set; }
        public Int16 V_Max { get; set; }
        public byte NUM_I { get; set; }
        public byte NUM_F { get; set; }
        public byte NUM_Digit { get; set; }
        public byte Display_Mode { get; set; }
        public byte Display_0_Mode { get; set; }
        public byte Display_Add_Mode { get; set; }
        public byte Display_while_Mode { get; set; }
        public Cpoint Var_Center_Position { get; set; }
        public UInt16 Step_Adj { get; set; }
        public byte Font0_X_DotS { get; set; }
        public byte Font0_Y_DotS { get; set; }
        public UInt16 Font0_Color { get; set; }
        private String _Font0TextColor;
        public String Font0TextColor
        {
            get
            {
                return _Font0TextColor;
            }
            set
            {

                // The number changes only when the text parses as 16-bit hex, e.g. "F800" gives
                // 0xF800. The text is stored either way, after the parse, and null or invalid text
                // leaves Font0_Color unchanged.
                UInt16 i = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out i))
                {
                    Font0_Color = i;
                }
                _Font0TextColor = value;
            }
        }
        public byte Font1_X_DotS { get; set; }
        public byte Font1_Y_DotS { get; set; }
        public UInt16 Font1_Color { get; set; }
        private String _Font1TextColor;
        public String Font1TextColor
        {
            get
            {
                return _Font1TextColor;
            }
            set
            {
                // Same rule as Font0TextColor: null or invalid text keeps Font1_Color.
                UInt16 i = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out i))
                {
                    Font1_Color = i;
                }
                _Font1TextColor = value;
            }

        }
        #endregion 

        #region 序列化

        public Data_Window(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads in order inside one try, so a missing key skips every later value. Lib_Id then
            // stays 0 from its field initializer. This constructor does not run the parameterless
            // one, so unread NUM_Digit, Step_Adj and font sizes stay 0 rather than 3, 1, 4 and 8.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Var_Center_Position = (Cpoint)info.GetValue("Var_Center_Position", typeof(Cpoint));
                VarStrPoint = Var_Point.ToString("X4");
                V_Min = info.GetInt16("V_Min");
                V_Max = info.GetInt16("V_Max");
                NUM_I = info.GetByte("NUM_I");
                NUM_F = info.GetByte("NUM_F");
                NUM_Digit = info.GetByte("NUM_Digit");
                Display_Mode = info.GetByte("Display_Mode");
                Display_0_Mode = info.GetByte("Display_0_Mode");
                Display_Add_Mode = info.GetByte("Display_Add_Mode");
                Display_while_Mode = info.GetByte("Display_while_Mode");
                Step_Adj = info.GetUInt16("Step_Adj");
                Font0_X_DotS = info.GetByte("Font0_X_DotS");
                Font0_Y_DotS = info.GetByte("Font0_Y_DotS");
                Font0_Color = info.GetUInt16("Font0_Color");
                // Round-trips the number through hex text; the setter parses it back to the same
                // value and fills the text field, which is not serialized.
                Font0TextColor = Font0_Color.ToString("X4");
                Font1_X_DotS = info.GetByte("Font1_X_DotS");
                Font1_Y_DotS = info.GetByte("Font1_Y_DotS");
                Font1_Color = info.GetUInt16("Font1_Color");
                Font1TextColor = Font1_Color.ToString("X4");
                Lib_Id = info.GetByte("Lib_Id");
            }
            catch { }
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names here must match those read in the serialization constructor; the hex text
            // forms are not written and are rebuilt from the numbers on load.
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point, Var_Point.GetType());
            info.AddValue("Var_Position", Var_Position, Var_Position.GetType());
            info.AddValue("Var_Center_Position", Var_Center_Position, Var_Center_Position.GetType());
            info.AddValue("V_Min", V_Min, V_Min.GetType());
            info.AddValue("V_Max", V_Max, V_Max.GetType());
            info.AddValue("NUM_I", NUM_I, NUM_I.GetType());
            info.AddValue("NUM_F", NUM_F, NUM_F.GetType());
            info.AddValue("NUM_Digit", NUM_Digit, NUM_Digit.GetType());
            info.AddValue("Display_Mode", Display_Mode, Display_Mode.GetType());
            info.AddValue("Display_0_Mode", Display_0_Mode, Display_0_Mode.GetType());
            info.AddValue("Display_Add_Mode", Display_Add_Mode, Display_Add_Mode.GetType());
            info.AddValue("Display_while_Mode", Display_while_Mode, Display_while_Mode.GetType());
            info.AddValue("Step_Adj", Step_Adj, Step_Adj.GetType());
            info.AddValue("Font0_X_DotS", Font0_X_DotS, Font0_X_DotS.GetType());
            info.AddValue("Font0_Y_DotS", Font0_Y_DotS, Font0_Y_DotS.GetType());
            info.AddValue("Font0_Color", Font0_Color, Font0_Color.GetType());
            info.AddValue("Font1_X_DotS", Font1_X_DotS, Font1_X_DotS.GetType());
            info.AddValue("Font1_Y_DotS", Font1_Y_DotS, Font1_Y_DotS.GetType());
            info.AddValue("Font1_Color", Font1_Color, Font1_Color.GetType());
            info.AddValue("Lib_Id", Lib_Id, Lib_Id.GetType());
        }
        public override void SetPosition(Rectangle rect)
        {
            // Top-left becomes Var_Position and Var_Position1, bottom-right becomes Var_Position2,
            // and the midpoint becomes Var_Center_Position. For example, Left 10, Top 20, Right
            // 110, Bottom 60 gives center (60, 40).
            Cpoint cp = new Cpoint();
            // Under the default unchecked arithmetic, the cast wraps negative coordinates, e.g. -1
            // becomes 65535.
            cp.X = (UInt16)rect.Left;
            cp.Y = (UInt16)rect.Top;
            Var_Position = cp;
            Var_Position1 = Var_Position;
            Cpoint cpend = new Cpoint();
            cpend.X = (UInt16)rect.Right;
            cpend.Y = (UInt16)rect.Bottom;
            Var_Position2 = cpend;
            Cpoint cpc = new Cpoint();
            // The sum is taken as int before halving, so values near 65535 do not overflow; odd
            // sums round down, e.g. (11 + 20) / 2 = 15.
            cpc.X = (UInt16)((Var_Position.X + Var_Position2.X)/2);
            cpc.Y = (UInt16)((Var_Position.Y + Var_Position2.Y) / 2);
            Var_Center_Position = cpc;
            // Base runs last, after the derived points are already set.
            base.SetPosition(rect);
        }
        #endregion
        #region 变量属性

        public UInt16 Var_Point { get; set; }
        private String _VarStrPoint;
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is always kept; Var_Point changes only for valid 16-bit hex such as
                // "00A0", not for "0xA0".
                _VarStrPoint = value;

                UInt16 i = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out i))
                {
                    Var_Point = i;
                }
            }
        }
        public Cpoint Var_Position { get; set; }
        private String _VarDis_Positon;
        public String VarDis_Positon
        {
            get
            {
                return _VarDis_Positon;
            }
            set
            {
                // The text field is updated before parsing, so on failure it holds the new text
                // while Var_Position is unchanged.
                _VarDis_Positon = value;
                // Expects "x,y", e.g. "120,45" gives (120, 45). Null text, fewer than two parts or
                // non-numeric parts throw, and each part is cast to UInt16 without a range check.
                String[] p = _VarDis_Positon.Split(',');
                Int32 x = Int32.Parse(p[0]);
                Int32 y = Int32.Parse(p[1]);
                Cpoint cc = new Cpoint();
                cc.X = (UInt16)x;
                cc.Y = (UInt16)y;
                Var_Position = cc;
            }
        }
        /// <summary>
        /// Plain values not linked to Var_Position; SetPosition and Clone fill them, and the string
        /// forms are not parsed.
        /// </summary>
        public Cpoint Var_Position1 { get; set; }
        public String VarDis_Positon1 { get; set; }
        public Cpoint Var_Position2 { get; set; }
        public String VarDis_Positon2 { get; set; }

        #endregion
        #region 图符属性
        public override UInt16 Id
        {
            get
            {
                // The same constant for every instance.
                return 0x5a15;
            }
        }
        private byte FLib_Id = 0;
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

        #endregion

        #region Common

        public override void GetData()
        {
            base.GetData();
            // Builds 32 slots but fills only the first 16. V_Min and V_Max are cast to unsigned
            // with their bits kept, so -1 becomes 0xFFFF.
            UInt16[] f_Uint16_val = new UInt16[32];
            f_Uint16_val[0] = (UInt16)V_Min;
            f_Uint16_val[1] = (UInt16)V_Max;
            f_Uint16_val[2] = this.Var_Point;
            f_Uint16_val[3] = Var_Center_Position.X;
            f_Uint16_val[4] = Var_Center_Position.Y;
            f_Uint16_val[5] = Step_Adj;
            f_Uint16_val[6] = NUM_I;
            f_Uint16_val[7] = NUM_F;
            f_Uint16_val[8] = NUM_Digit;
            f_Uint16_val[9] = Display_Mode;
            f_Uint16_val[10] = Font0_X_DotS;
            f_Uint16_val[11] = Font0_Y_DotS;
            f_Uint16_val[12] = Font0_Color;
            f_Uint16_val[13] = Font1_X_DotS;
            f_Uint16_val[14] = Font1_Y_DotS;
            f_Uint16_val[15] = Font1_Color;
            // Passes 21, the array and a reference to Data[0] to Globel.SetData; Lib_Id is written
            // to Data[30] after that call returns.
            Globel.SetData(21, f_Uint16_val, ref Data[0]);
            Data[30] = Lib_Id;
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Reads big-endian pairs at fixed offsets from 6 through 30, so bt must be at least 31
            // bytes long. For example, bt[6] = 0x00 and bt[7] = 0xA0 give Var_Point 0x00A0.
            Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            VarStrPoint = Var_Point.ToString("X4");
            // The int result is cast to Int16, so bytes 0xFF, 0xFF give 65535 and then -1.
            V_Min = (Int16)((bt[8] << 8) + bt[9]);
            V_Max = (Int16)((bt[10] << 8) + bt[11]);
            NUM_I = bt[12];
            NUM_F = bt[13];
            NUM_Digit = bt[14];
            Display_Mode = bt[15];
            // Bytes 16-19 hold the center point, X first, each high byte first.
            UInt16 aa = (UInt16)((bt[16] << 8) + bt[17]);
            UInt16 bb = (UInt16)((bt[18] << 8) + bt[19]);
            Cpoint cc = new Cpoint();
            cc.X = aa;
            cc.Y = bb;
            Var_Center_Position = cc;
            Step_Adj = (UInt16)((bt[20] << 8) + bt[21]);
            Font0_X_DotS = bt[22];
            Font0_Y_DotS = bt[23];
            Font0_Color = (UInt16)((bt[24] << 8) + bt[25]);
            Font1_X_DotS = bt[26];
            Font1_Y_DotS = bt[27];
            Font1_Color = (UInt16)((bt[28] << 8) + bt[29]);

            Lib_Id = bt[30];

            // Text forms are rebuilt last from the numbers just read, so both forms agree.
            Font0TextColor = Font0_Color.ToString("X4");
            Font1TextColor = Font1_Color.ToString("X4");
        }

        #endregion
        public override ShowBase Clone()
        {
            // Copies by property into an instance built with the constructor defaults. Assigning
            // Font0TextColor and Font1TextColor re-parses the source text, so null or invalid text
            // leaves the copy with the color numbers assigned just before.
            Data_Window Res = new Data_Window();
            Res.Var_Point = this.Var_Point;
            Res.Var_Position = this.Var_Position;
            Res.Var_Position1 = this.Var_Position1;
            Res.Var_Position2 = this.Var_Position2;
            Res.Var_Center_Position = this.Var_Center_Position;
            Res.V_Min = this.V_Min;
            Res.V_Max = this.V_Max;
            Res.NUM_I = this.NUM_I;
            Res.NUM_F = this.NUM_F;
            Res.NUM_Digit = this.NUM_Digit;
            Res.Display_Mode = this.Display_Mode;
            Res.Display_0_Mode = this.Display_0_Mode;
            Res.Display_Add_Mode = this.Display_Add_Mode;
            Res.Display_while_Mode = this.Display_while_Mode;
            Res.Step_Adj = this.Step_Adj;
            Res.Font0_X_DotS = this.Font0_X_DotS;
            Res.Font0_Y_DotS = this.Font0_Y_DotS;
            Res.Font0_Color = this.Font0_Color;
            Res.Font1_X_DotS = this.Font1_X_DotS;
            Res.Font1_Y_DotS = this.Font1_Y_DotS;
            Res.Font1_Color = this.Font1_Color;
            Res.Font0TextColor = this.Font0TextColor;
            Res.Font1TextColor = this.Font1TextColor;
            // Rebuilds the address text from the number so both forms agree in the copy.
            Res.VarStrPoint = Var_Point.ToString("X4");
            Res.Var_MS = Var_MS;
            Res.Var_Name = this.Var_Name;
            Res.Desc_Point = this.Desc_Point;
            Res.VarDescAddress = this.VarDescAddress;
            Res.Lib_Id = this.Lib_Id;
            return Res;
        }
        /// <summary>
        /// Same copy as Clone(), except the address text is replaced by VarAdder at the end.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            Data_Window Res = new Data_Window();
            Res.Var_Point = this.Var_Point;
            Res.Var_Position = this.Var_Position;
            Res.Var_Position1 = this.Var_Position1;
            Res.Var_Position2 = this.Var_Position2;
            Res.Var_Center_Position = this.Var_Center_Position;
            Res.V_Min = this.V_Min;
            Res.V_Max = this.V_Max;
            Res.NUM_I = this.NUM_I;
            Res.NUM_F = this.NUM_F;
            Res.NUM_Digit = this.NUM_Digit;
            Res.Display_Mode = this.Display_Mode;
            Res.Display_0_Mode = this.Display_0_Mode;
            Res.Display_Add_Mode = this.Display_Add_Mode;
            Res.Display_while_Mode = this.Display_while_Mode;
            Res.Step_Adj = this.Step_Adj;
            Res.Font0_X_DotS = this.Font0_X_DotS;
            Res.Font0_Y_DotS = this.Font0_Y_DotS;
            Res.Font0_Color = this.Font0_Color;
            Res.Font1_X_DotS = this.Font1_X_DotS;
            Res.Font1_Y_DotS = this.Font1_Y_DotS;
            Res.Font1_Color = this.Font1_Color;
            Res.Font0TextColor = this.Font0TextColor;
            Res.Font1TextColor = this.Font1TextColor;
            Res.VarStrPoint = Var_Point.ToString("X4");
            Res.Var_MS = Var_MS;
            Res.Var_Name = this.Var_Name;
            Res.Desc_Point = this.Desc_Point;
            Res.VarDescAddress = this.VarDescAddress;
            // Set after all copying, so the given text replaces the rebuilt address whenever it
            // parses as 16-bit hex; otherwise Var_Point keeps the copied value.
            Res.VarStrPoint = VarAdder;
            Res.Lib_Id = this.Lib_Id;
            return Res;
        }
    }
}
