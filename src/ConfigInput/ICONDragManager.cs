/*
 * Holds the settings of one input element and moves them between three forms. Those settings are a
 * hex variable address, an adjust mode, an adjust area, a value range, a page id and a slide
 * speed. Binary serialization goes through GetObjectData and the SerializationInfo constructor,
 * and the device byte record goes through GetByte and CreatFromStream at fixed offsets after the
 * base class handles its own part. Clone copies members into a fresh instance. VarStrPoint and
 * Var_Point, and FEorFD and Tp_Code, are kept in step by their setters, so setting either side of
 * a pair updates the other.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BizDraw.ConfigInput
{
    [Serializable]
    public class ICONDragManager : InputBase
    {
        /// <summary>
        /// Fixed help text set by both constructors; it is not among the serialized values, so a
        /// loaded object gets it from the constructor body.
        /// </summary>
        public String FTDesc { get; set; }
        public override String Desc
        {
            get
            {
                // An empty Var_Name falls back to the type name; a null Var_Name is not equal to
                // "" and is returned as null.
                if (Var_Name == "")
                    return "ICONDragManager";
                else
                    return Var_Name;
            }
        }

        /// <summary>
        /// Written at offset 16 of the record by GetByte; CreatFromStream does not read offset 16
        /// back.
        /// </summary>
        public byte ConstByte = 0xfe;

        public ICONDragManager()
            : base()
        {
            // Through the property pair this also sets Tp_Code to 0xfe0c.
            FEorFD = true;
            TP_Page_ID_ICON = 0x03E8;
            FTDesc = "Note: To obtain a better application effect, users could set a 'Slider scale' or 'Data VAR' to show the correlation between them. Just set the same VAR address for them to display the slider effect with value. In a similar way, users could set the 'Data VAR' to display the value of current position of slider. ";
        }
        
        public override InputBase New()
        {
            return new ICONDragManager();
        }
        public override string[] GetPoint()
        {
            // A null name is replaced by "" on the object itself before building the row; the
            // address prints as four hex digits, e.g. 0xA0 as "0x00A0".
            if (Var_Name == null) Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "ICONDragManager", Var_Name };
        }
        public ICONDragManager(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each Get call throws if its key is absent, and the empty catch keeps whatever was
            // read before that point. This constructor does not run the parameterless one, so
            // unread values stay at field initializers (_FEorFD true, _Tp_Code 0xfe0c) or zero,
            // e.g. TP_Page_ID_ICON 0.
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Adj_Mode = info.GetByte("Adj_Mode");
                Adj_Area_Start = (Cpoint)info.GetValue("Adj_Area_Start", typeof(Cpoint));
                Adj_Area_End = (Cpoint)info.GetValue("Adj_Area_End", typeof(Cpoint));
                V_Begin = info.GetInt16("V_Begin");
                V_End = info.GetInt16("V_End");
                // Rebuilds the hex text from the number just read; the setter parses it back to
                // the same value.
                VarStrPoint = Var_Point.ToString("X4");
                // Setting FEorFD also resets Tp_Code, which this class does not serialize itself.
                FEorFD = (Boolean)info.GetValue("FEorFD", typeof(Boolean));
                TP_Page_ID_ICON = info.GetUInt16("TP_Page_ID_ICON");
                Speed_Slide = info.GetByte("Speed_Slide");
            }
            catch { }
            // Outside the try, so the help text is set even when reading stops partway.
            FTDesc = "Note: To obtain a better application effect, users could set a 'Slider scale' or 'Data VAR' to show the correlation between them. Just set the same VAR address for them to display the slider effect with value. In a similar way, users could set the 'Data VAR' to display the value of current position of slider. ";
        }

        public override void SetPosition(Rectangle rect)
        {
            // Base runs first, so the copies below take AreaStart and AreaEnd as they stand after
            // the base update.
            base.SetPosition(rect);
            Cpoint cp = new Cpoint();
            cp.X = AreaStart.X;
            cp.Y = AreaStart.Y;
            Adj_Area_Start = cp;
            Cpoint cpend = new Cpoint();
            cpend.X = AreaEnd.X;
            cpend.Y = AreaEnd.Y;
            Adj_Area_End = cpend;
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names here must match the names read in the serialization constructor.
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point, Var_Point.GetType());
            info.AddValue("Adj_Mode", Adj_Mode, Adj_Mode.GetType());
            info.AddValue("Adj_Area_Start", Adj_Area_Start, Adj_Area_Start.GetType());
            info.AddValue("Adj_Area_End", Adj_Area_End, Adj_Area_End.GetType());
            info.AddValue("V_Begin", V_Begin, V_Begin.GetType());
            info.AddValue("V_End", V_End, V_End.GetType());
            info.AddValue("FEorFD", FEorFD, FEorFD.GetType());
            info.AddValue("TP_Page_ID_ICON", TP_Page_ID_ICON, TP_Page_ID_ICON.GetType());
            info.AddValue("Speed_Slide", Speed_Slide, Speed_Slide.GetType());
            // Runs after every AddValue call, so saving leaves this object's Pic_On at -1.
            Pic_On = -1;
        }

        #region 变量属性

        public UInt16 Var_Point { get; set; }
        private String _VarStrPoint;
        public override String VarStrPoint
        {
            get
            {
                return _VarStrPoint;
            }
            set
            {
                // The text is always kept, but Var_Point changes only when it parses as hex that
                // fits 16 bits: "1A2B" gives 0x1A2B, while "0x1A", "G1" or "12345" leave Var_Point
                // as it was.
                _VarStrPoint = value;

                UInt16 i = 0;
                if (UInt16.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out i))
                {
                    Var_Point = i;
                }
            }
        }
        public byte Adj_Mode { get; set; }
        public override string[] GetInitData()
        {
            return new string[] { "3", DataLen.ToString(), DataConfig, this.VarStrPoint };
        }
        public Cpoint Adj_Area_Start { get; set; }
        public Cpoint Adj_Area_End { get; set; }
        public Int16 V_Begin { get; set; }   //初始值
        public Int16 V_End { get; set; }     //结束值
        public UInt16 TP_Page_ID_ICON { get; set; }
        /// <summary>
        /// 32-byte buffer returned by TargetBytes; the getter hands out this same array, so every
        /// caller shares it.
        /// </summary>
        private byte[] TargetByte = new byte[32];
        private UInt16 _Tp_Code = 0xfe0c;
        public override ushort Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The inequality check ends the back-and-forth with FEorFD. For example, 0x1234
                // stores 0x1234, then FEorFD = false sets Tp_Code to 0xfd0c, which calls FEorFD =
                // false again, and that sets 0xfd0c once more and stops here. So any value other
                // than 0xfe0c ends as 0xfd0c.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 0xfe0c)
                    {
                        this.FEorFD = true;
                    }
                    else
                        this.FEorFD = false;
                }
            }
        }
        private Boolean _FEorFD = true;
        public Boolean FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                // Stores first, then drives Tp_Code; the Tp_Code setter calls back here only when
                // the code actually changes.
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 0xfe0c;
                }
                else
                    Tp_Code = 0xfd0c;
            }
        }
        public byte Speed_Slide { get; set; }
        #endregion

        public override byte[] TargetBytes
        {
            get
            {
                return TargetByte;
            }
        }
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            #region
            // Big-endian pair at bytes 14-15; through the property pair any code other than 0xfe0c
            // is kept as 0xfd0c, and FEorFD follows.
            Tp_Code = (UInt16)((breader[14] << 8) + breader[15]);
            // Bytes 17-18 high byte first, the same offsets GetByte writes.
            this.Var_Point = (UInt16)((breader[17] << 8) + breader[18]);
            this.Adj_Mode = breader[19];
            this.TP_Page_ID_ICON = (UInt16)((breader[20] << 8) + breader[21]);
            VarStrPoint = Var_Point.ToString("X4");
            if (this.Tp_Code == 0xfe0c)
                this.FEorFD = true;
            else
                this.FEorFD = false;
            // With an empty Var_Name this stores the fallback type name, so the loaded element
            // gets a non-empty name.
            Var_Name = Desc;
            this.Speed_Slide = breader[22];
            #endregion
        }
        public override byte[] GetByte()
        {
            // The base record must be at least 23 bytes long, or the writes below throw. Offsets
            // 10-13 get 0xff, offset 16 gets ConstByte, and offsets 17-22 get this element's
            // values.
            byte[] bt = base.GetByte();
            bt[10] = 0xff;
            bt[11] = 0xff;
            bt[12] = 0xff;
            bt[13] = 0xff; 
            bt[16] = ConstByte;
            // High byte first: Var_Point 0x1234 gives bt[17] = 0x12 and bt[18] = 0x34, matching
            // how CreatFromStream reads it back.
            bt[17] = (byte)(this.Var_Point >> 8);
            bt[18] = (byte)(this.Var_Point);
            bt[19] = this.Adj_Mode;
            bt[20] = (byte)(this.TP_Page_ID_ICON >> 8);
            bt[21] = (byte)(this.TP_Page_ID_ICON);
            bt[22] = this.Speed_Slide;
            return bt;
        }
        public override InputBase Clone()
        {
            // Built with the parameterless constructor, so FTDesc and the defaults are in place
            // before the copied values overwrite them.
            ICONDragManager Res = new ICONDragManager();
            Res.Adj_Area_End = this.Adj_Area_End;
            Res.Adj_Area_Start = this.Adj_Area_Start;
            Res.Adj_Mode = this.Adj_Mode;
            Res.AreaEnd = this.AreaEnd;
            Res.AreaStart = this.AreaStart;
            Res.Pic_Id = this.Pic_Id;
            Res.Pic_Next = this.Pic_Next;
            Res.Pic_On = this.Pic_On;
            Res.V_Begin = this.V_Begin;
            Res.V_End = this.V_End;
            Res.Var_Point = this.Var_Point;
            Res.VarStrPoint = Var_Point.ToString("X4");
            Res.Keying = this.Keying;
            Res.KeyCode = this.KeyCode;
            Res.IVRing = this.IVRing;
            Res.IVRCode = this.IVRCode;
            Res.IVRLen = this.IVRLen;
            // Copying FEorFD also sets the copy's Tp_Code through the property pair.
            Res.FEorFD = this.FEorFD;
            Res.TP_Page_ID_ICON = this.TP_Page_ID_ICON;
            Res.Speed_Slide = this.Speed_Slide;
            return Res;
        }
        public override InputBase Clone(String VarAdder)
        {
            ICONDragManager Res = new ICONDragManager();
            Res.Adj_Area_End = this.Adj_Area_End;
            Res.Adj_Area_Start = this.Adj_Area_Start;
            Res.Adj_Mode = this.Adj_Mode;
            Res.AreaEnd = this.AreaEnd;
            Res.AreaStart = this.AreaStart;
            Res.Pic_Id = this.Pic_Id;
            Res.Pic_Next = this.Pic_Next;
            Res.Pic_On = this.Pic_On;
            Res.V_Begin = this.V_Begin;
            Res.V_End = this.V_End;
            Res.Var_Point = this.Var_Point;
            Res.VarStrPoint = Var_Point.ToString("X4");
            // Replaces the address with the given text; if it is not valid 16-bit hex, Var_Point
            // keeps the copied value while VarStrPoint holds the given text.
            Res.VarStrPoint = VarAdder;
            Res.Keying = this.Keying;
            Res.KeyCode = this.KeyCode;
            Res.IVRing = this.IVRing;
            Res.IVRCode = this.IVRCode;
            Res.IVRLen = this.IVRLen;
            Res.FEorFD = this.FEorFD;
            Res.TP_Page_ID_ICON = this.TP_Page_ID_ICON;
            Res.Speed_Slide = this.Speed_Slide;
            return Res;
        }
    }
}
