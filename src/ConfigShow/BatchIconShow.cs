/*
 * Holds the settings of one batch icon display item and converts them between three forms: .NET
 * serialization, a byte packet and an editable copy. The item has three 16-bit variable addresses,
 * a data count, and an icon source, library and id. GetData writes these big-endian into bytes 4
 * to 17 of the base Data buffer, and CreatFromByte reads the same layout back. Each address also
 * has a hex text property. Setting the text updates the number only when the text parses as hex.
 * The serialization constructor and GetObjectData use the same key names, so a field added to one
 * must be added to the other.
 */
using System;
using BizDraw.ConfigInput;
using System.Runtime.Serialization;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class BatchIconShow : ShowBase
    {
        /// <summary>
        /// Setting VarDis_Positon to "0,0" runs its setter, which also sets Var_Position to (0,0).
        /// </summary>
        public BatchIconShow()
            : base()
        {
            Icon_lib = 23;
            VarDis_Positon = "0,0";
        }

        /// <summary>
        /// These hold the hex text of Var_Point, Var_Point1 and Var_Point2. The VarStrPoint setters
        /// keep each number in step with its text.
        /// </summary>
        string _VarStrPoint;
        string _VarStrPoint1;
        string _VarStrPoint2;
        string _VarDis_Positon;
        bool _RunFlag;
        Int32 _RunValue;
        public bool RunFlag { get => _RunFlag; set => _RunFlag = value; }
        public Int32 RunValue { get => _RunValue; set => _RunValue = value; }


        /// <summary>
        /// Returns a fresh instance with default values, unlike Clone, which copies the current
        /// settings.
        /// </summary>
        public override ShowBase New()
        {
            return new BatchIconShow();
        }


        public override string Desc
        {
            get
            {
                // A null Var_Name does not equal "", so the else branch returns it as null.
                if (Var_Name == "") return "Batch VAR Icon";
                else return Var_Name;
            }
        }

        public override string[] GetPoint()
        {
            // Var_Name is set to "" when null because calling ToString on a null name would throw.
            // For example, Var_Point 0x1A is shown as "0x001A".
            if (this.Var_Name == null) this.Var_Name = "";
            return new string[] { this.Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "0x" + this.Desc_Point.ToString("X4"), this.Var_Name.ToString(), "VAR Icon" };
        }
        public override string[] GetInitData()
        {
            return new string[] { "3", "2", DataConfig, VarStrPoint };
        }


        /// <summary>
        /// All reads run in one try block with an empty catch. If a key is missing, the fields read
        /// after it keep their defaults and no error is reported.
        /// </summary>
        public BatchIconShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                V_Min = info.GetUInt16("V_Min");
                V_Max = info.GetUInt16("V_Max");
                Icon_Min = info.GetUInt16("Icon_Min");
                Icon_Max = info.GetUInt16("Icon_Max");
                Icon_lib = info.GetByte("Icon_lib");
                // The position and hex texts are rebuilt from the numbers just read, so the
                // editable text matches the stored values.
                VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
                VarStrPoint = Var_Point.ToString("X4");


                Var_Point1 = info.GetUInt16("Var_Point1");
                VarStrPoint1 = Var_Point1.ToString("X4");

                Var_Point2 = info.GetUInt16("Var_Point2");
                VarStrPoint2 = Var_Point2.ToString("X4");

                Data_Num = info.GetUInt16("Data_Num");

                Icon_ID = info.GetUInt16("Icon_ID");
                Icon_Source = info.GetByte("Icon_Source");
            }
            catch { }
        }

        /// <summary>
        /// Writes under the same key names that the deserializing constructor reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("V_Min", this.V_Min);
            info.AddValue("V_Max", this.V_Max);
            info.AddValue("Icon_Min", this.Icon_Min);
            info.AddValue("Icon_Max", this.Icon_Max);
            info.AddValue("Icon_lib", this.Icon_lib);

            info.AddValue("Var_Point1", this.Var_Point1);
            info.AddValue("Var_Point2", this.Var_Point2);
            info.AddValue("Data_Num", this.Data_Num);


            info.AddValue("Icon_ID", this.Icon_ID);
            info.AddValue("Icon_Source", this.Icon_Source);
        }

        /// <summary>
        /// Stores the rectangle's top-left corner as Var_Position. The UInt16 casts wrap negative
        /// coordinates, so -1 becomes 65535.
        /// </summary>
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint cp = new Cpoint();
            cp.X = (UInt16)(rect.Left);
            cp.Y = (UInt16)(rect.Top);
            this.Var_Position = cp;
            base.SetPosition(rect);
        }

        UInt16 _Var_Point;
        public UInt16 Var_Point { get => _Var_Point; set => _Var_Point = value; }

        /// <summary>
        /// The text is stored as given, even when it does not parse. On a parse failure (for
        /// example "", "G1", a "0x" prefix or a value above FFFF) Var_Point keeps its old value.
        /// "1A2B" sets Var_Point to 6699.
        /// </summary>
        public override string VarStrPoint
        {
            get
            {
                return this._VarStrPoint;
            }
            set
            {
                this._VarStrPoint = value;
                UInt16 vl = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out vl))
                {
                    Var_Point = vl;
                }
            }
        }

        UInt16 _Var_Point1;
        public UInt16 Var_Point1 { get => _Var_Point1; set => _Var_Point1 = value; }

        /// <summary>
        /// Works the same way as VarStrPoint, but for Var_Point1.
        /// </summary>
        public string VarStrPoint1
        {
            get
            {
                return this._VarStrPoint1;
            }
            set
            {
                this._VarStrPoint1 = value;
                UInt16 vl = 0;
                if (UInt16.TryParse(_VarStrPoint1, System.Globalization.NumberStyles.HexNumber, null, out vl))
                {
                    Var_Point1 = vl;
                }
            }
        }

        UInt16 _Var_Point2;
        public UInt16 Var_Point2 { get => _Var_Point2; set => _Var_Point2 = value; }

        /// <summary>
        /// Works the same way as VarStrPoint, but for Var_Point2.
        /// </summary>
        public string VarStrPoint2
        {
            get
            {
                return this._VarStrPoint2;
            }
            set
            {
                this._VarStrPoint2 = value;
                UInt16 vl = 0;
                if (UInt16.TryParse(_VarStrPoint2, System.Globalization.NumberStyles.HexNumber, null, out vl))
                {
                    Var_Point2 = vl;
                }
            }
        }

        UInt16 _Data_Num;
        public UInt16 Data_Num { get => _Data_Num; set => _Data_Num = value; }




        /// <summary>
        /// Written unchanged into byte 14 of the packet by GetData.
        /// </summary>
        byte _Icon_Source = 0;
        /// <summary>
        /// 数值/ 地址
        /// </summary>
        public byte Icon_Source { get => _Icon_Source; set => _Icon_Source = value; }
        byte _Icon_lib;
        public byte Icon_lib { get => _Icon_lib; set => _Icon_lib = value; }

        UInt16 _Icon_ID;
        public UInt16 Icon_ID { get => _Icon_ID; set => _Icon_ID = value; }
        Cpoint _Var_Position;
        public Cpoint Var_Position { get => _Var_Position; set => _Var_Position = value; }

        /// <summary>
        /// Expects "x,y" text. A null value, a missing comma or a non-numeric part throws from
        /// Split, the indexing or int.Parse. The UInt16 casts wrap in an unchecked context, so
        /// "70000,5" gives X = 4464.
        /// </summary>
        public string VarDis_Positon
        {
            get
            {
                return this._VarDis_Positon;
            }
            set
            {
                _VarDis_Positon = value;



                string[] ps = _VarDis_Positon.Split(',');
                int x = int.Parse(ps[0]);
                int y = int.Parse(ps[1]);
                Cpoint sp = new Cpoint();
                sp.X = (UInt16)x;
                sp.Y = (UInt16)y;
                this.Var_Position = sp;
            }
        }

        UInt16 _V_Min;
        public UInt16 V_Min { get => _V_Min; set => _V_Min = value; }
        UInt16 _V_Max;
        public UInt16 V_Max { get => _V_Max; set => _V_Max = value; }
        UInt16 _Icon_Min;
        public UInt16 Icon_Min { get => _Icon_Min; set => _Icon_Min = value; }
        UInt16 _Icon_Max;
        public UInt16 Icon_Max { get => _Icon_Max; set => _Icon_Max = value; }
        byte _Mode;
        public byte Mode { get => _Mode; set => _Mode = value; }
        byte _BackMode = 0;
        public byte BackMode { get => _BackMode; set => _BackMode = value; }
        Byte _ICONLight = 0;
        public byte ICONLight { get => _ICONLight; set => _ICONLight = value; }
        byte _BackLight = 0;
        public byte BackLight { get => _BackLight; set => _BackLight = value; }
        byte _Filter_Set = 0;
        public byte Filter_Set { get => _Filter_Set; set => _Filter_Set = value; }


        /// <summary>
        /// This fixed value is returned for every instance of this type.
        /// </summary>
        public override ushort Id
        {
            get { return 0x5A09; }
        }

        /// <summary>
        /// base.GetData runs first, so the writes below take precedence in bytes 4 to 17. Each
        /// 16-bit value is stored high byte first: Var_Point 0x1234 puts 0x12 in byte 6 and 0x34 in
        /// byte 7.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            this.Data[4] = 0x00;
            this.Data[5] = 0x06;

            this.Data[6] = (byte)(Var_Point >> 8);
            this.Data[7] = (byte)Var_Point;
            this.Data[8] = (byte)(Var_Point1 >> 8);
            this.Data[9] = (byte)Var_Point1;
            this.Data[10] = (byte)(Var_Point2 >> 8);
            this.Data[11] = (byte)Var_Point2;

            this.Data[12] = (byte)(Data_Num >> 8);
            this.Data[13] = (byte)Data_Num;
            this.Data[14] = Icon_Source;
            this.Data[15] = Icon_lib;
            this.Data[16] = (byte)(Icon_ID >> 8);
            this.Data[17] = (byte)Icon_ID;
        }

        /// <summary>
        /// Mirrors the layout written by GetData, but bytes 4 and 5 are not read. bt needs at least
        /// 18 bytes or the indexing throws. The hex texts are refreshed afterward so they match the
        /// decoded numbers.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            Var_Point1 = (UInt16)((bt[8] << 8) + bt[9]);
            Var_Point2 = (UInt16)((bt[10] << 8) + bt[11]);
            Data_Num = (UInt16)((bt[12] << 8) + bt[13]);

            Icon_Source = bt[14];
            Icon_lib = bt[15];
            Icon_ID = (UInt16)((bt[16] << 8) + bt[17]);
            VarStrPoint = Var_Point.ToString("X4");
            VarStrPoint1 = Var_Point1.ToString("X4");
            VarStrPoint2 = Var_Point2.ToString("X4");
        }
        /// <summary>
        /// Copies the settings field by field. Assigning VarDis_Positon re-parses the text built
        /// from Var_Position and assigns the same coordinates again.
        /// </summary>
        public override ShowBase Clone()
        {
            BatchIconShow obj = new BatchIconShow();
            obj.Desc_Point = Desc_Point;

            obj.Icon_lib = Icon_lib;
            obj.Icon_Max = Icon_Max;
            obj.Icon_Min = Icon_Min;

            obj.Mode = Mode;

            obj.Pic_Id = Pic_Id;

            obj.V_Max = V_Max;
            obj.V_Min = V_Min;
            obj.Var_Point = Var_Point;
            obj.Var_Position = Var_Position;
            obj.Var_MS = Var_MS;
            obj.ICOFileName = ICOFileName;

            obj.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            obj.VarStrPoint = Var_Point.ToString("X4");
            obj.Desc_Point = Desc_Point;
            obj.VarDescAddress = VarDescAddress;

            obj.DataConfig = DataConfig;
            obj.DataLen = DataLen;

            obj.Var_Point1 = Var_Point1;
            obj.Var_Point2 = Var_Point2;

            obj.Data_Num = Data_Num;


            obj.Icon_ID = Icon_ID;
            obj.Icon_Source = Icon_Source;

            return obj;
        }

        /// <summary>
        /// Works like Clone, except VarStrPoint is assigned twice and VarAdder, the later value,
        /// wins. If VarAdder is not valid hex, the text becomes VarAdder but Var_Point keeps the
        /// copied value.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            BatchIconShow obj = new BatchIconShow();
            obj.Desc_Point = Desc_Point;

            obj.Icon_lib = Icon_lib;
            obj.Icon_Max = Icon_Max;
            obj.Icon_Min = Icon_Min;

            obj.Mode = Mode;

            obj.Pic_Id = Pic_Id;

            obj.V_Max = V_Max;
            obj.V_Min = V_Min;
            obj.Var_Point = Var_Point;
            obj.Var_Position = Var_Position;
            obj.Var_MS = Var_MS;
            obj.ICOFileName = ICOFileName;

            obj.VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
            obj.VarStrPoint = Var_Point.ToString("X4");
            obj.Desc_Point = Desc_Point;
            obj.VarDescAddress = VarDescAddress;
            obj.VarStrPoint = VarAdder;
            obj.DataConfig = DataConfig;
            obj.DataLen = DataLen;

            obj.Var_Point1 = Var_Point1;
            obj.Var_Point2 = Var_Point2;

            obj.Data_Num = Data_Num;


            obj.Icon_ID = Icon_ID;
            obj.Icon_Source = Icon_Source;
            return obj;
        }
    }
}
