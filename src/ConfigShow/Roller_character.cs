/*
 * Holds the settings of a roller character display element and converts them between editable
 * properties, .NET serialization and bytes 4 to 31 of the base class's Data array. The hex-text
 * properties VarStrPoint, VPStringPoint, Font0TextColor and Font1TextColor parse their text into
 * numeric fields, which GetData then packs. SetPosition records the rectangle corners and centre,
 * and GetData takes the reference point in bytes 20–23 from those corners and the alignment.
 * CreatFromByte unpacks most of GetData's layout from a byte array, and the serialization
 * constructor and GetObjectData match their values by key name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Globalization;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
	[Serializable()]
	public class Roller_character : ShowBase
	{
		/// <summary>
		/// The three strings back the hex-text properties below. Desc falls back to the fixed label
		/// only when Var_Name is exactly empty, so a null Var_Name is returned as null.
		/// </summary>
		private string _Font0TextColor; private string _VPStringPoint; private string _Font1TextColor; public override string Desc
		{
			get
			{
				if (Var_Name=="") return "Roller character";
				else return Var_Name;
			}
		}
		/// <summary>
		/// dataGap, Speed_Set and DIM1 are the only fields given non-zero starting values. Clone
		/// builds on these defaults, but the serialization constructor does not.
		/// </summary>
		public Roller_character()
		{
			dataGap=1;
			Speed_Set=1;
			DIM1=128;
		}
		public override ShowBase New()
		{
			return new Roller_character();
		}
		/// <summary>
		/// Replaces a null Var_Name with an empty string before building the row. The row holds the
		/// picture id, both addresses as "0x" plus four upper-case hex digits (Var_Point 255 gives
		/// "0x00FF"), the name and the type label.
		/// </summary>
		public override string [] GetPoint()
		{
			if(Var_Name==null) Var_Name="";
			return new string[]{Pic_Id.ToString(),"0x"+Var_Point.ToString("X4"),"0x"+Desc_Point.ToString("X4"),Var_Name.ToString(),"Roller character"};
		}
		byte FNUM_Digit;
		public byte NUM_Digit
		{
			get{return FNUM_Digit;}
			set{FNUM_Digit=value;}
		}
		byte FDisplay_Mode;
		public byte Display_Mode
		{
			get{return FDisplay_Mode;}
			set{FDisplay_Mode=value;}
		}
		byte FDisplay_while_Mode;
		public byte Display_while_Mode
		{
			get{return FDisplay_while_Mode;}
			set{FDisplay_while_Mode=value;}
		}
		Cpoint FVar_Center_Position;
		public Cpoint Var_Center_Position
		{
			get{return FVar_Center_Position;}
			set{FVar_Center_Position=value;}
		}
		ushort FStep_Adj;
		public ushort Step_Adj
		{
			get{return FStep_Adj;}
			set{FStep_Adj=value;}
		}
		byte FFont0_X_DotS;
		public byte Font0_X_DotS
		{
			get{return FFont0_X_DotS;}
			set{FFont0_X_DotS=value;}
		}
		byte FFont0_Y_DotS;
		public byte Font0_Y_DotS
		{
			get{return FFont0_Y_DotS;}
			set{FFont0_Y_DotS=value;}
		}
		ushort FFont0_Color;
		public ushort Font0_Color
		{
			get{return FFont0_Color;}
			set{FFont0_Color=value;}
		}
		/// <summary>
		/// The setter stores the text even when it is not valid hex. In that case Font0_Color keeps
		/// its previous value. NumberStyles.HexNumber rejects a "0x" prefix, so "1A2B" sets 6699
		/// while "0x1A2B" changes nothing.
		/// </summary>
		public string Font0TextColor
		{
			get{
				return _Font0TextColor;
			}
			set{
				UInt16 tu=0;
				if(UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber,null,out tu))
				{
					Font0_Color = tu;
				}
				_Font0TextColor = value;
			}
		}
		byte FFont1_X_DotS;
		public byte Font1_X_DotS
		{
			get{return FFont1_X_DotS;}
			set{FFont1_X_DotS=value;}
		}
		byte FFont1_Y_DotS;
		public byte Font1_Y_DotS
		{
			get{return FFont1_Y_DotS;}
			set{FFont1_Y_DotS=value;}
		}
		ushort FFont1_Color;
		public ushort Font1_Color
		{
			get{return FFont1_Color;}
			set{FFont1_Color=value;}
		}
		byte FdataType;
		public byte dataType
		{
			get{return FdataType;}
			set{FdataType=value;}
		}
		/// <summary>
		/// Maps a selector index to the stored type code. Values 0–2 are stored unchanged, and 3 or
		/// more are stored with 11 added. For example, setting 4 stores 15, which GetData and
		/// CreatFromByte treat as the string layout, and the getter subtracts 11 again to return 4.
		/// </summary>
		public byte dataTypeSet
		{
			get{
				if(dataType<3)
				{
					return dataType;
				}
				else
				{
					return (byte)(dataType-11);
				}
			}
			set{
				dataType=value;
				if(value>=3)dataType=(byte)(value+11);
			}
		}
		byte FdataLine;
		public byte dataLine
		{
			get{return FdataLine;}
			set{FdataLine=value;}
		}
		byte FchType;
		public byte chType
		{
			get{return FchType;}
			set{FchType=value;}
		}
		byte FNUM_I;
		public byte NUM_I
		{
			get{return FNUM_I;}
			set{FNUM_I=value;}
		}
		byte FNUM_F;
		public byte NUM_F
		{
			get{return FNUM_F;}
			set{FNUM_F=value;}
		}
		byte FcharLen;
		public byte charLen
		{
			get{return FcharLen;}
			set{FcharLen=value;}
		}
		ushort FdataGap;
		public ushort dataGap
		{
			get{return FdataGap;}
			set{FdataGap=value;}
		}
		ushort FVPString;
		public ushort VPString
		{
			get{return FVPString;}
			set{FVPString=value;}
		}
		/// <summary>
		/// Parses the text as hex into VPString, leaving VPString unchanged when parsing fails. The
		/// text itself is always kept.
		/// </summary>
		public string VPStringPoint
		{
			get{
				return _VPStringPoint;
			}
			set{
				_VPStringPoint = value;
				UInt16 ts=0;
				if(UInt16.TryParse(_VPStringPoint, System.Globalization.NumberStyles.HexNumber,null,out ts))
				{
					VPString = ts;
				}
			}
		}
		short FV_Min;
		public short V_Min
		{
			get{return FV_Min;}
			set{FV_Min=value;}
		}
		short FV_Max;
		public short V_Max
		{
			get{return FV_Max;}
			set{FV_Max=value;}
		}
		byte FDisplay_0_Mode;
		public byte Display_0_Mode
		{
			get{return FDisplay_0_Mode;}
			set{FDisplay_0_Mode=value;}
		}
		byte FDisplay_Add_Mode;
		public byte Display_Add_Mode
		{
			get{return FDisplay_Add_Mode;}
			set{FDisplay_Add_Mode=value;}
		}
		byte FDisplay_BK;
		public byte Display_BK
		{
			get{return FDisplay_BK;}
			set{FDisplay_BK=value;}
		}
		byte FRoller_Type;
		public byte Roller_Type
		{
			get{return FRoller_Type;}
			set{FRoller_Type=value;}
		}
		byte FDuiqi_Type;
		public byte Duiqi_Type
		{
			get{return FDuiqi_Type;}
			set{FDuiqi_Type=value;}
		}
		byte FSpeed_Set;
		public byte Speed_Set
		{
			get{return FSpeed_Set;}
			set{FSpeed_Set=value;}
		}
		byte FData_changeSpeed;
		public byte Data_changeSpeed
		{
			get{return FData_changeSpeed;}
			set{FData_changeSpeed=value;}
		}
		ushort FFont_ID;
		public ushort Font_ID
		{
			get{return FFont_ID;}
			set{FFont_ID=value;}
		}
		byte FLine_Height0;
		public byte Line_Height0
		{
			get{return FLine_Height0;}
			set{FLine_Height0=value;}
		}
		byte FLine_Height1;
		public byte Line_Height1
		{
			get{return FLine_Height1;}
			set{FLine_Height1=value;}
		}
		byte FDIM1;
		public byte DIM1
		{
			get{return FDIM1;}
			set{FDIM1=value;}
		}
		byte FFont_Set0;
		public byte Font_Set0
		{
			get{return FFont_Set0;}
			set{FFont_Set0=value;}
		}
		byte FFont_Set01;
		public byte Font_Set01
		{
			get{return FFont_Set01;}
			set{FFont_Set01=value;}
		}
		byte FFont_Set1;
		public byte Font_Set1
		{
			get{return FFont_Set1;}
			set{FFont_Set1=value;}
		}
		byte FLine_Gap0;
		public byte Line_Gap0
		{
			get{return FLine_Gap0;}
			set{FLine_Gap0=value;}
		}
		byte FLine_Gap1;
		public byte Line_Gap1
		{
			get{return FLine_Gap1;}
			set{FLine_Gap1=value;}
		}
		byte FLine_Gap2;
		public byte Line_Gap2
		{
			get{return FLine_Gap2;}
			set{FLine_Gap2=value;}
		}
		byte FLine_Gap3;
		public byte Line_Gap3
		{
			get{return FLine_Gap3;}
			set{FLine_Gap3=value;}
		}
		byte FFont_1;
		public byte Font_1
		{
			get{return FFont_1;}
			set{FFont_1=value;}
		}
		byte FFont_2;
		public byte Font_2
		{
			get{return FFont_2;}
			set{FFont_2=value;}
		}
		byte FFont_3;
		public byte Font_3
		{
			get{return FFont_3;}
			set{FFont_3=value;}
		}
		byte FFont_4;
		public byte Font_4
		{
			get{return FFont_4;}
			set{FFont_4=value;}
		}
		/// <summary>
		/// Works like Font0TextColor but targets Font1_Color.
		/// </summary>
		public string Font1TextColor
		{
			get{
				return _Font1TextColor;
			}
			set{
				UInt16 tu=0;
				if(UInt16.TryParse(value, System.Globalization.NumberStyles.HexNumber,null,out tu))
				{
					Font1_Color = tu;
				}
				_Font1TextColor = value;
			}
		}
		
		#region SERIALIZE
		/// <summary>
		/// All reads share one try block, and its catch swallows the error. If a key is missing or
		/// has the wrong type, the fields before it keep their loaded values and the later ones
		/// stay at type defaults. This constructor does not run the parameterless one, so dataGap,
		/// Speed_Set and DIM1 can end up as 0 here.
		/// </summary>
		public Roller_character( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context)
		{
			try{				Var_Point=info.GetUInt16( "Var_Point" );
				Var_Position= ( Cpoint )info.GetValue( "Var_Position" , typeof(Cpoint) );
				Var_Center_Position= ( Cpoint )info.GetValue( "Var_Center_Position" , typeof(Cpoint) );
				// Rebuilds the hex text from the loaded number so VarStrPoint and Var_Point agree.
				// The four-digit format parses back to the same value through the setter.
				VarStrPoint = Var_Point.ToString("X4");
				dataType=info.GetByte( "dataType" );
				dataLine=info.GetByte( "dataLine" );
				chType=info.GetByte( "chType" );
				charLen=info.GetByte( "charLen" );
				NUM_I=info.GetByte( "NUM_I" );
				NUM_F=info.GetByte( "NUM_F" );
				VPString=info.GetUInt16( "VPString" );
				VPStringPoint = VPString.ToString("X4");
				V_Min=info.GetInt16( "V_Min" );
				V_Max=info.GetInt16( "V_Max" );
				Display_0_Mode=info.GetByte( "Display_0_Mode" );
				Display_Add_Mode=info.GetByte( "Display_Add_Mode" );
				Display_BK=info.GetByte( "Display_BK" );
				Roller_Type=info.GetByte( "Roller_Type" );
				Duiqi_Type=info.GetByte( "Duiqi_Type" );
				Speed_Set=info.GetByte( "Speed_Set" );
				Font_ID=info.GetUInt16( "Font_ID" );
				Line_Height0=info.GetByte( "Line_Height0" );
				Line_Height1=info.GetByte( "Line_Height1" );
				DIM1=info.GetByte( "DIM1" );
				Font_Set0=info.GetByte( "Font_Set0" );
				Font_Set01=info.GetByte( "Font_Set01" );
				Font_Set1=info.GetByte( "Font_Set1" );
				Line_Gap0=info.GetByte( "Line_Gap0" );
				Line_Gap1=info.GetByte( "Line_Gap1" );
				Line_Gap2=info.GetByte( "Line_Gap2" );
				Line_Gap3=info.GetByte( "Line_Gap3" );
				Font_1=info.GetByte( "Font_1" );
				Font_2=info.GetByte( "Font_2" );
				Font_3=info.GetByte( "Font_3" );
				Font_4=info.GetByte( "Font_4" );
				dataGap=info.GetUInt16( "dataGap" );
				Data_changeSpeed=info.GetByte( "Data_changeSpeed" );
			}catch{}
		}
		/// <summary>
		/// Each key written here must match a key read by the serialization constructor.
		/// </summary>
		public override void GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info,context);
			info.AddValue("Var_Point", Var_Point);
			info.AddValue("Var_Position", Var_Position);
			info.AddValue("Var_Center_Position", Var_Center_Position);
			info.AddValue("dataType", dataType);
			info.AddValue("dataLine", dataLine);
			info.AddValue("chType", chType);
			info.AddValue("charLen", charLen);
			info.AddValue("NUM_I", NUM_I);
			info.AddValue("NUM_F", NUM_F);
			info.AddValue("VPString", VPString);
			info.AddValue("V_Min", V_Min);
			info.AddValue("V_Max", V_Max);
			info.AddValue("Display_0_Mode", Display_0_Mode);
			info.AddValue("Display_Add_Mode", Display_Add_Mode);
			info.AddValue("Display_BK", Display_BK);
			info.AddValue("Roller_Type", Roller_Type);
			info.AddValue("Duiqi_Type", Duiqi_Type);
			info.AddValue("Speed_Set", Speed_Set);
			info.AddValue("Font_ID", Font_ID);
			info.AddValue("Line_Height0", Line_Height0);
			info.AddValue("Line_Height1", Line_Height1);
			info.AddValue("DIM1", DIM1);
			info.AddValue("Font_Set0", Font_Set0);
			info.AddValue("Font_Set01", Font_Set01);
			info.AddValue("Font_Set1", Font_Set1);
			info.AddValue("Line_Gap0", Line_Gap0);
			info.AddValue("Line_Gap1", Line_Gap1);
			info.AddValue("Line_Gap2", Line_Gap2);
			info.AddValue("Line_Gap3", Line_Gap3);
			info.AddValue("Font_1", Font_1);
			info.AddValue("Font_2", Font_2);
			info.AddValue("Font_3", Font_3);
			info.AddValue("Font_4", Font_4);
			info.AddValue("dataGap", dataGap);
			info.AddValue("Data_changeSpeed", Data_changeSpeed);
		}
#endregion
		/// <summary>
		/// Left/Top becomes both Var_Position and Var_Position1, Right/Bottom becomes
		/// Var_Position2, and the centre is their midpoint. A rectangle at (10,20) with size 100×40
		/// gives corners (10,20) and (110,60) and centre (60,40). The ushort sums are promoted to
		/// int before halving, so the addition cannot wrap. Negative coordinates do wrap when cast
		/// to ushort.
		/// </summary>
		public override void SetPosition(Rectangle rect)
		{
			Cpoint Var_P1 = new Cpoint(),Var_P2 = new Cpoint(),Var_P3 = new Cpoint();
			Var_P1.X = (ushort)rect.Left;
			Var_P1.Y = (ushort)rect.Top;
			Var_Position = Var_P1;
			Var_Position1 = Var_Position;
			Var_P2.X = (ushort)rect.Right;
			Var_P2.Y = (ushort)rect.Bottom;
			Var_Position2 = Var_P2;
			Var_P3.X = (ushort)((Var_Position.X + Var_Position2.X)/2);
			Var_P3.Y = (ushort)((Var_Position.Y + Var_Position2.Y)/2);
			Var_Center_Position=Var_P3;
			base.SetPosition(rect);
		}
		ushort FVar_Point;
		public ushort Var_Point
		{
			get{return FVar_Point;}
			set{FVar_Point=value;}
		}
		string _VarStrPoint;
		/// <summary>
		/// Parses hex text into Var_Point, leaving Var_Point unchanged when parsing fails.
		/// Clone(string) relies on this to swap in a new address.
		/// </summary>
		public override string VarStrPoint
		{
			get{
				return _VarStrPoint;
			}
			set{
				_VarStrPoint = value;
				UInt16 tu=0;
				if(UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber,null,out tu))
				{
					Var_Point = tu;
				}
			}
		}
		Cpoint FVar_Position;
		public Cpoint Var_Position
		{
			get{return FVar_Position;}
			set{FVar_Position=value;}
		}
		string _VarDis_Positon;
		/// <summary>
		/// The setter expects "x,y" decimal text. Null text, a missing comma or a non-number
		/// throws, and the exception leaves Var_Position unchanged. Each part is cast to UInt16, so
		/// -1 becomes 65535.
		/// </summary>
		public string VarDis_Positon
		{
   			get
			{
				return _VarDis_Positon;
			}
			set
			{
				_VarDis_Positon = value;
				string[] Var1 = _VarDis_Positon.Split(',');
				int x1 = int.Parse(Var1[0]);
				int y1 = int.Parse(Var1[1]);
				Cpoint tPoint = new Cpoint();
				tPoint.X = (UInt16)x1; 
				tPoint.Y = (UInt16)y1;
				Var_Position = tPoint;
			}
		}
		Cpoint FVar_Position1;
		public Cpoint Var_Position1
		{
			get{return FVar_Position1;}
			set{FVar_Position1=value;}
		}
		string FVarDis_Positon1;
		public string VarDis_Positon1
		{
			get{return FVarDis_Positon1;}
			set{FVarDis_Positon1=value;}
		}
		string _VarDis_Positon1;
		Cpoint FVar_Position2;
		public Cpoint Var_Position2
		{
			get{return FVar_Position2;}
			set{FVar_Position2=value;}
		}
		string _VarDis_Positon2;
		public string VarDis_Positon2
		{
			get{return _VarDis_Positon2;}
			set{_VarDis_Positon2=value;}
		}
		public override ushort Id { get { return 23063; } }
		byte FLib_Id;
		public byte Lib_Id
		{
			get{return FLib_Id;}
			set{FLib_Id = value;}
		}
		/// <summary>
		/// Writes after base.GetData, so these bytes take precedence over anything the base put at
		/// the same indices. Data must hold at least 32 bytes. Multi-byte values are stored high
		/// byte first.
		/// </summary>
		public override void GetData()
		{
		    base.GetData();
			Data[4] = 0x00;
			Data[5] = 0x0d;
			Data[6] = (byte)(Var_Point >> 8);
			Data[7] = (byte)(Var_Point);
			// The type goes in the upper nibble and (dataLine-1)/2 in the lower. dataType 15 with
			// dataLine 3 gives 0xF1. An even dataLine rounds down, so 4 is read back as 3.
			Data[8] = (byte)((dataType << 4) + ((dataLine-1)/2));
			// Type 15 stores the string length and string address in bytes 9–11. Other types store
			// the integer and fraction digit counts as nibbles (NUM_I 5, NUM_F 2 gives 0x52),
			// followed by dataGap.
			if (dataType == 15)
			{
				Data[9] = charLen;
				Data[10] = (byte)(VPString >> 8);
				Data[11] = (byte)(VPString);
			}
			else
			{
				Data[9] = (byte)((NUM_I << 4) + NUM_F);
				Data[10] = (byte)(dataGap >> 8);
				Data[11] = (byte)(dataGap);
			}
			Data[12] = (byte)(V_Min >> 8);
			Data[13] = (byte)(V_Min);
			Data[14] = (byte)(V_Max >> 8);
			Data[15] = (byte)(V_Max);
			// Packs the bits as follows: 0–1 alignment, 2 Display_BK, 3 Display_Add_Mode, 4–6
			// Font_Set0, 7 Display_0_Mode. The parts are added rather than OR-ed, so each must fit
			// its bits for CreatFromByte to recover it. For example, values 2, 3, 1, 0, 1 give
			// 0xB6.
			Data[16] = (byte)(Duiqi_Type + ((Font_Set0&0x07) << 4) + (Display_BK << 2) + (Display_Add_Mode << 3) + (Display_0_Mode << 7));
			// Speed_Set keeps its low six bits (70 becomes 6), and Data_changeSpeed takes the top
			// two. Values 5 and 2 give 133.
			Data[17] = (byte)((Speed_Set & 0x3F) + (Data_changeSpeed << 6));
			Data[18] = (byte)(Font_ID >> 8);
			Data[19] = (byte)(Font_ID);
			UInt16 rx,ry;
			// The width and height are ushort differences, so this assumes Var_Position2 lies at
			// or right of and below Var_Position1, as SetPosition arranges.
			UInt16 w = (ushort)(Var_Position2.X - Var_Position1.X);
			UInt16 h = (ushort)(Var_Position2.Y - Var_Position1.Y);
			rx = Var_Position1.X;
			ry = (ushort)(Var_Position1.Y + h/2);
			// The reference point is always at mid-height. Its x is the centre for alignment 0,
			// the right edge for 2, and the left edge otherwise. Corners (100,50) and (300,90)
			// give ry 70 and an rx of 200, 300 or 100.
			if(Duiqi_Type==0)
			{
				rx = (ushort)(rx + w/2);
			}
			else if(Duiqi_Type==2)
			{
				rx = (ushort)(rx + w);
			}
			Data[20] = (byte)(rx >>8);
			Data[21] = (byte)(rx);
			Data[22] = (byte)(ry >>8);
			Data[23] = (byte)(ry);
			Data[24] = (byte)(Line_Gap0);
			Data[25] = (byte)(Line_Gap1);
			Data[26] = (byte)(Line_Gap2);
			Data[27] = (byte)(Line_Gap3);
			Data[28] = (byte)(DIM1);
			Data[29] = (byte)(Line_Height0);
			Data[30] = (byte)((Font_1 << 4) + Font_2);
			Data[31] = (byte)((Font_3 << 4) + Font_4);
		}
		/// <summary>
		/// Reads bt at indices up to 31, so bt needs at least 32 bytes. Bytes 20–23 are not decoded
		/// in this method.
		/// </summary>
		public override void CreatFromByte(byte[] bt)
		{
			base.CreatFromByte(bt);
			Var_Point = (ushort)((bt[6]<<8) + bt[7]);
			// Setting the hex text after the number keeps VarStrPoint in step with Var_Point.
			VarStrPoint = Var_Point.ToString("X4");
			dataType = (byte)(bt[8] >> 4);
			dataLine = (byte)((bt[8] & 0x0f) *2 + 1);
			// Only the branch matching the decoded type is read. The fields of the other layout
			// keep whatever values they had before.
			if (dataType == 15)
			{
				charLen = bt[9];
				VPString = (ushort)((bt[10]<<8) + bt[11]);
				VPStringPoint = VPString.ToString("X4");
			}
			else
			{
				NUM_I = (byte)(bt[9] >> 4);
				NUM_F = (byte)(bt[9] & 0x0f);
				dataGap = (ushort)((bt[10]<<8) + bt[11]);
			}
			// The int result is cast to short without overflow checking, so bytes FF FE become -2,
			// which restores the sign written by GetData.
			V_Min = (short)((bt[12]<<8) + bt[13]);
			V_Max = (short)((bt[14]<<8) + bt[15]);
			Duiqi_Type = (byte)(bt[16] & 0x03);
			Display_BK = (byte)((bt[16] >> 2) & 0x01);
			Display_Add_Mode = (byte)((bt[16] >> 3) & 0x01);
			Display_0_Mode = (byte)((bt[16] >> 7) & 0x01);
			Font_Set0 = (byte)((bt[16] >> 4) & 0x07);
			Speed_Set = (byte)(bt[17] & 0x3F);
			Data_changeSpeed = (byte)(bt[17] >> 6);
			Font_ID = (ushort)((bt[18]<<8) + bt[19]);
			Line_Gap0 = (byte)(bt[24]);
			Line_Gap1 = (byte)(bt[25]);
			Line_Gap2 = (byte)(bt[26]);
			Line_Gap3 = (byte)(bt[27]);
			DIM1 = (byte)(bt[28]);
			Line_Height0 = (byte)(bt[29]);
			// Font_1 and Font_3 come from the upper nibbles of bytes 30 and 31, the reverse of the
			// shifts in GetData.
			Font_1 = (byte)(bt[30]>>4);
			Font_2 = (byte)(bt[30]&0x07);
			Font_3 = (byte)(bt[31]>>4);
			Font_4 = (byte)(bt[31]&0x07);
		}
		/// <summary>
		/// Copies the listed fields into a fresh instance and rebuilds both hex-text properties
		/// from their numbers. Fields not named in the initializer, such as Var_Center_Position and
		/// the font colours, keep the new object's constructor defaults.
		/// </summary>
		public override ShowBase Clone()
		{
			return new Roller_character() {Var_Point = Var_Point ,Var_Position = Var_Position ,Var_Position1 = Var_Position1 ,Var_Position2  = Var_Position2  ,V_Min  = V_Min  ,V_Max  = V_Max  ,NUM_I  = NUM_I  ,NUM_F  = NUM_F  ,dataType  = dataType  ,dataLine  = dataLine  ,chType  = chType  ,charLen  = charLen  ,VPString = VPString ,Display_0_Mode  = Display_0_Mode  ,Display_Add_Mode  = Display_Add_Mode  ,Display_BK  = Display_BK  ,Roller_Type  = Roller_Type  ,Duiqi_Type  = Duiqi_Type  ,Speed_Set  = Speed_Set  ,Font_ID  = Font_ID  ,Line_Height0  = Line_Height0  ,Line_Height1  = Line_Height1  ,DIM1  = DIM1  ,VarStrPoint = Var_Point.ToString("X4") ,VPStringPoint = VPString.ToString("X4") ,Var_MS = Var_MS ,Var_Name = Var_Name ,Desc_Point = Desc_Point ,VarDescAddress = VarDescAddress ,Font_Set0  = Font_Set0  ,Font_Set01  = Font_Set01  ,Font_Set1  = Font_Set1  ,Line_Gap0  = Line_Gap0  ,Line_Gap1  = Line_Gap1  ,Line_Gap2  = Line_Gap2  ,Line_Gap3  = Line_Gap3  ,Font_1  = Font_1  ,Font_2  = Font_2  ,Font_3  = Font_3  ,Font_4  = Font_4  ,dataGap  = dataGap  ,Data_changeSpeed  = Data_changeSpeed  };
		}
		/// <summary>
		/// Var_Point is copied first, and then VarStrPoint is set to VarAdder. When VarAdder is
		/// valid hex it replaces the copied address, and otherwise the copied Var_Point stays.
		/// </summary>
		public override ShowBase Clone(string VarAdder)
		{
			return new Roller_character() {Var_Point = Var_Point ,Var_Position = Var_Position ,Var_Position1 = Var_Position1 ,Var_Position2  = Var_Position2  ,V_Min  = V_Min  ,V_Max  = V_Max  ,NUM_I  = NUM_I  ,NUM_F  = NUM_F  ,dataType  = dataType  ,dataLine  = dataLine  ,chType  = chType  ,charLen  = charLen  ,VPString = VPString ,Display_0_Mode  = Display_0_Mode  ,Display_Add_Mode  = Display_Add_Mode  ,Display_BK  = Display_BK  ,Roller_Type  = Roller_Type  ,Duiqi_Type  = Duiqi_Type  ,Speed_Set  = Speed_Set  ,Font_ID  = Font_ID  ,Line_Height0  = Line_Height0  ,Line_Height1  = Line_Height1  ,DIM1  = DIM1  ,VarStrPoint = VarAdder ,VPStringPoint = VPString.ToString("X4") ,Var_MS = Var_MS ,Var_Name = Var_Name ,Desc_Point = Desc_Point ,VarDescAddress = VarDescAddress ,Font_Set0  = Font_Set0  ,Font_Set01  = Font_Set01  ,Font_Set1  = Font_Set1  ,Line_Gap0  = Line_Gap0  ,Line_Gap1  = Line_Gap1  ,Line_Gap2  = Line_Gap2  ,Line_Gap3  = Line_Gap3  ,Font_1  = Font_1  ,Font_2  = Font_2  ,Font_3  = Font_3  ,Font_4  = Font_4  ,dataGap  = dataGap  ,Data_changeSpeed  = Data_changeSpeed  };
		}
	}
}
