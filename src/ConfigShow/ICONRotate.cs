/*
 * Models one rotating-icon display element and converts its addresses, positions, value and angle
 * ranges and mode bytes between three forms. GetData packs the fields big-endian into bytes 6 to
 * 29 of the base Data buffer, and CreatFromByte reads the same offsets back. GetObjectData and the
 * serialization constructor store the fields under named keys. Two text properties mirror numeric
 * fields: VarStrPoint parses hex into Var_Point, and VarDis_Positon parses "x,y" into Xc and Yc,
 * so each load path reassigns these strings after the numbers.
 */
using System;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;
using System.Drawing;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class ICONRotate : ShowBase
    {
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty; any other value, null
        /// included, is returned unchanged.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Icon Rotation";
                else
                    return Var_Name;
            }
        }
        /// <summary>
        /// Assigning "0,0" goes through the VarDis_Positon setter, so Xc and Yc start at zero and
        /// the position text is never null.
        /// </summary>
        public ICONRotate()
        {
            Icon_lib = 23;
            Filter_Set = 0;
            VarDis_Positon = "0,0";
        }
        public override ShowBase New()
        {
                return new ICONRotate();
        }
        /// <summary>
        /// Returns picture id, variable and descriptor addresses as 0x plus four upper-case hex
        /// digits (47 gives "0x002F"), name, then a fixed type label. A null Var_Name is replaced
        /// first so its ToString cannot throw.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            string[] Data = new string[5];
            Data[0] = this.Pic_Id.ToString();
            Data[1] = "0x" + Var_Point.ToString("X4");
            Data[2] = "0x" + Desc_Point.ToString("X4");
            Data[4] = "Icon Rotation";
            Data[3] = Var_Name.ToString();
            return Data;
        }

        /// <summary>
        /// If a key is missing or has the wrong type, reading stops there and the exception is
        /// swallowed, so the remaining fields keep their defaults. VP_Mode goes through its setter
        /// so DataLen is rebuilt, and both strings are regenerated from the numbers just read.
        /// </summary>
        public ICONRotate(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.ICon_ID = info.GetUInt16("ICon_ID");
                this.Icon_lib = info.GetByte("Icon_lib");
                this.VP_Mode = info.GetByte("VP_Mode");
                this.Xc = info.GetUInt16("Xc");
                this.Yc = info.GetUInt16("Yc");
                this.ICon_Xc = info.GetUInt16("ICon_Xc");
                this.ICon_Yc = info.GetUInt16("ICon_Yc");
                this.V_Begain = info.GetInt32("V_Begain");
                this.V_End = info.GetInt32("V_End");
                this.AL_Begain = info.GetUInt16("AL_Begain");
                this.AL_End = info.GetUInt16("AL_End");
                this.Mode = info.GetByte("Mode");
                this.VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString();
                this.VarStrPoint = this.Var_Point.ToString("X4");
                this.Filter_Set = info.GetByte("Filter_Set");
            }
            catch
            { 
            }
        }
        /// <summary>
        /// DataLen and the two text properties are not stored; loading rebuilds them from VP_Mode,
        /// Xc, Yc and Var_Point.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("ICon_ID", this.ICon_ID);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Xc", this.Xc);
            info.AddValue("Yc", this.Yc);
            info.AddValue("ICon_Xc", this.ICon_Xc);
            info.AddValue("ICon_Yc", this.ICon_Yc);
            info.AddValue("V_Begain", this.V_Begain);
            info.AddValue("V_End", this.V_End);
            info.AddValue("AL_Begain", this.AL_Begain);
            info.AddValue("AL_End", this.AL_End);
            info.AddValue("VP_Mode", VP_Mode);
            info.AddValue("Mode", Mode);
            info.AddValue("Filter_Set", this.Filter_Set);
        }
        /// <summary>
        /// Takes the rectangle's top-left corner, cast to ushort, so a negative coordinate wraps
        /// (Left -1 becomes 65535). Xc and Yc are set directly, not through VarDis_Positon.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint p = default(Cpoint);
            p.X = (ushort)rect.Left;
            p.Y = (ushort)rect.Top;
            Var_Position = p;
            Xc = Var_Position.X;
            Yc = Var_Position.Y;
            base.SetPosition(rect);
        }
        
        private string _VarStrPoint;
        /// <summary>
        /// 变量标识
        /// </summary>
        public ushort Var_Point { get; set; }
        /// <summary>
        /// 变量标识
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            // Stores the text in every case but updates Var_Point only when it parses as hex that
            // fits 16 bits: "1A2F" sets 6703, while "XYZ" or "10000" leaves Var_Point unchanged.
            set
            {
                _VarStrPoint = value;
                ushort ot = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out ot))
                {
                    Var_Point = ot;
                }
            }
        }
        /// <summary>
        /// 位置
        /// </summary>
        public Cpoint Var_Position { get; set; }
        private string _VarDis_Positon;
        /// <summary>
        /// 位置
        /// </summary>
        public string VarDis_Positon
        {
            get
            {
                return _VarDis_Positon;
            }
            // Expects decimal "x,y": "120,45" sets Xc 120 and Yc 45. Parts after the second are
            // ignored, a missing comma or non-numeric part throws, and values are cast to ushort.
            set
            {
                _VarDis_Positon = value;
                string[] DataPiont = _VarDis_Positon.Split(',');
                int Curveheigth = int.Parse(DataPiont[0]);
                int Curvewidth = int.Parse(DataPiont[1]);
                Xc = (ushort)Curveheigth;
                Yc = (ushort)Curvewidth;
            }
        }
        /// <summary>
        /// Writing this directly skips the VP_Mode setter, but the getter recomputes DataLen from
        /// it on every read.
        /// </summary>
        public byte FVP_Mode; 
        public ushort ICon_ID { get; set; }
        public ushort ICon_Xc { get; set; }
        public ushort ICon_Yc { get; set; }
        public ushort Xc { get; set; }
        public ushort Yc { get; set; }
        public Int32 V_Begain { get; set; }
        public Int32 V_End { get; set; }
        public ushort AL_Begain { get; set; }
        public ushort AL_End { get; set; }
        /// <summary>
        /// Maps mode 0, 1 and 2 to DataLen 3, 2 and 1, and any other value to 0. The getter repeats
        /// the mapping, so reading VP_Mode, as GetData and Clone do, also resets DataLen.
        /// </summary>
        public byte VP_Mode
        {
            get
            {
                DataLen = 0;
                if (FVP_Mode == 0)
                {
                    DataLen = 3;
                }
                if (FVP_Mode == 1)
                {
                    DataLen = 2;
                }
                else if (FVP_Mode == 2)
                {
                    DataLen = 1;
                }
                return FVP_Mode;
            }
            set
            {
                FVP_Mode = value;
                if (value == 0)
                {
                    DataLen = 3;
                }
                else if (value == 1)
                {
                    DataLen = 2;
                }
                else if (value == 2)
                {
                    DataLen = 1;
                }
                else
                    DataLen = 0;
            }
        }
        /// <summary>
        /// DataLen here reflects the last VP_Mode read or write, or a later direct assignment.
        /// </summary>
        public override string[] GetInitData()
        {
            string[] Init = new string[4] { DataLen.ToString(), "2", DataConfig, VarStrPoint };
            return Init;
        }
        /// <summary>
        /// 图片指向ILC库编号
        /// </summary>
        public byte Icon_lib { get; set; }
        public byte Filter_Set { get; set; }
        public override ushort Id
        {
            get
            {
                return 0x5A05;
            }
        }
        public byte Mode { get; set; }//0正向1反向
        /// <summary>
        /// Each 16-bit field goes out big-endian at a fixed offset that CreatFromByte must match:
        /// Var_Point 0x1234 gives byte 6 = 0x12 and byte 7 = 0x34. V_Begain and V_End are Int32,
        /// but only their low 16 bits are written.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0;
            Data[5] = 12;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)(Var_Point);
            Data[8] = (byte)(ICon_ID >> 8);
            Data[9] = (byte)(ICon_ID); 
            Data[10] = (byte)(ICon_Xc >> 8);
            Data[11] = (byte)(ICon_Xc);
            Data[12] = (byte)(ICon_Yc >> 8);
            Data[13] = (byte)(ICon_Yc);
            Data[14] = (byte)(Xc >> 8);
            Data[15] = (byte)(Xc);
            Data[16] = (byte)(Yc >> 8);
            Data[17] = (byte)(Yc);
            Data[18] = (byte)(V_Begain >> 8);
            Data[19] = (byte)(V_Begain);
            Data[20] = (byte)(V_End >> 8);
            Data[21] = (byte)(V_End);
            Data[22] = (byte)(AL_Begain >> 8);
            Data[23] = (byte)(AL_Begain);
            Data[24] = (byte)(AL_End >> 8);
            Data[25] = (byte)(AL_End);
            Data[26] = VP_Mode;
            Data[27] = (Icon_lib);
            Data[28] = Mode;
            Data[29] = Filter_Set;
        }
        /// <summary>
        /// The range values are read back through short, so a stored -5 (bytes FF FB) returns as
        /// -5, while 40000 written by GetData returns as -25536.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            ICon_ID = (ushort)((bt[8] << 8) + bt[9]);
            ICon_Xc = (ushort)((bt[10] << 8) + bt[11]);
            ICon_Yc = (ushort)((bt[12] << 8) + bt[13]);
            Xc = (ushort)((bt[14] << 8) + bt[15]);
            Yc = (ushort)((bt[16] << 8) + bt[17]);
            V_Begain = (short)((bt[18] << 8) + bt[19]);
            V_End = (short)((bt[20] << 8) + bt[21]);
            AL_Begain =(ushort)( (bt[22] << 8) + bt[23]);
            AL_End = (ushort)((bt[24] << 8) + bt[25]);
            VP_Mode = (bt[26] );
            Icon_lib = bt[27];
            // A null library file leaves ICOFileName as it was.
            string library = IconLibraryFile(Icon_lib);
            if (library != null)
                ICOFileName = library;
            Mode = bt[28];
            Filter_Set = bt[29];
            // Regenerating the strings keeps the text properties in step with the numbers just
            // read.
            VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString();
            VarStrPoint = this.Var_Point.ToString("X4");
        }
        /// <summary>
        /// Setters run in the listed order, so VP_Mode first sets DataLen and the later DataLen
        /// assignment then overwrites it with the source value. Members not listed, Var_Name among
        /// them, keep a new instance's values.
        /// </summary>
        public override ShowBase Clone()
        {
            return new ICONRotate()
            {
                Var_Point = this.Var_Point,
                Var_Position = this.Var_Position,
                ICon_ID = this.ICon_ID,
                Icon_lib = this.Icon_lib,
                Xc = this.Xc,
                Yc = this.Yc,
                ICon_Xc = this.ICon_Xc,
                ICon_Yc = this.ICon_Yc,
                V_Begain = this.V_Begain,
                V_End = this.V_End,
                AL_Begain = this.AL_Begain,
                AL_End = this.AL_End,
                VP_Mode = this.VP_Mode,
                Mode = this.Mode,
                Var_MS = this.Var_MS,
                ICOFileName = this.ICOFileName,
                VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString(),
                VarStrPoint = this.Var_Point.ToString("X4"),
                Desc_Point = this.Desc_Point,
                VarDescAddress = this.VarDescAddress,
                DataConfig = this.DataConfig,
                DataLen = this.DataLen,
                Filter_Set = this.Filter_Set,
            };
        }

        /// <summary>
        /// Same copy as Clone(), except that the address text then becomes VarAdder. If VarAdder
        /// parses as hex, Var_Point takes that value; otherwise Var_Point keeps the copied value
        /// while VarStrPoint shows VarAdder.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            ICONRotate ctr = new ICONRotate();
            ctr.Var_Point = this.Var_Point;
            ctr.Var_Position = this.Var_Position;
            ctr.ICon_ID = this.ICon_ID;
            ctr.Icon_lib = this.Icon_lib;
            ctr.Xc = this.Xc;
            ctr.Yc = this.Yc;
            ctr.ICon_Xc = this.ICon_Xc;
            ctr.ICon_Yc = this.ICon_Yc;
            ctr.V_Begain = this.V_Begain;
            ctr.V_End = this.V_End;
            ctr.AL_Begain = this.AL_Begain;
            ctr.AL_End = this.AL_End;
            ctr.VP_Mode = this.VP_Mode;
            ctr.Mode = this.Mode;
            ctr.Var_MS = this.Var_MS;
            ctr.ICOFileName = this.ICOFileName;
            ctr.VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString();
            ctr.VarStrPoint = this.Var_Point.ToString("X4");
            ctr.Desc_Point = this.Desc_Point;
            ctr.VarDescAddress = this.VarDescAddress;
            ctr.VarStrPoint = VarAdder;
            ctr.DataConfig = this.DataConfig;
            ctr.DataLen = this.DataLen;
            ctr.Filter_Set = this.Filter_Set;
            return ctr;
        }
    }
}
