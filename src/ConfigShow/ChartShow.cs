/*
 * Holds the settings of a curve display item: a plot area given by two corner points, two centre
 * values, a Y multiplier, a channel and a colour word that is either Color or ColorVP depending on
 * ColorMode. GetData writes them high byte first into Data at offsets 4 to 26 after base.GetData.
 * It packs Display_Mode and ColorMode into flag bits of byte 7 and clamps the end corner to
 * Globel.Width and Globel.Height, and CreatFromByte reads the same layout back. TextColor and
 * TxtColorVP are hex-text mirrors whose setters parse into Color and ColorVP, and serialization
 * stores ColorVP only through its text form.
 */
using BizDraw.ConfigInput;
using System;
using System.Text;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// 曲线显示控件
    /// </summary>
    [Serializable]
    public class ChartShow : ShowBase
    {

        /// <summary>
        /// Colour kept through serialization and copying; GetData does not write it.
        /// </summary>
        private System.Drawing.Color _ShowColor;

        private byte r;

        private byte g;

        private byte b;

        /// <summary>
        /// Hex text of Color as last assigned through TextColor.
        /// </summary>
        private string _TextColor;

        /// <summary>
        /// Hex text of ColorVP; this is the only form in which ColorVP is serialized.
        /// </summary>
        private string _txtColorVP;

        public override ShowBase New()
        {
            return new ChartShow();
        }

        /// <summary>
        /// New items start with Dis_HOR and Move_Dir at 1; the other fields declared here stay
        /// zero.
        /// </summary>
        public ChartShow()
        {
            this.Dis_HOR = 1;
            this.Move_Dir = 1;
        }

        public override string Desc
        {
            get
            {
                return "Curve Display";
            }
        }

        /// <summary>
        /// Same five columns as ArtTextShow, but the address column is empty because this class
        /// defines no Var_Point. A null name is first replaced by "" so ToString cannot throw.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
                this.Var_Name = "";

            string[] str =
                new string[]{
                    this.Pic_Id.ToString(),
                    "",
                    "0x"+this.Desc_Point.ToString("X4"),
                    this.Var_Name.ToString(),
                    "Curve Display"};
            return str;
        }

        /// <summary>
        /// Restores a serialized item with every entry inside one try block, so a stream missing
        /// any name loads only the entries before it and leaves the rest at zero. The default
        /// constructor does not run here, so Move_Dir and Dis_HOR are not set to 1 either. ColorVP
        /// comes back through the TxtColorVP setter and stays zero if that text is missing or not
        /// hex.
        /// </summary>
        public ChartShow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.Chart_Area_Start = (Cpoint)info.GetValue("Chart_Area_Start", typeof(Cpoint));
                this.Chart_Area_End = (Cpoint)info.GetValue("Chart_Area_End", typeof(Cpoint));
                this.Y_Central = info.GetUInt16("Y_Central");
                this.VD_Central = info.GetUInt16("VD_Central");
                this.Color = info.GetUInt16("Color");
                this.MUL_Y = info.GetUInt16("MUL_Y");
                this.Move_Dir = info.GetByte("Move_Dir");
                this.CHANEL = info.GetByte("CHANEL");
                this.Dis_HOR = info.GetByte("Dis_HOR");
                this.ShowColor = (System.Drawing.Color)info.GetValue("ShowColor", typeof(System.Drawing.Color));
                // TextColor is rebuilt from Color rather than stored; its setter re-parses the
                // text into the same Color value.
                this.TextColor = this.Color.ToString("X4");
                this.Pixel_Scale = info.GetByte("Pixel_Scale");
                this.Display_Mode = info.GetByte("Display_Mode");
                this.ColorMode = info.GetByte("ColorMode");
                this.TxtColorVP = info.GetString("TxtColorVP");
            }
            catch
            { }
        }

        #region 序列化属性

        /// <summary>
        /// Writes the entries the deserializing constructor reads, under the same names; ColorVP
        /// goes out only as TxtColorVP, and TextColor is not written at all.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Move_Dir", this.Move_Dir);
            info.AddValue("Chart_Area_Start", this.Chart_Area_Start);
            info.AddValue("Chart_Area_End", this.Chart_Area_End);
            info.AddValue("Y_Central", this.Y_Central);
            info.AddValue("VD_Central", this.VD_Central);
            info.AddValue("Color", this.Color);
            info.AddValue("MUL_Y", this.MUL_Y);
            info.AddValue("CHANEL", this.CHANEL);
            info.AddValue("Dis_HOR", this.Dis_HOR);
            info.AddValue("ShowColor", this.ShowColor);
            info.AddValue("Pixel_Scale", this.Pixel_Scale);
            info.AddValue("Display_Mode", this.Display_Mode);
            info.AddValue("ColorMode", this.ColorMode);
            info.AddValue("TxtColorVP", this.TxtColorVP);

        }

        /// <summary>
        /// Stores the rectangle as its top-left corner and the point Left + Width, Top + Height: a
        /// rectangle at (10, 20) of size 100 by 50 gives start (10, 20) and end (110, 70). Values
        /// are cast to ushort, so negative coordinates wrap.
        /// </summary>
        public override void SetPosition(System.Drawing.Rectangle rect)
        {
            Cpoint pstart = new Cpoint();
            Cpoint pend = new Cpoint();
            pstart.X = (ushort)rect.Left;
            pstart.Y = (ushort)rect.Top;
            this.Chart_Area_Start = pstart;
            pend.X = (ushort)(rect.Left + rect.Width);
            pend.Y = (ushort)(rect.Top + rect.Height);
            this.Chart_Area_End = pend;
            base.SetPosition(rect);
        }


        private Cpoint ty;
        public Cpoint Chart_Area_Start
        {
            get
            {
                return this.ty;
            }
            set
            {
                this.ty = value;
            }
        }


        private Cpoint tz;
        public Cpoint Chart_Area_End
        {
            get
            {
                return this.tz;
            }
            set
            {
                this.tz = value;
            }
        }


        private ushort ua;
        public ushort Y_Central
        {
            get
            {
                return this.ua;
            }
            set
            {
                this.ua = value;
            }
        }


        private ushort ub;
        public ushort VD_Central
        {
            get
            {
                return this.ub;
            }
            set
            {
                this.ub = value;
            }
        }


        private ushort uc;
        /// <summary>
        /// Colour word written to bytes 20 and 21 when ColorMode is 0.
        /// </summary>
        public ushort Color
        {
            get
            {
                return this.uc;
            }
            set
            {
                this.uc = value;
            }
        }

        public System.Drawing.Color ShowColor
        {
            get
            {
                return this._ShowColor;
            }
            set
            {
                this._ShowColor = value;
            }
        }

        /// <summary>
        /// The setter stores the text as given and updates Color only when it parses as hex. So
        /// "1234" sets 0x1234, and an unparsable or null string leaves Color as it was.
        /// </summary>
        public string TextColor
        {
            get
            {
                return this._TextColor;
            }
            set
            {
                UInt16 r;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    this.Color = r;
                }
                this._TextColor = value;
            }
        }


        private ushort ud;
        public ushort MUL_Y
        {
            get
            {
                return this.ud;
            }
            set
            {
                this.ud = value;
            }
        }

        private byte ue;
        /// <summary>
        /// Written to byte 6; new items start at 1.
        /// </summary>
        public byte Move_Dir
        {
            get
            {
                return this.ue;
            }
            set
            {
                this.ue = value;
            }
        }

        private byte uf;
        /// <summary>
        /// Any nonzero value sets bit 0x80 of byte 7, and CreatFromByte reads it back only as 0 or
        /// 1.
        /// </summary>
        public byte Display_Mode
        {
            get
            {
                return this.uf;
            }
            set
            {
                this.uf = value;
            }
        }

        private byte ug;
        public byte CHANEL
        {
            get
            {
                return this.ug;
            }
            set
            {
                this.ug = value;
            }
        }

        private byte uh;
        public byte Dis_HOR
        {
            get
            {
                return this.uh;
            }
            set
            {
                this.uh = value;
            }
        }

        private byte ui;
        public byte Pixel_Scale
        {
            get
            {
                return this.ui;
            }
            set
            {
                this.ui = value;
            }
        }


        #endregion

        /// <summary>
        /// Constant id of this item type.
        /// </summary>
        public override ushort Id
        {
            get
            {
                return 0x5A20;
            }
        }

        private byte uj;
        /// <summary>
        /// Chooses which word fills bytes 20 and 21: 0 uses Color and any other value uses ColorVP,
        /// though only 1 sets the 0x40 flag in byte 7.
        /// </summary>
        public byte ColorMode
        {
            get
            {
                return this.uj;
            }
            set
            {
                this.uj = value;
            }
        }

        private ushort uk;
        /// <summary>
        /// Alternative colour word, used in place of Color whenever ColorMode is not 0.
        /// </summary>
        public ushort ColorVP
        {
            get
            {
                return this.uk;
            }
            set
            {
                this.uk = value;
            }
        }

        /// <summary>
        /// Same parse rule as TextColor, feeding ColorVP.
        /// </summary>
        public string TxtColorVP
        {
            get
            {
                return this._txtColorVP;
            }
            set
            {
                UInt16 r;
                if (UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out r))
                {
                    this.ColorVP = r;
                }
                this._txtColorVP = value;
            }
        }

        /// <summary>
        /// 属性转化为16进制
        /// </summary>
        public override void GetData()
        {
            // Data must hold at least 27 bytes after base.GetData, since the writes below reach
            // index 26.
            base.GetData();
            // Bytes 4 and 5 hold the constant 0x000B, high byte first.
            this.Data[4] = (byte)0x00;
            this.Data[5] = (byte)0x0B;
            this.Data[6] = (byte)this.Move_Dir;
            byte bt30 = 0;

            // Byte 7 packs flags: a nonzero Display_Mode gives 0x80 and ColorMode 1 adds 0x40, so
            // both together give 0xC0.
            bt30 = (byte)(this.Display_Mode == 0 ? 0x00 : 0x80);
            if (ColorMode == 1)
            {
                bt30 += 0x40;
            }

            this.Data[7] = (byte)bt30;

            this.Data[8] = (byte)(this.Chart_Area_Start.X >> 8);
            this.Data[9] = (byte)(this.Chart_Area_Start.X);

            this.Data[10] = (byte)(this.Chart_Area_Start.Y >> 8);
            this.Data[11] = (byte)(this.Chart_Area_Start.Y);

            // The end corner is clamped to Globel size minus one. With a width of 800, an end X of
            // 800 or more is sent as 799, while 799 or less is sent as is. The stored
            // Chart_Area_End itself is not changed.
            UInt16 wx = (UInt16)(Globel.Width-1);
            UInt16 wy = (UInt16)(Globel.Height - 1); ;
            if (this.Chart_Area_End.X < Globel.Width)
                wx = this.Chart_Area_End.X;
            if (this.Chart_Area_End.Y < Globel.Height)
                wy = this.Chart_Area_End.Y;

            this.Data[12] = (byte)(wx >> 8);
            this.Data[13] = (byte)(wx);

            this.Data[14] = (byte)(wy >> 8);
            this.Data[15] = (byte)(wy);

            // Remaining words go out high byte first; for example Y_Central 0x0120 gives 0x01 then
            // 0x20.
            this.Data[16] = (byte)(this.Y_Central >> 8);
            this.Data[17] = (byte)(this.Y_Central);

            this.Data[18] = (byte)(this.VD_Central >> 8);
            this.Data[19] = (byte)(this.VD_Central);
            if (ColorMode == 0)
            {
                this.Data[20] = (byte)(this.Color >> 8);
                this.Data[21] = (byte)(this.Color);
            }
            else
            {
                this.Data[20] = (byte)(this.ColorVP >> 8);
                this.Data[21] = (byte)(this.ColorVP);
            }
            this.Data[22] = (byte)(this.MUL_Y >> 8);
            this.Data[23] = (byte)(this.MUL_Y);
            this.Data[24] = (byte)(this.CHANEL);
            this.Data[25] = (byte)(this.Dis_HOR);
            this.Data[26] = (byte)(this.Pixel_Scale);
        }

        /// <summary>
        /// 16进制转换为属性.
        /// </summary>
        /// <param name="bt"></param>
        public override void CreatFromByte(byte[] bt)
        {
            // Reads the layout GetData writes; bt must hold at least 27 bytes.
            base.CreatFromByte(bt);
            this.Move_Dir = bt[6];
            // Both modes are reset before their bits are tested, so a cleared bit yields 0 rather
            // than keeping the old mode.
            this.Display_Mode = 0;
            if ((bt[7] & 0x80) == 0x80)
            {
                this.Display_Mode = 1;
            }

            ColorMode = 0;
            if ((bt[7] & 0x40) == 0x40)
            {
                ColorMode = 1;
            }

            UInt16 ux, uy;
            ux = (ushort)((bt[8]<<8) + bt[9]);
            uy = (ushort)((bt[10] << 8) + bt[11]);
            Cpoint pstart = new Cpoint();
            pstart.X = ux;
            pstart.Y = uy;
            this.Chart_Area_Start = pstart;

            // The end corner is taken as stored, which is the clamped value GetData sent.
            ux= (ushort)((bt[12]<<8) + bt[13]);
            uy = (ushort)((bt[14] << 8) + bt[15]);
            Cpoint pend = new Cpoint();
            pend.X= ux;
            pend.Y = uy;
            this.Chart_Area_End = pend;

            this.Y_Central = (ushort)((bt[16]<<8) + bt[17]);
            this.VD_Central = (ushort)((bt[18] << 8) + bt[19]);
            // The colour word goes to Color or ColorVP by mode; in mode 1 Color keeps its previous
            // value and only the ColorVP text is refreshed.
            if (ColorMode == 0)
            {
                this.Color = (ushort)((bt[20] << 8) + bt[21]);
            }
            else
            {
                this.ColorVP = (ushort)((bt[20] << 8) + bt[21]);
                this.TxtColorVP = this.ColorVP.ToString("X4");
            }
            this.MUL_Y = (ushort)((bt[22] << 8) + bt[23]);
            this.CHANEL = bt[24];
            this.Dis_HOR = bt[25];
            this.Pixel_Scale = bt[26];
            // The Color text is refreshed last; in mode 1 it reflects the unchanged Color.
            this.TextColor = this.Color.ToString("X4");
        }

        /// <summary>
        /// Copies each property onto a new item. Color is copied before TextColor, whose setter
        /// re-parses the same text. ColorVP is assigned after TxtColorVP, so the exact value
        /// survives even if that text is empty or not hex.
        /// </summary>
        public override ShowBase Clone()
        {
            ChartShow _txt = new ChartShow();

            _txt.Move_Dir = this.Move_Dir;
            _txt.CHANEL = this.CHANEL;
            _txt.Chart_Area_End = this.Chart_Area_End;
            _txt.Chart_Area_Start = this.Chart_Area_Start;
            _txt.Color = this.Color;
            _txt.Desc_Point = this.Desc_Point;
            _txt.Dis_HOR = this.Dis_HOR;
            _txt.Pixel_Scale = this.Pixel_Scale;
            _txt.MUL_Y = this.MUL_Y;
            _txt.Pic_Id = this.Pic_Id;
            _txt.VD_Central = this.VD_Central;
            _txt.Y_Central = this.Y_Central;
            _txt.ShowColor = this.ShowColor;
            _txt.ICOFileName = this.ICOFileName;
            _txt.Var_MS = this.Var_MS;
            _txt.TextColor = this.TextColor;
            _txt.Desc_Point = this.Desc_Point;
            _txt.VarDescAddress = this.VarDescAddress;
            _txt.DataConfig = this.DataConfig;
            _txt.DataLen = this.DataLen;
            _txt.ColorMode = this.ColorMode;
            _txt.TxtColorVP = this.TxtColorVP;
            _txt.Display_Mode = this.Display_Mode;
            _txt.ColorVP = this.ColorVP;
            return _txt;
        }

        /// <summary>
        /// Same copy as Clone(), plus VarStrPoint set to VarAdder through the base-class property,
        /// which this class does not override.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            ChartShow _txt = new ChartShow();

            _txt.Move_Dir = this.Move_Dir;
            _txt.CHANEL = this.CHANEL;
            _txt.Chart_Area_End = this.Chart_Area_End;
            _txt.Chart_Area_Start = this.Chart_Area_Start;
            _txt.Color = this.Color;
            _txt.Desc_Point = this.Desc_Point;
            _txt.Dis_HOR = this.Dis_HOR;
            _txt.Pixel_Scale = this.Pixel_Scale;
            _txt.MUL_Y = this.MUL_Y;
            _txt.Pic_Id = this.Pic_Id;
            _txt.VD_Central = this.VD_Central;
            _txt.Y_Central = this.Y_Central;
            _txt.ShowColor = this.ShowColor;
            _txt.ICOFileName = this.ICOFileName;
            _txt.Var_MS = this.Var_MS;
            _txt.TextColor = this.TextColor;
            _txt.Desc_Point = this.Desc_Point;
            _txt.VarDescAddress = this.VarDescAddress;
            _txt.VarStrPoint = VarAdder;
            _txt.DataConfig = this.DataConfig;
            _txt.DataLen = this.DataLen;
            _txt.ColorMode = this.ColorMode;
            _txt.TxtColorVP = this.TxtColorVP;
            _txt.Display_Mode = this.Display_Mode;
            _txt.ColorVP = this.ColorVP;
            return _txt;
        }

    }
}
