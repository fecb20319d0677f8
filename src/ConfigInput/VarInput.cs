/*
 * Holds the settings of one data-input control and converts them to and from a 64-byte record, a
 * .NET serialization stream and editable text. Each position exists twice: as a Cpoint and as an
 * "x,y" string whose setter parses back into that Cpoint. Each address or colour is a number with
 * a hex-string mirror. The deserialization constructor, CreatFromStream, PositionChange and both
 * Clone methods set the numbers first and then rebuild the strings. GetByte writes offsets 16 to
 * 63 high byte first, and CreatFromStream reads the same offsets back. Tp_Code and FEorFD keep
 * each other in step, and Var_Type sets DataLen whenever it is read or written.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
namespace BizDraw.ConfigInput
{
    [Serializable]
    public class VarInput:InputBase
    {
        /// <summary>
        /// GetByte writes this value at offsets 16 and 32 of the record, so changing it on an
        /// instance changes both bytes.
        /// </summary>
        public byte ConstCode = 0xfe;
        /// <summary>
        /// Scratch point that PositionChange reuses for each of the four scaled positions.
        /// </summary>
        Cpoint Cp = new Cpoint();
        /// <summary>
        /// Starts true, matching the 0xfe00 default of _Tp_Code.
        /// </summary>
        bool _FEorFD = true;
        string _VarStrPoint;
        string _TextColor;
        /// <summary>
        /// 64-byte buffer allocated per instance and returned as is by TargetBytes.
        /// </summary>
        byte[] byt = new byte[64];
        /// <summary>
        /// Assigning FEorFD here goes through its setter and sets Tp_Code to 0xfe00. Each "0,0"
        /// string goes through its setter too, so InShowPoint and the three keyboard points start
        /// as new Cpoints at 0,0.
        /// </summary>
        public VarInput()
        {

            N_Int = 8;
            Font_Hor = 16;
            Layer_Gama = 0;
            Pic_KB = -1;
            FEorFD = true;
            Area_KB_EPositon = "0,0";// position of key board
            Area_KB_SPositon = "0,0";
            Key_DisPosition = "0,0";
            DisPositon = "0,0";
            // The deserialization constructor assigns this same text again, so a description
            // stored in a stream is replaced on load.
            FTDesc ="1. Create buttons in particular position on designated image ID to write value in designated VP address. The return value will be written into designated VP address directly as per VAR Type.\r\n" +
                    "2. Four return mode options of different VAR type: \r\n0x00: integer (write data in VP address)\r\n0x01: long integer (write data in VP & VP+1 address)\r\n0x02: write data in high byte in VP address\r\n0x03: write data in low byte in VP address\r\n" +
                    "3. Ignore decimal point while setting range restriction for return value.\r\n E.g. the setting is 3 integer bit and 2 decimal bit, then the top limit is 10000, rather than 100.";
            

        }

        /// <summary>
        /// Returns an instance with constructor defaults, not a copy of this one; Clone makes the
        /// copies.
        /// </summary>
        public override InputBase New()
        {
            return new VarInput();
        }
        /// <summary>
        /// Builds a row of four strings: picture id, address, a fixed label and the name. For
        /// example, VarPoint 0x10 gives "0x0010", because X4 pads to four upper-case hex digits.
        /// </summary>
        public override string[] GetPoint()
        {
            // Replaces a null name with "" so the returned row holds no null.
            if (Var_Name == null) Var_Name = "";

            return new string[] { this.Pic_Id.ToString(), "0x" + this.VarPoint.ToString("X4"), "Data Input", Var_Name };
        }
        private byte _Layer_Gama = 0;
        /// <summary>
        /// GetByte treats this as 0 to 100 and scales it to 0 to 255 at offset 63.
        /// </summary>
        public byte Layer_Gama
        {
            get { return _Layer_Gama; }
            set
            {
                _Layer_Gama = value;
            }
        }
        /// <summary>
        /// The formatter calls this instead of the parameterless constructor, so N_Int 8, Font_Hor
        /// 16 and the "0,0" strings are not applied here. Only the field initializers are.
        /// </summary>
        public VarInput(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
          

            // A missing or unconvertible entry throws. The empty outer catch swallows the
            // exception, and every property after that point keeps its field default.
            try
            {
                VarPoint = info.GetUInt16("VarPoint");
                Var_Type = info.GetByte("Var_Type");
                N_Int = info.GetByte("N_Int");
                N_Dot = info.GetByte("N_Dot");
                // Cpoint entries come back through GetValue and a cast, because SerializationInfo
                // has no typed getter for them.
                InShowPoint = (Cpoint)info.GetValue("InShowPoint", typeof(Cpoint));
                InShowColor = info.GetUInt16("InShowColor");
                Lib_Id = info.GetByte("Lib_Id");
                Font_Hor = info.GetByte("Font_Hor");
                Cusor_Color = info.GetByte("Cusor_Color");
                Hide_En = info.GetByte("Hide_En");
                KB_Source = info.GetByte("KB_Source");
                Pic_KB = info.GetInt16("Pic_KB");
                Area_KB_Start = (Cpoint)info.GetValue("Area_KB_Start", typeof(Cpoint));
                Area_KB_End = (Cpoint)info.GetValue("Area_KB_End", typeof(Cpoint));
                Area_KB_Positon = (Cpoint)info.GetValue("Area_KB_Positon", typeof(Cpoint));
                ShowColor = (Color)info.GetValue("ShowColor", typeof(Color));
                // If any entry in this inner block is absent, the rest of the block is skipped but
                // loading continues after it. A stream without the limit and return fields
                // therefore still gets its positions and mirrors rebuilt.
                try
                {
                    V_min = (int)info.GetValue("V_min", typeof(int));
                    V_max = (int)info.GetValue("V_max", typeof(int));
                    Limits_En = info.GetByte("Limits_En");
                    // Goes through the FEorFD setter, so Tp_Code becomes 0xfe00 or 0xfd00 here.
                    FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
                    FTDesc = (string)info.GetValue("FTDesc", typeof(string));
                    Return_Set = info.GetByte("Return_Set");
                    Return_VP = info.GetUInt16("Return_VP");
                    Return_DATA = (int)info.GetValue("Return_DATA", typeof(int));

                }
                catch
                { }
                // Rebuilds the "x,y" mirrors from the loaded points. Each setter parses its string
                // back and assigns a new Cpoint with the same coordinates.
                DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
                Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
                Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
                Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;
                // X4 turns 0x1A2B into "1A2B", which the Return_StrVP, VarStrPoint and TextColor
                // setters parse back to the same number.
                Return_StrVP = this.Return_VP.ToString("X4");
                VarStrPoint=VarPoint.ToString("X4");
                TextColor=InShowColor.ToString("X4");
                // Overwrites whatever FTDesc the stream held with the fixed help text.
                this.FTDesc = "1. Create buttons in particular position on designated image ID to write value in designated VP address. The return value will be written into designated VP address directly as per VAR Type.\r\n" +
                   "2. Four return mode options of different VAR type: \r\n0x00: integer (write data in VP address)\r\n0x01: long integer (write data in VP & VP+1 address)\r\n0x02: write data in high byte in VP address\r\n0x03: write data in low byte in VP address\r\n" +
                   "3. Ignore decimal point while setting range restriction for return value.\r\n E.g. the setting is 3 integer bit and 2 decimal bit, then the top limit is 10000, rather than 100.";
                // Read last and outside the inner try. If the entry is absent, the outer catch
                // ends the constructor and Layer_Gama stays 0.
                Layer_Gama = info.GetByte("Layer_Gama");

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Writes every key the deserialization constructor reads, under the same names. A name
        /// changed on only one side makes loading drop into the catch blocks.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base class stores its own entries first, matching the base(info, context) call
            // in the deserialization constructor.
            base.GetObjectData(info, context);
            try
            {
                info.AddValue("VarPoint", VarPoint);
                info.AddValue("Var_Type", Var_Type);
                info.AddValue("N_Int", N_Int);
                info.AddValue("N_Dot", N_Dot);
                info.AddValue("InShowPoint", InShowPoint);
                info.AddValue("InShowColor", InShowColor);
                info.AddValue("Lib_Id", Lib_Id);
                info.AddValue("Font_Hor", Font_Hor);
                info.AddValue("Cusor_Color", Cusor_Color);
                info.AddValue("Hide_En", Hide_En);
                info.AddValue("KB_Source", KB_Source);
                info.AddValue("Pic_KB", Pic_KB);
                info.AddValue("Area_KB_Start", Area_KB_Start);
                info.AddValue("Area_KB_End", Area_KB_End);
                info.AddValue("Area_KB_Positon", Area_KB_Positon);
                info.AddValue("ShowColor", ShowColor);
                info.AddValue("V_min", V_min);
                info.AddValue("V_max", V_max);
                info.AddValue("Limits_En", Limits_En);
                info.AddValue("FEorFD", FEorFD);
                info.AddValue("FTDesc", FTDesc);
                info.AddValue("Return_Set", Return_Set);
                info.AddValue("Return_VP", Return_VP);
                info.AddValue("Return_DATA", Return_DATA);
                info.AddValue("Layer_Gama", Layer_Gama);
            }
            catch 
            {

            }
        }
         string _FTDesc;
        public string FTDesc
        {
            get { return _FTDesc; }
            set
            {
                _FTDesc = value;
            }
        }
        /// <summary>
        /// True selects Tp_Code 0xfe00 and false selects 0xfd00. The Tp_Code setter calls back into
        /// this setter, and its equality check ends the loop after one round.
        /// </summary>
        public bool FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xfe00;
                }
                else
                    Tp_Code = 0xfd00;
            }
        }
        /// <summary>
        /// Written high byte first at offsets 17 and 18. Setting it directly does not refresh
        /// VarStrPoint.
        /// </summary>
        private UInt16 _VarPoint = 0;
        public UInt16 VarPoint
        {
            get { return _VarPoint; }
            set
            {_VarPoint = value;
        }
        }
        /// <summary>
        /// Hex text such as "1A2B" sets VarPoint to 0x1A2B. Null, empty, non-hex or over-FFFF text
        /// is still stored, but TryParse fails and VarPoint keeps its old value.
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
                UInt16 r = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    VarPoint = r;
                }
            }
        }
        /// <summary>
        /// Parses the hex text into InShowColor before storing the text; unparsable text is stored
        /// and leaves InShowColor unchanged.
        /// </summary>
        public string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                UInt16 r = 0;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    InShowColor = r;
                }
                _TextColor = value;
            }
        }
        byte FVarType;
        /// <summary>
        /// Maps the type code to DataLen in bytes: 0 gives 2, 1 gives 4, 2 or 3 gives 1, and 4
        /// gives 8. Any other code leaves DataLen as it was. The getter repeats the mapping, so
        /// reading Var_Type also sets DataLen.
        /// </summary>
        public byte Var_Type
        {
            get
            {
                if (FVarType == 0)
                {
                    DataLen = 2;
                }
                if (FVarType == 1)
                {
                    DataLen = 4;
                }
                if (FVarType == 2 || FVarType == 3)
                {
                    DataLen = 1;
                }
                if (FVarType == 4)
                {
                    DataLen = 8;//long long
                }
                return FVarType;
            }
            set
            {
                FVarType = value;
                if (value == 0)
                {
                    DataLen = 2;
                }
                if (value == 1)
                {
                    DataLen = 4;
                }
                if (value == 2 || value == 3)
                {
                    DataLen = 1;
                }
                if (value == 4)
                {
                    DataLen = 8;//long long
                }
            }
        }
        /// <summary>
        /// Written as a single byte at offset 20.
        /// </summary>
        byte _N_Int = 0;
        public byte N_Int
        {
            get { return _N_Int; }
            set
            {
                _N_Int = value;
            }
        }
        /// <summary>
        /// Written as a single byte at offset 21.
        /// </summary>
        byte _N_Dot = 0;
        public byte N_Dot
        {
            get { return _N_Dot; }
            set
            {
                _N_Dot = value;
            }
        }
        /// <summary>
        /// the position of the va dispay show
        /// </summary>
        Cpoint _InShowPoint = new Cpoint();
        /// <summary>
        /// Written at offsets 22 to 25, X then Y, each high byte first. Setting it directly leaves
        /// DisPositon unchanged.
        /// </summary>
        public Cpoint InShowPoint
        {
            get { return _InShowPoint; }
            set { _InShowPoint = value; }
        }
        /// <summary>
        /// 16-bit colour written at offsets 26 and 27; TextColor holds its hex form.
        /// </summary>
        UInt16 _InShowColor = 0;
        /// <summary>
        /// fore color of the var input
        /// </summary>
        public UInt16 InShowColor
        {
            get { return _InShowColor; }
            set
            {
                _InShowColor = value;
            }
        }
        /// <summary>
        /// font Id, of system lib or user lib
        /// </summary>
        byte FLib_Id = 0;
        /// <summary>
        /// Written at offset 28.
        /// </summary>
        public byte Lib_Id
        {
            get { return FLib_Id; }
            set { FLib_Id = value; }
        }
        /// <summary>
        /// Written at offset 29.
        /// </summary>
        byte _Font_Hor = 0;

        /// <summary>
        /// font horzontal 
        /// </summary>
        public byte Font_Hor
        {
            get { return _Font_Hor; }
            set
            {
                _Font_Hor = value;
            }
        }
        byte _Cusor_Color = 0;
        /// <summary>
        /// Written at offset 30.
        /// </summary>
        public byte Cusor_Color
        {
            get { return _Cusor_Color; }
            set
            {
                _Cusor_Color = value;
            }
        }
        byte _Hide_En = 0;
        /// <summary>
        /// Written at offset 31.
        /// </summary>
        public byte Hide_En
        {
            get { return _Hide_En; }
            set
            {
                _Hide_En = value;
            }
        }
        byte _KB_Source = 0;
        /// <summary>
        /// GetByte writes 0 and 1 at offset 33 as is and writes anything above 1 as 0x0f.
        /// CreatFromStream maps any byte above 1 to 2, so 5 comes back as 2.
        /// </summary>
        public byte KB_Source
        {
            get { return _KB_Source; }
            set
            {
                _KB_Source = value;
            }
        }
        Int16 _Pic_KB = -1;
        /// <summary>
        /// Written as two bytes at offsets 34 and 35. The default -1 becomes FF FF and reads back
        /// as -1 through the Int16 cast in CreatFromStream.
        /// </summary>
        public Int16 Pic_KB
        {
            get { return _Pic_KB; }
            set
            {
                _Pic_KB = value;
            }
        }
        /// <summary>
        /// Kept in the serialization stream only; GetByte does not write it.
        /// </summary>
        public Color ShowColor
        {
            get { return _ShowColor; }
            set { _ShowColor = value; }

        }
        Color _ShowColor;
        /// <summary>
        /// top-left
        /// </summary>
        Cpoint _Area_KB_Start = new Cpoint();
        /// <summary>
        /// Written unclamped at offsets 36 to 39.
        /// </summary>
        public Cpoint Area_KB_Start
        {
            get { return _Area_KB_Start; }
            set
            {
                _Area_KB_Start = value;
            }
        }
        /// <summary>
        /// Written at offsets 40 to 43 after clamping to the screen. Any coordinate at or past
        /// Globel.Width or Globel.Height becomes the last pixel index.
        /// </summary>
        Cpoint _Area_KB_End = new Cpoint();
        /// <summary>
        /// bottom - right
        /// </summary>
        public Cpoint Area_KB_End
        {
            get { return _Area_KB_End; }
            set
            {
                _Area_KB_End = value;
            }
        }
        string _Area_KB_SPositon;
        /// <summary>
        /// Splits the text on commas and parses the first two parts with int.Parse into a new
        /// Cpoint for Area_KB_Start. For example, "120,45" gives X 120 and Y 45, and "10,20,30"
        /// gives 10,20. Text without a comma, or with non-numbers, throws after the string itself
        /// has already been stored.
        /// </summary>
        public string Area_KB_SPositon
        {
            get
            {
                return _Area_KB_SPositon;
            }
            set
            {
                _Area_KB_SPositon = value;
                string[] ds = _Area_KB_SPositon.Split(',');
                int dx = int.Parse(ds[0]);
                int dy = int.Parse(ds[1]);
                Cpoint cp = new Cpoint();
                cp.X = (UInt16)dx;
                cp.Y = (UInt16)dy;
                this.Area_KB_Start = cp;
            }
        }
        string _Area_KB_EPositon;
        /// <summary>
        /// Same parsing as Area_KB_SPositon, feeding Area_KB_End.
        /// </summary>
        public string Area_KB_EPositon
        {
            get
            {
                return _Area_KB_EPositon;
            }
            set
            {
                _Area_KB_EPositon = value;
                string[] ds = _Area_KB_EPositon.Split(',');
                int dx = int.Parse(ds[0]);
                int dy = int.Parse(ds[1]);
                Cpoint cp = new Cpoint();
                cp.X = (UInt16)dx;
                cp.Y = (UInt16)dy;
                this.Area_KB_End = cp;
            }
        }
        Cpoint _Area_KB_Positon = new Cpoint();
        /// <summary>
        /// Written at offsets 44 to 47, clamped to the screen in the same way as Area_KB_End.
        /// </summary>
        public Cpoint Area_KB_Positon
        {
            get { return _Area_KB_Positon; }
            set
            {
                _Area_KB_Positon = value;
            }
        }
        string _DisPosition;
        /// <summary>
        /// Same parsing as Area_KB_SPositon, feeding InShowPoint.
        /// </summary>
        public string DisPositon
        {
            get
            {
                return _DisPosition;
            }
            set
            {
                _DisPosition = value;
                string[] ds = _DisPosition.Split(',');
                int dx = int.Parse(ds[0]);
                int dy = int.Parse(ds[1]);
                Cpoint cp = new Cpoint();
                cp.X = (UInt16)dx;
                cp.Y = (UInt16)dy;
                this.InShowPoint = cp;
            }
        }
        string _Key_DisPosition;
        /// <summary>
        /// Same parsing as Area_KB_SPositon, feeding Area_KB_Positon.
        /// </summary>
        public string Key_DisPosition
        {
            get
            {
                return _Key_DisPosition;
            }
            set
            {
                _Key_DisPosition = value;
                string[] ds = _Key_DisPosition.Split(',');
                int dx = int.Parse(ds[0]);
                int dy = int.Parse(ds[1]);
                Cpoint cp = new Cpoint();
                cp.X = (UInt16)dx;
                cp.Y = (UInt16)dy;
                this.Area_KB_Positon = cp;
            }
        }
         /// <summary>
         /// PositionChange reads only the X and Y of this rectangle.
         /// </summary>
         Rectangle fRect = new Rectangle(0,0,10,10);
        /// <summary>
        /// Scales the four positions by the zoom factors and rounds to nearest by adding 0.5 before
        /// truncating. For example, X 101 at xZoom 1.5 gives (int)152.0 = 152. The last four lines
        /// rebuild the "x,y" strings, and their setters replace each point with a new Cpoint
        /// holding the scaled coordinates.
        /// </summary>
        public  void PositionChange(float xZoom, float yZoom)
        {
            fRect = new Rectangle((int)(this.InShowPoint.X * xZoom + 0.5), (int)(this.InShowPoint.Y * yZoom + 0.5), 10, 10);
            this.Cp.X = (UInt16)fRect.X;
            this.Cp.Y = (UInt16)fRect.Y;
            this.InShowPoint=Cp;

            fRect = new Rectangle((int)(this.Area_KB_Positon.X * xZoom + 0.5), (int)(this.Area_KB_Positon.Y * yZoom + 0.5), 10, 10);
            this.Cp.X = (UInt16)fRect.X;
            this.Cp.Y = (UInt16)fRect.Y;
            Area_KB_Positon = Cp;


            fRect = new Rectangle((int)(this.Area_KB_Start.X * xZoom + 0.5), (int)(this.Area_KB_Start.Y * yZoom + 0.5), 10, 10);
            this.Cp.X = (UInt16)fRect.X;
            this.Cp.Y = (UInt16)fRect.Y;
            Area_KB_Start = Cp;

            fRect = new Rectangle((int)(this.Area_KB_End.X * xZoom + 0.5), (int)(this.Area_KB_End.Y * yZoom + 0.5), 10, 10);
            this.Cp.X = (UInt16)fRect.X;
            this.Cp.Y = (UInt16)fRect.Y;
            Area_KB_End = Cp;
            DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;

        }
        /// <summary>
        /// Default matches _FEorFD being true.
        /// </summary>
        UInt16 _Tp_Code = 0xfe00;
        /// <summary>
        /// Acts only when the value changes and then syncs FEorFD, whose setter writes Tp_Code
        /// again. For example, 0x1234 sets FEorFD false, which sets Tp_Code to 0xfd00. 0xfe00 is
        /// the only value that stays as given.
        /// </summary>
        public override UInt16 Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xfe00)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;
                }
            }
        }
        /// <summary>
        /// Fills offsets 16 to 63 of the array returned by base.GetByte, so that array must be at
        /// least 64 bytes long. Multi-byte values go high byte first.
        /// </summary>
        public override byte[] GetByte()
        {
            byte[] data = base.GetByte();
            data[16] = ConstCode;
            data[17] = (byte)(this.VarPoint >> 8);
            data[18] = (byte)(this.VarPoint);
            data[19] = (byte)(this.Var_Type);
            data[20] = (byte)(this.N_Int);
            data[21] = (byte)(this.N_Dot);
            data[22] = (byte)(this.InShowPoint.X >> 8);
            data[23] = (byte)(this.InShowPoint.X);
            data[24] = (byte)(this.InShowPoint.Y >> 8);
            data[25] = (byte)(this.InShowPoint.Y);
            data[26] = (byte)(this.InShowColor >> 8);
            data[27] = (byte)(this.InShowColor);
            data[28] = (byte)(this.Lib_Id);
            data[29] = (byte)(this.Font_Hor);
            data[30] = (byte)(this.Cusor_Color);
            data[31] = (byte)(this.Hide_En);
            data[32] = ConstCode;
            if (this.KB_Source > 1)
            {
                data[33] = 0x0f;
            }
            else
            {
                data[33] = (byte)(this.KB_Source);
            }
            data[34] = (byte)(this.Pic_KB >> 8);
            data[35] = (byte)(this.Pic_KB);
            data[36] = (byte)(this.Area_KB_Start.X >> 8);
            data[37] = (byte)(this.Area_KB_Start.X);
            data[38] = (byte)(this.Area_KB_Start.Y >> 8);
            data[39] = (byte)(this.Area_KB_Start.Y);
            // Clamping example: with Globel.Width 800, an End.X of 900 is written as 799 and an
            // End.X of 300 as 300.
            UInt16 dx = (UInt16)(Globel.Width - 1);
            UInt16 dy = (UInt16)(Globel.Height - 1);
            if (Area_KB_End.X < Globel.Width) dx = Area_KB_End.X;
            if (Area_KB_End.Y < Globel.Height) dy = Area_KB_End.Y;
            data[40] = (byte)(dx >> 8);
            data[41] = (byte)(dx);
            data[42] = (byte)(dy >> 8);
            data[43] = (byte)(dy);
            dx = (UInt16)(Globel.Width - 1);
            dy = (UInt16)(Globel.Height - 1);
            if (Area_KB_Positon.X < Globel.Width) dx = Area_KB_Positon.X;
            if (Area_KB_Positon.Y < Globel.Height) dy = Area_KB_Positon.Y;
            data[44] = (byte)(dx >> 8);
            data[45] = (byte)(dx);
            data[46] = (byte)(dy >> 8);
            data[47] = (byte)(dy);
            // Written as the literal 0xfe, so changing ConstCode does not change this byte.
            data[48] = 0xfe;
            data[49] = (byte)this.Limits_En;
            // 32-bit value, high byte first; -5 becomes FF FF FF FB.
            data[50] = (byte)(this.V_min >> 24);
            data[51] = (byte)(this.V_min >> 16);
            data[52] = (byte)(this.V_min >> 8);
            data[53] = (byte)(this.V_min);
            data[54] = (byte)(this.V_max >> 24);
            data[55] = (byte)(this.V_max >> 16);
            data[56] = (byte)(this.V_max >> 8);
            data[57] = (byte)(this.V_max);
            data[58] = this.Return_Set;
            data[59] = (byte)(this.Return_VP>> 8);
            data[60] = (byte)(this.Return_VP);
            // Only the low 16 bits are written. 70000 (0x11170) goes out as 11 70 and reads back
            // as 0x1170, which is 4464.
            data[61] = (byte)(this.Return_DATA>>8);
            data[62] = (byte)(this.Return_DATA);
            // Scales 0 to 100 onto 0 to 255 with integer division: 50 gives 12750 / 100 = 127, and
            // 100 gives 255.
            data[63] =(byte)((0xff * this.Layer_Gama / 100));
            return data;
        }
        byte _Return_Set = 0;
        public byte Return_Set
        {
            get { return _Return_Set; }
            set { _Return_Set = value; }
        }
        UInt16 _Return_VP = 0;
        /// <summary>
        /// the address of the Return VP
        /// </summary>
        public UInt16 Return_VP
        {
            get { return _Return_VP; }
            set { _Return_VP = value; }
        }
        string _Return_StrVP = "0000";
        /// <summary>
        /// Same hex parsing as VarStrPoint, feeding Return_VP; the default "0000" matches Return_VP
        /// 0.
        /// </summary>
        public string Return_StrVP
        {
            get
            {
                return _Return_StrVP;
            }
            set
            {
                _Return_StrVP = value;
                UInt16 r = 0;
                if (UInt16.TryParse(_Return_StrVP, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    this.Return_VP = r;
                }
            }
        }
        Int32 _Return_DATA=0;
        public Int32 Return_DATA
        {
            get { return _Return_DATA; }
            set { _Return_DATA = value; }
        }
        UInt16 _Limits_En = 0;
        /// <summary>
        /// Sixteen bits wide, but GetByte writes only the low byte at offset 49.
        /// </summary>
        public UInt16 Limits_En
        {
            get { return _Limits_En; }
            set { _Limits_En = value; }
        }
        Int32 _V_min = 0;
        public Int32 V_min
        {
            get { return _V_min; }
            set { _V_min = value; }
        }
        Int32 _V_max = 0;
        public Int32 V_max
        {
            get { return _V_max; }
            set { _V_max = value; }
        }
        /// <summary>
        /// Reads the offsets GetByte writes, after letting the base class read its part. The "x,y"
        /// and hex mirrors are rebuilt last, so they match the loaded numbers.
        /// </summary>
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Goes through the Tp_Code setter, which syncs FEorFD as well.
            Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);
            VarPoint = (UInt16)((breader[17] << 8) + breader[18]);
            Return_VP = (UInt16)((breader[59] << 8) + breader[60]);
            Return_Set = breader[58];
            // Rebuilt from two bytes, so the result always lies between 0 and 65535.
            Return_DATA = (int)((breader[61] << 8) + breader[62]);
            Var_Type = breader[19];
            N_Int = breader[20];
            N_Dot = breader[21];
            UInt16 x = (UInt16)((breader[22] << 8) + breader[23]);
            UInt16 y = (UInt16)((breader[24] << 8) + breader[25]);
            Cpoint cp = new Cpoint();
            cp.X = x;
            cp.Y = y;
            this.InShowPoint = cp;
            InShowColor = (UInt16)((breader[26] << 8) + breader[27]);
            Lib_Id = breader[28];
            Font_Hor = breader[29];
            // Inverse of the GetByte scaling with rounding: 127 gives (12700 + 127) / 255 = 50, so
            // 50 makes the round trip.
            Layer_Gama = (byte)((100 * breader[63] + 127) / 255);
            Cusor_Color = breader[30];
            Hide_En = breader[31];
            // Any byte above 1 becomes 2, matching the 0x0f that GetByte writes for values above
            // 1.
            if (breader[33] > 1)
            {
                KB_Source = 2;
            }
            else
            {
                KB_Source = breader[33];
            }
            Pic_KB = (Int16)((breader[34] << 8) + breader[35]);

            x = (UInt16)((breader[36] << 8) + breader[37]);
            y = (UInt16)((breader[38] << 8) + breader[39]);
            Cpoint cp4 = new Cpoint();
            cp4.X = x;
            cp4.Y = y;
            this.Area_KB_Start = cp4;
            x = (UInt16)((breader[40] << 8) + breader[41]);
            y = (UInt16)((breader[42] << 8) + breader[43]);
            Cpoint cp3 = new Cpoint();
            cp3.X = x;
            cp3.Y = y;
            this.Area_KB_End = cp3;
            x = (UInt16)((breader[44] << 8) + breader[45]);
            y = (UInt16)((breader[46] << 8) + breader[47]);
            Cpoint cp2 = new Cpoint();
            cp2.X = x;
            cp2.Y = y;
            this.Area_KB_Positon = cp2;


            Limits_En = breader[49];
            // The top byte shifted left by 24 lands in the int sign bit. FF FF FF FB therefore
            // sums back to -5.
            V_min = (int)((breader[50] << 24) + (breader[51] << 16) + (breader[52] << 8) + breader[53]);
            V_max = (int)((breader[54] << 24) + (breader[55] << 16) + (breader[56] << 8) + breader[57]);
            DisPositon = this.InShowPoint.X + "," + this.InShowPoint.Y;
            Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;
            VarStrPoint = VarPoint.ToString("X4");
            Return_StrVP = Return_VP.ToString("X4");
            TextColor=InShowColor.ToString("X4");
            if (Tp_Code == 0xfe00) FEorFD = true;
            else
                FEorFD = false;
            // An empty name becomes "Data Input" through Desc. A null name stays null, because
            // Desc compares only with "".
            Var_Name = Desc;
        }
        /// <summary>
        /// Returns the buffer allocated with the instance, not a new copy.
        /// </summary>
        public override byte[] TargetBytes
        {
            get
            {
                return byt;
            }
        }
        /// <summary>
        /// Copies property by property into a new instance. An exception part way through is
        /// swallowed, and the partly filled copy is returned.
        /// </summary>
        public override InputBase Clone()
        {
            VarInput newtarget = new VarInput();
            try
            {
                newtarget.Area_KB_End = this.Area_KB_End;
                newtarget.Area_KB_Positon = this.Area_KB_Positon;
                newtarget.Area_KB_Start = this.Area_KB_Start;
                newtarget.AreaEnd = this.AreaEnd;
                newtarget.AreaStart = this.AreaStart;
                newtarget.Cusor_Color = this.Cusor_Color;
                newtarget.Font_Hor = this.Font_Hor;
                newtarget.Hide_En = this.Hide_En;
                newtarget.InShowColor = this.InShowColor;
                newtarget.InShowPoint = this.InShowPoint;
                newtarget.KB_Source = this.KB_Source;
                newtarget.Lib_Id = (byte)this.Lib_Id;
                newtarget.N_Dot = (byte)this.N_Dot;
                newtarget.N_Int = (byte)this.N_Int;
                newtarget.Pic_Id = this.Pic_Id;
                newtarget.Pic_KB = this.Pic_KB;
                newtarget.Pic_Next = this.Pic_Next;
                newtarget.Pic_On = this.Pic_On;
                newtarget.Var_Type = (byte)this.Var_Type;
                newtarget.VarPoint = (UInt16)this.VarPoint;
                // Re-setting the strings after the points makes the copy's setters parse them into
                // new Cpoint objects with the same coordinates.
                newtarget.DisPositon = newtarget.InShowPoint.X + "," + newtarget.InShowPoint.Y;
                newtarget.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
                newtarget.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
                newtarget.Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;
                newtarget.VarStrPoint = VarPoint.ToString("X4");
                newtarget.TextColor = InShowColor.ToString("X4");
                newtarget.V_min = V_min;
                newtarget.V_max = V_max;
                newtarget.Limits_En = Limits_En;
                // Also sets Tp_Code on the copy through the FEorFD setter.
                newtarget.FEorFD = FEorFD;
                newtarget.Var_Name = Var_Name;
                newtarget.Keying = this.Keying;
                newtarget.KeyCode = this.KeyCode;
                newtarget.IVRing = this.IVRing;
                newtarget.IVRCode = this.IVRCode;
                newtarget.IVRLen = this.IVRLen;
                newtarget.Return_VP = Return_VP;
                newtarget.Return_Set = Return_Set;
                newtarget.Return_DATA = Return_DATA;
                newtarget.Layer_Gama=Layer_Gama;
            }
            catch
            {
            }
           
            return newtarget;
        }
        /// <summary>
        /// Same copy as Clone() but without the try block, so exceptions reach the caller. The
        /// address comes from VarAdder.
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            VarInput newtarget = new VarInput();
            newtarget.Area_KB_End = this.Area_KB_End;
            newtarget.Area_KB_Positon = this.Area_KB_Positon;
            newtarget.Area_KB_Start = this.Area_KB_Start;
            newtarget.AreaEnd = this.AreaEnd;
            newtarget.AreaStart = this.AreaStart;
            newtarget.Cusor_Color = this.Cusor_Color;
            newtarget.Font_Hor = this.Font_Hor;
            newtarget.Hide_En = this.Hide_En;
            newtarget.InShowColor = this.InShowColor;
            newtarget.InShowPoint = this.InShowPoint;
            newtarget.KB_Source = this.KB_Source;
            newtarget.Lib_Id = (byte)this.Lib_Id;
            newtarget.N_Dot = (byte)this.N_Dot;
            newtarget.N_Int = (byte)this.N_Int;
            newtarget.Pic_Id = this.Pic_Id;
            newtarget.Pic_KB = this.Pic_KB;
            newtarget.Pic_Next = this.Pic_Next;
            newtarget.Pic_On = this.Pic_On;
            newtarget.Var_Type = (byte)this.Var_Type;
            newtarget.VarPoint = (UInt16)this.VarPoint;
            newtarget.DisPositon = newtarget.InShowPoint.X + "," + newtarget.InShowPoint.Y;
            newtarget.Area_KB_SPositon = this.Area_KB_Start.X + "," + this.Area_KB_Start.Y;
            newtarget.Area_KB_EPositon = this.Area_KB_End.X + "," + this.Area_KB_End.Y;
            newtarget.Key_DisPosition = this.Area_KB_Positon.X + "," + this.Area_KB_Positon.Y;
            newtarget.VarStrPoint = VarPoint.ToString("X4");
            newtarget.TextColor = InShowColor.ToString("X4");
            newtarget.V_min = V_min;
            newtarget.V_max = V_max;
            newtarget.Limits_En = Limits_En;
            newtarget.FEorFD = FEorFD;
            newtarget.Var_Name = Var_Name;
            // When VarAdder parses as hex, for example "2000", it replaces the copied address with
            // 0x2000. Otherwise VarPoint keeps the source address while VarStrPoint holds VarAdder
            // as given.
            newtarget.VarStrPoint = VarAdder;
            newtarget.Keying = this.Keying;
            newtarget.KeyCode = this.KeyCode;
            newtarget.IVRing = this.IVRing;
            newtarget.IVRCode = this.IVRCode;
            newtarget.IVRLen = this.IVRLen;
            newtarget.Return_VP = Return_VP;
            newtarget.Return_Set = Return_Set;
            newtarget.Return_DATA = Return_DATA;
            newtarget.Layer_Gama = Layer_Gama;
            return newtarget;
        }

        /// <summary>
        /// Falls back to "Data Input" only for an empty name; null is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "Data Input";
                return Var_Name;
            }
        }
    }
}
