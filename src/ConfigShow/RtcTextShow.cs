/*
 * Text clock (14-file record 0x5A12 with bytes 6-7 zero, which tells it from the dial clock
 * Clock_Dis; toolbox type 108, captions in RTCDISForm). It reads no variable: the screen fills
 * Rtc_Format from its own clock, Y M D H Q S W standing for year, month, day, hour, minute, second
 * and weekday, e.g. "Y-M-D H:Q:S".
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class RtcTextShow : ShowBase
    {
        private string _TextColor;

        public RtcTextShow()
        {
            Rtc_Format = "Y-M-D H:Q:S";
        }

        public override ShowBase New()
        {
            return new RtcTextShow();
        }

        public override string Desc
        {
            get
            {
                if (Var_Name == "") return "RTC Display";
                else return Var_Name;
            }
        }

        public override ushort Id
        {
            get { return 0x5A12; }
        }

        public Cpoint Var_Position { get; set; }
        public ushort Color { get; set; }
        public byte Lib_Id { get; set; }
        /// <summary>Dots in X of one character.</summary>
        public byte FontSize { get; set; }
        /// <summary>Character spacing adjusted to each character's width.</summary>
        public bool Auto_Adjust { get; set; }
        /// <summary>At most 15 ASCII characters go into the record.</summary>
        public string Rtc_Format { get; set; }

        /// <summary>Color as hex text for the dialogs; text that does not parse leaves Color as it is.</summary>
        public string TextColor
        {
            get { return _TextColor; }
            set
            {
                ushort c;
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out c))
                    Color = c;
                _TextColor = value;
            }
        }

        public override string[] GetPoint()
        {
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x0000", "0x" + Desc_Point.ToString("X4"), Var_Name, "RTC Display" };
        }

        public RtcTextShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                TextColor = info.GetUInt16("Color").ToString("X4");
                Lib_Id = info.GetByte("Lib_Id");
                FontSize = info.GetByte("FontSize");
                Auto_Adjust = info.GetBoolean("Auto_Adjust");
                Rtc_Format = info.GetString("Rtc_Format");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Color", Color);
            info.AddValue("Lib_Id", Lib_Id);
            info.AddValue("FontSize", FontSize);
            info.AddValue("Auto_Adjust", Auto_Adjust);
            info.AddValue("Rtc_Format", Rtc_Format);
        }

        public override void SetPosition(Rectangle rect)
        {
            Cpoint pt = new Cpoint();
            pt.X = (ushort)rect.Left;
            pt.Y = (ushort)rect.Top;
            Var_Position = pt;
        }

        /// <summary>
        /// 6-7 zero; 8-11 Var_Position; 12-13 Color; 14 Lib_Id; 15 FontSize; 16 0x80 if Auto_Adjust;
        /// 17-31 Rtc_Format, one byte a character, zero-padded.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            Data[5] = 13;
            Data[8] = (byte)(Var_Position.X >> 8);
            Data[9] = (byte)Var_Position.X;
            Data[10] = (byte)(Var_Position.Y >> 8);
            Data[11] = (byte)Var_Position.Y;
            Data[12] = (byte)(Color >> 8);
            Data[13] = (byte)Color;
            Data[14] = Lib_Id;
            Data[15] = FontSize;
            Data[16] = (byte)(Auto_Adjust ? 0x80 : 0);
            for (int i = 0; Rtc_Format != null && i < Rtc_Format.Length && i < 15; i++)
                Data[17 + i] = (byte)Rtc_Format[i];
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Cpoint pt = new Cpoint();
            pt.X = (ushort)((bt[8] << 8) + bt[9]);
            pt.Y = (ushort)((bt[10] << 8) + bt[11]);
            Var_Position = pt;
            TextColor = ((bt[12] << 8) + bt[13]).ToString("X4");
            Lib_Id = bt[14];
            FontSize = bt[15];
            Auto_Adjust = (bt[16] & 0x80) != 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 17; i < 32 && bt[i] != 0; i++)
                sb.Append((char)bt[i]);
            Rtc_Format = sb.ToString();
        }

        public override ShowBase Clone()
        {
            RtcTextShow c = (RtcTextShow)MemberwiseClone();
            c.Data = new byte[32];
            return c;
        }

        public override ShowBase Clone(string VarAdder)
        {
            return Clone();
        }
    }
}
