/*
 * Keeps the settings of one variable-display widget and moves them between the editor, .NET binary
 * serialization and a fixed byte record. SetPosition stores the editor rectangle as two corner
 * points. GetData packs those corners, the variable address, two ids, two spacing bytes and a flag
 * byte into Data, and CreatFromByte reads the same offsets back. GetObjectData and the
 * serialization constructor share one set of entry names. GetData, CreatFromByte and both
 * serialization members call their base first, while SetPosition calls its base last.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class GTFShow : ShowBase
    {

        /// <summary>
        /// Gives a blank instance with default settings, unlike Clone, which carries the settings
        /// over.
        /// </summary>
        public override ShowBase New()
        {
            return new GTFShow();
        }
        public GTFShow()
            : base()
        {


        }

        //提示
        public override string Desc
        {
            get
            {
                // Fixed text, the same as the last entry GetPoint returns.
                return "GTF Display";
            }
        }


        /// <summary>
        /// 联合控件需要显示所用到的所有地址
        /// </summary>
        /// <returns></returns>
        public override string[] GetPoint()
        {
            // Var_Name is swapped for an empty string first, so the ToString call on it below
            // cannot throw on null.
            if (Var_Name == null)
                Var_Name = "";

            // The order is fixed: Pic_Id, then Var_Point and Desc_Point as "0x" plus four
            // uppercase hex digits, then Var_Name, then the caption. A Var_Point of 4660 gives
            // "0x1234", and 10 gives "0x000A".
            return new string[] { Pic_Id.ToString(),
                "0x" + Var_Point.ToString("X4"),
                "0x" + Desc_Point.ToString("X4"),
                Var_Name.ToString(),
                "GTF Display"
            };

        }
        #region 支持二进制序列化与反序列化

        public GTFShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            // An entry that is missing or cannot be converted stops the reads at that point. The
            // fields after it keep their defaults, and no exception from these reads leaves the
            // constructor.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                // This is read after Var_Point, and the VarStrPoint setter overwrites Var_Point
                // whenever the string parses as hex. A stored "1A2B" therefore sets Var_Point to
                // 0x1A2B, whatever number was saved.
                VarStrPoint = info.GetString("VarStrPoint");


                Var_Position = (ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(ConfigInput.Cpoint));
                Var_Position2 = (ConfigInput.Cpoint)info.GetValue("Var_Position2", typeof(ConfigInput.Cpoint));

                GFT_ID = info.GetUInt16("GFT_ID");
                Font_ID = info.GetUInt16("Font_ID");
                HOR_Dis = info.GetByte("HOR_Dis");
                VER_Dis = info.GetByte("VER_Dis");
                back_set = info.GetByte("back_set");

                GTF_Reload = info.GetByte("GTF_Reload");
                ico_recover = info.GetByte("ico_recover");
                duiqi = info.GetByte("duiqi");

            }
            catch { }
        }

        ConfigInput.Cpoint _Var_Position;
        string _VarDis_Positon;
        ConfigInput.Cpoint _Var_Position2;
        ushort _Var_Point;

        string _VarStrPoint;
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            // The text is always kept, but Var_Point changes only when the text parses as a 16-bit
            // hex number. "1A2B" gives 6699, while null, "", "0x1A2B" or "10000" leave Var_Point
            // unchanged.
            set
            {
                _VarStrPoint = value;

                ushort tmp = 0;
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out tmp))
                {
                    Var_Point = tmp;
                }
            }
        }
        ushort _GFT_ID;
        ushort _Font_ID;
        byte _HOR_Dis;
        byte _VER_Dis;
        byte _back_set;
        byte _GTF_Reload;
        byte _ico_recover;
        byte _duiqi;

        /// <summary>
        /// Base entries come first. The names below must match the ones the serialization
        /// constructor reads, or loading stops at the first name that differs.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Var_Point", Var_Point);
            info.AddValue("VarStrPoint", this.VarStrPoint);

            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Var_Position2", Var_Position2);

            info.AddValue("GFT_ID", GFT_ID);
            info.AddValue("Font_ID", Font_ID);
            info.AddValue("HOR_Dis", HOR_Dis);
            info.AddValue("VER_Dis", VER_Dis);
            info.AddValue("back_set", back_set);
            info.AddValue("GTF_Reload", GTF_Reload);
            info.AddValue("ico_recover", ico_recover);
            info.AddValue("duiqi", duiqi);
        }


        #endregion
        /// <summary>
        /// The top-left corner goes to Var_Position and the bottom-right corner to Var_Position2,
        /// each coordinate cast to ushort. A rectangle at (10, 20) of size 100 by 50 gives (10, 20)
        /// and (110, 70).
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            ConfigInput.Cpoint point1 = new ConfigInput.Cpoint();
            point1.X = (ushort)rect.Left;
            point1.Y = (ushort)rect.Top;
            this.Var_Position = point1;


            ConfigInput.Cpoint point2 = new ConfigInput.Cpoint();
            point2.X = (ushort)rect.Right;
            point2.Y = (ushort)rect.Bottom;
            this.Var_Position2 = point2;

            base.SetPosition(rect);
        }

        /// <summary>
        /// One constant for every instance, whatever its settings.
        /// </summary>
        public override ushort Id
        {
            get { return 0x5A18; }
        }
        #region 屏幕配置函数


        public BizDraw.ConfigInput.Cpoint Var_Position
        {
            get { return _Var_Position; }
            set { _Var_Position = value; }
        }


        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set { _VarDis_Positon = value; }
        }


        public BizDraw.ConfigInput.Cpoint Var_Position2
        {
            get
            { return _Var_Position2; }
            set { _Var_Position2 = value; }
        }


        public ushort Var_Point
        {
            get { return _Var_Point; }
            set { _Var_Point = value; }
        }




        public ushort GFT_ID
        {
            get { return _GFT_ID; }
            set { _GFT_ID = value; }
        }


        public ushort Font_ID
        {
            get { return _Font_ID; }
            set { _Font_ID = value; }
        }


        public byte HOR_Dis
        {
            get { return _HOR_Dis; }
            set { _HOR_Dis = value; }
        }


        public byte VER_Dis
        {
            get { return _VER_Dis; }
            set { _VER_Dis = value; }
        }

        public byte back_set
        {
            get { return _back_set; }
            set { _back_set = value; }
        }

        public byte GTF_Reload
        {
            get { return _GTF_Reload; }
            set { _GTF_Reload = value; }
        }

        public byte ico_recover
        {
            get { return _ico_recover; }
            set { _ico_recover = value; }
        }

        public byte duiqi
        {
            get { return _duiqi; }
            set { _duiqi = value; }
        }
        #endregion
        #region 本地数据与运行时数据互换

        /// <summary>
        /// Runs after base.GetData and writes bytes 4 to 26 of Data, with each 16-bit value stored
        /// high byte first, so Data must hold at least 27 bytes. A Var_Point of 0x1234 puts 0x12 in
        /// byte 6 and 0x34 in byte 7.
        /// </summary>
        public override void GetData()
        {
            base.GetData();

            // Bytes 4 and 5 are the same fixed pair for every instance.
            this.Data[4] = 0;
            this.Data[5] = 11;
            this.Data[6] = (byte)(Var_Point >> 8);
            this.Data[7] = (byte)(Var_Point);

            this.Data[8] = (byte)(GFT_ID >> 8);
            this.Data[9] = (byte)(GFT_ID);

            this.Data[10] = (byte)(Font_ID >> 8); ;
            this.Data[11] = (byte)(Font_ID);
            // Bytes 12 to 15 hold a point chosen by duiqi: the top-left corner when duiqi is 0,
            // otherwise the right X with the top Y. Corners (10, 20) and (110, 70) with duiqi 1
            // give X 110 and Y 20.
            if (duiqi == 0)
            {
                this.Data[12] = (byte)(Var_Position.X >> 8);
                this.Data[13] = (byte)(Var_Position.X);
                this.Data[14] = (byte)(Var_Position.Y >> 8);
                this.Data[15] = (byte)(Var_Position.Y);
            }
            else
            {

                this.Data[12] = (byte)(Var_Position2.X >> 8);
                this.Data[13] = (byte)(Var_Position2.X);
                this.Data[14] = (byte)(Var_Position.Y >> 8);
                this.Data[15] = (byte)(Var_Position.Y);
            }
            // Both corners follow unchanged in bytes 16 to 23, whichever point was chosen above.
            this.Data[16] = (byte)(Var_Position.X >> 8);
            this.Data[17] = (byte)(Var_Position.X);
            this.Data[18] = (byte)(Var_Position.Y >> 8);
            this.Data[19] = (byte)(Var_Position.Y);

            this.Data[20] = (byte)(Var_Position2.X >> 8);
            this.Data[21] = (byte)(Var_Position2.X);
            this.Data[22] = (byte)(Var_Position2.Y >> 8);
            this.Data[23] = (byte)(Var_Position2.Y);

            this.Data[24] = (byte)(HOR_Dis);
            this.Data[25] = (byte)(VER_Dis);
            // Bit 7 holds back_set, bit 6 GTF_Reload, bit 5 ico_recover and the low bits duiqi.
            // Values 1, 0, 1 and 2 give 128 + 32 + 2 = 162 (0xA2).
            this.Data[26] = (byte)((back_set <<7) + (GTF_Reload << 6) + (ico_recover << 5) + (duiqi));

        }

        /// <summary>
        /// Reverses GetData on a record of at least 27 bytes, reading 16-bit values high byte
        /// first. Bytes 4, 5 and 12 to 15 are skipped because GetData rebuilds them from the fields
        /// and the corners.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);

            this.Var_Point = (ushort)((bt[6] << 8) + bt[7]);
            this.VarStrPoint = this.Var_Point.ToString("X4");

            this.GFT_ID = (ushort)((bt[8] << 8) + bt[9]);

            this.Font_ID = (ushort)((bt[10] << 8) + bt[11]);

            ushort x = (ushort)((bt[16] << 8) + bt[17]);
            ushort y = (ushort)((bt[18] << 8) + bt[19]);

            BizDraw.ConfigInput.Cpoint point = new BizDraw.ConfigInput.Cpoint();
            point.X = x;
            point.Y = y;
            this.Var_Position = point;

            x = (ushort)((bt[20] << 8) + bt[21]);
            y = (ushort)((bt[22] << 8) + bt[23]);
            BizDraw.ConfigInput.Cpoint _Point = new BizDraw.ConfigInput.Cpoint();
            _Point.X = x;
            _Point.Y = y;
            this.Var_Position2 = _Point;

            this.HOR_Dis = bt[24];
            this.VER_Dis = bt[25];

            // Uses the same bit positions as GetData: 0xA2 gives back_set 1, GTF_Reload 0,
            // ico_recover 1, and duiqi 2 from the two lowest bits.
            this.back_set = (byte)(bt[26]>>7);
            this.GTF_Reload = (byte)((bt[26]>>6) & 1);
            this.ico_recover= (byte)((bt[26]>>5) & 1);
            this.duiqi=(byte)(bt[26]&3);
        }


        #endregion

        /// <summary>
        /// Copies each listed setting, including Desc_Point from the base, into a new instance. A
        /// setting added to the class must also be added to both Clone lists and to both
        /// serialization members.
        /// </summary>
        public override ShowBase Clone()
        {
            GTFShow other = new GTFShow()
            {
                Var_Point = this.Var_Point,
                Var_Position = this.Var_Position,
                Var_Position2 = this.Var_Position2,
                GFT_ID = this.GFT_ID,
                Font_ID = this.Font_ID,
                HOR_Dis = this.HOR_Dis,
                VER_Dis = this.VER_Dis,
                back_set = this.back_set,
                Desc_Point = this.Desc_Point,
                GTF_Reload = this.GTF_Reload,
                ico_recover = this.ico_recover,
                duiqi = this.duiqi,
                VarStrPoint = this.Var_Point.ToString("X4")
            };

            return other;
        }

        /// <summary>
        /// Produces the same copy as Clone(), with VarAdder as the new address.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            GTFShow other = new GTFShow()
            {
                Var_Point = this.Var_Point,
                Var_Position = this.Var_Position,
                Var_Position2 = this.Var_Position2,
                GFT_ID = this.GFT_ID,
                Font_ID = this.Font_ID,
                HOR_Dis = this.HOR_Dis,
                VER_Dis = this.VER_Dis,
                back_set = this.back_set,
                Desc_Point = this.Desc_Point,
                GTF_Reload = this.GTF_Reload,
                ico_recover = this.ico_recover,
                duiqi = this.duiqi,
                VarStrPoint = VarAdder
            };

            return other;
        }

    }
}
