/*
 * Holds the settings of an image animation element: start and end picture numbers, a frame time
 * byte, a library id byte and a further end value. The settings are saved through .NET
 * serialization, where GetObjectData writes named values and the serialization constructor reads
 * them back under the same keys. They are also converted to and from the panel byte layout, where
 * GetData fills bytes 4 to 15 of Data and CreatFromByte reads bytes 8 to 15. Two-byte values are
 * stored high byte first.
 */
using System;
using System.Runtime.Serialization;
namespace BizDraw.ConfigShow
{
    [Serializable]
    public class ImageAnimateShow : ShowBase
    {
        #region Public Property
        ushort _Pic_Begin;
        public override string Desc
        {
            get
            {
                // Only an empty Var_Name gets the default label; any other value, including null,
                // is returned as it stands.
                if (base.Var_Name == "")
                    return "Image Animation";
                else
                    return Var_Name;
            }
        }
        public ushort Pic_Begin
        {
            get { return _Pic_Begin; }
            set { _Pic_Begin = value; }
        }
        ushort _Pic_End;
        public ushort Pic_End
        {
            get { return _Pic_End; }
            set { _Pic_End = value; }
        }

        byte _Frame_Time;
        public byte Frame_Time
        {
            get { return _Frame_Time; }
            set { _Frame_Time = value; }
        }

        byte _ICL_LIB_ID;
        public byte ICL_LIB_ID
        {
            get { return _ICL_LIB_ID; }
            set { _ICL_LIB_ID = value; }
        }

        ushort _Pic_End_Exp;
        public ushort Pic_End_Exp
        {
            get { return _Pic_End_Exp; }
            set { _Pic_End_Exp = value; }
        }

        /// <summary>
        /// Every instance reports the same fixed id, whatever its settings.
        /// </summary>
        public override ushort Id
        {
            get { return 0x5A04; }
        }
        #endregion

        #region Public Function
        /// <summary>
        /// 初始化设置为1
        /// </summary>
        public ImageAnimateShow()
        {
            // A new element starts with a frame time of 1; loading from serialization or bytes
            // overwrites it.
            Frame_Time = 1;
        }
        public override ShowBase New()
        {
            return new ImageAnimateShow();
        }
        public ImageAnimateShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Values are read in order, so if one key is missing the exception stops the reads
            // there: earlier values stay set and later ones keep their defaults.
            try
            {
                Pic_Begin = (ushort)info.GetUInt16("Pic_Begin");
                Pic_End = (ushort)info.GetUInt16("Pic_End");
                Frame_Time = (byte)info.GetByte("Frame_Time");
                ICL_LIB_ID = (byte)info.GetByte("ICL_LIB_ID");
                Pic_End_Exp = (ushort)info.GetUInt16("Pic_End_Exp");
            }
            catch (Exception ex)
            {
            }

        }
        public override string[] GetPoint()
        {
            // Null is turned into an empty string so the Var_Name.ToString() call below cannot
            // throw.
            if (Var_Name == null)
                Var_Name = "";
            // The row holds the picture id, an empty column, Desc_Point as 0x plus four hex digits
            // (0x1A2 gives "0x01A2"), the name and a fixed type label.
            return new string[] { Pic_Id.ToString(), "", "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "Image Animation" };
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base values are written first, and every key here must match the key the
            // serialization constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("Pic_Begin", Pic_Begin);
            info.AddValue("Pic_End", Pic_End);
            info.AddValue("Frame_Time", Frame_Time);
            info.AddValue("ICL_LIB_ID", ICL_LIB_ID);
            info.AddValue("Pic_End_Exp", Pic_End_Exp);
        }
        public override void GetData()
        {
            // The base fills Data first; the writes below then set bytes 4 to 15, replacing
            // anything the base put there.
            base.GetData();
            this.Data[4] = 0;
            // Bytes 4 to 7 always take the fixed values 0, 0x05, 0, 0.
            this.Data[5] = 0x05;
            this.Data[6] = 0;
            this.Data[7] = 0;
            // High byte first: Pic_Begin 300 (0x012C) gives Data[8] = 0x01 and Data[9] = 0x2C.
            this.Data[8] = (byte)(Pic_Begin >> 8);
            this.Data[9] = (byte)(Pic_Begin);
            this.Data[10] = (byte)(Pic_End >> 8);
            this.Data[11] = (byte)(Pic_End);
            this.Data[12] = (Frame_Time);
            this.Data[13] = ICL_LIB_ID;
            this.Data[14] = (byte)(Pic_End_Exp >> 8);
            this.Data[15] = (byte)(Pic_End_Exp);

        }
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // This reverses GetData: bt[8] = 0x01 and bt[9] = 0x2C give 256 + 44 = 300. bt needs
            // at least 16 bytes, or indexing throws.
            Pic_Begin = (ushort)((bt[8] << 8) + bt[9]);
            Pic_End = (ushort)((bt[10] << 8) + bt[11]);
            Frame_Time = bt[12];
            Pic_End_Exp = (ushort)((bt[14] << 8) + bt[15]);
            ICL_LIB_ID = bt[13];

        }
        public override ShowBase Clone()
        {
            // Builds a new instance and copies the settings and base values field by field.
            ImageAnimateShow bnew = new ImageAnimateShow();
            bnew.Desc_Point = this.Desc_Point;
            bnew.Frame_Time = this.Frame_Time;
            bnew.Pic_Begin = this.Pic_Begin;
            bnew.Pic_End = this.Pic_End;
            bnew.Pic_Id = this.Pic_Id;
            bnew.Desc_Point = this.Desc_Point;
            bnew.VarDescAddress = this.VarDescAddress;
            bnew.DataConfig = this.DataConfig;
            bnew.DataLen = this.DataLen;
            bnew.Pic_End_Exp = this.Pic_End_Exp;
            bnew.ICL_LIB_ID = this.ICL_LIB_ID;
            return bnew;
        } 
        public override ShowBase Clone(string VarAdder)
        {
            ImageAnimateShow bnew = new ImageAnimateShow();
            bnew.Desc_Point = this.Desc_Point;
            bnew.Frame_Time = this.Frame_Time;
            bnew.Pic_Begin = this.Pic_Begin;
            bnew.Pic_End = this.Pic_End;
            bnew.Pic_Id = this.Pic_Id;
            bnew.Desc_Point = this.Desc_Point;
            bnew.VarDescAddress = this.VarDescAddress;
            // Unlike Clone(), this copy takes the given address text as its VarStrPoint.
            bnew.VarStrPoint = VarAdder;


            bnew.DataConfig = this.DataConfig;
            bnew.DataLen = this.DataLen;
            bnew.Pic_End_Exp = this.Pic_End_Exp;
            bnew.ICL_LIB_ID = this.ICL_LIB_ID;
            return bnew;
        }
        #endregion
    }
}
