/*
 * Models a bit button input element that holds a variable address, a bit position, an adjust mode
 * and a type code, and moves them between .NET serialization, a raw byte record and display rows.
 * The address is kept both as a number and as hex text, and setting VarStrPoint parses into
 * Var_Point. Tp_Code and FEorFD mirror each other, so setting either keeps both in step.
 */
using System;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    [Serializable]
    class BitButton : InputBase
    {
        private String _VarStrPoint;
        private bool _FEorFD;
        private ushort mx;
        private byte my;
        private byte mz;

        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "Bit Button";
                else
                    return this.Var_Name;
            }
        }

        /// <summary>
        /// Starts at 0xFD0D to match _FEorFD's default of false, so the two mirrors agree before
        /// any setter runs.
        /// </summary>
        private UInt16 _Tp_Code = 0xFD0D;

        private byte[] bbt = new byte[32];

        public BitButton()
        {

        }
        public override InputBase New()
        {
            return new BitButton();
        }
        public BitButton(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // All reads share one try, so if a key is missing, the fields after it keep their
            // defaults.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                this.VarStrPoint = Var_Point.ToString("X4");
                this.Bit_Pos = info.GetByte("Bit_Pos");
                this.Adj_Mode = info.GetByte("Adj_Mode");
                this.FEorFD = info.GetBoolean("FEorFD");
            }
            catch
            {
            }


        }

        public override String[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // Display row: picture id, the address as 0x plus four hex digits (165 gives 0x00A5),
            // the type label, and the name.
            return new String[] { this.Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Bit Button", Var_Name };
        }

        public UInt16 Var_Point { get => mx; set => mx = value; }

        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                // The text is stored even when it does not parse, and Var_Point changes only on
                // success. "1A2B" gives 0x1A2B, while a "0x" prefix or a value above FFFF leaves
                // the old address.
                UInt16 tryi = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out tryi))
                {
                    this.Var_Point = tryi;
                }
            }
        }

        public override UInt16 Tp_Code
        {
            get { return _Tp_Code; }
            set
            {
                // The inequality check ends the mutual calls with FEorFD. Any code other than
                // 0xFE0D clears FEorFD, which rewrites Tp_Code to 0xFD0D, so setting 0x1234 ends
                // as 0xFD0D.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE0D)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;
                }
            }
        }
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
                    Tp_Code = 0xFE0D;
                }
                else
                    Tp_Code = 0xFD0D;
            }
        }

        public Byte Bit_Pos { get => my; set => my = value; }
        public Byte Adj_Mode { get => mz; set => mz = value; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // These key names must match the ones the serialization constructor reads.
            try
            {
                info.AddValue("Var_Point", Var_Point);
                info.AddValue("Bit_Pos", Bit_Pos);
                info.AddValue("Adj_Mode", Adj_Mode);
                info.AddValue("FEorFD", FEorFD);
            }
            catch
            {
            }
        }

        public override void CreatFromStream(Byte[] breader)
        {
            base.CreatFromStream(breader);
            // Both 16-bit values are big-endian, so bytes 0xFE and 0x0D give Tp_Code 0xFE0D, which
            // also sets FEorFD.
            this.Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);
            this.VarStrPoint = ((UInt16)((breader[17] << 8) + breader[18])).ToString("X4");
            this.Bit_Pos = breader[19];
            this.Adj_Mode = breader[20];
        }


        public override byte[] TargetBytes
        {
            get
            {
                return bbt;
            }
        }

        public override byte[] GetByte()
        {
            // Takes the base record, then writes this type's fields, including a fixed 0xFE at
            // index 16. The address goes high byte first, so 0x1234 puts 0x12 at 17 and 0x34 at
            // 18.
            byte[] mr = base.GetByte();
            mr[16] = 0xfe;
            mr[17] = (byte)(this.Var_Point >> 8);
            mr[18] = (byte)(this.Var_Point );
            mr[19] = this.Bit_Pos;
            mr[20] = this.Adj_Mode;
            return mr;
        }

     
       



        public override InputBase Clone()
        {
            // Initializer order matters: FEorFD comes last, so Tp_Code is derived from the copied
            // flag.
            return new BitButton() { AreaEnd = this.AreaEnd, AreaStart = this.AreaStart, Pic_Id = this.Pic_Id, Pic_Next = this.Pic_Next, Pic_On = this.Pic_On,
                Var_Point = this.Var_Point, VarStrPoint = this.Var_Point.ToString("X4")
                , Bit_Pos = this.Bit_Pos, Adj_Mode = this.Adj_Mode, FEorFD = this.FEorFD };
        }
        public override InputBase Clone(string VarAdder)
        {
            // VarAdder replaces the copied address only if it parses as hex.
            return new BitButton()
            {
                AreaEnd = this.AreaEnd,
                AreaStart = this.AreaStart,
                Pic_Id = this.Pic_Id,
                Pic_Next = this.Pic_Next,
                Pic_On = this.Pic_On,
                Var_Point = this.Var_Point,
                VarStrPoint = VarAdder,
                Bit_Pos = this.Bit_Pos,
                Adj_Mode = this.Adj_Mode,
                FEorFD = this.FEorFD
            };
        }

       
        
    }
}
