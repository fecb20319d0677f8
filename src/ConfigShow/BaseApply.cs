/*
 * Special-application display (14-file record 0x5A23, toolbox type 113; edited by frm_BaseApply,
 * which binds Var_Name, VarDescAddress, Var_MS and VarStrPoint). The record holds only the variable
 * address; the importers place it at (0,0).
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class BaseApply : ShowBase
    {
        /// <summary>
        /// Last text given to VarStrPoint, kept even when it is not valid hex.
        /// </summary>
        private string _VarStrPoint;

        public BaseApply()
        {
        }

        public override ShowBase New()
        {
            return new BaseApply();
        }

        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "Base Apply";
                else return Var_Name;
            }
        }

        /// <summary>
        /// Fixed; the record code does not depend on any property.
        /// </summary>
        public override ushort Id
        {
            get { return 0x5A23; }
        }

        public ushort Var_Point { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p;
                // Only text that parses as 16-bit hex changes Var_Point, e.g. "0100" gives 256.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_Point = p;
            }
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            // Entries are page, variable address and description address as 0x plus four hex
            // digits, name, caption; a null name is first replaced by "".
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name, "Base Apply" };
        }

        public BaseApply(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A missing Var_Point key is swallowed, so data saved without it still loads.
            try
            {
                VarStrPoint = info.GetUInt16("Var_Point").ToString("X4");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
        }

        /// <summary>6-7 Var_Point.</summary>
        public override void GetData()
        {
            base.GetData();
            // Byte 5 is set to 1, then the address goes high byte first: 0x0102 gives 01 at 6 and
            // 02 at 7.
            Data[5] = 1;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Read through the text form so VarStrPoint and Var_Point both match the record: 0x12,
            // 0x34 give "1234".
            VarStrPoint = ((bt[6] << 8) + bt[7]).ToString("X4");
        }

        public override ShowBase Clone()
        {
            // MemberwiseClone would share Data with the original, so the copy gets its own 32-byte
            // buffer.
            BaseApply c = (BaseApply)MemberwiseClone();
            c.Data = new byte[32];
            return c;
        }

        public override ShowBase Clone(string VarAdder)
        {
            ShowBase c = Clone();
            // VarAdder replaces the copied address when it parses as hex.
            c.VarStrPoint = VarAdder;
            return c;
        }
    }
}
