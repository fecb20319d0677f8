/*
 * Swipe gesture that turns the page (13-file type 0xFE0B/0xFD0B, toolbox type 14, captions in
 * SwipePageForm). Slide_Mode 0 swipes horizontally, 1 vertically; Page_Prev and Page_Next are the
 * pages one swipe goes to (-1: none); End_Speed is the closing animation's speed in pixels per
 * screen cycle (0: no animation). Var_Point receives the page when FEorFD asks for an upload.
 * Record (32 bytes): 16 0xFE; 17-18 Var_Point; 19 Slide_Mode; 20-21 Page_Prev; 22-23 Page_Next
 * (FF00 for none, as the header writes pages); 24 End_Speed; 25-31 zero.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class SwipePage : InputBase
    {
        /// <summary>
        /// Starts as 0xFE0B. FEorFD switches it between 0xFE0B and 0xFD0B, and CreatFromStream
        /// takes it from bytes 14-15.
        /// </summary>
        private ushort _Tp_Code = 0xFE0B;
        private string _VarStrPoint;
        /// <summary>
        /// TargetBytes returns this buffer. Clone replaces it so a copy has its own.
        /// </summary>
        private byte[] bbt = new byte[32];

        public SwipePage()
        {
            // -1 means no target page, and GetByte writes it as FF 00. Any negative value is
            // treated the same way, not only -1.
            Page_Prev = -1;
            Page_Next = -1;
        }

        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "Swipe Page";
                else
                    return this.Var_Name;
            }
        }

        public override InputBase New()
        {
            return new SwipePage();
        }

        public ushort Var_Point { get; set; }
        public byte Slide_Mode { get; set; }
        public short Page_Prev { get; set; }
        public short Page_Next { get; set; }
        public byte End_Speed { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p;
                // Unparsable text is still stored as the text form but leaves Var_Point unchanged;
                // "00C8" sets 200.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_Point = p;
            }
        }

        public override ushort Tp_Code
        {
            get { return _Tp_Code; }
            set { _Tp_Code = value; }
        }

        /// <summary>True: 0xFE0B, the screen uploads the new page; false: 0xFD0B.</summary>
        public bool FEorFD
        {
            // A high byte of 0xFE means true; the low byte is not checked.
            get { return (_Tp_Code >> 8) == 0xFE; }
            set { _Tp_Code = (ushort)(value ? 0xFE0B : 0xFD0B); }
        }

        public override byte[] TargetBytes
        {
            get { return bbt; }
        }

        public override string[] GetPoint()
        {
            // As a side effect a null name becomes "" before it is returned as the fourth entry.
            if (Var_Name == null)
                Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "Swipe Page", Var_Name };
        }

        public SwipePage(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Set before the try because this constructor skips the default one. If the page keys
            // cannot be read, the pages stay "none" instead of page 0.
            Page_Prev = -1;
            Page_Next = -1;
            // Reading stops at the first key that fails. For example, data saved without End_Speed
            // keeps End_Speed 0 and the field-initialized 0xFE0B, since FEorFD is read after it.
            try
            {
                VarStrPoint = info.GetUInt16("Var_Point").ToString("X4");
                Slide_Mode = info.GetByte("Slide_Mode");
                Page_Prev = info.GetInt16("Page_Prev");
                Page_Next = info.GetInt16("Page_Next");
                End_Speed = info.GetByte("End_Speed");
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
            info.AddValue("Slide_Mode", Slide_Mode);
            info.AddValue("Page_Prev", Page_Prev);
            info.AddValue("Page_Next", Page_Next);
            info.AddValue("End_Speed", End_Speed);
            info.AddValue("FEorFD", FEorFD);
        }

        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Bytes 14-15 are read high byte first, so 0xFD, 0x0B gives 0xFD0B and FEorFD reads
            // false.
            Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
            // Going through VarStrPoint sets both forms: 0x00, 0x2A become "002A" and Var_Point
            // 42.
            VarStrPoint = ((breader[17] << 8) + breader[18]).ToString("X4");
            Slide_Mode = breader[19];
            // A high byte of 0xFF means none whatever byte 21 holds. Otherwise the page is read
            // high byte first, so 00 05 gives page 5 and FF 00 gives -1.
            Page_Prev = (short)(breader[20] == 0xFF ? -1 : (breader[20] << 8) + breader[21]);
            Page_Next = (short)(breader[22] == 0xFF ? -1 : (breader[22] << 8) + breader[23]);
            End_Speed = breader[24];
        }

        public override byte[] GetByte()
        {
            byte[] b = base.GetByte();
            // Zeroes bytes 16-31 so stale content of the base array does not reach the unused tail
            // 25-31.
            Array.Clear(b, 16, 16);
            b[16] = 0xFE;
            b[17] = (byte)(Var_Point >> 8);
            b[18] = (byte)Var_Point;
            b[19] = Slide_Mode;
            // A negative page is written as FF 00, others high byte first; e.g. 300 gives 01 2C. A
            // non-negative short has a high byte of at most 0x7F, so a real page can never be read
            // back as none.
            b[20] = (byte)(Page_Prev < 0 ? 0xFF : Page_Prev >> 8);
            b[21] = (byte)(Page_Prev < 0 ? 0 : Page_Prev);
            b[22] = (byte)(Page_Next < 0 ? 0xFF : Page_Next >> 8);
            b[23] = (byte)(Page_Next < 0 ? 0 : Page_Next);
            b[24] = End_Speed;
            return b;
        }

        public override InputBase Clone()
        {
            // MemberwiseClone also copies the bbt reference, so the copy is given a fresh buffer.
            SwipePage c = (SwipePage)MemberwiseClone();
            c.bbt = new byte[32];
            return c;
        }

        public override InputBase Clone(string VarAdder)
        {
            InputBase c = Clone();
            // VarAdder is parsed as hex. Text that does not parse leaves the copied Var_Point.
            c.VarStrPoint = VarAdder;
            return c;
        }
    }
}
