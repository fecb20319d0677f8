/*
 * Holds the configuration of one basic touch control and converts it to and from a fixed 16-byte
 * record. The record carries a picture id, a touch rectangle or a keypad key, the return and jump
 * menu ids, and a component code. GetByte packs the properties into the record and CreatFromStream
 * unpacks one. In keypad mode both methods share the coordinate table kept by the JsonTool
 * singleton: GetByte appends the rectangle there and stores its index, and CreatFromStream looks
 * that index up again. ISerializable, Clone and SetPosition move the same properties between
 * instances and on-screen rectangles.
 */
namespace BizDraw.ConfigInput
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;

    using Newtonsoft.Json;

    using Newtonsoft.Json.Linq;

    [Serializable]
    public class InputBase : ISerializable, IPositionFace
    {
        /// <summary>
        /// Component code written to bytes 14-15 through Tp_Code; it is also carried by
        /// serialization and both Clone methods.
        /// </summary>
        public ushort tp_code = 0xff00;
        #region 属性
        /// <summary>
        /// The constructor copies this text into Var_Name, so an override in a derived class
        /// becomes that control's default name.
        /// </summary>
        public virtual string Desc
        {
            get { return "Basic Touch Control"; }
        }

        /// <summary>
        /// 触控区
        /// </summary>
        private string _Touch_Area;

        /// <summary>
        /// 灌装配置表
        /// </summary>
        string _DataConfig;

        public string DataConfig
        {
            get { return this._DataConfig; }
            set { this._DataConfig = value; }
        }

        /// <summary>
        /// 灌装长度配置表，用于校验
        /// </summary>
        int _DataLen;

        public int DataLen
        {
            get { return this._DataLen; }
            set { this._DataLen = value; }
        }

        /// <summary>
        /// 名称；
        /// </summary>
        string _Var_Name;

        public string Var_Name
        {
            get { return this._Var_Name; }
            set { this._Var_Name = value; }
        }

        /// <summary>
        /// Modbus慢速变量
        /// </summary>
        string _Var_MS;

        public string Var_MS
        {
            get { return this._Var_MS; }
            set { this._Var_MS = value; }
        }

        /// <summary>
        /// 图片序号
        /// </summary>
        private short _Pic_Id;

        public short Pic_Id
        {
            get { return this._Pic_Id; }
            set { this._Pic_Id = value; }
        }

        /// <summary>
        /// 数值小键盘；是
        /// </summary>
        bool _Keying;

        public bool Keying
        {
            get { return this._Keying; }
            set { this._Keying = value; }
        }

        /// <summary>
        /// 小键盘键值
        /// </summary>
        byte _KeyCode;

        public byte KeyCode
        {
            get { return this._KeyCode; }
            set { this._KeyCode = value; }
        }

        /// <summary>
        /// 是否绑定语音
        /// </summary>
        bool _IVRing;

        public bool IVRing
        {
            get { return this._IVRing; }
            set { this._IVRing = value; }
        }

        /// <summary>
        /// 语音编码，bit 2-7， 6位，
        /// </summary>
        byte _IVRCode;

        public byte IVRCode
        {
            get { return this._IVRCode; }
            set { this._IVRCode = value; }
        }

        /// <summary>
        /// 语音播报的长度
        /// </summary>
        byte _IVRLen;

        public byte IVRLen
        {
            get { return this._IVRLen; }
            set { this._IVRLen = value; }
        }

        /// <summary>
        /// Text form of the rectangle, "xs,ys,xe,ye"; setting it also sets AreaStart and AreaEnd,
        /// so assigning it after the points just writes the same values back.
        /// </summary>
        public string Touch_Area
        {
            get
            {
                return _Touch_Area;
            }
            set
            {
                _Touch_Area = value;

                // The value must contain at least four comma-separated integers: Int32.Parse
                // throws on other text, and fewer parts throw on indexing. Each number is cut to
                // ushort, so 70000 becomes 4464.
                string[] tps = _Touch_Area.Split(',');
                int xsx = Int32.Parse(tps[0]);
                int ysx = Int32.Parse(tps[1]);
                Cpoint point = new Cpoint();
                point.X = (ushort)xsx;
                point.Y = (ushort)ysx;
                AreaStart = point;

                xsx = Int32.Parse(tps[2]);
                ysx = Int32.Parse(tps[3]);
                point.X = (ushort)xsx;
                point.Y = (ushort)ysx;
                AreaEnd = point;
            }
        }

        /// <summary>
        /// 触摸区启点
        /// </summary>
        Cpoint _AreaStart;

        public Cpoint AreaStart
        {
            get { return this._AreaStart; }
            set { this._AreaStart = value; }
        }

        Cpoint _AreaEnd;

        /// <summary>
        /// 触控区结束点
        /// </summary>
        public Cpoint AreaEnd
        {
            get { return this._AreaEnd; }
            set { this._AreaEnd = value; }
        }

        /// <summary>
        /// 返回菜单ID
        /// </summary>
        short _Pic_Next;

        public short Pic_Next
        {
            get { return this._Pic_Next; }
            set { this._Pic_Next = value; }
        }

        short _Pic_On;

        /// <summary>
        /// 跳转菜单ID
        /// </summary>
        public short Pic_On
        {
            get { return this._Pic_On; }
            set { this._Pic_On = value; }
        }

        /// <summary>
        /// 组件代码 ff00
        /// </summary>
        public virtual ushort Tp_Code
        {
            // The setter discards its value; only writing the tp_code field changes the code a
            // base instance reports.
            get { return tp_code; }
            set { }
        }

        /// <summary>
        /// 获取当前构造的字节长度
        /// </summary>
        public int ByteLen
        {
            get
            {
                // Evaluates TargetBytes, so for the base class this is 16.
                return TargetBytes.Length;
            }
        }



        public virtual byte[] TargetBytes
        {
            get
            {
                // A new zeroed array on each read, so GetByte fills a fresh record every call.
                return new byte[16];
            }
        }
        string _TextColor;

        /// <summary>
        /// 文本颜色
        /// </summary>
        public virtual string TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                _TextColor = value;
            }
        }
        #endregion

        #region 序列化与反序列化

        /// <summary>
        /// Fills TargetBytes big-endian: bytes 0-1 picture id and voice code, 2-9 the rectangle or
        /// keypad data, 10-11 Pic_Next, 12-13 Pic_On, 14-15 Tp_Code. In keypad mode each call
        /// appends an entry to the shared coordinate table, so repeated calls add repeated entries.
        /// </summary>
        public virtual byte[] GetByte()
        {
            byte[] outres = this.TargetBytes;
            if (outres != null)
            {
                outres[0] = (byte)(Pic_Id >> 8);
                if (IVRing)
                {
                    // Keeps the two low id bits and puts the 6-bit voice code above them, e.g.
                    // Pic_Id 5 with IVRCode 3 gives byte 0 = 0x0C and byte 1 = 0x05.
                    outres[0] = (byte)((outres[0] & 0x03) + (byte)(IVRCode << 2));
                }
                outres[1] = (byte)Pic_Id;

                if (Keying)
                {
                    // Bytes 2-3 become 0xff and KeyCode-1, which puts the first word at 0xff00 or
                    // higher. CreatFromStream uses that value to recognise keypad mode and reads
                    // the key back from byte 7.
                    outres[2] = 0xff;
                    outres[3] = (byte)(KeyCode - ((byte)1));
                    outres[4] = 0x00;
                    outres[5] = 0x00;
                    outres[6] = 0xff;
                    outres[7] = (byte)KeyCode;

                    JObject obj = new JObject();
                    obj.Add(new JProperty("Xs", AreaStart.X));
                    obj.Add(new JProperty("Ys", AreaStart.Y));
                    obj.Add(new JProperty("Xe", AreaEnd.X));
                    obj.Add(new JProperty("Ye", AreaEnd.Y));
                    // The new entry's key is the table's entry count plus one, e.g. 3 existing
                    // entries give index 4, written as bytes 8-9 = 00 04. Records therefore depend
                    // on the order in which GetByte is called.
                    int npos = JsonTool.getInstance().coords.Count + 1;
                    JsonTool.getInstance().coords.Add(new JProperty(npos.ToString(), obj));
                    outres[8] = (byte)(npos >> 8);
                    outres[9] = (byte)(npos);
                }
                else
                {
                    // Plain mode: start X, start Y, end X, end Y as four big-endian words.
                    outres[2] = (byte)(AreaStart.X >> 8);
                    outres[3] = (byte)(AreaStart.X);

                    outres[4] = (byte)(AreaStart.Y >> 8);

                    outres[5] = (byte)(AreaStart.Y);

                    ushort xend = AreaEnd.X;
                    ushort yend = AreaEnd.Y;

                    outres[6] = (byte)(xend >> 8);

                    outres[7] = (byte)xend;

                    outres[8] = (byte)(yend >> 8);

                    outres[9] = (byte)yend;
                }

                // Negative ids mean "no menu" and are encoded as ff 00; CreatFromStream maps any
                // 0xff high byte back to -1.
                if (Pic_Next > -1)
                {
                    outres[10] = (byte)(Pic_Next >> 8);
                    outres[11] = (byte)Pic_Next;
                }
                else
                {
                    outres[10] = 0xff;
                    outres[11] = 0x00;
                }

                if (Pic_On > -1)
                {
                    outres[12] = (byte)(Pic_On >> 8);
                    outres[13] = (byte)Pic_On;
                }
                else
                {
                    outres[12] = 0xff;
                    outres[13] = 0x00;
                }
                // Goes through the virtual property, so a derived override supplies its own code
                // here.
                outres[14] = (byte)(Tp_Code >> 8);
                outres[15] = (byte)Tp_Code;
            }
            return outres;
        }

        /// <summary>
        /// Reads bytes 0-13 of a record laid out as GetByte writes it. The picture id comes only
        /// from the low two bits of byte 0 plus byte 1, so it ranges 0-1023.
        /// </summary>
        public virtual void CreatFromStream(byte[] breader)
        {
            //大于4095通过bit控制位跳转
            Pic_Id = (short)(((breader[0] & 0x03) << 8) + (breader[1]));
            ushort XP, YP;
            // The upper six bits of byte 0 are the voice code; any non-zero code turns voice on.
            // IVRLen is 1 either way.
            byte BPra = (byte)(breader[0] >> 2);
            if (BPra > 0)
            {
                this.IVRing = true;
                this.IVRCode = BPra;
                this.IVRLen = 1;
            }
            else
            {
                this.IVRing = false;
                this.IVRCode = BPra;
                this.IVRLen = 1;
            }

            XP = (ushort)((breader[2] << 8) + (breader[3]));

            YP = (ushort)((breader[4] << 8) + (breader[5]));

            int tempxp = XP;

            // A first word of 0xff00 or more marks a keypad entry. Y is set to 0 here and is
            // replaced later if the coordinate table has the entry.
            if (tempxp >= 0xff00)
            {
                Cpoint tpedad = new Cpoint();
                tpedad.X = XP;
                tpedad.Y = 0;
                AreaStart = tpedad;
                Keying = true;
                KeyCode = (byte)breader[7];

            }
            else
            {
                Keying = false;

                // When both 0x5000 bits are set, the flag is removed and Y keeps only 12 bits,
                // e.g. bytes 51 23 F0 40 give start (0x0123, 0x040).
                if ((tempxp & 0x5000) == 0x5000)
                {
                    XP = (ushort)(XP - 0x5000);
                    YP = (ushort)(((breader[4] & 0x0f) << 8) + (breader[5]));

                    Cpoint tpedad = new Cpoint();
                    tpedad.X = XP;
                    tpedad.Y = YP;
                    AreaStart = tpedad;
                }

                // Sets AreaStart from XP/YP after either branch, so the flagged branch's
                // assignment ends up with the same point.
                Cpoint tpeds = new Cpoint();
                tpeds.X = XP;
                tpeds.Y = YP;
                AreaStart = tpeds;

            }

            XP = (ushort)((breader[6] << 8) + (breader[7]));
            YP = (ushort)((breader[8] << 8) + (breader[9]));
            // The same flag test also masks the end point to 12 bits per axis. Keypad words such
            // as 0xff05 pass this test too; only 0xffff is excluded.
            if ((tempxp & 0x5000) == 0x5000 && tempxp != 0xffff)
            {
                XP = (ushort)(((breader[6] & 0x0f) << 8) + (breader[7]));
                YP = (ushort)(((breader[8] & 0x0f) << 8) + (breader[9]));
            }
            Cpoint tepe = new Cpoint();
            tepe.X = XP;
            tepe.Y = YP;
            AreaEnd = tepe;

            // In keypad mode bytes 8-9 are an index into the shared coordinate table. If the key
            // is present, both corners come from its Xs/Ys/Xe/Ye values; otherwise the points read
            // above stay.
            if (tempxp >= 0xff00)
            {
                ushort tnums = (ushort)((breader[8] << 8) + (breader[9]));

                JToken t;
                if (JsonTool.getInstance().coords.TryGetValue(tnums.ToString(), out t))
                {
                    JObject jo = t as JObject;
                    XP = ushort.Parse(jo.Property("Xs").Value.ToString());
                    YP = ushort.Parse(jo.Property("Ys").Value.ToString());
                    Cpoint tpedad = new Cpoint();
                    tpedad.X = XP;
                    tpedad.Y = YP;
                    AreaStart = tpedad;

                    XP = ushort.Parse(jo.Property("Xe").Value.ToString());
                    YP = ushort.Parse(jo.Property("Ye").Value.ToString());
                    Cpoint tpeds = new Cpoint();
                    tpeds.X = XP;
                    tpeds.Y = YP;
                    AreaEnd = tpeds;
                }
            }

            // Only the high byte is tested, so ff 00 and any other ff xx give -1.
            if (breader[10] == 0xff)
            {
                Pic_Next = -1;
            }
            else
            {
                Pic_Next = (short)((breader[10] << 8) + breader[11]);
            }

            if (breader[12] == 0xff)
            {
                Pic_On = -1;
            }
            else
            {
                Pic_On = (short)((breader[12] << 8) + breader[13]);
            }
        }

        #endregion

        #region  序列化
        //序列化
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the values under fixed names. "VarName" is the key for Var_Name, and the
            // deserializing constructor must use the same names. TextColor and VarStrPoint are not
            // stored.
            info.AddValue("Pic_Id", Pic_Id);
            info.AddValue("AreaStart", AreaStart);
            info.AddValue("AreaEnd", AreaEnd);
            info.AddValue("Pic_Next", Pic_Next);
            info.AddValue("Pic_On", Pic_On);
            info.AddValue("tp_code", tp_code);

            info.AddValue("VarName", Var_Name);
            info.AddValue("Var_MS", Var_MS);
            info.AddValue("Keying", Keying);
            info.AddValue("KeyCode", KeyCode);
            info.AddValue("DataConfig", DataConfig);
            info.AddValue("DataLen", DataLen);
            info.AddValue("IVRing", IVRing);
            info.AddValue("IVRCode", IVRCode);
            info.AddValue("IVRLen", IVRLen);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public InputBase(SerializationInfo info, StreamingContext context)
        {
            // Reads the fields GetObjectData writes; the first seven must be present or the
            // constructor throws.
            Pic_Id = info.GetInt16("Pic_Id");
            AreaStart = (Cpoint)info.GetValue("AreaStart", typeof(Cpoint));
            AreaEnd = (Cpoint)info.GetValue("AreaEnd", typeof(Cpoint));
            Pic_Next = info.GetInt16("Pic_Next");
            Pic_On = info.GetInt16("Pic_On");

            tp_code = info.GetUInt16("tp_code");
            Var_Name = (string)info.GetValue("VarName", typeof(string));
            Var_MS = (string)info.GetValue("Var_MS", typeof(string));
            // Any failure in this block is swallowed. Fields after the first missing entry keep
            // their default values, so data lacking the keypad or voice entries still loads.
            try
            {
                Keying = info.GetBoolean("Keying");
                KeyCode = info.GetByte("KeyCode");
                DataConfig = (string)info.GetValue("DataConfig", typeof(string));
                DataLen = info.GetUInt16("DataLen");
                IVRing = info.GetBoolean("IVRing");
                IVRCode = info.GetByte("IVRCode");
                IVRLen = info.GetByte("IVRLen");
            }
            catch
            {
            }
            // Rebuilds the text rectangle from the restored points; this also runs the setter's
            // parse.
            Touch_Area = this.AreaStart.X + "," + this.AreaStart.Y + "," + this.AreaEnd.X + "," + this.AreaEnd.Y;
        }

        #endregion

        #region contruct
        /// <summary>
        /// Menu ids start at -1, meaning none, which GetByte encodes as ff 00. Var_Name is first
        /// cleared and then replaced by Desc.
        /// </summary>
        public InputBase()
        {
            Var_Name = "";
            Pic_On = -1;
            Pic_Next = -1;
            Var_Name = this.Desc;
            // Goes through the virtual setter, so a derived override runs during construction.
            this.VarStrPoint = "0000";
            DataLen = 0;
            DataConfig = "";
        }

        string _VarStrPoint;

        /// <summary>
        /// 变量存储指针
        /// </summary>
        public virtual string VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                _VarStrPoint = value;
            }
        }

        /// <summary>
        /// Converts a drawing rectangle to corner points, e.g. (10,20) with size 100x50 gives start
        /// (10,20) and end (110,70). Coordinates are cut to ushort, so negative values wrap.
        /// </summary>
        public virtual void SetPosition(Rectangle rect)
        {
            Cpoint tempstart = new Cpoint();
            tempstart.X = (ushort)rect.Left;
            tempstart.Y = (ushort)rect.Top;
            AreaStart = tempstart;
            Cpoint tempend = new Cpoint();
            tempend.X = (ushort)(rect.Left + rect.Width);
            tempend.Y = (ushort)(rect.Top + rect.Height);
            AreaEnd = tempend;
        }

        public virtual string[] GetPoint()
        {
            // A null name is replaced by an empty string and stored back before the row is built.
            if (Var_Name == null)
                Var_Name = "";
            // One display row: picture id, a fixed "0x0000", the label 基础触控, and the name.
            return new string[] { Pic_Id.ToString(), "0x0000", "基础触控", Var_Name };
        }

        public virtual string[] GetInitData()
        {
            // Default initial-data row: two zeros, an empty field, and the variable storage
            // pointer.
            return new string[] { "0", "0", "", VarStrPoint };
        }

        public virtual InputBase New()
        {
            // A default instance of this same class, set up by the parameterless constructor.
            return new InputBase();
        }

        /// <summary>
        /// Always builds a base InputBase. TextColor and VarStrPoint are not copied, so the copy
        /// has null and "0000".
        /// </summary>
        public virtual InputBase Clone()
        {
            InputBase temp = new InputBase();
            temp.DataConfig = this.DataConfig;
            temp.DataLen = this.DataLen;
            temp.AreaEnd = this.AreaEnd;
            temp.AreaStart = this.AreaStart;
            temp.Pic_Id = this.Pic_Id;
            temp.Pic_Next = this.Pic_Next;
            temp.Pic_On = this.Pic_On;
            temp.tp_code = this.tp_code;
            temp.Var_MS = this.Var_MS;
            // Assigning the text form re-parses it and writes the same corners the two lines above
            // already set.
            temp.Touch_Area = this.AreaStart.X + "," + this.AreaStart.Y + "," + this.AreaEnd.X + "," + this.AreaEnd.Y;
            temp.Var_Name = this.Var_Name;
            temp.Keying = this.Keying;
            temp.KeyCode = this.KeyCode;
            temp.IVRing = this.IVRing;
            temp.IVRCode = this.IVRCode;
            temp.IVRLen = this.IVRLen;

            return temp;
        }

        /// <summary>
        /// Builds the same copy as Clone() and sets the same fields.
        /// </summary>
        public virtual InputBase Clone(string Vpadder)
        {
            InputBase temp = new InputBase();
            temp.DataConfig = this.DataConfig;
            temp.DataLen = this.DataLen;
            temp.AreaEnd = this.AreaEnd;
            temp.AreaStart = this.AreaStart;
            temp.Pic_Id = this.Pic_Id;
            temp.Pic_Next = this.Pic_Next;
            temp.Pic_On = this.Pic_On;
            temp.tp_code = this.tp_code;
            temp.Var_MS = this.Var_MS;
            temp.Touch_Area = this.AreaStart.X + "," + this.AreaStart.Y + "," + this.AreaEnd.X + "," + this.AreaEnd.Y;
            temp.Var_Name = this.Var_Name;
            temp.Keying = this.Keying;
            temp.KeyCode = this.KeyCode;
            temp.IVRing = this.IVRing;
            temp.IVRCode = this.IVRCode;
            temp.IVRLen = this.IVRLen;

            return temp;
        }
        #endregion
    }
}
