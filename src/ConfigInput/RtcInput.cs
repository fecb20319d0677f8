/*
 * Touch area that lets the user set the screen's clock (13-file type 0xFE04/0xFD04, toolbox type 5).
 * No dialog edits it, so its 32-byte record is the common header, 0xFE at byte 16 and zeros; the
 * screen brings up its own clock keyboard.
 */
using System;
using System.Runtime.Serialization;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class RtcInput : InputBase
    {
        private ushort _Tp_Code = 0xFE04;
        private byte[] bbt = new byte[32];

        public RtcInput()
        {
        }

        public override string Desc
        {
            get
            {
                if (this.Var_Name == "")
                    return "RTC Input";
                else
                    return this.Var_Name;
            }
        }

        public override InputBase New()
        {
            return new RtcInput();
        }

        public override ushort Tp_Code
        {
            get { return _Tp_Code; }
            set { _Tp_Code = value; }
        }

        /// <summary>True: 0xFE04, the screen uploads the change; false: 0xFD04.</summary>
        public bool FEorFD
        {
            get { return (_Tp_Code >> 8) == 0xFE; }
            set { _Tp_Code = (ushort)(value ? 0xFE04 : 0xFD04); }
        }

        public override byte[] TargetBytes
        {
            get { return bbt; }
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x0000", "RTC Input", Var_Name };
        }

        public RtcInput(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                FEorFD = info.GetBoolean("FEorFD");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("FEorFD", FEorFD);
        }

        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            Tp_Code = (ushort)((breader[14] << 8) + breader[15]);
        }

        public override byte[] GetByte()
        {
            byte[] b = base.GetByte();
            Array.Clear(b, 16, 16);
            b[16] = 0xFE;
            return b;
        }

        public override InputBase Clone()
        {
            RtcInput c = (RtcInput)MemberwiseClone();
            c.bbt = new byte[32];
            return c;
        }

        public override InputBase Clone(string VarAdder)
        {
            return Clone();
        }
    }
}
