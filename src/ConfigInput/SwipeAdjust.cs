/*
 * Swipe gesture that adjusts a variable (13-file type 0xFE0A/0xFD0A, toolbox type 13, captions in
 * SwipeAdjustForm). The touch area is the adjusting area; Adj_Mode 0 swipes horizontally, 1
 * vertically; Sensitivity 1 reacts to the shortest swipe.
 * Record (32 bytes): 16 0xFE; 17-18 Var_Point; 19 Adj_Mode; 20 Sensitivity; 21-31 zero.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class SwipeAdjust : InputBase
    {
        /// <summary>
        /// Holds the whole 13-file type code. FEorFD reads and rewrites it, and CreatFromStream
        /// overwrites it from bytes 14-15 of a loaded record.
        /// </summary>
        private ushort _Tp_Code = 0xFE0A;
        private string _VarStrPoint;
        /// <summary>
        /// TargetBytes returns this buffer. Clone gives each copy a new 32-byte array so a copy
        /// does not share the original's buffer.
        /// </summary>
        private byte[] bbt = new byte[32];

        public SwipeAdjust()
        {
            // Only this constructor sets the default of 1. The serialization constructor does not
            // run it, so there Sensitivity stays 0 if its key cannot be read.
            Sensitivity = 1;
        }

        public override string Desc
        {
            get
            {
                // A null Var_Name is not equal to "" and is returned as null.
                if (this.Var_Name == "")
                    return "Swipe Adjust";
                else
                    return this.Var_Name;
            }
        }

        public override InputBase New()
        {
            return new SwipeAdjust();
        }

        public ushort Var_Point { get; set; }
        public byte Adj_Mode { get; set; }
        public byte Sensitivity { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p;
                // Text that is not hex or does not fit 16 bits, e.g. "G1" or "10000", is still
                // stored in _VarStrPoint but leaves Var_Point at its old value; "1A2B" sets
                // 0x1A2B.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_Point = p;
            }
        }

        public override ushort Tp_Code
        {
            get { return _Tp_Code; }
            set { _Tp_Code = value; }
        }

        /// <summary>True: 0xFE0A, the screen uploads the new value; false: 0xFD0A.</summary>
        public bool FEorFD
        {
            // Only the high byte is tested, so any code 0xFExx reads as true. The setter always
            // writes a low byte of 0x0A.
            get { return (_Tp_Code >> 8) == 0xFE; }
            set { _Tp_Code = (ushort)(value ? 0xFE0A : 0xFD0A); }
        }

        public override byte[] TargetBytes
        {
            get { return bbt; }
        }

        public override string[] GetPoint()
        {
            // As a side effect a null name is replaced by "" here, so the fourth entry and later
            // Desc calls see an empty name.
            if (Var_Name == null)
                Var_Name = "";
            // Entries are page, address as 0x plus four hex digits (255 gives 0x00FF), caption,
            // name.
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Swipe Adjust", Var_Name };
        }

        public SwipeAdjust(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Keys are read in order and the first failure ends the block silently. For example,
            // data saved without FEorFD keeps the field-initialized 0xFE0A, while the values read
            // before it are kept.
            try
            {
                VarStrPoint = info.GetUInt16("Var_Point").ToString("X4");
                Adj_Mode = info.GetByte("Adj_Mode");
                Sensitivity = info.GetByte("Sensitivity");
                FEorFD = info.GetBoolean("FEorFD");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Adj_Mode", Adj_Mode);
            info.AddValue("Sensitivity", Sensitivity);
            info.AddValue("FEorFD", FEorFD);
        }

        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Bytes 14-15 are read high byte first: 0xFD, 0x0A give 0xFD0A, so FEorFD then reads
            // false.
            Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
            // Going through VarStrPoint fills both the text and the number: bytes 0x12, 0x34
            // become "1234" and Var_Point 0x1234.
            VarStrPoint = ((breader[17] << 8) + breader[18]).ToString("X4");
            Adj_Mode = breader[19];
            Sensitivity = breader[20];
        }

        public override byte[] GetByte()
        {
            byte[] b = base.GetByte();
            // Zeroes bytes 16-31 so nothing the base array held there survives into the
            // type-specific part. The array must hold at least 32 bytes or Array.Clear throws.
            Array.Clear(b, 16, 16);
            b[16] = 0xFE;
            // High byte first: Var_Point 0x1234 gives 0x12 at 17 and 0x34 at 18.
            b[17] = (byte)(Var_Point >> 8);
            b[18] = (byte)Var_Point;
            b[19] = Adj_Mode;
            b[20] = Sensitivity;
            return b;
        }

        public override InputBase Clone()
        {
            // MemberwiseClone copies every field, including the reference to bbt, which is then
            // replaced.
            SwipeAdjust c = (SwipeAdjust)MemberwiseClone();
            c.bbt = new byte[32];
            return c;
        }

        public override InputBase Clone(string VarAdder)
        {
            InputBase c = Clone();
            // The new address text is parsed as hex. Text that does not parse leaves the copied
            // Var_Point in place.
            c.VarStrPoint = VarAdder;
            return c;
        }
    }
}
