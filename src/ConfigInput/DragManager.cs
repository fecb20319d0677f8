/*
 * Holds a drag adjustment input: an adjustment area, a variable address, a mode byte and a value
 * range. The object moves between .NET binary serialization and a 32-byte big-endian record.
 * CreatFromStream reads the record into properties. GetByte writes them back over the buffer the
 * base class returns, and adds a touch rectangle widened by 32 pixels along one axis and clamped
 * to the Globel screen size. Tp_Code and FEorFD keep each other in step, so the type code always
 * ends up as either 0xfe03 or 0xfd03. VarStrPoint holds the address as hex text and updates
 * Var_Point whenever that text parses.
 */
using System;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class DragManager : InputBase
    {
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty; a null Var_Name is
        /// returned as null.
        /// </summary>
        public override string Desc
        {
            get 
            {
                if (Var_Name == "") 
                    return "Drag Adjustment"; 
                else 
                    return Var_Name;
            }
        }
        /// <summary>
        /// GetByte writes this value into record byte 16 whatever FEorFD holds.
        /// </summary>
        public byte ConstByte = 0xfe;
        public DragManager()
        {
            // Setting FEorFD also sets Tp_Code to 0xfe03 through its setter.
            FEorFD = true;
            FTDesc = "Note: To obtain a better application effect, users could set a 'Slider scale' or 'Data VAR' to show the correlation between them. Just set the same VAR address for them to display the slider effect with value. In a similar way, users could set the 'Data VAR' to display the value of current position of slider. ";

        }
        private string _FTDesc;
        public string FTDesc
        {
            get 
            {
                return _FTDesc;
            }
            set 
            {
                _FTDesc = value;
            }
        }

        public override InputBase New()
        {
            return new DragManager();
        }
        public override string[] GetPoint()
        {
            // Turns a null name into an empty string before building the row. The address is shown
            // as four uppercase hex digits, so 0x12 becomes "0x0012".
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Drag Adjustment", Var_Name };
        }
        public DragManager(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // A missing entry throws and the catch swallows it. Fields read before the failure
            // keep their values and the rest keep their defaults. FEorFD is read last, so it still
            // sets Tp_Code when every earlier field loaded.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Adj_Mode = info.GetByte("Adj_Mode");

                Adj_Area_Start = (Cpoint)info.GetValue("Adj_Area_Start", typeof(Cpoint));
                Adj_Area_End =  (Cpoint)info.GetValue("Adj_Area_End", typeof(Cpoint));
                V_Begin = info.GetInt16("V_Begin");
                V_End = info.GetInt16("V_End");
                // Rebuilds the hex text from the loaded address, because VarStrPoint is not
                // serialized itself.
                VarStrPoint = Var_Point.ToString("X4");
                FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
            }
            catch
            {
            }
            // Runs outside the try, so the note is set even when loading failed partway.
            FTDesc = "Note: To obtain a better application effect, users could set a 'Slider scale' or 'Data VAR' to show the correlation between them. Just set the same VAR address for them to display the slider effect with value. In a similar way, users could set the 'Data VAR' to display the value of current position of slider. ";
        }
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            base.SetPosition(rect);

            // Copies AreaStart and AreaEnd, as they stand after the base call, into the Adj_Area
            // points that GetByte and serialization use.
            Cpoint a = new Cpoint();
            Cpoint b = new Cpoint();
            a.X = AreaStart.X;
            a.Y = AreaStart.Y;
            this.Adj_Area_Start = a;

            b.X = AreaEnd.X;
            b.Y = AreaEnd.Y;
            this.Adj_Area_End = b;
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Adj_Mode", Adj_Mode);
            info.AddValue("Adj_Area_Start", Adj_Area_Start);
            info.AddValue("Adj_Area_End", Adj_Area_End);
            info.AddValue("V_Begin", V_Begin);
            info.AddValue("V_End", V_End);
            info.AddValue("FEorFD", FEorFD);

            // After the values are stored, this writes -1 into Pic_On on the live object.
            Pic_On = -1;
        }
        private ushort _Var_Point;
        public ushort Var_Point { get { return _Var_Point; } set { _Var_Point = value; } }
        private string _VarStrPoint;

        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is stored even when it fails to parse, and Var_Point then keeps its old
                // value. For example, "1A2B" sets Var_Point to 0x1A2B, while "zz" leaves it
                // unchanged.
                this._VarStrPoint = value;
                ushort _a = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out _a))
                {
                    this.Var_Point = _a;
                }
            }
        }


        private byte _Adj_Mode;
        public byte Adj_Mode { get { return _Adj_Mode; } set { _Adj_Mode = value; } }



        public override string[] GetInitData()
        {
            return new string[] { "3", DataLen.ToString(), DataConfig, VarStrPoint  };
        }
        private Cpoint _Adj_Area_Start;
        public Cpoint Adj_Area_Start
        {
            get { return _Adj_Area_Start; }
            set { _Adj_Area_Start = value; }
        }

        private Cpoint _Adj_Area_End;
        public Cpoint Adj_Area_End
        {
            get { return _Adj_Area_End; }
            set { _Adj_Area_End = value; }
        }

        private short _V_Begin;
        public short V_Begin
        {
            get { return _V_Begin; }
            set { _V_Begin = value; }
        }
        private short _V_End;
        public short V_End
        {
            get { return _V_End; }
            set { _V_End = value; }
        }



        private UInt16 _Tp_Code = 0xfe03;
        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            set
            {
                // The equality check ends the mutual recursion with FEorFD. Setting 0x1234 stores
                // it, sets FEorFD to false, and that sets 0xfd03. The FEorFD setter then stores
                // false again, and its call to set 0xfd03 matches, so it stops. Any value other
                // than 0xfe03 therefore ends as 0xfd03.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xfe03)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;
                }
            }
        }

        private bool _FEorFD = true;
        public bool FEorFD
        {
            get { return _FEorFD; }
            set
            {
                // Writing true always restores 0xfe03, and writing false always restores 0xfd03.
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xfe03;
                }
                else
                    Tp_Code = 0xfd03;
            }
        }
        /// <summary>
        /// The buffer has 32 bytes, the same length as the record layout that CreatFromStream and
        /// GetByte use.
        /// </summary>
        private byte[] bbt = new byte[32];

        public override byte[] TargetBytes
        {
            get { return bbt; }
        }


        /// <summary>
        /// Reads fixed big-endian offsets: type code at 14–15, address at 17–18, mode at 19, start
        /// X/Y at 20–23, end X/Y at 24–27, value range at 28–31. The buffer must hold at least 32
        /// bytes.
        /// </summary>
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);

            Var_Point = (UInt16)((breader[17] << 8) + breader[18]);
            Adj_Mode = breader[19];
            UInt16 temp = (UInt16)((breader[20] << 8) + breader[21]);
            UInt16 temp2 = (UInt16)((breader[22] << 8) + breader[23]);
            Cpoint p1 = new Cpoint();
            p1.X = temp;
            p1.Y = temp2;
            Adj_Area_Start = p1;
            // Mirrors the parsed points into the base AreaStart and AreaEnd, so both views of the
            // area agree.
            AreaStart = Adj_Area_Start;

            temp = (UInt16)((breader[24] << 8) + breader[25]);
            temp2 = (UInt16)((breader[26] << 8) + breader[27]);
            Cpoint p2 = new Cpoint();
            p2.X = temp;
            p2.Y = temp2;
            Adj_Area_End = p2;
            AreaEnd = Adj_Area_End;

            // The cast to Int16 wraps, so bytes 0xFF 0xFB give -5.
            V_Begin = (Int16)((breader[28] << 8) + breader[29]);
            V_End = (Int16)((breader[30] << 8) + breader[31]);
            VarStrPoint = Var_Point.ToString("X4");
            // Tp_Code has already synced FEorFD, so this assignment only reapplies the same state.
            if (Tp_Code == 0xfe03) FEorFD = true;
            else FEorFD = false;
            // Copies Desc into Var_Name, so an empty name becomes the "Drag Adjustment" label.
            Var_Name = this.Desc;
        }
        public override byte[] GetByte()
        {
            byte[] breader = base.GetByte();
            breader[16] = this.ConstByte;
            breader[17] = (byte)(Var_Point >> 8);
            breader[18] = (byte)(Var_Point);
            breader[19] = Adj_Mode;
            breader[20] = (byte)(Adj_Area_Start.X >> 8);
            breader[21] = (byte)Adj_Area_Start.X;

            breader[22] = (byte)(Adj_Area_Start.Y >> 8);
            breader[23] = (byte)Adj_Area_Start.Y;

            // The end point defaults to the last pixel and is used only when it lies on screen.
            // With a width of 800, an end X of 900 becomes 799.
            ushort LEFTD = (ushort)(Globel.Width - 1);
            ushort BOTD = (ushort)(Globel.Height - 1);

            if (Adj_Area_End.X < Globel.Width)
                LEFTD = Adj_Area_End.X;

            if (Adj_Area_End.Y < Globel.Height)
                BOTD = Adj_Area_End.Y;


            breader[24] = (byte)(LEFTD >> 8);
            breader[25] = (byte)(LEFTD);
            breader[26] = (byte)(BOTD >> 8);
            breader[27] = (byte)(BOTD);

            // A low nibble of 0 widens the touch rectangle horizontally; any other value widens it
            // vertically. Example: width 800, mode 0, start (100,200), end (700,240) gives LEFT
            // 68, TOP 200, RIGH 732 and BOT 240.
            int tem = Adj_Mode & 0x0f;
            int LEFT, TOP, RIGH, BOT;
            if (tem == 0)
            {
                LEFT = (int)Adj_Area_Start.X - 32;
                if (LEFT < 0)
                    LEFT = 0;
                TOP = (int)(Adj_Area_Start.Y);


                RIGH = (int)LEFTD + 32;
                if (RIGH > Globel.Width)
                    RIGH = Globel.Width;
                BOT = (int)(BOTD);
            }
            else
            {
                LEFT = (int)(Adj_Area_Start.X);
                TOP = (int)Adj_Area_Start.Y - 32;
                if (TOP < 0)
                    TOP = 0;


                RIGH = (int)(LEFTD);

                BOT = (int)(BOTD + 32);
                if (BOT > Globel.Height)
                    BOT = Globel.Height;


            }


            // Overwrites bytes 2–9 of the base buffer with the widened rectangle, clamped to the
            // screen edges.
            breader[2] = (byte)(LEFT >> 8);
            breader[3] = (byte)(LEFT);
            breader[4] = (byte)(TOP >> 8);
            breader[5] = (byte)(TOP);
            breader[6] = (byte)(RIGH >> 8);
            breader[7] = (byte)(RIGH);
            breader[8] = (byte)(BOT >> 8);
            breader[9] = (byte)(BOT);


            // Reuses the ushort locals to hold the signed range as raw bits, so -5 is written as
            // 0xFF 0xFB.
            LEFTD = (ushort)V_Begin;
            BOTD = (ushort)V_End;

            breader[28] = (byte)(LEFTD >> 8);
            breader[29] = (byte)(LEFTD);
            breader[30] = (byte)(BOTD >> 8);
            breader[31] = (byte)(BOTD);


            return breader;
        }


        public override InputBase Clone()
        {
            // Tp_Code is not copied directly. Assigning FEorFD last derives it again as 0xfe03 or
            // 0xfd03. The hex text is rebuilt from the source address.
            return new DragManager()
                {
                    Adj_Area_End = this.Adj_Area_End,
                    Adj_Area_Start = this.Adj_Area_Start,
                    Adj_Mode = this.Adj_Mode,
                    AreaEnd = this.AreaEnd,
                    AreaStart = this.AreaStart,
                    Pic_Id = this.Pic_Id,
                    Pic_Next = this.Pic_Next,
                    Pic_On = this.Pic_On,
                    V_Begin = this.V_Begin,
                    V_End = this.V_End,
                    Var_Point = this.Var_Point,
                    VarStrPoint = Var_Point.ToString("X4"),
                    Keying = this.Keying,
                    KeyCode = this.KeyCode,
                    IVRing = this.IVRing,
                    IVRCode = this.IVRCode,
                    IVRLen = this.IVRLen,
                    FEorFD = this.FEorFD

                };
        }

        public override InputBase Clone(string VarAdder)
        {
            DragManager p = new DragManager();
            p.Adj_Area_End = this.Adj_Area_End;
            p.Adj_Area_Start = this.Adj_Area_Start;
            p.Adj_Mode = this.Adj_Mode;
            p.AreaEnd = this.AreaEnd;
            p.AreaStart = this.AreaStart;
            p.Pic_Id = this.Pic_Id;
            p.Pic_Next = this.Pic_Next;
            p.Pic_On = this.Pic_On;
            p.V_Begin = this.V_Begin;
            p.V_End = this.V_End;
            p.Var_Point = this.Var_Point;
            p.VarStrPoint = Var_Point.ToString("X4");
            // Replaces the copied address with the caller's hex text. If that text does not parse,
            // the clone keeps the source's Var_Point while VarStrPoint holds the unparsed text.
            p.VarStrPoint = VarAdder;
            p.Keying = this.Keying;
            p.KeyCode = this.KeyCode;
            p.IVRing = this.IVRing;
            p.IVRCode = this.IVRCode;
            p.IVRLen = this.IVRLen;
            p.FEorFD = this.FEorFD;
            return p;
        }

    }
}
