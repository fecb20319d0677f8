/*
 * Models a screen element whose settings are a variable address, three corner points, an enable
 * flag and a hex byte string, some of which also have hex or "X,Y" text forms. GetData and
 * CreatFromByte write these fields to and read them from a fixed-offset byte block. The
 * serialization constructor and GetObjectData save and restore them under named keys, and the two
 * Clone overloads copy them. Setting a hex text property such as TextColor or VarStrPoint parses
 * it into the matching numeric field, so text and number agree only when updates go through those
 * setters.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Globalization;
using System.Drawing;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Serialized through its own constructor and GetObjectData, so the keys written in
    /// GetObjectData must match the keys the constructor reads.
    /// </summary>
    [Serializable]
    public class AuxiliaryDisplay : ShowBase
    {
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty; a null Var_Name is
        /// returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "Data transmit";
                else return Var_Name;
            }
        }
        public AuxiliaryDisplay()
            : base()
        {
            AUTO_COM_En = 0;
        }

        public override ShowBase New()
        {
            return new AuxiliaryDisplay();
        }

        /// <summary>
        /// Returns five columns: picture id, Var_Point and Desc_Point as "0x" plus four uppercase
        /// hex digits (0x1A0 gives "0x01A0"), the name and the type label. A null Var_Name is first
        /// replaced by an empty string so its ToString call cannot throw.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(),"Data transmit"};
        }

        /// <summary>
        /// Key names shared by GetObjectData and the deserialization constructor; renaming one
        /// stops data saved under the old name from loading.
        /// </summary>
        const string SCoLor = "Color";
        const string SBYTE_NUM = "Byte_Num";
        const string SEn = "AUTO_COM_En";
        const string SSTR = "String_Code";
        /// <summary>
        /// Fields are read in order inside one try block, and the empty catch swallows any failure.
        /// If a key is missing or has the wrong type, every assignment after it is skipped and
        /// keeps its default. The position and hex strings are rebuilt from the restored values
        /// because GetObjectData does not store them.
        /// </summary>
        public AuxiliaryDisplay(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Var_Position1 = (Cpoint)info.GetValue("Var_Position1", typeof(Cpoint));
                Var_Position2 = (Cpoint)info.GetValue("Var_Position2", typeof(Cpoint));
                Color = info.GetUInt16(SCoLor);
                Lib_Id = info.GetByte("Lib_Id");
                AUTO_COM_En = info.GetByte(SEn);
                Byte_Num = info.GetByte(SBYTE_NUM);
                String_Code = info.GetString(SSTR);
                VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
                VarDis_Positon1 = Var_Position1.X.ToString() + "," + Var_Position1.Y.ToString();
                VarDis_Positon2 = Var_Position2.X.ToString() + "," + Var_Position2.Y.ToString();
                VarStrPoint = Var_Point.ToString("X4");
                // Assigning TextColor reparses the hex text back into Color, so Color keeps the
                // same value.
                TextColor = Color.ToString("X4");
            }
            catch { }
        }

        /// <summary>
        /// Stores only the numeric fields and String_Code; the text forms are derived again on
        /// load.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Var_Position1", Var_Position1);
            info.AddValue("Var_Position2", Var_Position2);
            info.AddValue(SCoLor, Color);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue(SBYTE_NUM, Byte_Num);
            info.AddValue(SEn, AUTO_COM_En);
            info.AddValue(SSTR, String_Code);
        }

        private ushort _Color = 0x0000;
        public ushort Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        /// <summary>
        /// Hex text form of Color. Text that parses as a 16-bit hex number updates Color, while
        /// text such as "G1" or "12345" is stored without changing Color.
        /// </summary>
        private string _TextColor;
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                ushort result = 0;
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out result))
                {
                    Color = result;
                }
                _TextColor = value;
            }
        }
        /// <summary>
        /// Nonzero means enabled. GetData sends any nonzero value as 0xFF and CreatFromByte reads
        /// that back as 1, so a value of 3 round-trips as 1.
        /// </summary>
        private byte _AUTO_COM_En = 0x00;
        public byte AUTO_COM_En
        {
            get { return _AUTO_COM_En; }
            set { _AUTO_COM_En = value; }
        }
        private byte _Byte_Num = 0x00;
        public byte Byte_Num
        {
            get { return _Byte_Num; }
            set { _Byte_Num = value; }
        }
        private string _String_Code;
        public string String_Code
        {
            get { return _String_Code; }
            set { _String_Code = value; }
        }
        /// <summary>
        /// Turns a hex string into characters two digits at a time: "41420D00" yields "AB", because
        /// 0x0D ('\r') and 0x00 are dropped. Pairs that do not parse are skipped, a trailing odd
        /// digit is ignored, and null or empty input returns an empty string.
        /// </summary>
        public static String Decode(string strDecode)
        {
            String sb = "";
            char c;
            short v;
            if (string.IsNullOrEmpty(strDecode)) return sb;
            for (int i = 0; i < strDecode.Length / 2; i++)
            {
                if (!short.TryParse(strDecode.Substring(i * 2, 2), NumberStyles.HexNumber, null, out v))
                    continue;
                c = (char)v;
                if (c == 0x00 || c == '\r')
                    continue;
                else
                    sb = sb + c;
            }
            return sb;
        }
        /// <summary>
        /// The top-left corner goes to both Var_Position and Var_Position1 and the bottom-right
        /// corner to Var_Position2. Coordinates are cast to ushort, so -1 becomes 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint position = new Cpoint();
            position.X = (ushort)(rect.Left);
            position.Y = (ushort)(rect.Top);
            this.Var_Position = position;
            this.Var_Position1 = this.Var_Position;
            Cpoint position2 = new Cpoint();
            position2.X = (ushort)(rect.Right);
            position2.Y = (ushort)(rect.Bottom);
            this.Var_Position2 = position2;
            base.SetPosition(rect);
        }

        private byte FLib_Id;
        public byte Lib_Id
        {
            get { return FLib_Id; }
            set { FLib_Id = value; }
        }

        private ushort _Var_Point;
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }

        /// <summary>
        /// Hex text form of Var_Point. Valid 16-bit hex such as "1A00" sets Var_Point to 0x1A00;
        /// any other text is still stored but leaves Var_Point unchanged.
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

        /// <summary>
        /// String_Code read as text through Decode, recomputed on every read.
        /// </summary>
        public string Formatstr
        {
            get
            {
                return Decode(String_Code);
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
        private Cpoint _Var_Position1;
        public Cpoint Var_Position1
        {
            get { return _Var_Position1; }
            set { _Var_Position1 = value; }
        }
        private string _VarDis_Positon1;
        public string VarDis_Positon1
        {
            get { return _VarDis_Positon1; }
            set { _VarDis_Positon1 = value; }
        }
        private Cpoint _Var_Position2;
        public Cpoint Var_Position2
        {
            get { return _Var_Position2; }
            set { _Var_Position2 = value; }
        }
        private string _VarDis_Positon2;
        public string VarDis_Positon2
        {
            get { return _VarDis_Positon2; }
            set { _VarDis_Positon2 = value; }
        }
        /// <summary>
        /// Fixed type identifier returned for every instance of this class.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5a30;
            }
        }

        /// <summary>
        /// Fills the layout after the base has prepared Data. Bytes 4-5 hold a fixed value, 6-7
        /// Var_Point high byte first, 8 is 0xFF when AUTO_COM_En is nonzero and 0 otherwise, 9 is
        /// zero, 10-13 hold Var_Position1 X then Y, 14-17 Var_Position2, and bytes from 18 come
        /// from String_Code.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0x00;
            Data[5] = 0x0d;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            Data[10] = (byte)(Var_Position1.X >> 8);
            Data[11] = (byte)(Var_Position1.X);
            Data[12] = (byte)(Var_Position1.Y >> 8);
            Data[13] = (byte)(Var_Position1.Y);
            Data[14] = (byte)(Var_Position2.X >> 8);
            Data[15] = (byte)(Var_Position2.X);
            Data[16] = (byte)(Var_Position2.Y >> 8);
            Data[17] = (byte)(Var_Position2.Y);
            if (AUTO_COM_En > 0)
            {
                Data[8] = 0xff;
            }
            else
            {
                Data[8] = 0x00;
            }
            Data[9] = 0x00;
            // String_Code is read as two-digit hex pairs into bytes 18 to 31, at most 14 bytes;
            // "4142" sets bytes 18 and 19 to 0x41 and 0x42. A pair that fails to parse leaves its
            // Data byte as it was but still moves to the next slot.
            int _byteadder = 18;
            if (!string.IsNullOrEmpty(String_Code))
            {
                ushort _result;
                for (int i = 0; i + 1 < String_Code.Length && _byteadder < 32; i++)
                {
                    if (ushort.TryParse((String_Code[i].ToString() + String_Code[i + 1].ToString()).ToString(), NumberStyles.HexNumber, null, out _result))
                    {
                        Data[_byteadder] = (byte)(_result);
                    }
                    _byteadder++;
                    // Together with the loop's own increment this moves i by two, one hex pair per
                    // output byte, so an odd final digit is never used.
                    i++;
                }
            }
        }
        /// <summary>
        /// Reverse of GetData: it reads big-endian values from the same offsets. bt must hold at
        /// least 32 bytes or the String_Code loop throws.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ushort x1 = (ushort)((bt[10] << 8) + (bt[11]));
            ushort y1 = (ushort)((bt[12] << 8) + (bt[13]));
            Cpoint _Var_Position = new Cpoint();
            _Var_Position.X = x1;
            _Var_Position.Y = y1;
            // The first point fills both Var_Position and Var_Position1, the same pairing
            // SetPosition uses.
            Var_Position1 = _Var_Position;
            Var_Position = _Var_Position;
            x1 = (ushort)((bt[14] << 8) + (bt[15]));
            y1 = (ushort)((bt[16] << 8) + (bt[17]));
            _Var_Position.X = x1;
            _Var_Position.Y = y1;
            Var_Position2 = _Var_Position;
            // Only an exact 0xFF at byte 8 enables AUTO_COM_En; any other value clears it.
            AUTO_COM_En = 0x00;
            if (bt[8] == 0xff)
            {
                AUTO_COM_En = 0x01;
            }
            // Rebuilds String_Code as 28 uppercase hex digits, two for each of bytes 18 to 31, so
            // trailing zero bytes appear as "00" pairs that Decode later drops.
            StringBuilder sb = new StringBuilder();
            for (int i = 18; i < 32; i++)
            {
                if (!(bt[i] < 0))
                {
                    sb.Append(bt[i].ToString("X2"));
                }
            }
            String_Code = sb.ToString();
            // Refreshes the text forms through their setters. Color is not read from bt here, so
            // TextColor reflects whatever Color already holds.
            TextColor = Color.ToString("X4");
            VarDis_Positon1 = Var_Position1.X.ToString() + "," + Var_Position1.Y.ToString();
            VarDis_Positon2 = Var_Position2.X.ToString() + "," + Var_Position2.Y.ToString();
            VarStrPoint = Var_Point.ToString("X4");
        }

        /// <summary>
        /// Builds a new instance from the field values and recomputes the text forms instead of
        /// copying them.
        /// </summary>
        public override ShowBase Clone()
        {
            AuxiliaryDisplay ct = new AuxiliaryDisplay();
            ct.Var_Point = Var_Point;
            ct.Var_Position = Var_Position;
            ct.Var_Position1 = Var_Position1;
            ct.Var_Position2 = Var_Position2;
            ct.Color = Color;
            ct.Lib_Id = Lib_Id;
            ct.Byte_Num = Byte_Num;
            ct.AUTO_COM_En = AUTO_COM_En;
            ct.String_Code = String_Code;
            ct.VarDis_Positon = ct.Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            ct.VarStrPoint = Var_Point.ToString("X4");
            ct.VarDis_Positon1 = ct.Var_Position1.X.ToString() + "," + Var_Position1.Y.ToString();
            ct.VarDis_Positon2 = ct.Var_Position2.X.ToString() + "," + ct.Var_Position2.Y.ToString();
            ct.VarStrPoint = Var_Point.ToString("X4");
            ct.Var_MS = Var_MS;
            ct.Var_Name = Var_Name;
            ct.Desc_Point = Desc_Point;
            ct.VarDescAddress = VarDescAddress;

            return ct;
        }
        /// <summary>
        /// Makes the same copy except VarDis_Positon1 and VarDis_Positon2, then applies VarAdder
        /// last through the VarStrPoint setter. Hex such as "2000" sets the clone's Var_Point to
        /// 0x2000, while text that does not parse keeps the copied Var_Point but becomes the
        /// displayed text.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            AuxiliaryDisplay ct = new AuxiliaryDisplay();
            ct.Var_Point = Var_Point;
            ct.Var_Position = Var_Position;
            ct.Var_Position1 = Var_Position1;
            ct.Var_Position2 = Var_Position2;
            ct.Color = Color;
            ct.Lib_Id = Lib_Id;
            ct.Byte_Num = Byte_Num;
            ct.AUTO_COM_En = AUTO_COM_En;
            ct.String_Code = String_Code;
            ct.VarDis_Positon = ct.Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            ct.VarStrPoint = Var_Point.ToString("X4");
            ct.Var_MS = Var_MS;
            ct.Var_Name = Var_Name;
            ct.Desc_Point = Desc_Point;
            ct.VarDescAddress = VarDescAddress;
            ct.VarStrPoint = VarAdder;
            return ct;
        }
    }
}
