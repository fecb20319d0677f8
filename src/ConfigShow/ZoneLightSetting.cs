/*
 * Describes a brightness-adjustment zone element: it holds a variable address, a top-left and a
 * bottom-right corner and a brightness value, and moves them between the editor, .NET binary
 * serialization and the device's word and byte layouts. SetPosition and CreatFromByte fill the
 * corners, and GetData packs the corners, address and brightness into a 32-word array.
 * GetObjectData and the serialization constructor save and restore the same fields by key. The
 * text properties VarStrPoint and VarDis_Positon parse editor input back into numbers, so setting
 * them also changes Var_Point or Var_Position.
 */
using System;

using System.Runtime.Serialization;
using System.Drawing;
using BizDraw.ConfigInput;
// 区域明暗度调节

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class ZoneLightSetting : ShowBase
    {
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty; a null name is
        /// returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Brightness";
                else
                    return Var_Name;
            }
        }

        public ZoneLightSetting()
            : base()
        {

        }

        public override ShowBase New()
        {
          return  new ZoneLightSetting();
        }

        /// <summary>
        /// Builds the five text columns shown for this element: picture id, then variable address
        /// and description address as 0x plus four uppercase hex digits (Var_Point 0x12 gives
        /// "0x0012"), then the name, then the fixed type label. A null name is first replaced by an
        /// empty string, so the name column is never null.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
                this.Var_Name = "";
            string[] Vs = new string[5];
            Vs[0] = this.Pic_Id.ToString();
            Vs[1] = "0x" + this.Var_Point.ToString("X4");
            Vs[2] = "0x" + this.Desc_Point.ToString("X4");
            Vs[4] = "Brightness";
            Vs[3] = this.Var_Name.ToString();
            return Vs;
        }
        private UInt16 dis_Move;
        /// <summary>
        /// 试动距离
        /// </summary>
        public UInt16 Dis_Move
        {
            get { return dis_Move; }
            set { dis_Move = value; }
        }
        private byte mode_Move;
        /// <summary>
        /// 滑动模式
        /// </summary>
        public byte Mode_Move
        {
            get { return mode_Move; }
            set { mode_Move = value; }
        }

        private UInt16 lightNess;
        /// <summary>
        /// 亮度
        /// </summary>
        public UInt16 LightNess
        {
            get { return lightNess; }
            set { lightNess = value; }
        }
        /// <summary>
        /// Restores the fields saved by GetObjectData and rebuilds the display strings from them,
        /// e.g. corner (10,20) becomes "10,20" and address 0x1A becomes "001A". Setting
        /// VarDis_Positon and VarStrPoint parses those strings back, so Var_Position and Var_Point
        /// end with the same values. A missing entry throws; the catch keeps what was read before
        /// it and leaves the rest at their defaults.
        /// </summary>
        public ZoneLightSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            try
            {

                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.Var_Position1 = (Cpoint)info.GetValue("Var_Position1", typeof(Cpoint));
                this.Var_Position2 = (Cpoint)info.GetValue("Var_Position2", typeof(Cpoint));
                this.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
                this.VarDis_Positon1 = this.Var_Position1.X.ToString() + "," + this.Var_Position1.Y.ToString();
                this.VarDis_Positon2 = this.Var_Position2.X.ToString() + "," + this.Var_Position2.Y.ToString();
                this.VarStrPoint = Var_Point.ToString("X4");
                this.LightNess=info.GetUInt16("LightNess");
            }
            catch
            {

            }

        }

        /// <summary>
        /// Writes under the same keys the serialization constructor reads, so the two lists must
        /// stay in step.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Var_Position1", Var_Position1);
            info.AddValue("Var_Position2", Var_Position2);
            info.AddValue("LightNess", LightNess);

        }

        /// <summary>
        /// Stores the rectangle's top-left as both Var_Position and Var_Position1 and its
        /// bottom-right as Var_Position2. For example, a rectangle at (10,20) sized 100 by 50 gives
        /// (10,20) and (110,70). Each coordinate is cast to UInt16, so a negative one wraps to a
        /// large value.
        /// </summary>
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint pt = new Cpoint();
            Cpoint pt1 = new Cpoint();
            pt.X = (UInt16)rect.Left;
            pt.Y = (UInt16)rect.Top;
            this.Var_Position = pt;
            this.Var_Position1 = this.Var_Position;
            pt1.X = (UInt16)rect.Right;
            pt1.Y = (UInt16)rect.Bottom;
            this.Var_Position2 = pt1;
            base.SetPosition(rect);
        }


        UInt16 var_Point=0;
        public UInt16 Var_Point
        {
            get { return var_Point; }
            set { var_Point = value; }
        }
        private string _VarStrPoint = null;
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is kept even when it does not parse, and Var_Point changes only on
                // success. HexNumber accepts bare digits only, so "1A2F" sets 0x1A2F while the
                // "0x1A2F" form from GetPoint does not parse.
                _VarStrPoint = value;
                UInt16 valPoin = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out valPoin))
                {
                    Var_Point = valPoin;
                }

            }
        }
        private Cpoint var_Position;
        public Cpoint Var_Position
        {
            get { return var_Position; }
            set { var_Position = value; }
        }

        private string _VarDis_Positon = null;
        public string VarDis_Positon
        {
            get
            {
                return _VarDis_Positon;
            }
            set
            {
                // Expects "X,Y" in decimal. Text without a comma or with a non-number throws from
                // the indexer or int.Parse, and values outside 0 to 65535 wrap when cast.
                _VarDis_Positon = value;
                string[] strArr = _VarDis_Positon.Split(',');
                int ix = int.Parse(strArr[0]);
                int iy = int.Parse(strArr[1]);
                Cpoint pt = new Cpoint();
               pt.X = (UInt16)ix;
                pt.Y = (UInt16)iy;
                this.Var_Position = pt;
            }
        }
        private Cpoint var_Position1;
        public Cpoint Var_Position1
        {
            get { return var_Position1; }
            set { var_Position1 = value; }
        }
        private string varDis_Positon1;
        public string VarDis_Positon1
        {
            get { return varDis_Positon1; }
            set { varDis_Positon1 = value; }
        }

        private Cpoint var_Position2;
        public Cpoint Var_Position2
        {
            get { return var_Position2; }
            set { var_Position2 = value; }
        }
        private string varDis_Positon2;
        public string VarDis_Positon2
        {
            get { return varDis_Positon2; }
            set { varDis_Positon2 = value; }
        }

      

        public override UInt16 Id
        {
            get
            {
                return 0x5A26;//灯光调节
            }
        }

        public override void GetData()
        {
            base.GetData();
            // Only the first six of the 32 words are filled, in this order: top-left X and Y,
            // address, bottom-right X and Y, brightness. The rest stay zero.
            UInt16[] VarArr = new UInt16[32];
            VarArr[0] = this.Var_Position1.X;
            VarArr[1] = this.Var_Position1.Y;
            VarArr[2] = this.Var_Point;
            VarArr[3] = this.Var_Position2.X;
            VarArr[4] = this.Var_Position2.Y;
            VarArr[5] = this.LightNess;
            Globel.SetData(38, VarArr, ref this.Data[0]);
        }



        /// <summary>
        /// After the base's handling, reads big-endian 16-bit words: bytes 6-7 are the address,
        /// 8-11 the top-left corner and 12-15 the bottom-right, so the array needs at least 16
        /// bytes. For example, bt[6]=0x01 and bt[7]=0x20 give 0x0120.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            this.Var_Point = (ushort)(((UInt16)bt[6] << 8) + bt[7]);
            this.VarStrPoint = this.Var_Point.ToString("X4");
            UInt16 RegX;
            UInt16 RegY;

            RegX = (ushort)(((UInt16)bt[8] << 8) + bt[9]);
            RegY = (ushort)(((UInt16)bt[10] << 8) + bt[11]);
            Cpoint pt = new Cpoint();
            pt.X = RegX;
            pt.Y = RegY;
            this.Var_Position = pt;
            this.Var_Position1 = this.Var_Position;

            RegX = (ushort)(((UInt16)bt[12] << 8) + bt[13]);
            RegY = (ushort)(((UInt16)bt[14] << 8) + bt[15]);

            Cpoint pt1 = new Cpoint();
        
            pt1.X = RegX;
            pt1.Y = RegY;
            this.Var_Position2 = pt1;
            this.LightNess = (ushort)((bt[16] << 8) + bt[17]);
        }


        public override ShowBase Clone()
        {
            ZoneLightSetting result = new ZoneLightSetting();

            result.Var_Point = this.Var_Point;
            result.Var_Position = this.Var_Position;
            result.Var_Position1 = this.Var_Position1;
            result.Var_Position2 = this.Var_Position2;
            result.LightNess = this.LightNess;
            result.VarStrPoint = Var_Point.ToString("X4");
            result.Var_MS = this.Var_MS;
            result.Var_Name = Var_Name;

            result.Desc_Point = Desc_Point;
            result.VarDescAddress = VarDescAddress;

            return result;
        } 
        /// <summary>
        /// VarStrPoint is assigned twice and the second value, VarAdder, wins. If it parses as bare
        /// hex such as "0100", the copy's Var_Point becomes 0x0100; otherwise the copy keeps the
        /// source's address while showing VarAdder.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            ZoneLightSetting result = new ZoneLightSetting();

            result.Var_Point = this.Var_Point;
            result.Var_Position = this.Var_Position;
            result.Var_Position1 = this.Var_Position1;
            result.Var_Position2 = this.Var_Position2;
            result.LightNess = this.LightNess;
            result.Mode_Move =this.Mode_Move;
            result.VarStrPoint = Var_Point.ToString("X4");
            result.Var_MS = this.Var_MS;
            result.Var_Name = Var_Name;
            result.Desc_Point = Desc_Point;
            result.VarDescAddress = VarDescAddress;
            result.VarStrPoint = VarAdder;
            return result;
        }
    }
}
