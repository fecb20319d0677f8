/*
 * Models a clock display element: a screen position, three icon ids for hour, minute and second, a
 * centre point for each icon, and an icon library number. Its data moves between properties, a
 * binary serialization payload and a 32-byte record. CreatFromByte reads the record in the same
 * big-endian layout that GetData writes, so offsets must change in both together. Each numeric
 * value also has a string mirror (VarDis_Positon, I_H_C, I_M_C, I_S_C, VarStrPoint) whose setter
 * parses the text back into the number, so the loaders and Clone rebuild those strings after the
 * numbers are set to keep both views in step.
 */
namespace BizDraw.ConfigShow
{
    using BizDraw.ConfigInput;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization;

    [Serializable]
    public class Clock_Dis : ShowBase
    {
        /// <summary>
        /// Text mirrors of numeric fields; each is written through a property setter that parses it
        /// into the matching numeric field below.
        /// </summary>
        private string _VarStrPoint;
        private string _VarDis_Positon;
        private string _I_H_C;
        private string _I_M_C;
        private string _I_S_C;
        private ushort _Var_Point;
        private Cpoint _Var_Position;
        private ushort _Icon_Hour;
        private Cpoint _Icon_Hour_Central;
        private ushort _Icon_Minute;
        private Cpoint _Icon_Minute_Central;
        private ushort _Icon_Second;
        private Cpoint _Icon_Second_Central;
        /// <summary>
        /// Top-left corner of the clock, set by SetPosition or VarDis_Positon and written at
        /// offsets 8 to 11 by GetData.
        /// </summary>
        private ushort _Xc;
        private ushort _Yc;
        /// <summary>
        /// Icon library number; the parameterless constructor starts it at 0x17 and GetData writes
        /// it at offset 30.
        /// </summary>
        private byte _Icon_lib;

        public Clock_Dis()
        {
            // Icon ids start at ushort.MaxValue, so an icon never assigned is written by GetData
            // as bytes 0xFF 0xFF.
            this.Icon_Hour = ushort.MaxValue;
            this.Icon_Second = ushort.MaxValue;
            this.Icon_Minute = ushort.MaxValue;
            // Assigning through I_H_C, I_M_C and I_S_C also parses "0,0" into each centre point,
            // so all three centres start at (0,0).
            this.I_H_C = "0,0";
            this.I_M_C = "0,0";
            this.I_S_C = "0,0";
            this.Icon_lib = 0x17;
        }

        /// <summary>
        /// Deserialization constructor that reads the keys GetObjectData wrote, then rebuilds the
        /// string mirrors from them. Any exception, such as from a missing key, is caught and
        /// ignored, so the field that failed and every later one keep their type defaults (zero or
        /// null), not the values set by the parameterless constructor.
        /// </summary>
        public Clock_Dis(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint) info.GetValue("Var_Position", typeof(Cpoint));
                this.Xc = info.GetUInt16("Xc");
                this.Yc = info.GetUInt16("Yc");
                this.Icon_Hour = info.GetUInt16("Icon_Hour");
                this.Icon_Hour_Central = (Cpoint) info.GetValue("Icon_Hour_Central", typeof(Cpoint));
                this.Icon_Minute = info.GetUInt16("Icon_Minute");
                this.Icon_Minute_Central = (Cpoint) info.GetValue("Icon_Minute_Central", typeof(Cpoint));
                this.Icon_Second = info.GetUInt16("Icon_Second");
                this.Icon_Second_Central = (Cpoint) info.GetValue("Icon_Second_Central", typeof(Cpoint));
                this.Icon_lib = info.GetByte("Icon_lib");
                // Mirrors are rebuilt last so they reflect the loaded numbers; each setter parses
                // its string straight back, e.g. Xc 120 and Yc 45 give "120,45" and set the same
                // Xc and Yc again.
                this.VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString();
                this.VarStrPoint = this.Var_Point.ToString("X4");
                this.I_H_C = ((int) this.Icon_Hour_Central.X) + "," + ((int) this.Icon_Hour_Central.Y);
                this.I_M_C = ((int) this.Icon_Minute_Central.X) + "," + ((int) this.Icon_Minute_Central.Y);
                this.I_S_C = ((int) this.Icon_Second_Central.X) + "," + ((int) this.Icon_Second_Central.Y);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies every value into a new instance. Object initializer assignments run in the
        /// written order, so the mirror strings assigned after Xc, Yc, Var_Point and the centres
        /// re-parse to those same values instead of replacing them with different ones.
        /// </summary>
        public override ShowBase Clone()
        {
            return new Clock_Dis { 
                Var_Point = this.Var_Point, Var_Position = this.Var_Position, Icon_Hour = this.Icon_Hour, Icon_Hour_Central = this.Icon_Hour_Central, Icon_Minute = this.Icon_Minute, Icon_Minute_Central = this.Icon_Minute_Central, Icon_Second = this.Icon_Second, Icon_Second_Central = this.Icon_Second_Central, Icon_lib = this.Icon_lib, Xc = this.Xc, Yc = this.Yc, 
                VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString(), VarStrPoint = this.Var_Point.ToString("X4"), I_H_C = ((int) this.Icon_Hour_Central.X) + "," + ((int) this.Icon_Hour_Central.Y), I_M_C = ((int) this.Icon_Minute_Central.X) + "," + ((int) this.Icon_Minute_Central.Y), I_S_C = ((int) this.Icon_Second_Central.X) + "," + ((int) this.Icon_Second_Central.Y), ICOFileName = this.ICOFileName, Var_MS = this.Var_MS, Desc_Point = this.Desc_Point, 
                VarDescAddress = this.VarDescAddress, DataConfig = this.DataConfig, DataLen = this.DataLen
             };
        }

        /// <summary>
        /// Makes the same copy as Clone(), then replaces the address text with VarAdder. If
        /// VarAdder parses as hexadecimal, e.g. "1A2B", Var_Point becomes 0x1A2B; otherwise
        /// Var_Point keeps the copied value while VarStrPoint holds the unparsed text.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            Clock_Dis clock = new Clock_Dis { 
                Var_Point = this.Var_Point, Var_Position = this.Var_Position, Icon_Hour = this.Icon_Hour, Icon_Hour_Central = this.Icon_Hour_Central, Icon_Minute = this.Icon_Minute, Icon_Minute_Central = this.Icon_Minute_Central, Icon_Second = this.Icon_Second, Icon_Second_Central = this.Icon_Second_Central, Icon_lib = this.Icon_lib, Xc = this.Xc, Yc = this.Yc, 
                VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString(), VarStrPoint = this.Var_Point.ToString("X4"), I_H_C = ((int) this.Icon_Hour_Central.X) + "," + ((int) this.Icon_Hour_Central.Y), I_M_C = ((int) this.Icon_Minute_Central.X) + "," + ((int) this.Icon_Minute_Central.Y), I_S_C = ((int) this.Icon_Second_Central.X) + "," + ((int) this.Icon_Second_Central.Y), ICOFileName = this.ICOFileName, Var_MS = this.Var_MS, Desc_Point = this.Desc_Point, 
                VarDescAddress = this.VarDescAddress, DataConfig = this.DataConfig, DataLen = this.DataLen
             };
            clock.VarStrPoint = VarAdder;
            return clock;
        }

        /// <summary>
        /// Reads big-endian 16-bit values after the base part: Xc at 8 and Yc at 10, then an icon
        /// id followed by its centre X and Y for the hour (12 to 17), minute (18 to 23) and second
        /// (24 to 29). The icon library byte is at 30. The array must hold at least 31 bytes or
        /// indexing throws.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // The high byte comes first, e.g. bt[8]=0x01 and bt[9]=0x2C give Xc 300.
            this.Xc = (ushort) ((bt[8] << 8) + bt[9]);
            this.Yc = (ushort) ((bt[10] << 8) + bt[11]);
            this.Icon_Hour = (ushort) ((bt[12] << 8) + bt[13]);
            ushort x = (ushort) ((bt[14] << 8) + bt[15]);
            ushort y = (ushort) ((bt[0x10] << 8) + bt[0x11]);
            Cpoint point = new Cpoint();
            point.X = x;
            point.Y = y;
            this.Icon_Hour_Central = point;
            this.Icon_Minute = (ushort) ((bt[0x12] << 8) + bt[0x13]);
            x = (ushort) ((bt[20] << 8) + bt[0x15]);
            y = (ushort) ((bt[0x16] << 8) + bt[0x17]);
            point.X = x;
            point.Y = y;
            this.Icon_Minute_Central = point;
            this.Icon_Second = (ushort) ((bt[0x18] << 8) + bt[0x19]);
            x = (ushort) ((bt[0x1a] << 8) + bt[0x1b]);
            y = (ushort) ((bt[0x1c] << 8) + bt[0x1d]);
            point.X = x;
            point.Y = y;
            this.Icon_Second_Central = point;
            this.Icon_lib = bt[30];
            // ICOFileName is replaced only when IconLibraryFile returns a name for this library
            // number; a null result keeps the current file name.
            string library = IconLibraryFile(Icon_lib);
            if (library != null)
                this.ICOFileName = library;
            this.VarDis_Positon = this.Xc.ToString() + "," + this.Yc.ToString();
            // Var_Point is not read from bt here, so the address text is formatted from whatever
            // Var_Point already holds, as four upper-case hex digits (255 gives "00FF").
            this.VarStrPoint = this.Var_Point.ToString("X4");
            this.I_H_C = Convert.ToInt32(this.Icon_Hour_Central.X).ToString() + "," + Convert.ToInt32(this.Icon_Hour_Central.Y);
            this.I_M_C = Convert.ToInt32(this.Icon_Minute_Central.X).ToString() + "," + Convert.ToInt32(this.Icon_Minute_Central.Y);
            this.I_S_C = Convert.ToInt32(this.Icon_Second_Central.X).ToString() + "," + Convert.ToInt32(this.Icon_Second_Central.Y);
        }

        /// <summary>
        /// Returns the data length, the constant "2", DataConfig and the address text, in that
        /// order.
        /// </summary>
        public override string[] GetInitData()
        {
            string[] initData = new string[] { this.DataLen.ToString(), "2", this.DataConfig, this.VarStrPoint };
            return initData;
        }

        /// <summary>
        /// Writes the keys the deserialization constructor reads; the string mirrors are not stored
        /// because loading rebuilds them.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("Icon_Hour", this.Icon_Hour);
            info.AddValue("Icon_Hour_Central", this.Icon_Hour_Central);
            info.AddValue("Icon_Minute", this.Icon_Minute);
            info.AddValue("Icon_Minute_Central", this.Icon_Minute_Central);
            info.AddValue("Icon_Second", this.Icon_Second);
            info.AddValue("Icon_Second_Central", this.Icon_Second_Central);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Xc", this.Xc);
            info.AddValue("Yc", this.Yc);
        }

        /// <summary>
        /// Fills the record after base.GetData has prepared Data, using the layout CreatFromByte
        /// reads, so Data must hold at least 32 bytes. Each 16-bit value is split high byte first,
        /// e.g. Xc 300 (0x012C) gives Data[8]=0x01 and Data[9]=0x2C.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            // Bytes 4 to 7 hold fixed values for this element type, not taken from any property.
            this.Data[4] = 0;
            this.Data[5] = 13;
            this.Data[6] = 0;
            this.Data[7] = 1;
            this.Data[8] = (byte) (this.Xc >> 8);
            this.Data[9] = (byte) this.Xc;
            this.Data[10] = (byte) (this.Yc >> 8);
            this.Data[11] = (byte) this.Yc;
            this.Data[12] = (byte) (this.Icon_Hour >> 8);
            this.Data[13] = (byte) this.Icon_Hour;
            this.Data[14] = (byte) (this.Icon_Hour_Central.X >> 8);
            this.Data[15] = (byte) this.Icon_Hour_Central.X;
            this.Data[0x10] = (byte) (this.Icon_Hour_Central.Y >> 8);
            this.Data[0x11] = (byte) this.Icon_Hour_Central.Y;
            this.Data[0x12] = (byte) (this.Icon_Minute >> 8);
            this.Data[0x13] = (byte) this.Icon_Minute;
            this.Data[20] = (byte) (this.Icon_Minute_Central.X >> 8);
            this.Data[0x15] = (byte) this.Icon_Minute_Central.X;
            this.Data[0x16] = (byte) (this.Icon_Minute_Central.Y >> 8);
            this.Data[0x17] = (byte) this.Icon_Minute_Central.Y;
            this.Data[0x18] = (byte) (this.Icon_Second >> 8);
            this.Data[0x19] = (byte) this.Icon_Second;
            this.Data[0x1a] = (byte) (this.Icon_Second_Central.X >> 8);
            this.Data[0x1b] = (byte) this.Icon_Second_Central.X;
            this.Data[0x1c] = (byte) (this.Icon_Second_Central.Y >> 8);
            this.Data[0x1d] = (byte) this.Icon_Second_Central.Y;
            this.Data[30] = this.Icon_lib;
            // The last byte of the 32-byte record is set to zero.
            this.Data[0x1f] = 0;
        }

        /// <summary>
        /// Builds a five-column summary row: picture id, an empty variable column, the description
        /// address as "0x" plus four hex digits, the name and the type label. A null Var_Name is
        /// replaced by an empty string first so its ToString call cannot fail.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
            {
                this.Var_Name = "";
            }
            string[] point = new string[] { this.Pic_Id.ToString(), "", "0x" + this.Desc_Point.ToString("X4"), null, null };
            point[3] = this.Var_Name.ToString();
            point[4] = "Clock Display";
            return point;
        }

        /// <summary>
        /// Uses only the rectangle's top-left corner; the cast to ushort wraps negatives, e.g. Left
        /// -1 becomes 65535. Xc and Yc are copied from it before the base class handles the
        /// rectangle.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            this.Var_Position = new Cpoint { X = (ushort) rect.Left, Y = (ushort) rect.Top };
            this.Xc = this.Var_Position.X;
            this.Yc = this.Var_Position.Y;
            base.SetPosition(rect);
        }

        /// <summary>
        /// Falls back to the type label only for an empty name; a null name is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (base.Var_Name == "")
                {
                    return "Clock Display";
                }
                return base.Var_Name;
            }
        }

        /// <summary>
        /// Constant type code returned for every clock element.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5a12;
            }
        }

        public ushort Icon_Hour
        {
            get
            {
                return this._Icon_Hour;
            }
            set
            {
                this._Icon_Hour = value;
            }
        }

        public Cpoint Icon_Hour_Central
        {
            get
            {
                return this._Icon_Hour_Central;
            }
            set
            {
                this._Icon_Hour_Central = value;
            }
        }

        /// <summary>
        /// Setting the text parses "x,y" into Icon_Hour_Central. Text without a comma throws
        /// IndexOutOfRangeException, non-integer parts throw FormatException, and parts after the
        /// second are ignored. Values are truncated to ushort, e.g. "70000,5" gives X 4464.
        /// </summary>
        public string I_H_C
        {
            get
            {
                return this._I_H_C;
            }
            set
            {
                this._I_H_C = value;
                string[] parts = this._I_H_C.Split(new char[] { ',' });
                int x = int.Parse(parts[0]);
                int y = int.Parse(parts[1]);
                this.Icon_Hour_Central = new Cpoint { X = (ushort) x, Y = (ushort) y };
            }
        }

        public byte Icon_lib
        {
            get
            {
                return this._Icon_lib;
            }
            set
            {
                this._Icon_lib = value;
            }
        }

        public ushort Icon_Minute
        {
            get
            {
                return this._Icon_Minute;
            }
            set
            {
                this._Icon_Minute = value;
            }
        }

        public Cpoint Icon_Minute_Central
        {
            get
            {
                return this._Icon_Minute_Central;
            }
            set
            {
                this._Icon_Minute_Central = value;
            }
        }

        /// <summary>
        /// Parses the text the same way as I_H_C, feeding Icon_Minute_Central.
        /// </summary>
        public string I_M_C
        {
            get
            {
                return this._I_M_C;
            }
            set
            {
                this._I_M_C = value;
                string[] parts = this._I_M_C.Split(new char[] { ',' });
                int x = int.Parse(parts[0]);
                int y = int.Parse(parts[1]);
                this.Icon_Minute_Central = new Cpoint { X = (ushort) x, Y = (ushort) y };
            }
        }

        public ushort Icon_Second
        {
            get
            {
                return this._Icon_Second;
            }
            set
            {
                this._Icon_Second = value;
            }
        }

        public Cpoint Icon_Second_Central
        {
            get
            {
                return this._Icon_Second_Central;
            }
            set
            {
                this._Icon_Second_Central = value;
            }
        }

        /// <summary>
        /// Parses the text the same way as I_H_C, feeding Icon_Second_Central.
        /// </summary>
        public string I_S_C
        {
            get
            {
                return this._I_S_C;
            }
            set
            {
                this._I_S_C = value;
                string[] parts = this._I_S_C.Split(new char[] { ',' });
                int x = int.Parse(parts[0]);
                int y = int.Parse(parts[1]);
                this.Icon_Second_Central = new Cpoint { X = (ushort) x, Y = (ushort) y };
            }
        }

        public override ShowBase New()
        {
            return new Clock_Dis();
        }

        public ushort Var_Point
        {
            get
            {
                return this._Var_Point;
            }
            set
            {
                this._Var_Point = value;
            }
        }

        /// <summary>
        /// Stores the text as given and updates Var_Point only when the text parses as plain
        /// hexadecimal digits. NumberStyles.HexNumber does not accept a "0x" prefix, so such text
        /// leaves Var_Point unchanged.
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
                ushort point = 0;
                if (ushort.TryParse(this._VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out point))
                {
                    this.Var_Point = point;
                }
            }
        }

        public Cpoint Var_Position
        {
            get
            {
                return this._Var_Position;
            }
            set
            {
                this._Var_Position = value;
            }
        }

        /// <summary>
        /// Parses "x,y" into Xc and Yc with the same rules and ushort truncation as I_H_C;
        /// Var_Position is not touched.
        /// </summary>
        public string VarDis_Positon
        {
            get
            {
                return this._VarDis_Positon;
            }
            set
            {
                this._VarDis_Positon = value;
                int x = int.Parse(this._VarDis_Positon.Split(new char[] { ',' })[0]);
                int y = int.Parse(this._VarDis_Positon.Split(new char[] { ',' })[1]);
                this.Xc = (ushort) x;
                this.Yc = (ushort) y;
            }
        }

        public ushort Xc
        {
            get
            {
                return this._Xc;
            }
            set
            {
                this._Xc = value;
            }
        }

        public ushort Yc
        {
            get
            {
                return this._Yc;
            }
            set
            {
                this._Yc = value;
            }
        }
    }
}
