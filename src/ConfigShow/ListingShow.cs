/*
 * Describes a table display, storing its grid layout, text area, colours, fonts and encoding flags
 * on top of the shared ShowBase state. GetData packs these values into Data at offsets 4 to 31,
 * and CreatFromByte reads the same offsets back. The flags in byte 13 are stored inverted. The
 * serialization constructor and GetObjectData keep the same set of named keys in step. The hex
 * string properties (VarStrPoint, TextColor, TextColor1) are parsed back into the numeric fields,
 * so anything that sets the numbers refreshes the strings afterwards. Both Clone overloads copy
 * member by member through the property setters.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BizDraw.ConfigInput;

using System.Drawing;

namespace BizDraw.ConfigShow
{
	[Serializable()]
	public class ListingShow : ShowBase
	{
		/// <summary>
		/// Hex text mirrors of Var_Point, Color_Line and Color_Text. Their setters parse the text
		/// back into those numbers.
		/// </summary>
		private string _VarStrPoint;
		private string _TextColor;
		private string _TextColor1;
		/// <summary>
		/// Stored as the 16-bit value in Data[6..7], written high byte first.
		/// </summary>
		private ushort _Var_Point;
		/// <summary>
		/// Colour values such as this one are only serialized and cloned. GetData writes only the
		/// 16-bit Color_Line and Color_Text.
		/// </summary>
		private Color _ShowColorText;
		private Cpoint _Var_Position;
		private ushort _Color_Text;
		private byte r;
		private byte g;
		private byte b;
		private ushort _Color_Line;

		private Color _ShowColorLine;
		private Cpoint _Text_Start;
		private Cpoint _Text_End;
		private byte FFont0_Id;
		private byte _FontX_Dot;
		private byte _FontY_Dot;
		private byte FFont1_Id;
		private byte FEncode_Mode;
		private bool _Encode_CharSpacing;
		private bool _AutoFormat;
		private bool _Disborder;
		private byte _Tab_X_Num;
		private byte _Tab_Y_Num;
		private byte _Tab_X_Start;
		private byte _Tab_Y_Start;
		private byte _Unit_Data_Num;
		private byte _Tab_X_Adj_Mod;
		private byte _Tab_Y_Adj_Mod;

		/// <summary>
		/// Defaults for a new table are a 1x1 grid starting at 1 and a 16x16 font size.
		/// Unit_Data_Num, the font ids and the adjust modes stay 0. The serialization constructor
		/// does not run this body.
		/// </summary>
		public ListingShow()
		{
			Tab_X_Num = 1;
			Tab_Y_Num = 1;
			Tab_X_Start = 1;
			Tab_Y_Start = 1;
			FontX_Dot = 16;
			FontY_Dot = 16;
			Encode_Mode = 0;

		}	

        public override ShowBase New()
        {
            return new ListingShow();
        }

        /// <summary>
        /// An empty Var_Name gives the fixed label. A null Var_Name is not equal to "", so null is
        /// returned as is.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Table Display";
                return this.Var_Name;
            }
        }
		/// <summary>
		/// Returns five columns: picture id, address, description address, name and type label.
		/// Addresses are shown as "0x" plus four upper-case hex digits, so a Var_Point of 418 gives
		/// "0x01A2". A null Var_Name is replaced with "" first so that ToString cannot throw.
		/// </summary>
		public override String[] GetPoint()
		{

            if (this.Var_Name == null)
                this.Var_Name = "";
			String[] strval = new String[5];
			strval[0] = this.Pic_Id.ToString();
			strval[1] = "0x" + this.Var_Point.ToString("X4");
			strval[2] = "0x" + this.Desc_Point.ToString("X4");
            strval[3] = this.Var_Name.ToString();
            strval[4] = "Table Display";
			return strval;

		}
		/// <summary>
		/// Reads the keys written by GetObjectData. Any missing key or type mismatch is swallowed
		/// by the empty catch, so fields read before the failure keep their values. The rest stay
		/// at zero or null, not at the parameterless-constructor defaults.
		/// </summary>
		public ListingShow(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
		{
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.Tab_X_Num = (byte)info.GetByte("Tab_X_Num");
                this.Tab_Y_Num = (byte)info.GetByte("Tab_Y_Num");
                this.Tab_X_Start = (byte)info.GetByte("Tab_X_Start");
                this.Tab_Y_Start = (byte)info.GetByte("Tab_Y_Start");
                this.Unit_Data_Num = (byte)info.GetByte("Unit_Data_Num");
                this.Encode_Mode = (byte)info.GetByte("Encode_Mode");
                this.Text_Start = (Cpoint)info.GetValue("Text_Start", typeof(Cpoint));
                this.Text_End = (Cpoint)info.GetValue("Text_End", typeof(Cpoint));
                this.Color_Line = info.GetUInt16("Color_Line");
                this.Color_Text = info.GetUInt16("Color_Text");
                this.Font0_Id = (byte)info.GetByte("Font0_Id");
                this.Font1_Id = (byte)info.GetByte("Font1_Id");
                this.FontX_Dot = (byte)info.GetByte("FontX_Dot");
                this.FontY_Dot = (byte)info.GetByte("FontY_Dot");
                this.Tab_X_Adj_Mod = (byte)info.GetByte("Tab_X_Adj_Mod");
                this.Tab_Y_Adj_Mod = (byte)info.GetByte("Tab_Y_Adj_Mod");
                this.ShowColorLine = (Color)info.GetValue("ShowColorLine", typeof(Color));
                this.ShowColorText = (Color)info.GetValue("ShowColorText", typeof(Color));
                // Rebuilds the hex mirrors only after the numbers are loaded. Each setter parses
                // the text back, which gives the same number.
                this.TextColor = this.Color_Line.ToString("X4");
                this.TextColor1 = this.Color_Text.ToString("X4");
                this.VarStrPoint = this.Var_Point.ToString("X4");
                this.Encode_CharSpacing = (bool)info.GetBoolean("Encode_CharSpacing");
                this.AutoFormat = (bool)info.GetBoolean("AutoFormat");
                this.Disborder = (bool)info.GetBoolean("Disborder");

            }
            catch
            {
            }

		}
		/// <summary>
		/// The key names must match the ones read in the serialization constructor. A key renamed
		/// on only one side is silently lost when the object is loaded.
		/// </summary>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Var_Point", this.Var_Point);
			info.AddValue("Var_Position", this.Var_Position);
			info.AddValue("Tab_X_Num", this.Tab_X_Num);
			info.AddValue("Tab_Y_Num", this.Tab_Y_Num);
			info.AddValue("Tab_X_Start", this.Tab_X_Start);
			info.AddValue("Tab_Y_Start", this.Tab_Y_Start);
			info.AddValue("Unit_Data_Num", this.Unit_Data_Num);
			info.AddValue("Encode_Mode", this.Encode_Mode);
			info.AddValue("Text_Start", this.Text_Start);
			info.AddValue("Text_End", this.Text_End);
			info.AddValue("Color_Line", this.Color_Line);
			info.AddValue("Color_Text", this.Color_Text);
			info.AddValue("Font0_Id", this.Font0_Id);
			info.AddValue("Font1_Id", this.Font1_Id);
			info.AddValue("FontX_Dot", this.FontX_Dot);
			info.AddValue("FontY_Dot", this.FontY_Dot);
			info.AddValue("Tab_X_Adj_Mod", this.Tab_X_Adj_Mod);
			info.AddValue("Tab_Y_Adj_Mod", this.Tab_Y_Adj_Mod);
			info.AddValue("ShowColorLine", this.ShowColorLine);
			info.AddValue("ShowColorText", this.ShowColorText);
			info.AddValue("Encode_CharSpacing", this.Encode_CharSpacing);
			info.AddValue("AutoFormat", this.AutoFormat);
			info.AddValue("Disborder", this.Disborder);
		}
        /// <summary>
        /// The rectangle's top-left corner becomes both Var_Position and Text_Start, and its
        /// bottom-right corner becomes Text_End. The ushort casts wrap negative coordinates, so a
        /// Left of -1 is stored as 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint startpos, endpos;
            startpos = new Cpoint();
            startpos.X = (ushort)rect.Left;
            startpos.Y = (ushort)rect.Top;
            this.Var_Position = startpos;

            this.Text_Start = this.Var_Position;


            endpos = new Cpoint();
            endpos.X = (ushort)(rect.Right);
            endpos.Y = (ushort)(rect.Bottom);
            this.Text_End = endpos;
            base.SetPosition(rect);
        }
        public UInt16 Var_Point
        {
            get
            {
                return _Var_Point;
            }
            set
            {
                _Var_Point = value;
            }
        }

		/// <summary>
		/// The setter always keeps the raw text. It updates Var_Point only when the text parses as
		/// bare hex digits. NumberStyles.HexNumber rejects a "0x" prefix, so "01A2" sets Var_Point
		/// to 418, while "0x01A2" leaves Var_Point unchanged.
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

				UInt16 val16 = 0;
				bool b = UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out val16);
				if (b)
				{
					this.Var_Point = val16;
				}
			}
		}
		public Cpoint Var_Position
		{
			get
			{
				return _Var_Position;
			}
			set
			{
				_Var_Position = value;
			}
		}
		public UInt16 Color_Text
		{
			get
			{
				return _Color_Text;
			}
			set
			{
				_Color_Text = value;
			}
		}

		/// <summary>
		/// Parsed text feeds Color_Line, not Color_Text. Text that is not valid hex is still
		/// stored, but the number keeps its old value.
		/// </summary>
		public string TextColor
		{
			get
			{
				return _TextColor;
			}
			set
			{
				UInt16 val16 = 0;
				bool b = UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out val16);
				if (b)
				{
                    this.Color_Line = val16;
				}
				_TextColor = value;
			}
		}
		/// <summary>
		/// Parsed text feeds Color_Text. As with TextColor, invalid hex is stored without changing
		/// the number.
		/// </summary>
		public string TextColor1
		{
			get
			{
				return _TextColor1;
			}
			set
			{
				UInt16 val16 = 0;
				bool b = UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out val16);
				if (b)
				{
					this.Color_Text = val16;
				}
				_TextColor1 = value;
			}
		}




		public Color ShowColorText
		{
			get
			{
				return _ShowColorText;
			}
			set
			{

				_ShowColorText = value;
			}
		}
		public UInt16 Color_Line
		{
			get
			{
				return _Color_Line;
			}
			set
			{
				_Color_Line = value;
			}
		}




		public Color ShowColorLine
		{
			get
			{
				return _ShowColorLine;
			}
			set
			{
				_ShowColorLine = value;

			}
		}
		public Cpoint Text_Start
		{
			get
			{
				return _Text_Start;
			}
			set
			{
				_Text_Start = value;
			}
		}
		public Cpoint Text_End
		{
			get
			{
				return _Text_End;
			}
			set
			{
				_Text_End = value;
			}
		}
		public byte Font0_Id
		{
			get
			{
				return FFont0_Id;
			}
			set
			{
				FFont0_Id = value;
			}
		}
		public byte Font1_Id
		{
			get
			{
				return FFont1_Id;
			}
			set
			{
				FFont1_Id = value;
			}
		}
		public byte FontX_Dot
		{
			get
			{
				return _FontX_Dot;
			}
			set
			{
				_FontX_Dot = value;
			}
		}
		public byte FontY_Dot
		{
			get
			{
				return _FontY_Dot;
			}
			set
			{
				_FontY_Dot = value;
			}
		}
		public byte Encode_Mode
		{
			get
			{
				return FEncode_Mode;
			}
			set
			{
				FEncode_Mode = value;
			}
		}

		public bool Encode_CharSpacing
		{
			get
			{
				return _Encode_CharSpacing;
			}
			set
			{
				_Encode_CharSpacing = value;
			}
		}
		public bool AutoFormat
		{
			get
			{
				return _AutoFormat;
			}
			set
			{
				_AutoFormat = value;
			}
		}
		public bool Disborder
		{
			get
			{
				return _Disborder;
			}
			set
			{
				_Disborder = value;
			}
		}

		public byte Tab_X_Num
		{
			get
			{
				return _Tab_X_Num;
			}
			set
			{
				_Tab_X_Num = value;
			}
		}
		public byte Tab_Y_Num
		{
			get
			{
				return _Tab_Y_Num;
			}
			set
			{
				_Tab_Y_Num = value;
			}
		}
		public byte Tab_X_Start
		{
			get
			{
				return _Tab_X_Start;
			}
			set
			{
				_Tab_X_Start = value;
			}
		}
		public byte Tab_Y_Start
		{
			get
			{
				return _Tab_Y_Start;
			}
			set
			{
				_Tab_Y_Start = value;
			}
		}
		public byte Unit_Data_Num
		{
			get
			{
				return _Unit_Data_Num;
			}
			set
			{
				_Unit_Data_Num = value;
			}
		}
		public byte Tab_X_Adj_Mod
		{
			get
			{
				return _Tab_X_Adj_Mod;
			}
			set
			{
				_Tab_X_Adj_Mod = value;
			}
		}
		public byte Tab_Y_Adj_Mod
		{
			get
			{
				return _Tab_Y_Adj_Mod;
			}
			set
			{
				_Tab_Y_Adj_Mod = value;
			}
		}

		public override UInt16 Id
		{
			get
			{
				return 0x5A22;
			}
		}

		/// <summary>
		/// Fills Data[4..31] after the base fills the rest. Byte 4 is 0 and byte 5 is 12. Every
		/// 16-bit value is written high byte first, followed by the grid bytes, the mode byte, the
		/// start and end corners, the two colours, the two font ids, the font sizes and the adjust
		/// modes. CreatFromByte must read the same offsets.
		/// </summary>
		public override void GetData()
		{
			base.GetData();
			this.Data[4] = (byte)(0);
			this.Data[5] = 12;
			this.Data[6] = (byte)(this.Var_Point >> 8);
			this.Data[7] = (byte)(this.Var_Point);
			this.Data[8] = (byte)this.Tab_X_Num;
			this.Data[9] = (byte)this.Tab_Y_Num;
			this.Data[10] = (byte)this.Tab_X_Start;
			this.Data[11] = (byte)this.Tab_Y_Start;
			this.Data[12] = (byte)this.Unit_Data_Num;

			// Byte 13 starts from Encode_Mode, then bits 0x20, 0x40 and 0x80 are forced. Each bit
			// is set when its flag is false and cleared when it is true. For example, with
			// Encode_Mode 3, Disborder false, AutoFormat true and Encode_CharSpacing true, the
			// byte is 3 | 0x20 = 0x23. Any Encode_Mode bits at those positions are overwritten.
			byte bt = (byte)this.FEncode_Mode;
			if (!this.Disborder)
			{
				bt = (byte)(bt | 0x20);
			}
			else
			{
				bt = (byte)(bt & 0xDF);
			}
			if (!this.AutoFormat)
			{
				bt = (byte)(bt | 0x40);
			}
			else
			{
				bt = (byte)(bt & 0xBF);
			}

			if (!this.Encode_CharSpacing)
			{
				bt = (byte)(bt | 0x80);
			}
			else
			{
				bt = (byte)(bt & 0x7F);
			}


			this.Data[13] = bt;
			this.Data[14] = (byte)(this.Text_Start.X >> 8);
			this.Data[15] = (byte)(this.Text_Start.X);
			this.Data[16] = (byte)(this.Text_Start.Y >> 8);
			this.Data[17] = (byte)(this.Text_Start.Y);
			// The end corner is clamped to the Globel bounds. Any coordinate at or beyond Width or
			// Height becomes Width-1 or Height-1. With Width 800, an X of 800 is sent as 799,
			// while an X of 500 is sent unchanged. The start corner is sent without clamping.
			UInt16 endx = (UInt16)(Globel.Width - 1);
			UInt16 endy = (UInt16)(Globel.Height - 1);
			if (this.Text_End.X < Globel.Width)
				endx = this.Text_End.X;
			if (this.Text_End.Y < Globel.Height)
				endy = this.Text_End.Y;
			this.Data[18] = (byte)(endx >> 8);
			this.Data[19] = (byte)(endx);
			this.Data[20] = (byte)(endy >> 8);
			this.Data[21] = (byte)(endy);
			this.Data[22] = (byte)(this.Color_Line >> 8);
			this.Data[23] = (byte)(this.Color_Line);
			this.Data[24] = (byte)(this.Color_Text >> 8);
			this.Data[25] = (byte)(this.Color_Text);
			this.Data[26] = (byte)this.Font0_Id;
			this.Data[27] = (byte)this.Font1_Id;
			this.Data[28] = (byte)this.FontX_Dot;
			this.Data[29] = (byte)this.FontY_Dot;
			this.Data[30] = (byte)this.Tab_X_Adj_Mod;
			this.Data[31] = (byte)this.Tab_Y_Adj_Mod;
		}
		/// <summary>
		/// Decodes the layout written by GetData. Bytes 4 and 5 are not read. Text_End is taken as
		/// stored, with no clamping. The array must hold at least 32 bytes, or indexing throws.
		/// </summary>
		public override void CreatFromByte(byte[] bt)
		{
			base.CreatFromByte(bt);
			this.Var_Point = (UInt16)((bt[6] << 8) + (bt[7]));
			this.Tab_X_Num = bt[8];
			this.Tab_Y_Num = bt[9];
			this.Tab_X_Start = bt[10];
			this.Tab_Y_Start = bt[11];
			this.Unit_Data_Num = bt[12];
			byte enBit = (byte)bt[13];
			// Only the low four bits are kept as Encode_Mode, so bit 0x10 is dropped on the way
			// back in. The three flag bits are inverted exactly as in GetData, so a set 0x20 bit
			// means Disborder false.
			this.Encode_Mode = (byte)(enBit & 0x0F);
            if ((enBit & 0x20) == 0x20)
                this.Disborder = false;
            else
                this.Disborder = true;

            if ((enBit & 0x40) == 0x40)
                this.AutoFormat = false;
            else
                this.AutoFormat = true;

            if ((enBit & 0x80) == 0x80)
                this.Encode_CharSpacing = false;
            else
                this.Encode_CharSpacing = true;

			UInt16 startx = (UInt16)((bt[14] << 8) + (bt[15]));
			UInt16 starty = (UInt16)((bt[16] << 8) + (bt[17]));
			Cpoint tempp, tempp1;
            tempp = new Cpoint();
			tempp.X = startx;
			tempp.Y = starty;
			this.Text_Start = tempp;
			startx = (UInt16)((bt[18] << 8) + (bt[19]));
			starty = (UInt16)((bt[20] << 8) + (bt[21]));
            tempp1 = new Cpoint();
			tempp1.X = startx;
			tempp1.Y = starty;
			this.Text_End = tempp1;
			this.Color_Line = (UInt16)((bt[22] << 8) + (bt[23]));
			this.Color_Text = (UInt16)((bt[24] << 8) + (bt[25]));
			this.Font0_Id = bt[26];
			this.Font1_Id = bt[27];
			this.FontX_Dot = bt[28];
			this.FontY_Dot = bt[29];
			this.Tab_X_Adj_Mod = bt[30];
			this.Tab_Y_Adj_Mod = bt[31];
			Var_MS = Var_MS;
			ICOFileName = ICOFileName;
			// Refreshes the hex mirrors from the decoded numbers, so the strings match what was
			// read from the bytes.
			this.VarStrPoint = this.Var_Point.ToString("X4");
			this.TextColor = this.Color_Line.ToString("X4");
			this.TextColor1 = this.Color_Text.ToString("X4");
		}

        /// <summary>
        /// Copies the table fields and some ShowBase members (Var_MS, ICOFileName, Desc_Point,
        /// VarDescAddress) through their setters. Var_Name, Pic_Id and Var_Position's base
        /// counterpart are not assigned here. The hex strings are rebuilt from the numbers rather
        /// than copied, so stale or invalid text in the source does not carry over.
        /// </summary>
        public override ShowBase Clone()
        {
            ListingShow ret = new ListingShow();
            ret.Var_Point = this.Var_Point;
            ret.Var_Position = this.Var_Position;
            ret.Tab_X_Num = this.Tab_X_Num;
            ret.Tab_Y_Num = this.Tab_Y_Num;
            ret.Tab_X_Start = this.Tab_X_Start;
            ret.Tab_Y_Start = this.Tab_Y_Start;
            ret.Unit_Data_Num = this.Unit_Data_Num;
            ret.Encode_Mode = this.Encode_Mode;
            ret.Text_Start = this.Text_Start;
            ret.Text_End = this.Text_End;
            ret.Color_Line = this.Color_Line;
            ret.Color_Text = this.Color_Text;
            ret.Font0_Id = this.Font0_Id;
            ret.Font1_Id = this.Font1_Id;
            ret.FontX_Dot = this.FontX_Dot;
            ret.FontY_Dot = this.FontY_Dot;
            ret.Tab_X_Adj_Mod = this.Tab_X_Adj_Mod;
            ret.Tab_Y_Adj_Mod = this.Tab_Y_Adj_Mod;
            ret.ShowColorLine = this.ShowColorLine;
            ret.ShowColorText = this.ShowColorText;
            ret.Var_MS = this.Var_MS;
            ret.ICOFileName = this.ICOFileName;
            ret.VarStrPoint = this.Var_Point.ToString("X4");
            ret.TextColor = this.Color_Line.ToString("X4");
            ret.TextColor1 = this.Color_Text.ToString("X4");
            ret.Desc_Point = this.Desc_Point;
            ret.VarDescAddress = this.VarDescAddress;
            ret.Encode_CharSpacing = this.Encode_CharSpacing;
            ret.AutoFormat = this.AutoFormat;
            ret.Disborder = this.Disborder;
            return ret;
        }
        /// <summary>
        /// Same copy as Clone(), but VarAdder is applied last as the new VarStrPoint. If VarAdder
        /// is bare hex, Var_Point becomes its value, so "0200" gives 512. Otherwise Var_Point keeps
        /// the copied value while VarStrPoint shows VarAdder's text.
        /// </summary>
        public override ShowBase Clone(String VarAdder)
        {
            ListingShow ret = new ListingShow();
            ret.Var_Point = this.Var_Point;
            ret.Var_Position = this.Var_Position;
            ret.Tab_X_Num = this.Tab_X_Num;
            ret.Tab_Y_Num = this.Tab_Y_Num;
            ret.Tab_X_Start = this.Tab_X_Start;
            ret.Tab_Y_Start = this.Tab_Y_Start;
            ret.Unit_Data_Num = this.Unit_Data_Num;
            ret.Encode_Mode = this.Encode_Mode;
            ret.Text_Start = this.Text_Start;
            ret.Text_End = this.Text_End;
            ret.Color_Line = this.Color_Line;
            ret.Color_Text = this.Color_Text;
            ret.Font0_Id = this.Font0_Id;
            ret.Font1_Id = this.Font1_Id;
            ret.FontX_Dot = this.FontX_Dot;
            ret.FontY_Dot = this.FontY_Dot;
            ret.Tab_X_Adj_Mod = this.Tab_X_Adj_Mod;
            ret.Tab_Y_Adj_Mod = this.Tab_Y_Adj_Mod;
            ret.ShowColorLine = this.ShowColorLine;
            ret.ShowColorText = this.ShowColorText;
            ret.Var_MS = this.Var_MS;
            ret.ICOFileName = this.ICOFileName;
            ret.VarStrPoint = this.Var_Point.ToString("X4");
            ret.TextColor = this.Color_Line.ToString("X4");
            ret.TextColor1 = this.Color_Text.ToString("X4");
            ret.Desc_Point = this.Desc_Point;
            ret.VarDescAddress = this.VarDescAddress;
            // This must come after the VarStrPoint assignment above so that VarAdder replaces the
            // copied address.
            ret.VarStrPoint = VarAdder;
            ret.Encode_CharSpacing = this.Encode_CharSpacing;
            ret.AutoFormat = this.AutoFormat;
            ret.Disborder = this.Disborder;
            return ret;
        }
	}
}
