/*
 * Defines a touch control that keeps a target address, key code, mode byte, type code and hex data
 * pack, and turns them to and from a 32-byte record. CreatFromStream fills the object from a
 * record, and GetByte writes it back on top of what the base class writes. The hex-text properties
 * VarStrPoint and KeyValue parse into their numeric twins, and FEorFD and Tp_Code keep each other
 * in step. The serialization constructor and GetObjectData save the same fields to design files,
 * and Clone copies them into a new instance.
 */
using System;
using System.Drawing.Drawing2D;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class ParamCofig : InputBase
    {
        public override string Desc
        {
            get
            {
                // Desc falls back to a fixed label when no name is set; CreatFromStream copies it
                // into Var_Name.
                if (Var_Name == "")
                    return "Parameter Config.";
                else
                    return Var_Name;
            }
        }
        /// <summary>
        /// Written unchanged into byte 16 of every record by GetByte; CreatFromStream does not read
        /// that byte back.
        /// </summary>
        public byte ConstByte = 0xFE;
        
        /// <summary>
        /// PLC数据目标地址
        /// </summary>
        private UInt16 _Var_Point;

        private string _VarStrPoint;
        private string _KeyValue;
        private UInt16 _Tp_Code = 0xFE07;
        private bool _FEorFD = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ParamCofig()
        {
            // Setting FEorFD to true also sets Tp_Code to 0xFE07, so a new control starts with
            // that type code.
            BaseTouch = false;
            Data_pack = "";
            FEorFD = true;
        }
        public override InputBase New()
        {
            return new ParamCofig();
        }

        public override String[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // Row of picture id, address as "0x" plus four hex digits (e.g. 0x1A2B), type label
            // and name; Var_Name is set to "" first so a null name never reaches the row.
            return new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "Parameter Config", this.Var_Name };
        }
        /// <summary>
        /// 文件载入构造函数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ParamCofig(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Any failure in the outer block is swallowed, so fields read before it keep their
            // loaded values and the rest keep constructor defaults.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                this.VP_Mode = info.GetByte("VP_Mode");
                this.Key_Code = info.GetUInt16("Key_Code");
                this.BaseTouch = info.GetBoolean("BaseTouch");
                // The text fields are rebuilt as four-digit hex so they match the loaded numbers,
                // e.g. Key_Code 0x00A5 gives "00A5".
                KeyValue = Key_Code.ToString("X4");
                VarStrPoint = Var_Point.ToString("X4"); //实际值要以输入目标地址为准
                this.Data_pack =(string) info.GetValue("Data_pack",typeof(string));
                // A stream without an FEorFD entry throws here; catching it keeps the default
                // true, so Tp_Code stays 0xFE07.
                try
                {

                    FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("VP_Mode", VP_Mode);
            info.AddValue("Key_Code", Key_Code);
            info.AddValue("BaseTouch", BaseTouch);
            info.AddValue("Data_pack", Data_pack);
            // Tp_Code is not stored by this method; on load it comes back through FEorFD.
            info.AddValue("FEorFD", FEorFD);
        }
        public  UInt16 Var_Point{
            get { return _Var_Point; }
               set { _Var_Point = value; }
        }
       

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                UInt16 dtmp = 0;
                // Text that is not valid hex leaves Var_Point at its old value while the text
                // keeps the new string; "1A2B" sets 0x1A2B.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out dtmp))
                {
                    Var_Point = dtmp;
                }
            }
        }
        string _Data_pack = "";
        public string Data_pack
        {
            get { return _Data_pack; }
            set { _Data_pack = value; }
        }
        byte _VP_Mode = 0;
        public byte VP_Mode
        {
            get { return _VP_Mode; }
            set { _VP_Mode = value; }
        }
        UInt16 _Key_Code = 0;
        public UInt16 Key_Code
        {
            get { return _Key_Code; }
            set { _Key_Code = value; }
        }
        public string KeyValue
        {
            get
            {
                return this._KeyValue;
            }
            set
            {
                this._KeyValue = value;
                UInt16 itmp = 0;
                // Same rule as VarStrPoint: only valid hex updates Key_Code.
                if (UInt16.TryParse(_KeyValue, System.Globalization.NumberStyles.HexNumber, null, out itmp))
                {
                    Key_Code = itmp;
                }
            }
        }
        bool _BaseTouch = false;
        public bool BaseTouch
        {
            get { return _BaseTouch; }
            set { _BaseTouch = value; }
        }
        public override UInt16 Tp_Code
        {
            get
            {
                return _Tp_Code;

            }
            // Together with FEorFD this pins the code to one of two values: 0xFE07 sets FEorFD
            // true, and anything else sets it false, which rewrites the code to 0xF907. Setting
            // 0x1234 thus ends at 0xF907. The inequality check stops the mutual setter calls once
            // the value settles.
            set
            {
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xFE07)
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
                    Tp_Code = 0xFE07;
                }
                else
                    Tp_Code = 0xF907;
            }
        }
        public override byte[] TargetBytes
        {
            get
            {
                // A fresh all-zero 32-byte array on every read.
                byte[] settarget = new byte[32];
                return settarget;
            }
        }
        public override void CreatFromStream(byte[] breader)
        {
            

            base.CreatFromStream(breader);
            // Bytes 14 and 15 hold the type code high byte first: 0xFE then 0x07 give 0xFE07.
            Tp_Code = (UInt16)((breader[14] << 8) + breader[15]); //1-142
            VP_Mode = breader[17]; //1-144
            // Appends rather than replaces, so this expects the empty pack a new instance has; the
            // 14 bytes become 28 hex characters, with zero bytes included as "00".
            for (int i = 18; i < 32; i++)
                Data_pack+=breader[i].ToString("X2");
            
            // Runs the type code through FEorFD, so any code other than 0xFE07 is stored as
            // 0xF907.
            if (Tp_Code == 0xFE07)
                FEorFD = true;
            else
                FEorFD = false;
            Var_Name = Desc;
        }
        public byte [] DataPack_Chk(){
            string str = Data_pack;
            if (Data_pack.Length % 2 == 1)
            {
                str = Data_pack.PadLeft(Data_pack.Length + 1, '0');
            }
            // Each pair of hex characters becomes one byte: "0A1B" gives {0x0A, 0x1B}; a non-hex
            // pair makes Convert.ToByte throw FormatException.
            byte[] barr = new byte[str.Length / 2];
            for (int i = 0; i < str.Length / 2; i++)
            {
                barr[i] = Convert.ToByte(str.Substring(2 * i, 2), 16);
            }
            return barr;
        }
        public override byte[] GetByte()
        {
            byte[] setarr = base.GetByte();
            byte[] datpack = DataPack_Chk();
            // Record layout from byte 14 on: type code high byte, then low byte, then the
            // constant, then the mode, then the data pack.
            setarr[14] = (byte)(Tp_Code >> 8);
            setarr[15] = (byte)(Tp_Code);
            setarr[16] = ConstByte;
            setarr[17] = VP_Mode;
            int i = 0;
            for(; i < datpack.Length; i++)
                setarr[18+i] = datpack[i];
            // Bytes after the pack up to 31 are zeroed, e.g. a two-byte pack fills bytes 18–19 and
            // clears 20–31.
            i = 18 + datpack.Length;
            for (; i < 32; i++)
                setarr[i] = 0;
            return setarr;
        }
        public override InputBase Clone()
        {
            ParamCofig newObj = new ParamCofig();
            newObj.AreaEnd = AreaEnd;
            newObj.AreaStart = AreaStart;
            newObj.Key_Code = Key_Code;
            newObj.Pic_Id = Pic_Id;
            newObj.Pic_Next = Pic_Next;
            newObj.Pic_On = Pic_On;
            newObj.Var_Point = Var_Point;
            newObj.VP_Mode = VP_Mode;
            // Setting the text fields re-parses them into the same numbers, which keeps text and
            // value in step.
            newObj.KeyValue = Key_Code.ToString("X4");
            newObj.VarStrPoint = Var_Point.ToString("X4");
            newObj.Data_pack = Data_pack;
            newObj.Keying = this.Keying;
            newObj.KeyCode = this.KeyCode;
            newObj.IVRing = this.IVRing;
            newObj.IVRCode = this.IVRCode;
            newObj.IVRLen = this.IVRLen;
            newObj.FEorFD = this.FEorFD;
            newObj.BaseTouch = this.BaseTouch;
            return newObj;
        }
        public override InputBase Clone(string VarAdder)
        {
            ParamCofig newObj = new ParamCofig();
            newObj.AreaEnd = AreaEnd;
            newObj.AreaStart = AreaStart;
            newObj.Key_Code = Key_Code;
            newObj.Pic_Id = Pic_Id;
            newObj.Pic_Next = Pic_Next;
            newObj.Pic_On = Pic_On;
            newObj.Var_Point = Var_Point;
            newObj.VP_Mode = VP_Mode;
            newObj.KeyValue = Key_Code.ToString("X4");
            newObj.VarStrPoint = Var_Point.ToString("X4");
            newObj.Data_pack = Data_pack;
            // Applied after the copied address, so valid hex in VarAdder replaces Var_Point;
            // invalid text keeps the copied address but leaves that text showing.
            newObj.VarStrPoint = VarAdder;
            newObj.Keying = this.Keying;
            newObj.KeyCode = this.KeyCode;
            newObj.IVRing = this.IVRing;
            newObj.IVRCode = this.IVRCode;
            newObj.IVRLen = this.IVRLen;
            newObj.FEorFD = this.FEorFD;
            newObj.BaseTouch = this.BaseTouch;
            return newObj;
        }
    }

}
