/*
 * Models a QR code element with a variable address, one anchor point, three mode bytes and two
 * 16-bit colors. GetData and CreatFromByte map these to a 20-byte fixed-offset layout, the
 * serialization constructor and GetObjectData store them under named keys, and the two Clone
 * overloads copy them. The colors and the address also have hex text forms whose setters parse
 * back into the numeric fields, so each load or copy path sets the number first and then its text.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;
using System.Drawing;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Serialized through its own constructor and GetObjectData, so the keys in both must stay
    /// identical.
    /// </summary>
    [Serializable]
    public class Two_Dimension : ShowBase
    {
        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "QR Code";
                else return Var_Name;
            }
        }
        /// <summary>
        /// New instances start with Byte_Num 4, while the colors and the other mode bytes start at
        /// zero.
        /// </summary>
        public Two_Dimension()
            : base()
        {
            Byte_Num = 0x04;
        }

        public override ShowBase New()
        {
            return new Two_Dimension();
        }

        /// <summary>
        /// Returns the same five columns as other elements: picture id, Var_Point and Desc_Point as
        /// "0x" plus four hex digits, the name with null turned into an empty string, and the type
        /// label.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(),"QR Code" };
        }

        /// <summary>
        /// Key names shared by GetObjectData and the deserialization constructor; renaming one
        /// stops data saved under the old name from loading.
        /// </summary>
        const string SByte_Num = "Byte_Num";
        const string SFix_Mode = "Fix_Mode";
        const string SDis_Mode = "Display_Mode";
        const string SBg_color = "Bg_color";
        const string SCore_color = "Code_color";
        /// <summary>
        /// The position text and VarStrPoint are derived right after the point is read, so they
        /// survive a later missing key. The empty catch leaves every field after a failing key at
        /// its default.
        /// </summary>
        public Two_Dimension(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
                VarStrPoint = Var_Point.ToString("X4");
                Byte_Num = info.GetByte(SByte_Num);
                Fix_Mode = info.GetByte(SFix_Mode);
                Display_Mode = info.GetByte(SDis_Mode);
                Bg_color = info.GetUInt16(SBg_color);
                TextColor1= Bg_color.ToString("X4");
                Code_color = info.GetUInt16(SCore_color);
                TextColor2 = Code_color.ToString("X4");
            }
            catch { }
        }

        /// <summary>
        /// Writes exactly the keys the deserialization constructor reads; the text forms are
        /// derived on load.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue(SByte_Num, Byte_Num);
            info.AddValue(SFix_Mode, Fix_Mode);
            info.AddValue(SDis_Mode, Display_Mode);
            info.AddValue(SBg_color, Bg_color);
            info.AddValue(SCore_color, Code_color);
        }
        /// <summary>
        /// Sent unchanged as byte 13 of the data block and read back from the same byte.
        /// </summary>
        private byte _Byte_Num = 0x00;
        public byte Byte_Num 
        {
            get { return _Byte_Num; }
            set { _Byte_Num = value; }
        }
        /// <summary>
        /// Sent unchanged as byte 14 of the data block.
        /// </summary>
        private byte _Fix_Mode = 0x00;
        public byte Fix_Mode
        {
            get { return _Fix_Mode; }
            set { _Fix_Mode = value; }
        }
        /// <summary>
        /// Zero or nonzero flag. GetData sends any nonzero value as 0x80 and CreatFromByte reads
        /// any nonzero byte back as 1, so a value of 5 round-trips as 1.
        /// </summary>
        private byte _Display_Mode = 0x00;
        public byte Display_Mode
        {
            get { return _Display_Mode; }
            set { _Display_Mode = value; }
        }
        /// <summary>
        /// Hex text of Bg_color: "F800" sets Bg_color to 0xF800, and text that does not parse is
        /// kept without changing it.
        /// </summary>
        private string _TextColor1;
        public string TextColor1
        {
            get
            {
                return _TextColor1;
            }
            set
            {
                ushort result = 0;
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out result))
                {
                    Bg_color = result;
                }
                _TextColor1 = value;
            }
        }
        /// <summary>
        /// Hex text of Code_color, with the same rule: only valid 16-bit hex updates the number.
        /// </summary>
        private string _TextColor2;
        public string TextColor2
        {
            get
            {
                return _TextColor2;
            }
            set
            {
                ushort result = 0;
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out result))
                {
                    Code_color = result;
                }
                _TextColor2 = value;
            }
        }
        private ushort _Bg_color = 0x0000;
        public ushort Bg_color
        {
            get { return _Bg_color; }
            set { _Bg_color = value; }
        }
        private ushort _Code_color = 0x0000;
        public ushort Code_color
        {
            get { return _Code_color; }
            set { _Code_color = value; }
        }

        /// <summary>
        /// Only the rectangle's top-left corner is kept, cast to ushort so negative coordinates
        /// wrap.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint position = new Cpoint();
            position.X = (ushort)(rect.Left);
            position.Y = (ushort)(rect.Top);
            this.Var_Position = position;
            base.SetPosition(rect);
        }

        private ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }

        /// <summary>
        /// Hex text of Var_Point; a failed parse stores the text but leaves Var_Point as it was.
        /// </summary>
        private string _VarStrPoint;
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort result = 0;
                if (ushort.TryParse(_VarStrPoint, NumberStyles.HexNumber, null, out result))
                {
                    Var_Point = result;
                }
            }
        }

        private Cpoint _Var_Position;
        public Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }
        private string _VarDis_Positon;
        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set { _VarDis_Positon = value; }
        }
        /// <summary>
        /// Fixed type identifier, different from the one AuxiliaryDisplay returns.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5a25;
            }
        }

        /// <summary>
        /// Writes the layout after the base fills Data. Bytes 4-5 hold a fixed value, 6-7 Var_Point
        /// high byte first, 8-11 X then Y, 12 zero, 13 Byte_Num, 14 Fix_Mode, 15 the mode flag,
        /// 16-17 Bg_color and 18-19 Code_color.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0x00;
            Data[5] = 0x08;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            Data[8] = (byte)(Var_Position.X >> 8);
            Data[9] = (byte)Var_Position.X;
            Data[10] = (byte)(Var_Position.Y >> 8);
            Data[11] = (byte)Var_Position.Y;
            Data[12] = 0x00;
            Data[13] = Byte_Num;
            Data[14] = Fix_Mode;
            Data[15] = (byte)(Display_Mode == 0 ? 0 : 0x80);
            Data[16] = (byte)(Bg_color >> 8);
            Data[17] = (byte)(Bg_color);
            Data[18] = (byte)(Code_color >> 8);
            Data[19] = (byte)(Code_color);
        }
        /// <summary>
        /// Reads the GetData offsets back, so bt needs at least 20 bytes, and byte 12 is ignored.
        /// If bytes 16-17 are F8 00, Bg_color becomes 0xF800 and TextColor1 becomes "F800".
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort x1 = (ushort)((bt[8] << 8) + (bt[9]));
            ushort y1 = (ushort)((bt[10] << 8) + (bt[11]));
            Cpoint _Var_Position = new Cpoint();
            _Var_Position.X = x1;
            _Var_Position.Y = y1;
            Var_Position = _Var_Position;
            Byte_Num = bt[13];
            Fix_Mode = bt[14];
            VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            VarStrPoint = Var_Point.ToString("X4");
            Display_Mode = (byte)(bt[15] == 0 ? 0 : 1);
            Bg_color = (ushort)((bt[16] << 8) + bt[17]);
            TextColor1 = Bg_color.ToString("X4");
            Code_color = (ushort)((bt[18] << 8) + (bt[19]));
            TextColor2 = Code_color.ToString("X4");
        }

        /// <summary>
        /// Copies the field values and recomputes the hex and position text. TextColor1 and
        /// TextColor2 are set after their colors, so their setters reparse to the same values.
        /// </summary>
        public override ShowBase Clone()
        {
            Two_Dimension ct = new Two_Dimension();
            ct.Var_Point = Var_Point;
            ct.Var_Position = Var_Position;
            ct.Byte_Num = Byte_Num;
            ct.Fix_Mode = Fix_Mode;
            ct.VarDis_Positon = ct.Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            ct.VarStrPoint = Var_Point.ToString("X4");
            ct.Var_MS = Var_MS;
            ct.Var_Name = Var_Name;
            ct.Desc_Point = Desc_Point;
            ct.VarDescAddress = VarDescAddress;
            ct.Display_Mode = Display_Mode;
            ct.Bg_color = Bg_color;
            ct.TextColor1 = Bg_color.ToString("X4");
            ct.Code_color = Code_color;
            ct.TextColor2 = Code_color.ToString("X4");
            return ct;
        }

        /// <summary>
        /// VarAdder goes through the VarStrPoint setter after the copied address. Valid hex
        /// overrides the clone's Var_Point, and text that does not parse changes only the displayed
        /// string.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            Two_Dimension ct = new Two_Dimension();
            ct.Var_Point = Var_Point;
            ct.Var_Position = Var_Position;
            ct.Byte_Num = Byte_Num;
            ct.Fix_Mode = Fix_Mode;
            ct.VarDis_Positon = ct.Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            ct.VarStrPoint = Var_Point.ToString("X4");
            ct.Var_MS = Var_MS;
            ct.Var_Name = Var_Name;
            ct.Desc_Point = Desc_Point;
            ct.VarDescAddress = VarDescAddress;
            ct.VarStrPoint = VarAdder;
            ct.Display_Mode = Display_Mode;
            ct.Bg_color = Bg_color;
            ct.TextColor1 = Bg_color.ToString("X4");
            ct.Code_color = Code_color;
            ct.TextColor2 = Code_color.ToString("X4");
            return ct;
        }
    }
}
