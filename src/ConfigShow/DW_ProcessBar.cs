/*
 * Describes a progress-bar display element: its variable address, corner points, colours, value
 * range and display flags. GetData and CreatFromByte convert it to and from a fixed big-endian
 * byte block, and GetObjectData and the serialization constructor handle .NET serialization.
 * SetPosition takes the drawn rectangle and keeps its top-left and bottom-right corners, which
 * GetData then emits. Several numbers have hex-string companions for editing, but only VarStrPoint
 * parses back into its number when set. VP_RT_s is instead parsed into VP_RT each time GetData
 * runs, so for those two properties the string takes priority.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using BizDraw.ConfigInput;
namespace BizDraw.ConfigShow
{
#region 进度条
    [Serializable]
     internal class DW_ProcessBar : ShowBase 
     {
        
         private string _VarStrPoint;
         /// <summary>
         /// An empty name shows as "ProcessBar". A null name is returned as null, because only ""
         /// is tested.
         /// </summary>
         public override string Desc
         {
             get
             {
                 if (Var_Name == "")
                     return "ProcessBar";
                 else
                     return Var_Name;
             }
         }
         /// <summary>
         /// Leaves this class's fields at their defaults: numbers 0, flags false and hex strings
         /// null.
         /// </summary>
         public DW_ProcessBar()
         {                  
         }
         public override ShowBase New()
         {
             return new DW_ProcessBar();
         }
         private UInt16 _Var_Point;
         public UInt16 Var_Point
         {
             get { return _Var_Point; }
             set { _Var_Point = value; }
         }
         /// <summary>
         /// Stores the text and, when it parses as hex, updates Var_Point. "2000" gives 0x2000,
         /// while "0x2000" or "G1" fails the parse and leaves Var_Point unchanged.
         /// </summary>
         public override string VarStrPoint
         {
             get { return _VarStrPoint; }
             set
             {
                 _VarStrPoint = value;                 
                 UInt16 cp = 0;
                 if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out cp))
                 {
                     Var_Point = cp;
                     
                 }
             }
         }
         /// <summary>
         /// Top-left corner from SetPosition, written to Data bytes 8 to 11; End_Position holds the
         /// bottom-right corner at bytes 12 to 15.
         /// </summary>
         private Cpoint _Var_Position;
         public Cpoint Var_Position
         {
             get { return _Var_Position; }
             set { _Var_Position = value; }
         }
         private Cpoint _End_Position;
         public Cpoint End_Position
         {
             get { return _End_Position; }
             set { _End_Position = value; }
         }
         /// <summary>
         /// Returns five strings: the picture id, the variable address and description address as
         /// "0x" plus four hex digits, the name (null replaced by "") and the fixed kind
         /// "ProcessBar".
         /// </summary>
         public override string[] GetPoint()
         {
             if (Var_Name == null)
                 Var_Name = "";
             return new string[] { Pic_Id.ToString(),"0x"+Var_Point.ToString("X4"),"0x"+Desc_Point.ToString("X4"),
                Var_Name.ToString(),
                "ProcessBar" };
         }
         private byte _BorderType;
         public byte BorderType
         {
             get { return _BorderType; }
             set { _BorderType = value; }
         }
         private byte _Orientation;
         public byte Orientation
         {
             get { return _Orientation; }
             set { _Orientation = value; }
         }
         private UInt16 _BorderColor;
         public UInt16 BorderColor
         {
             get { return _BorderColor; }
             set { _BorderColor = value; }
         }
         /// <summary>
         /// Hex text shown alongside BorderColor. Setting it does not change BorderColor, and
         /// GetData writes only the number; the same holds for the other colour strings.
         /// </summary>
         private string _BorderColor_s;
         public string BorderColor_s
         {
             get { return _BorderColor_s; }
             set { _BorderColor_s = value; }
         }
         private UInt16 _ForeColor;
         public UInt16 ForeColor
         {
             get { return _ForeColor; }
             set { _ForeColor = value; }
         }
         private string _ForeColor_s;
         public string ForeColor_s
         {
             get { return _ForeColor_s; }
             set { _ForeColor_s = value; }
         }
         private UInt16 _BackColor;
         public UInt16 BackColor
         {
             get { return _BackColor; }
             set { _BackColor = value; }
         }
         private string _BackColor_s;
         public string BackColor_s
         {
             get { return _BackColor_s; }
             set { _BackColor_s = value; }
         }
         /// <summary>
         /// Signed value. GetData writes V_Max before V_Min, at bytes 22–23 and 24–25 respectively.
         /// </summary>
         private Int16 _V_Min;
         public Int16 V_Min
         {
             get { return _V_Min; }
             set { _V_Min = value; }
         }
         private Int16 _V_Max;
         public Int16 V_Max
         {
             get { return _V_Max; }
             set { _V_Max = value; }
         }
         private UInt16 _RateColor;
         public UInt16 RateColor
         {
             get { return _RateColor; }
             set { _RateColor = value; }
         }
         private string _RateColor_s;
         public string RateColor_s
         {
             get { return _RateColor_s; }
             set { _RateColor_s = value; }
         }
         private byte _FontWidth;
         public byte FontWidth
         {
             get { return _FontWidth; }
             set { _FontWidth = value; }
         }
         private byte _Hori_Offset;
         public byte Hori_Offset
         {
             get { return _Hori_Offset; }
             set { _Hori_Offset = value; }
         }
         private byte _Vertical_Offset;
         public byte Vertical_Offset
         {
             get { return _Vertical_Offset; }
             set { _Vertical_Offset = value; }
         }
         private byte _VarType;
         public byte VarType
         {
             get { return _VarType; }
             set { _VarType = value; }
         }
         /// <summary>
         /// IsShowRate, IsShowBorder and IsFillBack share Data byte 26; see GetData for their bits.
         /// </summary>
         private bool _IsShowRate;
         public bool IsShowRate
         {
             get { return _IsShowRate; }
             set { _IsShowRate = value; }
         }
         private bool _IsShowBorder;
         public bool IsShowBorder
         {
             get { return _IsShowBorder; }
             set { _IsShowBorder = value; }
         }
         private bool _IsFillBack;
         public bool IsFillBack
         {
             get { return _IsFillBack; }
             set { _IsFillBack = value; }
         }
         /// <summary>
         /// Written at Data bytes 30 and 31. GetData first replaces it with the parse of VP_RT_s
         /// whenever that text is valid hex.
         /// </summary>
         private UInt16 _VP_RT;
         public UInt16 VP_RT
         {
             get { return _VP_RT; }
             set { _VP_RT = value; }
         }
         private string _VP_RT_s;
         public string VP_RT_s
         {
             get { return _VP_RT_s; }
             set { _VP_RT_s = value; }
         }
         /// <summary>
         /// Returns the fixed strings "3" and "2", followed by DataConfig and the current hex
         /// address text.
         /// </summary>
         public override string[] GetInitData()
         {
             return new string[] { "3", "2", DataConfig, VarStrPoint };
         }
         /// <summary>
         /// Reads the keys GetObjectData writes. The hex strings are rebuilt from the numbers; for
         /// example, ForeColor 0xF800 gives "F800".
         /// </summary>
         public DW_ProcessBar(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
             : base(info, context)
         {
             // Any failing read ends the block silently, and the members after it keep their
             // defaults.
             try
             {
             Var_Point = info.GetUInt16("Var_Point");
             // Goes through the setter, which reparses the same text, so Var_Point keeps its
             // value.
             VarStrPoint = Var_Point.ToString("X4");
             Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));


             BorderType = info.GetByte("BorderType");
             Orientation = info.GetByte("Orientation");
             BorderColor = info.GetUInt16("BorderColor");
             ForeColor = info.GetUInt16("ForeColor");
             BackColor = info.GetUInt16("BackColor");
             BorderColor_s = BorderColor.ToString("X4");
             ForeColor_s = ForeColor.ToString("X4");
             BackColor_s = BackColor.ToString("X4");
             V_Min = info.GetInt16("V_Min");
             V_Max = info.GetInt16("V_Max");
             RateColor = info.GetUInt16("RateColor");
             RateColor_s = RateColor.ToString("X4");
             FontWidth = info.GetByte("FontWidth");
             Hori_Offset = info.GetByte("Hori_Offset");
             Vertical_Offset = info.GetByte("Vertical_Offset");
             VarType = info.GetByte("VarType");
             IsShowRate = info.GetBoolean("IsShowRate");
             IsShowBorder = info.GetBoolean("IsShowBorder");
             IsFillBack = info.GetBoolean("IsFillBack");
             VP_RT = info.GetUInt16("VP_RT");
             VP_RT_s = VP_RT.ToString("X4");
             }
             catch { }
         }
         /// <summary>
         /// Writes the numeric and boolean members under the keys the serialization constructor
         /// reads; the hex strings are not written.
         /// </summary>
         public override void GetObjectData(SerializationInfo info, StreamingContext context)
         {
             base.GetObjectData(info, context);
             info.AddValue("Var_Point", Var_Point);
             info.AddValue("Var_Position", Var_Position);

             info.AddValue("BorderType", BorderType);
             info.AddValue("Orientation", Orientation);
             info.AddValue("BorderColor", BorderColor);
             info.AddValue("ForeColor", ForeColor);
             info.AddValue("BackColor", BackColor);
             info.AddValue("V_Min", V_Min);
             info.AddValue("V_Max", V_Max);
             info.AddValue("RateColor", RateColor);
             info.AddValue("FontWidth", FontWidth);
             info.AddValue("Hori_Offset", Hori_Offset);
             info.AddValue("Vertical_Offset", Vertical_Offset);
             info.AddValue("VarType", VarType);
             info.AddValue("IsShowRate", IsShowRate);
             info.AddValue("IsShowBorder", IsShowBorder);
             info.AddValue("IsFillBack", IsFillBack);
             info.AddValue("VP_RT", VP_RT);
         }
         /// <summary>
         /// Stores the rectangle's corners as unsigned 16-bit points before passing the rectangle
         /// to the base. A rectangle at (10,20) sized 100x30 gives start (10,20) and end (110,50).
         /// Each coordinate is cast to ushort, so in the default unchecked context -1 becomes
         /// 65535.
         /// </summary>
         public override void SetPosition(Rectangle rect) {

             // Cpoint locals are filled field by field and then assigned, so each property
             // receives its own copy of the value.
             Cpoint cp, cp2;

             cp.X = (ushort)rect.Left; cp.Y = (ushort)rect.Top; Var_Position = cp;
             cp2.X = (ushort)rect.Right; cp2.Y = (ushort)rect.Bottom; End_Position = cp2;
             base.SetPosition(rect);
         }
         public override ushort Id
         {
             get { return 0x5A23; }
         }

         /// <summary>
         /// Runs base.GetData() first, then overwrites Data from index 4 to 31 with big-endian
         /// fields. CreatFromByte reads the same offsets back, except bytes 4, 5 and 29, which are
         /// written here as constants.
         /// </summary>
         public override void GetData()
         {
             base.GetData();
             Data[4] = 0x00;
             Data[5] = 0x0D;
             Data[6] = (byte)(this.Var_Point >> 8);
             Data[7] = (byte)(this.Var_Point);
             Data[8] = (byte)(this.Var_Position.X >> 8);
             Data[9] = (byte)(this.Var_Position.X);
             Data[10] = (byte)(this.Var_Position.Y >> 8);
             Data[11] = (byte)(this.Var_Position.Y);
             Data[12] = (byte)(this.End_Position.X >> 8);
             Data[13] = (byte)(this.End_Position.X);
             Data[14] = (byte)(this.End_Position.Y >> 8);
             Data[15] = (byte)(this.End_Position.Y);             
             Data[16] = (byte)(this.BorderColor >> 8);
             Data[17] = (byte)(this.BorderColor);
             Data[18] = (byte)(this.ForeColor >> 8);
             Data[19] = (byte)(this.ForeColor);
             Data[20] = (byte)(this.BackColor >> 8);
             Data[21] = (byte)(this.BackColor);             
             // The Int16 is shifted as a sign-extended int, so a V_Max of -10 is written as FF F6.
             Data[22] = (byte)(this.V_Max >> 8);
             Data[23] = (byte)(this.V_Max);
             Data[24] = (byte)(this.V_Min >> 8);
             Data[25] = (byte)(this.V_Min);
             // Flag byte: bit 7 set shows the rate, and bits 1 and 0 are set when back fill and
             // border are off. IsShowRate true, IsFillBack true and IsShowBorder false give 0x80 +
             // 0 + 0x01 = 0x81.
             Data[26] = (byte)((IsShowRate ? 0x80 : 0x00) + (IsFillBack ? 0x00 : 0x02) + (IsShowBorder ? 0x00 : 0x01));
             Data[27] = this.Orientation;
             Data[28] = this.VarType;
             Data[29] = 0x00;
             // VP_RT_s takes priority here: valid hex text replaces VP_RT, while null or invalid
             // text keeps the current VP_RT.
             UInt16 cp;
             if (UInt16.TryParse(VP_RT_s, System.Globalization.NumberStyles.HexNumber, null, out cp))
             {
                 VP_RT = cp;

             }
             Data[30] = (byte)(VP_RT >> 8);
             Data[31] = (byte)(VP_RT);
         }
         /// <summary>
         /// Reverses GetData; bt must hold at least 32 bytes. The hex texts are rebuilt from the
         /// decoded numbers, so a later GetData reparses the same values.
         /// </summary>
         public override void CreatFromByte(byte[] bt)
         {
             base.CreatFromByte(bt);
             Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
             VarStrPoint = Var_Point.ToString("X4");
             UInt16 y, x;
             x = (UInt16)((bt[8] << 8) + (bt[9]));
             y = (UInt16)((bt[10] << 8) + (bt[11]));
             Cpoint cp;
             cp.X = x; cp.Y = y; Var_Position = cp;
             x = (UInt16)((bt[12] << 8) + (bt[13]));
             y = (UInt16)((bt[14] << 8) + (bt[15]));
             Cpoint cp2;
             cp2.X = x; cp2.Y = y; End_Position = cp2;
             BorderColor = (UInt16)((bt[16] << 8) + (bt[17]));
             ForeColor = (UInt16)((bt[18] << 8) + (bt[19]));
             BackColor = (UInt16)((bt[20] << 8) + (bt[21]));
             BorderColor_s = BorderColor.ToString("X4");
             ForeColor_s = ForeColor.ToString("X4");
             BackColor_s = BackColor.ToString("X4");             
             // Casting the int sum to Int16 wraps in the default unchecked context, so bytes FF F6
             // give -10 again.
             V_Max = (Int16)((bt[22] << 8) + (bt[23]));
             V_Min = (Int16)((bt[24] << 8) + (bt[25]));
             IsShowRate = ((bt[26] & 0x80) == 0x80) ? true : false;
             // The bits are inverted: bit 1 clear means fill back and bit 0 clear means show
             // border, matching GetData.
             IsFillBack = ((bt[26] & 0x02) == 0x02) ? false : true;
             IsShowBorder = ((bt[26] & 0x01) == 0x01) ? false : true;
             Orientation = bt[27];
             VarType = bt[28];
             VP_RT = (UInt16)((bt[30] << 8) + (bt[31]));
             VP_RT_s = VP_RT.ToString("X4");
         }
         /// <summary>
         /// Copies the address, start point, colours with their texts, range, flags and VP_RT into
         /// a new instance. VarStrPoint is assigned after Var_Point and its setter reparses it, so
         /// when that text is valid hex it decides the copy's address.
         /// </summary>
         public override ShowBase Clone() {
             DW_ProcessBar bi = new DW_ProcessBar();
             bi.Var_Point = Var_Point;

             bi.Var_Position = Var_Position;
             
             bi.VarStrPoint = VarStrPoint;
             bi.VarDescAddress = this.VarDescAddress;
             bi.BorderColor = BorderColor;
             bi.ForeColor = ForeColor;
             bi.BackColor = BackColor;
             bi.BorderColor_s = BorderColor_s;
             bi.ForeColor_s = ForeColor_s;
             bi.BackColor_s = BackColor_s;             
             bi.V_Max = V_Max;
             bi.V_Min = V_Min;
             bi.Orientation = Orientation;
             bi.IsShowRate = IsShowRate;
             bi.IsFillBack = IsFillBack;
             bi.IsShowBorder = IsShowBorder;
             bi.VarType = VarType;
             bi.VP_RT = VP_RT;
             return bi;
         }
         /// <summary>
         /// Makes the same copy, but with VarAdder as the address text. Valid hex such as "3000"
         /// also sets Var_Point to 0x3000, while invalid text keeps the source's Var_Point.
         /// </summary>
         public override ShowBase Clone(string VarAdder)
         {
             DW_ProcessBar bi = new DW_ProcessBar();
             bi.Var_Point = Var_Point;
             bi.Var_Position = Var_Position;
             bi.VarStrPoint = VarAdder;
             bi.VarDescAddress = this.VarDescAddress;
             bi.BorderColor = BorderColor;
             bi.ForeColor = ForeColor;
             bi.BackColor = BackColor;
             bi.BorderColor_s = BorderColor_s;
             bi.ForeColor_s = ForeColor_s;
             bi.BackColor_s = BackColor_s;
             bi.V_Max = V_Max;
             bi.V_Min = V_Min;
             bi.Orientation = Orientation;
             bi.IsShowRate = IsShowRate;
             bi.IsFillBack = IsFillBack;
             bi.IsShowBorder = IsShowBorder;                             
             bi.VarType = VarType;
             bi.VP_RT = VP_RT;
             return bi;
         }
     }
#endregion    
}
