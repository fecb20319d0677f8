/*
 * Describes an icon display driven by a variable. It keeps a variable address, a screen position,
 * a value range V_Min–V_Max, an icon range Icon_Min–Icon_Max, an icon library, a mode and
 * background settings. GetObjectData and the serialization constructor save and restore these by
 * key, GetData packs them into the 32-byte Data record, and CreatFromByte unpacks that record. The
 * address is held both as Var_Point and as hex text in VarStrPoint, and the position both as
 * Var_Position and as "x,y" text in VarDis_Positon. Each load and copy path sets the text form
 * after the value so the two agree. The record code from Id changes with IsShowOnPopMenu.
 */
using System;
using BizDraw.ConfigInput;
using System.Windows.Forms;
using System.Drawing;
using System.IO;



namespace BizDraw.ConfigShow
{
    [Serializable()]

    public class IconShow : ShowBase
    {



        /// <summary>
        /// Text behind VarStrPoint; it may hold text that did not parse as hex.
        /// </summary>
        private String _VarStrPoint;
        /// <summary>
        /// Text behind VarDis_Positon; the setter parses it into Var_Position.
        /// </summary>
        private String _VarDis_Positon;
        /// <summary>
        /// fp and fq back RunFlag and RunValue. fr through gd back Var_Point through Filter_Set,
        /// one field per property in declaration order.
        /// </summary>
        private bool fp;
        private int fq;
        private UInt16 fr;
        private Cpoint ft;
        private UInt16 fu;
        private UInt16 fv;
        private UInt16 fw;
        private UInt16 fx;
        private byte fy;
        private byte fz;
        private byte ga;
        private byte gb;
        private byte gc;
        private byte gd;


        public IconShow()
        {

            // These defaults apply only to new objects; deserialized and record-built ones take
            // their values from the data.
            Icon_lib = 23;

            BackMode = 0;
            Filter_Set = 0;
            ICONLight = 0;
            BackLight = 0;

            // Goes through the setter, so Var_Position becomes (0,0) as well.
            VarDis_Positon = "0,0";

            // False makes Id return 0x5A00.
            IsShowOnPopMenu = false;

        }
        /// <summary>
        /// RunFlag and RunValue are left out of GetObjectData, the serialization constructor, both
        /// Clone methods and GetData.
        /// </summary>
        public bool RunFlag
        {
            get
            {
                return fp;
            }
            set
            {
                fp = value;
            }
        }
        public int RunValue
        {
            get
            {
                return fq;
            }
            set
            {
                fq = value;
            }
        }
        public override ShowBase New()
        {
            return new IconShow();
        }

        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "VAR Icon";
                else
                    return Var_Name;
            }
        }
        public override string[] GetPoint()
        {
            // As a side effect a null name is replaced by "" on the object itself.
            if (Var_Name==null)
            {
                Var_Name = "";
            }
            // There are five entries: page, variable address, description address, name, caption.
            // Index 4 is filled before index 3 but the array keeps that order.
            string[] str = new string[5];
            str[0] = Pic_Id.ToString();
            str[1] = "0x" + Var_Point.ToString("X4");
            str[2] = "0x" + Desc_Point.ToString("X4");
            str[4] = "VAR Icon";
            str[3] = Var_Name.ToString();

            return str;
        }
        public override string[] GetInitData()
        {
            // The first two entries are fixed text. The last is the address text as last set, not
            // reformatted from Var_Point.
            string[] str = { "3", "2", DataConfig, VarStrPoint };
            return str;
        }
        public IconShow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Keys are read in order and the first failure ends the block silently. For example,
            // data saved without the background keys keeps BackMode, ICONLight, BackLight and
            // Filter_Set at 0 and IsShowOnPopMenu false.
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
                // Rebuilds the text forms from the values just read, so the dialogs show e.g.
                // "120,48" and "1A2B".
                VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
                VarStrPoint = Var_Point.ToString("X4");

                BackMode = info.GetByte("BackMode");
                ICONLight = info.GetByte("ICONLight");
                BackLight = info.GetByte("BackLight");
                Filter_Set = info.GetByte("Filter_Set");

                IsShowOnPopMenu = info.GetBoolean("IsShowOnPopMenu");
            }
            catch
            {
            }
        }
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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

            info.AddValue("IsShowOnPopMenu", IsShowOnPopMenu);


        }

        public override void SetPosition(Rectangle rect)
        {
            Cpoint pt = new Cpoint();
            // Casting to UInt16 wraps negative coordinates, e.g. -1 becomes 65535.
            pt.X = (UInt16)rect.Left;
            pt.Y = (UInt16)rect.Top;
            Var_Position = pt;
            base.SetPosition(rect);
        }

        public UInt16 Var_Point
        {
            get
            {
                return fr;
            }
            set
            {
                fr = value;
            }
        }

        public override String VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
                UInt16 p;
                // Only text that parses as 16-bit hex updates Var_Point; "1A2B" gives 0x1A2B.
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out p))
                {
                    Var_Point = p;
                }
            }
        }

        public Cpoint Var_Position
        {
            get
            {
                return ft;
            }
            set
            {
                ft = value;
            }
        }

        public String VarDis_Positon
        {
            get
            {
                return _VarDis_Positon;
            }
            set
            {
                // The text is stored before parsing, so a value that throws below still replaces
                // the text.
                _VarDis_Positon = value;

                // Expects "x,y", so "120,48" gives (120,48). Text without a comma throws
                // IndexOutOfRangeException, non-numbers throw FormatException, and anything after
                // a second comma is ignored.
                string[] temp = _VarDis_Positon.Split(',');
                int addr0 = int.Parse(temp[0]);
                int addr1 = int.Parse(temp[1]);
                Cpoint pos = new Cpoint();
                // Values outside 0-65535 wrap in the cast, e.g. 65536 becomes 0.
                pos.X = (UInt16)addr0;
                pos.Y = (UInt16)addr1;
                Var_Position = pos;
            }
        }
        /// <summary>
        /// 数据范围 最小值
        /// </summary>
        public UInt16 V_Min
        {
            get
            {
                return fu;
            }
            set
            {
                fu = value;
            }
        }

        /// <summary>
        /// 数据范围 最大值
        /// </summary>
        public UInt16 V_Max
        {
            get
            {
                return fv;
            }
            set
            {
                fv = value;
            }
        }


        /// <summary>
        ///  显示范围
        /// </summary>
        public UInt16 Icon_Min
        {
            get
            {
                return fw;
            }
            set
            {
                fw = value;
            }
        }

        /// <summary>
        ///  显示范围
        /// </summary>
        public UInt16 Icon_Max
        {
            get
            {
                return fx;
            }
            set
            {
                fx = value;
            }
        }

        public byte Icon_lib
        {
            get
            {
                return fy;
            }
            set { fy = value; }
        }
        public byte Mode
        {
            get
            {
                return fz;
            }
            set { fz = value; }
        }

        ////////////////背景

        public byte BackMode
        {
            get
            {
                return ga;
            }
            set { ga = value; }
        }

        public byte ICONLight
        {
            get
            {
                return gb;
            }
            set { gb = value; }
        }
        public byte BackLight
        {
            get             {
                return gc;
            }
            set { gc = value; }
        }
        public byte Filter_Set
        {
            get
            {
                return gd;
            }
            set { gd = value; }
        }


        public override ushort Id
        {
            get
            {
                // The pop-menu variant uses 0x5F00 and the normal one 0x5A00. GetData and
                // CreatFromByte use the same byte layout for both.
                if (IsShowOnPopMenu)
                    return 0x5F00;
                else
                    return 0x5A00;
            }
        }

        public override void GetData()
        {
            base.GetData();
            // Bytes 4 and 5 are fixed at 0 and 10 for this record.
            Data[4] = 0x00;
            Data[5] = 10;
            // Every 16-bit value is stored high byte first: Var_Point 0x1A2B gives 1A 2B in bytes
            // 6-7.
            Data[6] = (byte)(Var_Point >> 8);
            Data[7] = (byte)Var_Point;
            Data[8] = (byte)(Var_Position.X >> 8);
            Data[9] = (byte)Var_Position.X;
            Data[10] = (byte)(Var_Position.Y >> 8);
            Data[11] = (byte)Var_Position.Y;
            Data[12] = (byte)(V_Min >> 8);
            Data[13] = (byte)V_Min;
            // This changes the property itself, not only the record. V_Min 10 with V_Max 5 writes
            // 00 0A twice and leaves V_Max at 10.
            if (V_Max < V_Min)
                V_Max = V_Min;
            Data[14] = (byte)(V_Max >> 8);
            Data[15] = (byte)V_Max;
            Data[16] = (byte)(Icon_Min >> 8);
            Data[17] = (byte)Icon_Min;
            Data[18] = (byte)(Icon_Max >> 8);
            Data[19] = (byte)Icon_Max;
            Data[20] = Icon_lib;
            Data[21] = Mode;

            // A nonzero BackMode is stored one higher: 0 stays 0, 1 becomes 2 and 2 becomes 3, so
            // this byte is never written as 1.
            Data[22] = (byte)BackMode;
            if (BackMode > 0)
            {
                Data[22]++;
            }

            // Converts a percent to 0-255 with integer division: 50 gives 127 and 100 gives 255.
            // CreatFromByte maps it back with rounding.
            Data[23] = (byte)(255 * ICONLight / 100);
            Data[24] = (byte)(255 * BackLight / 100);

            Data[25] = (byte)Filter_Set;
        }
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);

            // Reads bytes 6-7 high byte first, the reverse of GetData.
            Var_Point = (UInt16)((bt[6] << 8) + bt[7]);

            UInt16 x = (UInt16)((bt[8] << 8) + bt[9]);
            UInt16 y = (UInt16)((bt[10] << 8) + bt[11]);
            Cpoint pt = new Cpoint(); pt.X = x; pt.Y = y;
            Var_Position = pt;
            V_Min = (UInt16)((bt[12] << 8) + bt[13]);
            V_Max = (UInt16)((bt[14] << 8) + bt[15]);
            Icon_Min = (UInt16)((bt[16] << 8) + bt[17]);
            Icon_Max = (UInt16)((bt[18] << 8) + bt[19]);
            Icon_lib = bt[20];

            //根据库文件名读取icon 	
            string library = IconLibraryFile(Icon_lib);
            // A library file name found for Icon_lib replaces ICOFileName; null leaves the
            // previous name.
            if (library != null)
                this.ICOFileName = library;
            Mode = bt[21];

            Var_MS = Var_MS;
            ICOFileName = ICOFileName;

            // Text forms are rebuilt from the unpacked values so VarDis_Positon and VarStrPoint
            // match the record.
            VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
            VarStrPoint = Var_Point.ToString("X4");

            BackMode = bt[22];
            // Undoes GetData's shift: 2 becomes 1 and 3 becomes 2, while both 0 and 1 read as 0.
            if (BackMode > 0)
                BackMode = (byte)(BackMode - 1);
            // Rounds to the nearest percent: 127 gives (12700+127)/255 = 50, so 50% survives a
            // save and reload, and 255 gives 100.
            ICONLight = (byte)((100 * bt[23] + 127) / 255);
            BackLight = (byte)((100 * bt[24] + 127) / 255);
            Filter_Set = (byte)bt[25];
        }

        public override ShowBase Clone()
        {
            // Builds the copy property by property on a new object, so a new property needs a line
            // here and in Clone(string) or copies lose it.
            IconShow newobj = new IconShow();

            newobj.Desc_Point = Desc_Point;
            newobj.Icon_lib = Icon_lib;
            newobj.Icon_Max = Icon_Max;
            newobj.Icon_Min = Icon_Min;
            newobj.Mode = Mode;
            newobj.Pic_Id = Pic_Id;
            newobj.V_Max = V_Max;
            newobj.V_Min = V_Min;
            newobj.Var_Point = Var_Point;
            newobj.Var_Position = Var_Position;

            newobj.Var_MS = Var_MS;
            newobj.ICOFileName = ICOFileName;

            // Text forms are set from the copied values; VarDis_Positon parses back to the same
            // position.
            newobj.VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
            newobj.VarStrPoint = Var_Point.ToString("X4");
            newobj.Desc_Point = Desc_Point;
            newobj.VarDescAddress = VarDescAddress;

            newobj.DataConfig = DataConfig;
            newobj.DataLen = DataLen;
            newobj.BackMode = BackMode;
            newobj.ICONLight = ICONLight;
            newobj.BackLight = BackLight;
            newobj.Filter_Set = Filter_Set;
            newobj.IsShowOnPopMenu = IsShowOnPopMenu;
            return newobj;
        }

        public override ShowBase Clone(string VarAdder)
        {
            IconShow newobj = new IconShow();

            newobj.Desc_Point = Desc_Point;
            newobj.Icon_lib = Icon_lib;
            newobj.Icon_Max = Icon_Max;
            newobj.Icon_Min = Icon_Min;
            newobj.Mode = Mode;
            newobj.Pic_Id = Pic_Id;
            newobj.V_Max = V_Max;
            newobj.V_Min = V_Min;
            newobj.Var_Point = Var_Point;
            newobj.Var_Position = Var_Position;

            newobj.Var_MS = Var_MS;
            newobj.ICOFileName = ICOFileName;

            newobj.VarDis_Positon = Var_Position.X + "," + Var_Position.Y;
            newobj.VarStrPoint = Var_Point.ToString("X4");
            newobj.Desc_Point = Desc_Point;
            newobj.VarDescAddress = VarDescAddress;
            // VarAdder overrides the address copied just above. Text that is not hex leaves the
            // copied Var_Point.
            newobj.VarStrPoint = VarAdder;
            newobj.DataConfig = DataConfig;
            newobj.DataLen = DataLen;
            newobj.BackMode = BackMode;
            newobj.ICONLight = ICONLight;
            newobj.BackLight = BackLight;
            newobj.Filter_Set = Filter_Set;
            newobj.IsShowOnPopMenu = IsShowOnPopMenu;
            return newobj;
        }
    }
}
