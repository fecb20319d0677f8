/*
 * Keeps the settings of one ShowBase display element and moves them between three forms: .NET
 * binary serialization (the SerializationInfo constructor and GetObjectData), a fixed big-endian
 * byte record (GetData writes Data, CreatFromByte reads a byte array at the same offsets), and
 * copies made by the two Clone overloads. VarStrPoint and VarDis_Positon are text views that parse
 * hex or "x,y" input into Var_Point and Var_Position, so the text is rebuilt wherever the number
 * is loaded directly. SetPosition splits a rectangle into a start corner (Var_Position,
 * Var_Position1) and an end corner (Var_Position2), which GetData later writes out.
 */
using System;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;
using System.Drawing;
namespace BizDraw.ConfigShow
{
    [Serializable]
    public class IconPageTrans : ShowBase
    {
        /// <summary>
        /// Sets the defaults a new element starts with; the "0,0" text goes through the
        /// VarDis_Positon setter, which parses it and sets Var_Position to (0,0). The serialization
        /// constructor does not call this one, so these defaults do not apply to loaded objects.
        /// </summary>
        public IconPageTrans()
        {
            Icon_lib = 23;
            BackMode = 0;
            Filter_Set = 0;
            ICONLight = 0;
            BackLight = 0;
            VarDis_Positon = "0,0";
        }
        private bool RunFlag_;
        public bool RunFlag//更新标志
        {
            get { return RunFlag_; }
            set { RunFlag_ = value; }
        }
        private int RunValue_;
        public int RunValue//运行参数
        {
            get { return RunValue_; }
            set { RunValue_ = value; }
        }

        public override ShowBase New()
        {
            return new IconPageTrans();
        }
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly empty; a null Var_Name is
        /// returned as null, which is why GetPoint replaces null with "" first.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Icon Page Tran";
                else
                    return Var_Name;
            }
        }
        /// <summary>
        /// Builds a five-column row: picture id, the variable address and the description address
        /// as "0x" plus four upper-case hex digits (Var_Point 300 gives "0x012C"), the name, and
        /// the type label. A null Var_Name is stored back as "" so later reads of the name and Desc
        /// do not see null.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            string[] ss = new string[5];
            ss[0] = Pic_Id.ToString();
            ss[1] = "0x" + Var_Point.ToString("X4");
            ss[2] = "0x" + Desc_Point.ToString("X4");
            ss[4] = "Icon Page Tran";
            ss[3] = Var_Name.ToString();
            return ss;
        }
        /// <summary>
        /// Returns four strings: two fixed leading values, then DataConfig and the current hex
        /// address text, in that order.
        /// </summary>
        public override string[] GetInitData()
        {
            return new string[] { "3", "2", DataConfig, VarStrPoint};
        }
        /// <summary>
        /// Rebuilds the element from the keys written by GetObjectData. It chains to the base
        /// serialization constructor, not to the parameterless one, so any field not read here
        /// starts at zero or null.
        /// </summary>
        public IconPageTrans(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads run in sequence inside one try with an empty catch: the first missing or
            // wrongly typed key throws and every read after it is skipped silently, so a stream
            // lacking "BackMode" also leaves ICONLight through ICON_ID at zero and the
            // VarDis_Positon1/2 texts null.
            try
            {

                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                V_Min = info.GetUInt16("V_Min");
                V_Max = info.GetUInt16("V_Max");
                Icon_Min = info.GetUInt16("Icon_Min");
                Icon_Max = info.GetUInt16("Icon_Max");
                Icon_lib = info.GetByte("Icon_lib");
                Mode = info.GetByte("Mode");
                // The display texts are not serialized; they are rebuilt from the numbers just
                // read, and assigning VarDis_Positon re-parses the text back into the same
                // Var_Position.
                VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
                VarStrPoint = Var_Point.ToString("X4");
                BackMode = info.GetByte("BackMode");
                ICONLight = info.GetByte("ICONLight");
                BackLight = info.GetByte("BackLight");
                Filter_Set = info.GetByte("Filter_Set");
                Var_Position1 = (Cpoint)info.GetValue("Var_Position1", typeof(Cpoint));
                Var_Position2 = (Cpoint)info.GetValue("Var_Position2", typeof(Cpoint));

                // Var_Position1 and Var_Position2 get their "x,y" texts only here, because their
                // own text setters do not touch the points.
                VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
                VarDis_Positon1 = Var_Position1.X + "," + Var_Position1.Y;
                VarDis_Positon2 = Var_Position2.X + "," + Var_Position2.Y;
                Move_Mode = info.GetByte("Move_Mode");
                ICON_ID = info.GetUInt16("ICON_ID");       
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every field the serialization constructor reads, under the same key names; a key
        /// renamed on one side only makes loading stop at that key. RunFlag, RunValue and the text
        /// views are not stored.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("V_Min", V_Min);
            info.AddValue("V_Max", V_Max);
            info.AddValue("Icon_Min", Icon_Min);
            info.AddValue("Icon_Max", Icon_Max);
            info.AddValue("Icon_lib", Icon_lib);
            info.AddValue("Mode", Mode);
            info.AddValue("BackMode", BackMode);
            info.AddValue("ICONLight", ICONLight);
            info.AddValue("BackLight", BackLight);
            info.AddValue("Filter_Set", Filter_Set);
            info.AddValue("Var_Position1", Var_Position1);
            info.AddValue("Var_Position2", Var_Position2);
            info.AddValue("Move_Mode", Move_Mode);
            info.AddValue("ICON_ID", ICON_ID);
        }
        private string _VarStrPoint;
        private string _VarDis_Positon;

        private ushort Var_Point_;
        public ushort Var_Point
        {
            get { return Var_Point_; }
            set { Var_Point_ = value; }
        }
        /// <summary>
        /// Editable hex view of Var_Point. The text is always kept, but Var_Point changes only when
        /// it parses as a hex ushort with no prefix: "1A2" gives 0x01A2, while "0x1A2", "G1" or
        /// "12345" (over 0xFFFF) leave Var_Point as it was.
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                ushort value_ = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out value_))
                {
                    Var_Point = value_;
                }
            }
        }
        private Cpoint Var_Position_;
        public Cpoint Var_Position
        {
            get { return Var_Position_; }
            set { Var_Position_ = value; }
        }
        /// <summary>
        /// Editable "x,y" view of Var_Position. The setter splits on commas and parses the first
        /// two parts as decimals, so "100,40" gives X=100, Y=40 and any extra parts are ignored;
        /// text without a comma or with a non-number throws, and values outside 0 to 65535 wrap in
        /// the ushort cast.
        /// </summary>
        public string VarDis_Positon
        {
            get
            {
                return _VarDis_Positon;
            }
            set
            {
                _VarDis_Positon = value;
                string[] positon = _VarDis_Positon.Split(',');
                int x = int.Parse(positon[0]);
                int y = int.Parse(positon[1]);
                Cpoint cp;
                cp.X = (ushort)x;
                cp.Y = (ushort)y;
                Var_Position = cp;
            }

        }
        private ushort V_Min_;
        public ushort V_Min
        {
            get { return V_Min_; }
            set { V_Min_ = value; }
        }

        private ushort V_Max_;
        public ushort V_Max
        {
            get { return V_Max_; }
            set { V_Max_ = value; }
        }

        private ushort Icon_Min_;
        public ushort Icon_Min
        {
            get { return Icon_Min_; }
            set { Icon_Min_ = value; }
        }

        private ushort Icon_Max_;
        public ushort Icon_Max
        {
            get { return Icon_Max_; }
            set { Icon_Max_ = value; }
        }

        private byte Icon_lib_;
        public byte Icon_lib
        {
            get { return Icon_lib_; }
            set { Icon_lib_ = value; }
        }

        private byte Mode_;
        public byte Mode
        {
            get { return Mode_; }
            set { Mode_ = value; }
        }


        private byte BackMode_;
        public byte BackMode
        {
            get { return BackMode_; }
            set { BackMode_ = value; }
        }

        private byte ICONLight_;
        public byte ICONLight
        {
            get { return ICONLight_; }
            set { ICONLight_ = value; }
        }

        private byte BackLight_;
        public byte BackLight
        {
            get { return BackLight_; }
            set { BackLight_ = value; }
        }

        private byte Filter_Set_;
        public byte Filter_Set
        {
            get { return Filter_Set_; }
            set { Filter_Set_ = value; }
        }

        private byte Move_Mode_;
        public byte Move_Mode
        {
            get { return Move_Mode_; }
            set { Move_Mode_ = value; }
        }

        private ushort ICON_ID_;
        public ushort ICON_ID
        {
            get { return ICON_ID_; }
            set { ICON_ID_ = value; }
        }


        private Cpoint Var_Position1_;
        public Cpoint Var_Position1
        {
            get { return Var_Position1_; }
            set { Var_Position1_ = value; }
        }
        private string _VarDis_Positon1;
        /// <summary>
        /// Unlike VarDis_Positon, this setter only stores the text; Var_Position1 is not changed by
        /// it.
        /// </summary>
        public string VarDis_Positon1
        {
            get
            {
                return _VarDis_Positon1;
            }
            set
            {
                _VarDis_Positon1 = value;
            }

        }

        private Cpoint Var_Position2_;
        public Cpoint Var_Position2
        {
            get { return Var_Position2_; }
            set { Var_Position2_ = value; }
        }
        private string _VarDis_Positon2;
        /// <summary>
        /// Stores the text only; Var_Position2 is set by SetPosition, CreatFromByte,
        /// deserialization or Clone.
        /// </summary>
        public string VarDis_Positon2
        {
            get
            {
                return _VarDis_Positon2;
            }
            set
            {
                _VarDis_Positon2 = value;
            }

        }

        /// <summary>
        /// Top-left of the rectangle goes to Var_Position and Var_Position1, bottom-right to
        /// Var_Position2, so a rectangle at (10,20) sized 100x50 gives (10,20) and (110,70).
        /// Coordinates are cast to ushort, so negative ones wrap to large values; the
        /// VarDis_Positon texts are not updated here.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint cp;
            cp.X = (ushort)rect.Left;
            cp.Y = (ushort)rect.Top;
            Var_Position = cp;
            Var_Position1 = Var_Position;

            Cpoint cp1;
            cp1.X = (ushort)rect.Right;
            cp1.Y = (ushort)rect.Bottom;
            Var_Position2 = cp1;

            base.SetPosition(rect);
        }

        public override ushort Id
        {
            get { return 23047; }
        }

        /// <summary>
        /// Fills the record after the base part: two fixed bytes at 4 and 5, then each 16-bit value
        /// high byte first, so Var_Point 0x1234 puts 0x12 in Data[6] and 0x34 in Data[7]. Offsets
        /// run to 21 and must stay in step with CreatFromByte. BackMode, ICONLight, BackLight and
        /// the V_ and Icon_ ranges are not written, and Var_Position1 supplies the start corner.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[4] = 0;
            Data[5] = 9;
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            Data[8] = Icon_lib;
            Data[9] = Mode;
            Data[10] = Filter_Set;
            Data[11] = Move_Mode;
            Data[12] = (byte)(ICON_ID >> 8);
            Data[13] = (byte)ICON_ID;
            Data[14] = (byte)(Var_Position1.X >> 8);
            Data[15] = (byte)Var_Position1.X;
            Data[16] = (byte)(Var_Position1.Y >> 8);
            Data[17] = (byte)Var_Position1.Y;
            Data[18] = (byte)(Var_Position2.X >> 8);
            Data[19] = (byte)Var_Position2.X;
            Data[20] = (byte)(Var_Position2.Y >> 8);
            Data[21] = (byte)Var_Position2.Y;
        }

        /// <summary>
        /// Reads the record laid out by GetData; bt needs at least 22 bytes or indexing throws.
        /// Each pair is combined high byte first, so bytes 0x01 and 0xF4 give 500.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            // Rebuilds the hex text so VarStrPoint matches the loaded address; its setter parses
            // it back to the same value.
            VarStrPoint = Var_Point.ToString("X4");
            Icon_lib = bt[8];
            Mode = bt[9];
            Filter_Set = bt[10];
            Move_Mode = bt[11];
            ICON_ID = (ushort)((bt[12] << 8) + bt[13]);
            ushort x = (ushort)((bt[14] << 8) + bt[15]);
            ushort y = (ushort)((bt[16] << 8) + bt[17]);
            Cpoint cp;
            cp.X = x;
            cp.Y = y;
            // The start corner is stored in both Var_Position and Var_Position1, as SetPosition
            // does; the VarDis_Positon text is left unchanged.
            Var_Position = cp;
            Var_Position1 = Var_Position;
            x = (ushort)((bt[18] << 8) + bt[19]);
            y = (ushort)((bt[20] << 8) + bt[21]);
            Cpoint cp1;
            cp1.X = x;
            cp1.Y = y;
            Var_Position2 = cp1;
        }
        /// <summary>
        /// Copies the settings field by field into a new element, overwriting the defaults its
        /// parameterless constructor set.
        /// </summary>
        public override ShowBase Clone()
        {
            IconPageTrans iv = new IconPageTrans();
            iv.Desc_Point = Desc_Point;
            iv.Icon_lib = Icon_lib;
            iv.Icon_Max = Icon_Max;
            iv.Icon_Min = Icon_Min;
            iv.Mode = Mode;
            iv.Pic_Id = Pic_Id;
            iv.V_Max = V_Max;
            iv.V_Min = V_Min;
            iv.Var_Point = Var_Point;
            iv.Var_Position = Var_Position;
            iv.Var_MS = Var_MS;
            iv.ICOFileName = ICOFileName;
            // Assigning the text re-parses it into the Var_Position already copied, so both agree;
            // the VarDis_Positon1/2 texts are not copied.
            iv.VarDis_Positon = Var_Position.X + "," + Var_Position.Y;         
            iv.VarStrPoint = Var_Point.ToString("X4");
            iv.Desc_Point = Desc_Point;
            iv.VarDescAddress = VarDescAddress;
            iv.DataConfig = DataConfig;
            iv.DataLen = DataLen;       
            iv.BackMode = BackMode;      
            iv.ICONLight = ICONLight;      
            iv.BackLight = BackLight;     
            iv.Filter_Set = Filter_Set;     
            iv.Var_Position1 = Var_Position1;     
            iv.Var_Position2 = Var_Position2;     
            iv.Move_Mode = Move_Mode;
            iv.ICON_ID = ICON_ID;
            return iv;     
        }
        /// <summary>
        /// Same copy as Clone(), but the new element's address text is then set to VarAdder. If
        /// VarAdder parses as hex, e.g. "2000", the copy's Var_Point becomes 0x2000; otherwise it
        /// keeps the source address while showing VarAdder.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            IconPageTrans iv = new IconPageTrans();
            iv.Desc_Point = Desc_Point;
            iv.Icon_lib = Icon_lib;
            iv.Icon_Max = Icon_Max;
            iv.Icon_Min = Icon_Min;
            iv.Mode = Mode;
            iv.Pic_Id = Pic_Id;
            iv.V_Max = V_Max;
            iv.V_Min = V_Min;
            iv.Var_Point = Var_Point;
            iv.Var_Position = Var_Position;
            iv.Var_MS = Var_MS;
            iv.ICOFileName = ICOFileName;
            iv.VarDis_Positon = Var_Position.X + "," + Var_Position.Y;         
            iv.VarStrPoint = Var_Point.ToString("X4");
            iv.Desc_Point = Desc_Point;
            iv.VarDescAddress = VarDescAddress;
            // Must come after the Var_Point copy and the first VarStrPoint assignment, or those
            // would overwrite the new address.
            iv.VarStrPoint = VarAdder;
            iv.DataConfig = DataConfig;
            iv.DataLen = DataLen;       
            iv.BackMode = BackMode;      
            iv.ICONLight = ICONLight;      
            iv.BackLight = BackLight;     
            iv.Filter_Set = Filter_Set;     
            iv.Var_Position1 = Var_Position1;     
            iv.Var_Position2 = Var_Position2;     
            iv.Move_Mode = Move_Mode;
            iv.ICON_ID = ICON_ID;
            return iv;     
        }
    }
}
