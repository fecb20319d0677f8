/*
 * Holds the settings of a camera display element and moves them between three forms: named .NET
 * serialization entries, a fixed byte frame, and editor copies. GetData writes the properties into
 * the inherited Data buffer at indices 4 to 25, and CreatFromByte reads the same indices back from
 * a byte array. GetObjectData and the serialization constructor save and restore the properties by
 * name. SetPosition turns a drawn rectangle into ShowPosition, Width and Height. GetData and
 * GetPoint both force VP_Image back to 0x2000 when it lies outside 0x2000 to 0xC000.
 */
using System;
using System.Drawing;
using BizDraw.ConfigInput;
using BizDraw.Objects;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// Serializable together with the (SerializationInfo, StreamingContext) constructor and the
    /// GetObjectData override, which must use the same entry names.
    /// </summary>
    [Serializable()]
    class CameraShow:ShowBase
    {
        #region д┌╫║╧є

        byte _Display_EN;
        byte _Camera_ID;
        Cpoint _ShowPosition;
        UInt16 _Width;

        UInt16 _Height;

       byte _Light;

       byte _Mirror;

       byte _AdjustMode;

       byte _Light_Set;

       byte _Show_Stop;

       byte _Show_Stop_Out;

       byte _Resolution;

       UInt16 _VP_Image;

       byte _DisplayScale;
        #endregion

       #region ╝╠│ы
/// <summary>
/// Returns a fresh default instance, not a copy; Clone is the member that carries values over.
/// </summary>
public override ShowBase New()
{
    return new CameraShow();
}

       public CameraShow()
       {


       }
        #endregion

       public override string Desc
       {
           get
           {
                return "Camera Display";
           }
       }

        #region ╩╩└¤

        #region ©╙════╥м╦у

        public override UInt16 Id
        {
            get
            {
                return 0x5A31; 
            }
        }
        #endregion

        #region ╩╣─▄

        public byte Display_EN
        {
            get
            {
                return _Display_EN;
            }
            set
            {
                _Display_EN = value;
            }
        }
        public byte Camera_ID
        {
            get
            {
                return _Camera_ID;
            }
            set
            {
                _Camera_ID = value;
            }
        }
        public Cpoint ShowPosition
        {
            get
            {
                return _ShowPosition;
            }
            set
            {
                _ShowPosition = value;
            }
        }
        public UInt16 Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }

        public UInt16 Height
        {
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }

        public byte Light
        {
            get
            {
                return _Light;
            }
            set
            {
                _Light = value;
            }
        }

        public byte Mirror
        {
            get
            {
                return _Mirror;
            }
            set
            {
                _Mirror = value;
            }
        }

        public byte AdjustMode
        {
            get
            {
                return _AdjustMode;
            }
            set
            {
                _AdjustMode = value;
            }
        }

        public byte Light_Set
        {
            get
            {
                return _Light_Set;
            }
            set
            {
                _Light_Set = value;
            }
        }

        public byte Show_Stop
        {
            get
            {
                return _Show_Stop;
            }
            set
            {
                _Show_Stop = value;
            }
        }

        public byte Show_Stop_Out
        {
            get
            {
                return _Show_Stop_Out;
            }
            set
            {
                _Show_Stop_Out = value;
            }
        }

        public byte Resolution
        {
            get
            {
                return _Resolution;
            }
            set
            {
                _Resolution = value;
            }
        }

        public UInt16 VP_Image
        {
            get
            {
                return _VP_Image;
            }
            set
            {
                _VP_Image = value;
            }
        }

        public byte DisplayScale
        {
            get
            {
                return _DisplayScale;
            }
            set
            {
                _DisplayScale = value;
            }
        }
        #endregion

        #endregion

        #region ╫│╖┼╨ы╩╜
       /// <summary>
       /// Reads each entry by the name GetObjectData used. The first missing or mistyped entry
       /// throws, and the empty catch keeps the object with the values read so far and zero or null
       /// defaults for the rest.
       /// </summary>
       public CameraShow(

SerializationInfo info, StreamingContext context)
: base(info, context)
        {
            try
            {
            Display_EN = info.GetByte("Display_EN");
            Camera_ID = info.GetByte("Camera_ID");
            ShowPosition = (Cpoint)info.GetValue("ShowPosition", typeof(Cpoint));

            Width = info.GetUInt16("Width");
            Height = info.GetUInt16("Height");

            Light = info.GetByte("Light");
            Mirror = info.GetByte("Mirror");
            AdjustMode = info.GetByte("AdjustMode");
            Light_Set = info.GetByte("Light_Set");
            Show_Stop = info.GetByte("Show_Stop");
            Show_Stop_Out = info.GetByte("Show_Stop_Out");
            Resolution = info.GetByte("Resolution");

            VP_Image = info.GetUInt16("VP_Image");
            DisplayScale = info.GetByte("DisplayScale");
            }
            catch { }

        }
        #region FormatLogic═╖╪Ё╦╟╝т╪Ё

        /// <summary>
        /// Writes the base entries first, then one entry per property. The key strings are the
        /// contract with the serialization constructor, so a renamed key makes saved data load with
        /// that value left at its default.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Display_EN", Display_EN);
            info.AddValue("Camera_ID", Camera_ID);
            info.AddValue("ShowPosition", ShowPosition);
            info.AddValue("Width", Width);
            info.AddValue("Height", Height);
            info.AddValue("Light", Light);
            info.AddValue("Mirror", Mirror);
            info.AddValue("AdjustMode", AdjustMode);
            info.AddValue("Light_Set", Light_Set);
            info.AddValue("Show_Stop", Show_Stop);
            info.AddValue("Show_Stop_Out", Show_Stop_Out);
            info.AddValue("Resolution", Resolution);
            info.AddValue("VP_Image", VP_Image);
            info.AddValue("DisplayScale", DisplayScale);
        }

        #endregion

        #region ═╖╪Ё╦╟╝т╪Ё╫ф╗╗SetData
        /// <summary>
        /// Fills the frame after the base call, so the writes below replace whatever the base
        /// placed at these indices.
        /// </summary>
        public override void GetData()
        {

            base.GetData();

            // Indices 4 and 5 always get the fixed bytes 0x00 and 0x0A.
            Data[4] = 0x00;
            Data[5] = 0x0A;

            // The clamp writes back to the property, not just to the frame, so calling GetData
            // changes the object: 0x1000 or 0xD000 both become 0x2000, while 0x2000 and 0xC000
            // themselves pass.
            if (VP_Image < (0x2000) || VP_Image > (0xC000))
            {
                VP_Image = 0x2000;
            }

            // Every 16-bit field is stored high byte first: VP_Image 0x3456 gives Data[6] 0x34 and
            // Data[7] 0x56, and CreatFromByte rebuilds it as (hi << 8) + lo.
            Data[6] = (byte)(VP_Image >> 8);
            Data[7] = (byte)(VP_Image);

            Data[8] = (byte)(ShowPosition.X >> 8);
            Data[9] = (byte)(ShowPosition.X);
            Data[10] = (byte)(ShowPosition.Y >> 8);
            Data[11] = (byte)(ShowPosition.Y);
            Data[12] = (byte)(Width >> 8);
            Data[13] = (byte)(Width);
            Data[14] = (byte)(Height >> 8);
            Data[15] = (byte)(Height);

            // Bytes 16 to 19 are always 0xFF and byte 20 is always 90; CreatFromByte does not read
            // them back.
            Data[16] = 0xFF;
            Data[17] = 0xFF;
            Data[18] = 0xFF;
            Data[19] = 0xFF;

            Data[20] = 90;
            Data[21] = Camera_ID;
            // Light goes to bit 7 and Mirror to bit 6: Light 1 with Mirror 1 gives 0xC0, and Light
            // 0 with Mirror 1 gives 0x40; CreatFromByte takes bit 7 and bit 6 back out.
            Data[22] = (byte)((Light << 7) + (Mirror << 6));

            // AdjustMode and Light_Set share one byte: with AdjustMode 0 the byte is 0 whatever
            // Light_Set holds, otherwise Light_Set itself is sent.
            if (AdjustMode == 0)
            {
                Data[23] = 0;
            }
            else
            {
                Data[23] = Light_Set;
            }
            Data[24] = Resolution;
            Data[25] = DisplayScale;


        }
        #endregion

        #region ╩В▓м╫╙┬ыSetFromByte
        /// <summary>
        /// Reverses the GetData layout, so bt needs at least 26 elements or indexing throws.
        /// Display_EN, Show_Stop and Show_Stop_Out are not in the frame and keep their current
        /// values.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            VP_Image = (UInt16)((bt[6] << 8) + (bt[7]));
            UInt16 x = (UInt16)((bt[8] << 8) + (bt[9]));
            UInt16 y = (UInt16)((bt[10] << 8) + (bt[11]));
            Cpoint address = new Cpoint();
            address.X = x;
            address.Y = y;
            ShowPosition = address;
            Width = (UInt16)((bt[12] << 8) + (bt[13]));
            Height = (UInt16)((bt[14] << 8) + (bt[15]));

            Camera_ID = bt[21];
            Light = (byte)(bt[22] >> 7);
            Mirror = (byte)((bt[22] >> 6) & 0x01);
            // A zero byte reads as AdjustMode 0 and any other value as AdjustMode 1 with that
            // value as Light_Set; for example, 0x32 gives AdjustMode 1 and Light_Set 0x32. An
            // object written with AdjustMode 1 and Light_Set 0 therefore reads back with
            // AdjustMode 0.
            if (bt[23] == 0)
            {
                AdjustMode = 0;
                Light_Set = 0;
            }
            else
            {
                AdjustMode = 1;
                Light_Set = (byte)bt[23];
            }
            Resolution = bt[24];


            DisplayScale = bt[25];
        }
        #endregion

        #region ┐╜▒┤ShowBase Clone()
        /// <summary>
        /// Copies the listed base fields and every property of this class into a new object;
        /// VP_Image is copied as is, with no range check.
        /// </summary>
        public override ShowBase Clone()
        {

            return new CameraShow{
                 Display_EN = Display_EN, Camera_ID = Camera_ID,
                Desc_Point = Desc_Point, VarDescAddress = VarDescAddress, Var_Name = Var_Name, Var_MS = Var_MS,
                Pic_Id = Pic_Id, DataConfig = DataConfig, DataLen = DataLen,
                ShowPosition = ShowPosition,
                Width = Width, Height = Height,
                Light = Light,
                Mirror = Mirror,
                AdjustMode =AdjustMode,
                Light_Set=Light_Set,
                Show_Stop = Show_Stop,
                Show_Stop_Out = Show_Stop_Out,
                Resolution = Resolution,       
                DisplayScale = DisplayScale,

                VP_Image = VP_Image
               
            };
        }
        /// <summary>
        /// Same copy, except VP_Image comes from VarAdder read as hex. "3000" gives 0x3000, while
        /// null, empty, non-hex text such as "G1", or a value over FFFF fails TryParse and keeps
        /// this object's VP_Image.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {

            return new CameraShow
            {
                Desc_Point = Desc_Point, VarDescAddress = VarDescAddress, Var_Name = Var_Name, Var_MS = Var_MS,
                Pic_Id = Pic_Id, DataConfig = DataConfig, DataLen = DataLen,
                Display_EN = Display_EN,
                Camera_ID = Camera_ID,
                ShowPosition = ShowPosition,
                Width = Width,
                Height = Height,
                Light = Light,
                Mirror = Mirror,
                AdjustMode = AdjustMode,
                Light_Set = Light_Set,
                Show_Stop = Show_Stop,
                Show_Stop_Out = Show_Stop_Out,
                Resolution = Resolution,
                DisplayScale = DisplayScale,

                VP_Image = ushort.TryParse(VarAdder, System.Globalization.NumberStyles.HexNumber, null, out ushort vp) ? vp : VP_Image
            };
        }
        #endregion

        #endregion



        #region ╨╤ж╪╕хиення

        /// <summary>
        /// Stores the rectangle's top-left corner as ShowPosition and its size as Width and Height
        /// before handing the rectangle to the base.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint startPoint = new Cpoint();
            startPoint.X = (ushort)rect.Left;
            startPoint.Y = (ushort)rect.Top;
            ShowPosition = startPoint;
            Width = (ushort)rect.Width;
            Height = (ushort)rect.Height;

      
            base.SetPosition(rect);
        }

        #endregion



        /// <summary>
        /// Builds the five-string row: picture id, VP_Image and Desc_Point as "0x" plus four
        /// uppercase hex digits, the variable name, and a fixed label. It applies the same clamp as
        /// GetData, so 0x1000 is shown as 0x2000 and also stored. A null Var_Name is first replaced
        /// by "" so the ToString call cannot throw.
        /// </summary>
        public override string[] GetPoint()
{
    if (Var_Name == null) Var_Name = "";
    string[] list = new string[5];
    if (VP_Image < (0x2000) || VP_Image > (0xC000))
    {
        VP_Image = 0x2000;
    }
    list[0] = Pic_Id.ToString();
    list[1] = "0x" + VP_Image.ToString("X4");
    list[2] = "0x" + Desc_Point.ToString("X4");
     list[4] = "Camera Display";
    list[3] = Var_Name.ToString();
    return list;

}

}
}
