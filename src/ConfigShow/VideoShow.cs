/*
 * Video window (toolbox type 129, edited by Frm_Video). Its record carries the Id 0x5A31 that
 * GetShow reads back as a video: 6-7 the control variable, 8-11 the top-left corner, 12-13 width,
 * 14-15 height.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Record for a video window: GetData writes Var_Point, the corner and the size as five
    /// big-endian words after the base bytes, CreatFromByte reads them back from the same offsets,
    /// and the ISerializable pair carries the same four values by name.
    /// </summary>
    [Serializable]
    public class VideoShow : ShowBase
    {
        /// <summary>
        /// Hex text of the control variable as it was last set; it can differ from Var_Point when
        /// the text did not parse.
        /// </summary>
        private string _VarStrPoint;

        public VideoShow()
        {
        }

        /// <summary>
        /// A blank instance with default values, not a copy of this one.
        /// </summary>
        public override ShowBase New()
        {
            return new VideoShow();
        }

        public override string Desc
        {
            get
            {
                // A null Var_Name is not equal to "", so in that case Desc returns null rather
                // than "Video".
                if (Var_Name == "") return "Video";
                else return Var_Name;
            }
        }

        public override ushort Id
        {
            get { return 0x5A31; }
        }

        public ushort Var_Point { get; set; }
        public Cpoint Var_Position { get; set; }
        public ushort Width { get; set; }
        public ushort Height { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p;
                // Var_Point changes only on a successful parse: "1A2B" gives 0x1A2B, but "0x1A2B",
                // "G1" or "10000" leave the old number while the text still changes.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_Point = p;
            }
        }

        public override string[] GetPoint()
        {
            // A null name is turned into "" so the row never holds a null cell.
            if (Var_Name == null) Var_Name = "";
            // Addresses are shown as "0x" plus four hex digits, so a Var_Point of 0x12 shows as
            // "0x0012".
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name, "Video" };
        }

        public VideoShow(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Entries are read in order, so if one is missing, every field read before it is kept
            // and every field after it keeps its default.
            try
            {
                // Going through VarStrPoint keeps the text and the number in step: a stored 26
                // becomes "001A", which the setter parses back to 26.
                VarStrPoint = info.GetUInt16("Var_Point").ToString("X4");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Width = info.GetUInt16("Width");
                Height = info.GetUInt16("Height");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base values are written first; the key names here must match those the
            // deserializing constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Width", Width);
            info.AddValue("Height", Height);
        }

        public override void SetPosition(Rectangle rect)
        {
            Cpoint pt = new Cpoint();
            // Each cast keeps only the low 16 bits of the rectangle value.
            pt.X = (ushort)rect.Left;
            pt.Y = (ushort)rect.Top;
            Var_Position = pt;
            Width = (ushort)rect.Width;
            Height = (ushort)rect.Height;
        }

        public override void GetData()
        {
            base.GetData();
            Data[5] = 5;
            // Each word goes out high byte first: a Width of 800 (0x0320) becomes 0x03 followed by
            // 0x20.
            ushort[] words = { Var_Point, Var_Position.X, Var_Position.Y, Width, Height };
            for (int i = 0; i < words.Length; i++)
            {
                Data[6 + 2 * i] = (byte)(words[i] >> 8);
                Data[7 + 2 * i] = (byte)words[i];
            }
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // The two bytes are joined high byte first and passed through the hex text, so
            // VarStrPoint and Var_Point agree after loading.
            VarStrPoint = ((bt[6] << 8) + bt[7]).ToString("X4");
            Cpoint pt = new Cpoint();
            pt.X = (ushort)((bt[8] << 8) + bt[9]);
            pt.Y = (ushort)((bt[10] << 8) + bt[11]);
            Var_Position = pt;
            Width = (ushort)((bt[12] << 8) + bt[13]);
            Height = (ushort)((bt[14] << 8) + bt[15]);
        }

        public override ShowBase Clone()
        {
            VideoShow c = (VideoShow)MemberwiseClone();
            // MemberwiseClone would leave both objects pointing at one Data array, so the copy
            // gets its own 32-byte buffer and its GetData cannot overwrite the original's bytes.
            c.Data = new byte[32];
            return c;
        }

        public override ShowBase Clone(string VarAdder)
        {
            ShowBase c = Clone();
            // The new address goes through the hex setter, so "0010" gives the copy a Var_Point of
            // 0x0010 while the original keeps its own.
            c.VarStrPoint = VarAdder;
            return c;
        }
    }
}
