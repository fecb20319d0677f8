/*
 * Configures a touch input that returns a key value to a variable address (Var_Point) using a
 * register mode byte. The address is kept both as a number and as hex text in VarStrPoint; setting
 * the text also updates the number whenever it parses. Settings are saved with GetObjectData and
 * restored by the serialization constructor. In the panel byte form, GetByte takes the base buffer
 * and writes bytes 16 to 19, and CreatFromStream reads bytes 17 to 19 back. It then rebuilds the
 * text so both forms agree.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class TouchReturn : BizDraw.ConfigInput.InputBase
    {
        #region Public Property
        public override string Desc
        {
            get
            {
                return "按键值返回";
            }
        }
        /// <summary>
        /// GetByte writes this value to byte 16, but CreatFromStream does not read it back.
        /// </summary>
        public byte ConstByte = 0xFE;
        /// <summary>
        /// 变量地址
        /// </summary>
        ushort _Var_Point;
        /// <summary>
        /// 变量地址
        /// </summary>
        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }

        string _VarStrPoint;
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                UInt16 ntemp = 0;
                // The text is parsed as plain hex digits: "1A2B" gives 0x1A2B. Null text, non-hex
                // text, or text with a "0x" prefix fails to parse; the text is still stored, but
                // Var_Point keeps its old value.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out ntemp))
                {
                    Var_Point = ntemp;
                }
            }
        }
        /// <summary>
        /// 寄存器模式
        /// </summary>
        byte _VP_Mode;
        /// <summary>
        /// 寄存器模式
        /// </summary>
        public byte VP_Mode
        {
            get { return _VP_Mode; }
            set { _VP_Mode = value; }
        }


        /// <summary>
        /// One 32-byte array per instance; TargetBytes returns this same array each time, so all
        /// callers share it.
        /// </summary>
        byte[] bbt = new byte[32];
        public override byte[] TargetBytes
        {
            get
            {
                return bbt;
            }
        }


        #endregion


        #region Public Function
        /// <summary>
        /// 构造方法
        /// </summary>
        public TouchReturn()
            : base()
        {
        }
        public override InputBase New()
        {
            return new TouchReturn();
        }
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            // The row holds the picture id, the address as 0x plus four hex digits, a fixed label
            // and the name.
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "按键值返回", Var_Name };
        }
        /// <summary>
        /// 序列化构造
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public TouchReturn(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // If a key is missing, the exception is caught: values already read stay set and
                // the rest keep their defaults.
                Var_Point = (ushort)info.GetUInt16("Var_Point");
                VP_Mode = (byte)info.GetByte("VP_Mode");
                // This rebuilds the text so it matches the loaded address; the setter reparses it
                // to the same number.
                VarStrPoint = Var_Point.ToString("X4");
            }
            catch
            {
            }
        }
        public override void SetPosition(Rectangle rect)
        {
            base.SetPosition(rect);
        }
        /// <summary>
        /// 序列化
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("VP_Mode", VP_Mode);
        }
      
        #region 数据转换
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // High byte first: breader[17] = 0x12 and breader[18] = 0x34 give 0x1234, and the text
            // becomes "1234".
            Var_Point =(UInt16)(( breader[17]<<8) + breader[18]);
            VP_Mode = breader[19];
            VarStrPoint = Var_Point.ToString("X4");
        }
        /// <summary>
        /// 转换为字节流数据
        /// </summary>
        /// <returns></returns>
        public override byte[] GetByte()
        {
            // The base buffer must hold at least 20 bytes for the writes below.
            byte[] bt = base.GetByte();
            bt[16] = ConstByte;
            bt[17] = (byte)(Var_Point >> 8);
            bt[18] = (byte)(Var_Point );
            bt[19] = VP_Mode;
            return bt;
        }
        #endregion
        public override InputBase Clone()
        {
            TouchReturn bret = new TouchReturn();
            bret.VP_Mode = this.VP_Mode;
            bret.Var_Point = this.Var_Point;
            // Text built from the copied address parses back to the same number, so Var_Point is
            // unchanged.
            bret.VarStrPoint = Var_Point.ToString("X4");
            return bret;
        }
        public override InputBase Clone(string VarAdder)
        {
            TouchReturn bret = new TouchReturn();
            bret.VP_Mode = this.VP_Mode;
            bret.Var_Point = this.Var_Point;
            bret.VarStrPoint = Var_Point.ToString("X4");
            // The given text replaces the copied one; if it parses as hex, it also replaces the
            // copied Var_Point.
            bret.VarStrPoint = VarAdder;
            return bret;
        }

        #endregion

    }
}
