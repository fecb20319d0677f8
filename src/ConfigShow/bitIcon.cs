/*
 * Bit-variable icon display (14-file record 0x5A06, toolbox type 114; edited by frm_bitIcon and the
 * batch grid cfg_ICOBit). Each bit of the word at Var_Point that Act_Bit_Set selects shows an icon
 * from ICON0S..ICON0E while it is 0 and from ICON1S..ICON1E while it is 1; Move_mode and DIS_MOV
 * space the icons, and VarStrAUX names the auxiliary word the screen uses for it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Record of a bit-driven icon control: GetData and CreatFromByte use the byte layout given on
    /// GetData, the ISerializable pair carries the same fields by name, and loading from bytes also
    /// picks the icon file that matches Icon_lib.
    /// </summary>
    [Serializable]
    public class bitIcon : ShowBase
    {
        /// <summary>
        /// Hex text behind VarStrPoint; Var_Point follows it only when it parses.
        /// </summary>
        private string _VarStrPoint;
        /// <summary>
        /// Hex text behind VarStrAUX; Var_AUX follows it only when it parses.
        /// </summary>
        private string _VarStrAUX;

        public bitIcon()
        {
            Icon_lib = 23;
            // Setting the text through the property also sets Var_AUX to 0, so text and number
            // start out in step.
            VarStrAUX = "0000";
        }

        public override ShowBase New()
        {
            return new bitIcon();
        }

        public override string Desc
        {
            get
            {
                // A null Var_Name returns null here, not "Bit Icon".
                if (Var_Name == "") return "Bit Icon";
                else return Var_Name;
            }
        }

        public override ushort Id
        {
            get { return 0x5A06; }
        }

        public ushort Var_Point { get; set; }
        public ushort Var_AUX { get; set; }
        public Cpoint Var_Position { get; set; }
        /// <summary>The bits of the word that drive icons, bit 15 first in the grid's 16-digit text.</summary>
        public ushort Act_Bit_Set { get; set; }
        public byte Display_Mode { get; set; }
        public byte Move_mode { get; set; }
        /// <summary>Spacing of the icons for Move_mode.</summary>
        public ushort DIS_MOV { get; set; }
        public byte Icon_lib { get; set; }
        /// <summary>0 transparent, 1 show background.</summary>
        public byte Icon_Mode { get; set; }
        public ushort ICON0S { get; set; }
        public ushort ICON0E { get; set; }
        public ushort ICON1S { get; set; }
        public ushort ICON1E { get; set; }
        /// <summary>Background filter strength.</summary>
        public byte Filter_Set { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort p;
                // Non-hex or out-of-range text changes the stored string but leaves Var_Point at
                // its old value.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_Point = p;
            }
        }

        public string VarStrAUX
        {
            get { return _VarStrAUX; }
            set
            {
                _VarStrAUX = value;
                ushort p;
                // The same rule applies as for VarStrPoint: only parsable hex up to FFFF updates
                // Var_AUX.
                if (ushort.TryParse(value, NumberStyles.HexNumber, null, out p))
                    Var_AUX = p;
            }
        }

        public override string[] GetPoint()
        {
            // A null name becomes "" before the row is built, so later Desc calls fall back to
            // "Bit Icon".
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name, "Bit Icon" };
        }

        public override string[] GetInitData()
        {
            // The last item is the hex text as entered, not the parsed Var_Point, so text that did
            // not parse is passed on unchanged.
            return new string[] { "3", "2", DataConfig, VarStrPoint };
        }

        public bitIcon(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Fields are restored in this order and reading stops at the first missing entry; if
            // only Filter_Set is absent, everything before it is restored and it stays 0.
            try
            {
                VarStrPoint = info.GetUInt16("Var_Point").ToString("X4");
                // Both addresses go through their hex setters, so text and numbers agree after
                // loading.
                VarStrAUX = info.GetUInt16("Var_AUX").ToString("X4");
                Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                Act_Bit_Set = info.GetUInt16("Act_Bit_Set");
                Display_Mode = info.GetByte("Display_Mode");
                Move_mode = info.GetByte("Move_mode");
                DIS_MOV = info.GetUInt16("DIS_MOV");
                Icon_lib = info.GetByte("Icon_lib");
                Icon_Mode = info.GetByte("Icon_Mode");
                ICON0S = info.GetUInt16("ICON0S");
                ICON0E = info.GetUInt16("ICON0E");
                ICON1S = info.GetUInt16("ICON1S");
                ICON1E = info.GetUInt16("ICON1E");
                Filter_Set = info.GetByte("Filter_Set");
            }
            catch
            {
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key names must match those the deserializing constructor reads, or those fields
            // stay at their defaults.
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_AUX", Var_AUX);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Act_Bit_Set", Act_Bit_Set);
            info.AddValue("Display_Mode", Display_Mode);
            info.AddValue("Move_mode", Move_mode);
            info.AddValue("DIS_MOV", DIS_MOV);
            info.AddValue("Icon_lib", Icon_lib);
            info.AddValue("Icon_Mode", Icon_Mode);
            info.AddValue("ICON0S", ICON0S);
            info.AddValue("ICON0E", ICON0E);
            info.AddValue("ICON1S", ICON1S);
            info.AddValue("ICON1E", ICON1E);
            info.AddValue("Filter_Set", Filter_Set);
        }

        public override void SetPosition(Rectangle rect)
        {
            // Only the corner is kept; the rectangle's width and height are not stored for this
            // control.
            Cpoint pt = new Cpoint();
            pt.X = (ushort)rect.Left;
            pt.Y = (ushort)rect.Top;
            Var_Position = pt;
        }

        /// <summary>
        /// 6-7 Var_Point; 8-9 Var_AUX; 10-11 Act_Bit_Set; 12 Display_Mode; 13 Move_mode; 14 Icon_Mode;
        /// 15 Icon_lib; 16-23 ICON0S, ICON0E, ICON1S, ICON1E; 24-27 Var_Position; 28-29 DIS_MOV;
        /// 30 Filter_Set. Words big-endian.
        /// </summary>
        public override void GetData()
        {
            // The base bytes are written first; this method then overwrites bytes 5 to 30 and does
            // not touch byte 31.
            base.GetData();
            Data[5] = 13;
            // First loop: i = 0..2 puts the three words at 6-7, 8-9 and 10-11.
            ushort[] words = { Var_Point, Var_AUX, Act_Bit_Set };
            for (int i = 0; i < words.Length; i++)
            {
                Data[6 + 2 * i] = (byte)(words[i] >> 8);
                Data[7 + 2 * i] = (byte)words[i];
            }
            Data[12] = Display_Mode;
            Data[13] = Move_mode;
            // Icon_Mode comes before Icon_lib in the record, the reverse of the order in which the
            // properties are declared.
            Data[14] = Icon_Mode;
            Data[15] = Icon_lib;
            // Second loop from byte 16: i = 4 puts Var_Position.X at 24-25 and i = 6 puts DIS_MOV
            // at 28-29, which matches the offsets CreatFromByte reads.
            words = new ushort[] { ICON0S, ICON0E, ICON1S, ICON1E, Var_Position.X, Var_Position.Y, DIS_MOV };
            for (int i = 0; i < words.Length; i++)
            {
                Data[16 + 2 * i] = (byte)(words[i] >> 8);
                Data[17 + 2 * i] = (byte)words[i];
            }
            Data[30] = Filter_Set;
        }

        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // The addresses are rebuilt high byte first and set through their hex setters, so the
            // text and the numbers match.
            VarStrPoint = ((bt[6] << 8) + bt[7]).ToString("X4");
            VarStrAUX = ((bt[8] << 8) + bt[9]).ToString("X4");
            Act_Bit_Set = (ushort)((bt[10] << 8) + bt[11]);
            Display_Mode = bt[12];
            Move_mode = bt[13];
            Icon_Mode = bt[14];
            Icon_lib = bt[15];
            ICON0S = (ushort)((bt[16] << 8) + bt[17]);
            ICON0E = (ushort)((bt[18] << 8) + bt[19]);
            ICON1S = (ushort)((bt[20] << 8) + bt[21]);
            ICON1E = (ushort)((bt[22] << 8) + bt[23]);
            Cpoint pt = new Cpoint();
            pt.X = (ushort)((bt[24] << 8) + bt[25]);
            pt.Y = (ushort)((bt[26] << 8) + bt[27]);
            Var_Position = pt;
            DIS_MOV = (ushort)((bt[28] << 8) + bt[29]);
            Filter_Set = bt[30];
            // When IconLibraryFile returns a name, it replaces ICOFileName; a null leaves the
            // current file in place.
            string library = IconLibraryFile(Icon_lib);
            if (library != null)
                ICOFileName = library;
        }

        public override ShowBase Clone()
        {
            bitIcon c = (bitIcon)MemberwiseClone();
            // The copy needs its own Data buffer, or GetData on either object would write into the
            // shared array.
            c.Data = new byte[32];
            return c;
        }

        public override ShowBase Clone(string VarAdder)
        {
            ShowBase c = Clone();
            // Only the address changes; Var_AUX and the icon settings are shared with the
            // original's values.
            c.VarStrPoint = VarAdder;
            return c;
        }
    }
}
