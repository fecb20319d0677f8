/*
 * Holds one input setting made of three groups, each with a flag byte, two 16-bit values and a
 * length byte, and maps them onto fixed offsets of a byte block. Values arrive in three ways:
 * through the hex-string properties, from a buffer via CreatFromStream, or through the
 * serialization constructor. GetByte writes them back at the same offsets that CreatFromStream
 * reads. Each VPxStr/VPxTStr string mirrors one numeric field, and setting the string parses it as
 * hex into that number. Setting a number directly leaves its string alone, so the load and clone
 * paths reassign every string from the numbers afterwards.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    /// <summary>
    /// 键值返回设置类
    /// </summary>
    [Serializable]
    public class Key_DO_Ret : InputBase
    {
        /// <summary>
        /// Desc is just Var_Name, which the constructor sets to "Synchrodata return".
        /// </summary>
        public override string Desc
        {
            get
            {
                return Var_Name;
            }
        }
        public byte ConstByte = 0xFE;

        /// <summary>
        /// FTDesc is neither serialized nor cloned, and both constructors set it to "" (the
        /// deserializing one only when all of its reads succeed).
        /// </summary>
        private string _FTDesc;
        public string FTDesc
        {
            get { return _FTDesc; }
            set { _FTDesc = value; }
        }

        /// <summary>
        /// Hex text for VP1S starts as "0000" so that a new instance shows text matching VP1S's
        /// default of 0; the five strings below follow the same rule for their numbers.
        /// </summary>
        private string _VP1Str = "0000";

        private string _VP1TStr = "0000";

        private string _VP2Str = "0000";

        private string _VP2TStr = "0000";

        private string _VP3Str = "0000";

        private string _VP3TStr = "0000";

        /// <summary>
        /// Sets the defaults: each group length is 2 and the type code is 0xFE08, the same value
        /// GetByte writes at bytes 14 and 15.
        /// </summary>
        public Key_DO_Ret()
        {
            this.Var_Name = "Synchrodata return";
            Tp_Code = 0xFE08; FTDesc = "";
            LEN1 = LEN2 = LEN3 = 2;
        }
        /// <summary>
        /// Returns a fresh default instance rather than a copy; Clone is the method that carries
        /// values over.
        /// </summary>
        public override InputBase New()
        {
            return new Key_DO_Ret();
        }
        /// <summary>
        /// Returns four strings: the picture id, VP1S as "0x" plus four hex digits (for example
        /// "0x00A0"), Desc and the name. A null name is first replaced with "", so the final
        /// ToString cannot throw.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + VP1S.ToString("X4"), Desc,
            Var_Name.ToString()};   
        }
        /// <summary>
        /// Reads back the entries GetObjectData writes, using the same keys. The hex strings are
        /// rebuilt from the numbers rather than stored; for example VP2S 0x3C becomes "003C", and
        /// the setter reparses that text to the same value.
        /// </summary>
        public Key_DO_Ret(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // An exception from any read ends the block, and the empty catch swallows it. The
            // members after the failing key then keep their initial values: the strings stay
            // "0000", and the lengths stay 0 because this constructor does not run the
            // parameterless one.
            try
            {
                TP_ON = info.GetByte("TP_ON");
                TP_ON_C = info.GetByte("TP_ON_C");
                TP_OFF = info.GetByte("TP_OFF");
                VP1S = info.GetUInt16("VP1S");
                VP1T = info.GetUInt16("VP1T");
                VP2S = info.GetUInt16("VP2S");
                VP2T = info.GetUInt16("VP2T");
                VP3S = info.GetUInt16("VP3S");
                VP3T = info.GetUInt16("VP3T");
                LEN1 = info.GetByte("LEN1");
                LEN2 = info.GetByte("LEN2");
                LEN3 = info.GetByte("LEN3");
                VP1Str = this.VP1S.ToString("X4");
                VP1TStr = VP1T.ToString("X4");
                VP2Str = VP2S.ToString("X4");
                VP2TStr = VP2T.ToString("X4");
                VP3Str = VP3S.ToString("X4");
                VP3TStr = VP3T.ToString("X4");
                ini1 = info.GetString("ini1");
                ini2 = info.GetString("ini2");
                ini3 = info.GetString("ini3");
                FTDesc = "";
            }
            catch { }           
        }
        /// <summary>
        /// Writes the base entries first, then every numeric field and the three ini strings. The
        /// hex strings and FTDesc are not written because the constructor above rebuilds or resets
        /// them. Any key added here needs a matching read there.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("TP_ON", TP_ON);
            info.AddValue("TP_ON_C", TP_ON_C);
            info.AddValue("TP_OFF", TP_OFF);
            info.AddValue("VP1S", VP1S);
            info.AddValue("VP1T", VP1T);
            info.AddValue("VP2S", VP2S);
            info.AddValue("VP2T", VP2T);
            info.AddValue("VP3S", VP3S);
            info.AddValue("VP3T", VP3T);
            info.AddValue("LEN1", LEN1);
            info.AddValue("LEN2", LEN2);
            info.AddValue("LEN3", LEN3);
            info.AddValue("ini1",ini1);
            info.AddValue("ini2", ini2);
            info.AddValue("ini3", ini3);
        }

        /// <summary>
        /// Flag byte of the first group; GetByte writes it at offset 17, TP_ON_C at 25 and TP_OFF
        /// at 33.
        /// </summary>
        private byte _TP_ON;
        public byte TP_ON
        {
            get { return _TP_ON; }
            set { _TP_ON = value; }
        }
        private byte _TP_ON_C;
        public byte TP_ON_C
        {
            get { return _TP_ON_C; }
            set { _TP_ON_C = value; }
        }
        private byte _TP_OFF;
        public byte TP_OFF
        {
            get { return _TP_OFF; }
            set { _TP_OFF = value; }
        }
        /// <summary>
        /// Written big-endian at offsets 18 and 19, with VP1T at 20 and 21. Setting it directly
        /// does not update VP1Str.
        /// </summary>
        private UInt16 _VP1S;
        public UInt16 VP1S
        {
            get { return _VP1S; }
            set { _VP1S = value; }
        }
        private UInt16 _VP1T;
        public UInt16 VP1T
        {
            get { return _VP1T; }
            set { _VP1T = value; }
        }
        /// <summary>
        /// Length byte of the first group, at offset 23; the parameterless constructor sets it to
        /// 2.
        /// </summary>
        private byte _LEN1;
        public byte LEN1
        {
            get { return _LEN1; }
            set { _LEN1 = value; }
        }
        private UInt16 _VP2S;
        public UInt16 VP2S
        {
            get { return _VP2S; }
            set { _VP2S = value; }
        }
        private UInt16 _VP2T;
        public UInt16 VP2T
        {
            get { return _VP2T; }
            set { _VP2T = value; }
        }
        private byte _LEN2;
        public byte LEN2
        {
            get { return _LEN2; }
            set { _LEN2 = value; }
        }
        private UInt16 _VP3S;
        public UInt16 VP3S
        {
            get { return _VP3S; }
            set { _VP3S = value; }
        }
        private UInt16 _VP3T;
        public UInt16 VP3T
        {
            get { return _VP3T; }
            set { _VP3T = value; }
        }
        private byte _LEN3;
        public byte LEN3
        {
            get { return _LEN3; }
            set { _LEN3 = value; }
        }
        /// <summary>
        /// The text is always stored, but VP1S changes only if the text parses as hex. "1A2B" sets
        /// 0x1A2B, while "0x10", "XYZ" or "10000" (above 0xFFFF) fail the parse and leave VP1S as
        /// it was, so the text and the number can then disagree.
        /// </summary>
        public string VP1Str
        {
            get { return _VP1Str; }
            set
            {
                _VP1Str = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP1Str, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP1S = cp;

                }
            }
        }
        /// <summary>
        /// Same rule as VP1Str, applied to VP1T.
        /// </summary>
        public string VP1TStr
        {
            get { return _VP1TStr; }
            set
            {
                _VP1TStr = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP1TStr, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP1T = cp;

                }
            }
        }
        /// <summary>
        /// Same rule as VP1Str, applied to VP2S.
        /// </summary>
        public string VP2Str
        {
            get { return _VP2Str; }
            set
            {
                _VP2Str = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP2Str, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP2S = cp;

                }
            }
        }
        /// <summary>
        /// Same rule as VP1Str, applied to VP2T.
        /// </summary>
        public string VP2TStr
        {
            get { return _VP2TStr; }
            set
            {
                _VP2TStr = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP2TStr, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP2T = cp;

                }
            }
        }
        /// <summary>
        /// Same rule as VP1Str, applied to VP3S.
        /// </summary>
        public string VP3Str
        {
            get { return _VP3Str; }
            set
            {
                _VP3Str = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP3Str, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP3S = cp;

                }
            }
        }
        /// <summary>
        /// Same rule as VP1Str, applied to VP3T.
        /// </summary>
        public string VP3TStr
        {
            get { return _VP3TStr; }
            set
            {
                _VP3TStr = value;
                UInt16 cp = 0;
                if (UInt16.TryParse(_VP3TStr, System.Globalization.NumberStyles.HexNumber, null, out cp))
                {
                    VP3T = cp;

                }
            }
        }
        /// <summary>
        /// The three ini strings are serialized and cloned as they are; none of them appears in the
        /// byte layout of GetByte.
        /// </summary>
        private string _ini1;
        public string ini1
        {
            get { return _ini1; }
            set { _ini1 = value; }
        }
        private string _ini2;
        public string ini2
        {
            get { return _ini2; }
            set { _ini2 = value; }
        }
        private string _ini3;
        public string ini3
        {
            get { return _ini3; }
            set { _ini3 = value; }
        }

        /// <summary>
        /// Each call returns a new zero-filled 48-byte array, so no state is kept or shared through
        /// it.
        /// </summary>
        public override byte[] TargetBytes
        {
            get
            {
                return new byte[48];
            }
        }

        /// <summary>
        /// Reverses GetByte by reading each 16-bit value big-endian from the same offsets; for
        /// example, bytes 18 and 19 holding 0x12 and 0x34 give VP1S 0x1234. breader must hold at
        /// least 40 bytes, or indexing byte 39 throws.
        /// </summary>
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            this.Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
            // Flag bytes sit at 17, 25 and 33, each one byte after the 0xFE marker that GetByte
            // writes at 16, 24 and 32.
            this.TP_ON = breader[17];
            this.TP_ON_C = breader[25];
            this.TP_OFF = breader[33];
            this.VP1S = (UInt16)((breader[18] << 8) + breader[19]);
            VP1T = (UInt16)((breader[20] << 8) + breader[21]);
            VP2S = (UInt16)((breader[26] << 8) + breader[27]);
            VP2T = (UInt16)((breader[28] << 8) + breader[29]);
            VP3S = (UInt16)((breader[34] << 8) + breader[35]);
            VP3T = (UInt16)((breader[36] << 8) + breader[37]);
            LEN1 = breader[23];
            LEN2 = breader[31];
            LEN3 = breader[39];
            // The name and type code end with the constructor's fixed values, whatever the buffer
            // held.
            this.Var_Name = "Synchrodata return";
            this.Tp_Code = 0xFE08;
            // The strings are rebuilt last so that they match the numbers just read.
            VP1Str = this.VP1S.ToString("X4"); VP1TStr = VP1T.ToString("X4");
            VP2Str = this.VP2S.ToString("X4"); VP2TStr = VP2T.ToString("X4");
            VP3Str = this.VP3S.ToString("X4"); VP3TStr = VP3T.ToString("X4");
        }

        /// <summary>
        /// Fills bytes 14 to 40 of the base buffer. Bytes 14 and 15 get the type code 0xFE08,
        /// big-endian. Then come three 8-byte groups at 16, 24 and 32, each laid out as 0xFE, flag
        /// byte, S value high then low, T value high then low, 0, length. With VP2S = 0x0102 and
        /// LEN2 = 2, bytes 24 to 31 read FE, TP_ON_C, 01, 02, then two T bytes, then 00, 02.
        /// </summary>
        public override byte[] GetByte()
        {
            Byte[] bt = base.GetByte();
            bt[14] = 0XFE; bt[15] = 0x08; bt[16] = 0xFE;
            bt[17] = TP_ON; bt[18] = (Byte)(VP1S >> 8);
            bt[19] = (Byte)(VP1S); bt[20] =(Byte)(VP1T >> 8);
            bt[21] = (Byte)(VP1T); bt[22] = 0; bt[23] =LEN1;
            bt[24] = 0xFE; bt[25] = TP_ON_C; bt[26] = (Byte)(VP2S >> 8);
            bt[27] = (Byte)(VP2S); bt[28] = (Byte)(VP2T >> 8);
            bt[29] = (Byte)(VP2T); bt[30] = 0; bt[31] = LEN2;
            bt[32] = 0xFE; bt[33] = TP_OFF; bt[34] = (Byte)(VP3S >> 8);
            bt[35] = (Byte)(VP3S); bt[36] = (Byte)(VP3T >> 8);
            bt[37] = (Byte)(VP3T); bt[38] = 0; bt[39] = LEN3;
            bt[40] = 0;
            return bt;
        }        
        /// <summary>
        /// Copies the base members and all numeric fields, then sets the strings from the numbers.
        /// The copy's text therefore matches its values even if the source's text did not.
        /// </summary>
        public override InputBase Clone()
        {
            Key_DO_Ret result = new Key_DO_Ret();
            result.AreaEnd = this.AreaEnd;
            result.AreaStart = this.AreaStart;
            result.Pic_Id = this.Pic_Id;
            result.Pic_Next = this.Pic_Next;
            result.Pic_On = this.Pic_On;
            result.Var_Name = this.Var_Name;
            result.Keying = this.Keying;
            result.KeyCode = this.KeyCode;
            result.IVRing = this.IVRing;
            result.IVRCode = this.IVRCode;
            result.IVRLen = this.IVRLen;

            result.TP_ON = this.TP_ON;
            result.TP_ON_C =this.TP_ON_C;
            result.TP_OFF = this.TP_OFF;
            result.VP1S = this.VP1S;
            result.VP1T = this.VP1T;
            result.LEN1 = this.LEN1;
            result.VP2S = this.VP2S;
            result.VP2T = this.VP2T;
            result.LEN2 =this.LEN2;
            result.VP3S = this.VP3S;
            result.VP3T = this.VP3T;
            result.LEN3 = this.LEN3;
            result.VP1Str = this.VP1S.ToString("X4"); result.VP1TStr = this.VP1T.ToString("X4");
            result.VP2Str = this.VP2S.ToString("X4"); result.VP2TStr = this.VP2T.ToString("X4");
            result.VP3Str = this.VP3S.ToString("X4"); result.VP3TStr = this.VP3T.ToString("X4");
            result.ini1 = this.ini1;
            result.ini2 = this.ini2;
            result.ini3 = this.ini3;
            return result;
        }

        /// <summary>
        /// Builds the same copy as Clone(), member for member.
        /// </summary>
        public override InputBase Clone(string VarAdder)
        {
            Key_DO_Ret result = new Key_DO_Ret();
            result.AreaEnd = this.AreaEnd;
            result.AreaStart = this.AreaStart;
            result.Pic_Id = this.Pic_Id;
            result.Pic_Next = this.Pic_Next;
            result.Pic_On = this.Pic_On;
            result.Var_Name = this.Var_Name;
            result.Keying = this.Keying;
            result.KeyCode = this.KeyCode;
            result.IVRing = this.IVRing;
            result.IVRCode = this.IVRCode;
            result.IVRLen = this.IVRLen;

            result.TP_ON = this.TP_ON;
            result.TP_ON_C = this.TP_ON_C;
            result.TP_OFF = this.TP_OFF;
            result.VP1S = this.VP1S;
            result.VP1T = this.VP1T;
            result.LEN1 = this.LEN1;
            result.VP2S = this.VP2S;
            result.VP2T = this.VP2T;
            result.LEN2 = this.LEN2;
            result.VP3S = this.VP3S;
            result.VP3T = this.VP3T;
            result.LEN3 = this.LEN3;
            result.VP1Str = this.VP1S.ToString("X4"); result.VP1TStr = this.VP1T.ToString("X4");
            result.VP2Str = this.VP2S.ToString("X4"); result.VP2TStr = this.VP2T.ToString("X4");
            result.VP3Str = this.VP3S.ToString("X4"); result.VP3TStr = this.VP3T.ToString("X4");
            result.ini1 = this.ini1;
            result.ini2 = this.ini2;
            result.ini3 = this.ini3;
            return result;
        }
    }
}
