/*
 * Holds the settings of an animation icon element and moves them between three forms: named-value
 * serialization through GetObjectData and the SerializationInfo constructor, a fixed byte block
 * built by GetData and read back by CreatFromByte, and field-by-field copies made by Clone. The
 * string properties VarStrPoint and VarDis_Positon are text views kept in step with Var_Point and
 * Var_Position, since setting the text parses it into the numeric field. For that reason the
 * loaders set the numeric field first and then rewrite the text from it. In the byte block, fields
 * sit at fixed offsets 6 through 31, written after base.GetData() runs, and each ushort is stored
 * high byte first.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace BizDraw.ConfigShow
{
    [Serializable()]  
    public class AnimateShow : ShowBase
    {
        #region NewMemberVariable
        private string _VarStrPoint;
        private string _VarDis_Positon;
        #endregion

        #region Create Constructor
        /// <summary>
        /// Falls back to the fixed label only when Var_Name is exactly an empty string; a null
        /// Var_Name is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Animation icon";
                else
                    return Var_Name;
            }
        }

        /// <summary>
        /// Setting VarDis_Positon to "0,0" also sets Var_Position to (0,0) through that property's
        /// setter.
        /// </summary>
        public AnimateShow()
        {
            Icon_lib = 23;
            VarDis_Positon = "0,0";
            Icon_Stop = 0;
            BackMode = 0;
            ICONLight = 0;
            BackLight = 0;
            Filter_Set = 0;
            ShowTime = 1;
            ShowMode = 0;
        }

        public override ShowBase New()
        {
            return new AnimateShow();
        }

        /// <summary>
        /// Produces the picture id, Var_Point and Desc_Point as four-digit hex with a 0x prefix
        /// (Var_Point 4660 gives "0x1234"), then the name and a type label; a null Var_Name is
        /// replaced first so the ToString call on it cannot throw.
        /// </summary>
        public override string[] GetPoint()
        {
            if (Var_Name == null)
                Var_Name = "";
            return new string[] { Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "Animation icon" };
        }
        
        //多状态图标
        public int RunValue { get; set; }
        public bool RunFlag { get; set; }

        /// <summary>
        /// Returns two fixed codes, then DataConfig, then the current hex text of the variable
        /// address.
        /// </summary>
        public override string[] GetInitData()
        {
            return new string[] { "3", "2", this.DataConfig, VarStrPoint }; ;
        }

        /// <summary>
        /// Reads the fields by name in the order shown. The first missing name makes its GetX call
        /// throw, and the catch ends reading there, so every later field keeps its default. That
        /// default is zero, not the parameterless constructor's values, because this constructor
        /// chains only to the base.
        /// </summary>
        public AnimateShow(SerializationInfo info, StreamingContext context):base(info,context)
        {
            try
            {
                Var_Point = info.GetUInt16("Var_Point");
                Var_Position = (ConfigInput.Cpoint)info.GetValue("Var_Position", typeof(ConfigInput.Cpoint));
                // The text views are rebuilt from the numbers just read, so their setters parse
                // back the same values.
                VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
                VarStrPoint = Var_Point.ToString("X4");
                V_Stop = info.GetUInt16("V_Stop");
                V_Start = info.GetUInt16("V_Start");
                Icon_Stop = info.GetUInt16("Icon_Stop");
                Icon_Start = info.GetUInt16("Icon_Start");
                Icon_End = info.GetUInt16("Icon_End");//ICON_Stop=0 不闪烁，=大于1小于1000闪烁

                Icon_lib = info.GetByte("Icon_lib");
                Mode = info.GetByte("Mode");

                //多状态图标
                BackMode = info.GetByte("BackMode");
                ICONLight = info.GetByte("ICONLight");
                BackLight = info.GetByte("BackLight");
                ShowTime = info.GetByte("ShowTime");
                ShowMode = info.GetByte("ShowMode");
                Filter_Set = info.GetByte("Filter_Set");
                RestartMode = info.GetUInt16("RestartMode");


            }
            catch
            {//原来没有保存Icon_lib和Mode
            }
        }
        /// <summary>
        /// Writes the names that the serialization constructor reads; because reading stops at the
        /// first missing name, a new name must be added here and placed at the end of that
        /// constructor's reads.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("V_Stop", this.V_Stop);
            info.AddValue("V_Start", this.V_Start);
            info.AddValue("Icon_Stop", this.Icon_Stop);
            info.AddValue("Icon_Start", this.Icon_Start);
            info.AddValue("Icon_End", this.Icon_End);
            info.AddValue("Icon_lib", this.Icon_lib);
            info.AddValue("Mode", this.Mode);

            //多状态图标
            info.AddValue("BackMode", this.BackMode);
            info.AddValue("ICONLight", this.ICONLight);
            info.AddValue("BackLight", this.BackLight);
            info.AddValue("ShowTime", this.ShowTime);
            info.AddValue("ShowMode", this.ShowMode);
            info.AddValue("Filter_Set", this.Filter_Set);
            info.AddValue("RestartMode", this.RestartMode);
        }
        #endregion
        
        #region CreateProperty
        /// <summary>
        /// Stores the rectangle's top-left corner. The ushort casts wrap out-of-range coordinates,
        /// so Left = -1 is stored as 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            ConfigInput.Cpoint tempPoint=new  ConfigInput.Cpoint();
            tempPoint.X = (ushort)(rect.Left);
            tempPoint.Y = (ushort)(rect.Top);

            this.Var_Position = tempPoint;
            base.SetPosition(rect);
        }
        //Property ITEM Point
       public ushort Var_Point{get;set;}
       /// <summary>
       /// The text is always stored, but Var_Point changes only when the text parses as hex within
       /// 0..FFFF. For example, "1A2B" sets 6699, while "XYZ" leaves Var_Point unchanged.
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
               ushort dVarStrPoint = 0;
               if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out dVarStrPoint))
               {
                   this.Var_Point = dVarStrPoint;
               }
           }
       }
       //Property ITEM PositionLeft
       public ConfigInput.Cpoint Var_Position { get; set; }
       /// <summary>
       /// Expects "x,y" in decimal, and values outside the ushort range wrap through the casts, so
       /// "-1,70000" gives (65535, 4464). A null or comma-less string throws before Var_Position
       /// changes, after the text field has already been replaced.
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
                string[] cvar = _VarDis_Positon.Split(',');
                int iPositon = int.Parse(cvar[0]);
                int jPositon = int.Parse(cvar[1]);

                ConfigInput.Cpoint tempPoint = new ConfigInput.Cpoint();
                tempPoint.X = (ushort)(iPositon);
                tempPoint.Y = (ushort)(jPositon);
                this.Var_Position = tempPoint;

            }        
       } 

       public ushort V_Stop{get;set;}//关闭模式
       public ushort V_Start { get; set; }//开关模式,需要符合这两个状态，动画才会播放，否则显示一桢
       public ushort Icon_Stop { get; set; }//0不闪烁,1播放一次，一直闪烁
       public ushort Icon_Start{get;set;}//第一桢
       public ushort Icon_End { get; set; }//结束桢
       public byte Icon_lib { get; set; }//图标库
       public byte Mode { get; set; }//播放方式

        //多状态图标
       public byte BackMode { get; set; }//0无背景
       public byte ICONLight{get;set;}//图片亮度
       public byte BackLight { get; set; }//背景颜色亮度
       public byte Filter_Set { get; set; }
       public byte ShowTime { get; set; }//0 单次  1 一直播放
       public byte ShowMode { get; set; }//显示模式
       public ushort RestartMode { get; set; }
       #endregion

       #region Create From Byte
       /// <summary>
       /// Constant type code returned for every instance.
       /// </summary>
       public override ushort Id
       {
           get
           {
               return (ushort)0x5A01;
           }
       }
       /// <summary>
       /// After base.GetData(), bytes 4..5 hold 13, high byte first, and bytes 6..31 hold the
       /// fields in the order CreatFromByte reads them.
       /// </summary>
       public override void GetData()
       {
           base.GetData();

           Data[4] = 0;
           Data[5] = 13;//加上N号字节长度

           Data[6] =(byte)(Var_Point>>8);
           Data[7] = (byte)Var_Point;
           // Clamps the position to the last pixel: a coordinate at or beyond Globel.Width or
           // Globel.Height becomes that limit minus one, so X = 900 with Width 800 is written as
           // 799.
           ushort xPos = ((ushort)(Globel.Width - 1));
           ushort yPos = ((ushort)(Globel.Height - 1));
           if (Var_Position.X < Globel.Width)
               xPos = Var_Position.X;
           if (Var_Position.Y < Globel.Height)
               yPos = Var_Position.Y;

           Data[8] = (byte)(xPos >> 8);
           Data[9] = (byte)xPos;
           Data[10] = (byte)(yPos >> 8);
           Data[11] = (byte)yPos;

           Data[12] = (byte)(RestartMode >> 8);
           Data[13] = (byte)RestartMode;
           Data[14] = (byte)(V_Stop >> 8);
           Data[15] = (byte)V_Stop;
           Data[16] = (byte)(V_Start >> 8);
           Data[17] = (byte)V_Start;

           Data[18] = (byte)(Icon_Stop >> 8);
           Data[19] = (byte)Icon_Stop;
           Data[20] = (byte)(Icon_Start >> 8);
           Data[21] = (byte)Icon_Start;
           Data[22] = (byte)(Icon_End >> 8);
           Data[23] = (byte)Icon_End;

           Data[24] = Icon_lib;
           Data[25] = Mode;

           Data[26] = BackMode;
           // A non-zero BackMode is written one higher, and CreatFromByte subtracts the one again,
           // so 0 stays 0 and 2 travels as 3. A BackMode of 255 wraps to 0 on the increment.
           if (this.BackMode > 0)
           {
               Data[26]++;//增加透明
           }
           // Converts the percentages to 0..255 with integer math, so 50 gives 255*50/100 = 127. A
           // value above 100 overflows the byte cast, so 101 gives 257, written as 1.
           Data[27] = (byte)(((int)255) * this.ICONLight / 100);
           Data[28] = (byte)(((int)255) * this.BackLight/ 100);

           Data[29] = ShowTime;
           Data[30] = ShowMode;
           Data[31] = Filter_Set;

       }
       /// <summary>
       /// Reverses GetData and needs at least 32 bytes. A shorter array throws partway through,
       /// after the earlier fields have already been set.
       /// </summary>
       public override void CreatFromByte(byte[] bt)
       {
           base.CreatFromByte(bt);

           this.Var_Point = (ushort)((bt[6] << 8) + (bt[7]));
           ushort xPosition = (ushort)((bt[8] << 8) + (bt[9]));
           ushort yPosition = (ushort)((bt[10] << 8) + (bt[11]));
           ConfigInput.Cpoint tempPoint = new  ConfigInput.Cpoint();
           tempPoint.X = xPosition;
           tempPoint.Y = yPosition;
           this.Var_Position = tempPoint;

           this.RestartMode = (ushort)((bt[12] << 8) + (bt[13]));
           this.V_Stop = (ushort)((bt[14] << 8) + (bt[15]));
           this.V_Start = (ushort)((bt[16] << 8) + (bt[17]));

           Icon_Stop =(ushort)((bt[18] << 8) + (bt[19]));
           Icon_Start = (ushort)((bt[20] << 8) + (bt[21]));
           Icon_End = (ushort)((bt[22] << 8) + (bt[23]));

           Icon_lib = bt[24];
           // When IconLibraryFile returns null, the current ICOFileName is kept.
           string library = IconLibraryFile(Icon_lib);
           if (library != null)
               this.ICOFileName = library;
           Mode = bt[25];

           // The text views are regenerated from the parsed numbers so they match Var_Point and
           // Var_Position.
           VarDis_Positon = Var_Position.X.ToString() + "," + Var_Position.Y.ToString();
           VarStrPoint = Var_Point.ToString("X4");
           this.ICOFileName = this.ICOFileName;
           this.Var_MS = this.Var_MS;

           //多状态图标
           this.BackMode=bt[26];
           if (this.BackMode > 0)
               this.BackMode -= 1;
           // Turns the byte back into a rounded percentage, so 127 gives (12700+127)/255 = 50 and
           // a 50% value survives the round trip.
           this.ICONLight=(byte)((100*bt[27]+127)/255);
           this.BackLight = (byte)((100 * bt[28] + 127) / 255);
           this.ShowTime=bt[29];
           this.ShowMode=bt[30];
           this.Filter_Set=bt[31];

       }
       
       #endregion
       /// <summary>
       /// Copies each property by hand, so a property added to the class must also be added here
       /// and in Clone(string), or copies lose it.
       /// </summary>
       public override ShowBase Clone()
       {
           AnimateShow newMeber = new AnimateShow();
           newMeber.Desc_Point = this.Desc_Point;
           newMeber.Icon_End = this.Icon_End;
           newMeber.Icon_lib = this.Icon_lib;
           newMeber.Icon_Start = this.Icon_Start;
           newMeber.Icon_Stop = this.Icon_Stop;
           newMeber.Pic_Id = this.Pic_Id;
           newMeber.V_Start = this.V_Start;
           newMeber.V_Stop = this.V_Stop;
           newMeber.Mode = this.Mode;
           newMeber.Var_Point = this.Var_Point;
           newMeber.Var_Position = this.Var_Position;
           // The text views are set after the numeric values, so their setters parse back the same
           // numbers.
           newMeber.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
           newMeber.VarStrPoint = this.Var_Point.ToString("X4");
           newMeber.ICOFileName = this.ICOFileName;
           newMeber.Var_MS = this.Var_MS;
           newMeber.VarDescAddress = this.VarDescAddress;

           //多状态图标
           newMeber.BackMode = this.BackMode;
           newMeber.ICONLight = this.ICONLight;
           newMeber.BackLight = this.BackLight;
           newMeber.ShowTime = this.ShowTime;
           newMeber.ShowMode = this.ShowMode;
           newMeber.Filter_Set = this.Filter_Set;
           newMeber.RestartMode = this.RestartMode;
           newMeber.DataConfig = this.DataConfig;
           return newMeber;
       }
       /// <summary>
       /// Makes the same copy as Clone(), then VarAdder replaces the address text. It changes
       /// Var_Point only if VarAdder parses as hex up to FFFF; otherwise the copy keeps this
       /// Var_Point while showing VarAdder.
       /// </summary>
       public override ShowBase Clone(string VarAdder)
       {
           AnimateShow newMeber = new AnimateShow();
           newMeber.Desc_Point = this.Desc_Point;
           newMeber.Icon_End = this.Icon_End;
           newMeber.Icon_lib = this.Icon_lib;
           newMeber.Icon_Start = this.Icon_Start;
           newMeber.Icon_Stop = this.Icon_Stop;
           newMeber.Pic_Id = this.Pic_Id;
           newMeber.V_Start = this.V_Start;
           newMeber.V_Stop = this.V_Stop;
           newMeber.Mode = this.Mode;
           newMeber.Var_Point = this.Var_Point;
           newMeber.Var_Position = this.Var_Position;
           newMeber.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();
           newMeber.VarStrPoint = this.Var_Point.ToString("X4");
           newMeber.ICOFileName = this.ICOFileName;
           newMeber.Var_MS = this.Var_MS;
           newMeber.VarDescAddress = this.VarDescAddress;
           newMeber.VarStrPoint = VarAdder;

           //多状态图标
           newMeber.BackMode = this.BackMode;
           newMeber.ICONLight = this.ICONLight;
           newMeber.BackLight = this.BackLight;
           newMeber.ShowTime = this.ShowTime;
           newMeber.ShowMode = this.ShowMode;
           newMeber.Filter_Set = this.Filter_Set;
           newMeber.RestartMode = this.RestartMode;
           newMeber.DataConfig = this.DataConfig;
           return newMeber;
       }
    }
}
