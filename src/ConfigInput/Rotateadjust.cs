/*
 * Models a rotation-adjustment input element. Its settings are a variable address, a data format,
 * a centre point and the R0, R1, A0, A1, B_Value and E_Value values, and it converts them to and
 * from a 48-byte big-endian record. CreatFromStream decodes that record and GetByte encodes it on
 * top of the base class's buffer, while GetObjectData and the serialization constructor store the
 * same values by name. Several setters feed each other: VarStrPoint parses hex into Var_Point,
 * Area_KB_SPositon parses "X,Y" into a new CirclePosition, and Tp_Code and FEorFD keep each other
 * at 65033 or 64777. Both Clone methods build the copy through these setters.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using BizDraw.ConfigInput;
using BizDraw;

namespace BizDraw.ConfigInput
{
    /// <summary>
    /// Serialization goes through GetObjectData and the (SerializationInfo, StreamingContext)
    /// constructor, which must use the same value names.
    /// </summary>
    [Serializable]
    public class Rotateadjust : InputBase
    {
        /// <summary>
        /// 描述
        /// </summary>
        public override string Desc
        {
            get
            {
                // Only an exact empty string gets the default label; a null Var_Name is returned
                // as null.
                if (Var_Name == "")
                    return "Rotation adjustment";
                else
                    return Var_Name;
            }
        }

        /// <summary>
        /// 图片中播放框矩形区域
        /// </summary>
        Rectangle fRect;
       
        private string _VarStrPoint;


        /// <summary>
        /// Starts at 0xFE09 (65033), the code that FEorFD = true selects, so the constructor's
        /// FEorFD assignment finds it unchanged.
        /// </summary>
        private ushort _Tp_Code = 0xFE09;
        private bool _FEorFD = true;
        private Cpoint Cp = new Cpoint();
        /// <summary>
        /// GetByte writes this at offsets 16 and 32 of the record; CreatFromStream does not read
        /// those offsets back.
        /// </summary>
        public byte ConstByte = 0xFE;




        public Rotateadjust()
        {
            FEorFD = true;
            FTDesc = " ";
        }







        #region FTDesc文本
        string ft;
        /// <summary>
        /// FTDesc文本
        /// </summary>
        public string FTDesc
        {
            get { return ft; }
            set { ft = value; }
        }
        #endregion




        public override InputBase New()
        {
            return new Rotateadjust();
        }
        /// <summary>
        /// 有参构造函数——序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public Rotateadjust(SerializationInfo info, StreamingContext context): base(info, context)
        {
            // The outer catch swallows any failure in the first group, leaving the remaining
            // properties at their defaults.
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Data_Format = info.GetByte("Data_Format");
                CirclePosition = (Cpoint)info.GetValue("CirclePosition", typeof(Cpoint));
                // Rebuilding the text forms from the restored values keeps them in step, and the
                // Area_KB_SPositon setter also replaces CirclePosition with a new Cpoint holding
                // the same coordinates.
                VarStrPoint = this.Var_Point.ToString("X4");
                Area_KB_SPositon = CirclePosition.X.ToString() + "," + CirclePosition.Y.ToString();
                // SerializationInfo throws when a name is absent, so the first missing entry ends
                // this group and the later properties keep what was already set.
                try
                {
                    FEorFD = (bool)info.GetValue("FEorFD", typeof(bool));
                    FTDesc = (string)info.GetValue("FTDesc", typeof(string));



                    Data_Format = (byte)info.GetValue("Data_Format", typeof(byte));
                    R0 = (ushort)info.GetValue("R0", typeof(ushort));
                    R1 = (ushort)info.GetValue("R1", typeof(ushort));
                    A0 = (ushort)info.GetValue("A0", typeof(ushort));
                    A1 = (ushort)info.GetValue("A1", typeof(ushort));
                    B_Value = (short)info.GetValue("B_Value", typeof(short));
                    E_Value = (short)info.GetValue("E_Value", typeof(short));
                }
                catch
                {
                }
                FTDesc = "  ";
            }
            catch
            {
            }
        }

        public override string[] GetPoint()
        {
            // Null Var_Name is normalised to empty first, so the fourth cell is never null;
            // Var_Point 0x1A2 gives the second cell "0x01A2".
            if (this.Var_Name == null)
                this.Var_Name = "";
            string[] point = new string[] { Pic_Id.ToString(), "0x" + this.Var_Point.ToString("X4"), "Rotation adjustment", this.Var_Name };
            return point;
        }
        #region 序列化实现===============================================================================================
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the names the serialization constructor reads; a name changed here but not
            // there makes that value fall back to its default on load.
            base.GetObjectData(info, context);

            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Data_Format", this.Data_Format);

            info.AddValue("R0", R0);
            info.AddValue("R1", R1);
            info.AddValue("A0", A0);
            info.AddValue("A1", A1);
            info.AddValue("CirclePosition", CirclePosition);
            info.AddValue("B_Value", B_Value);
            info.AddValue("E_Value", E_Value);



            info.AddValue("FEorFD", FEorFD);
            info.AddValue("FTDesc", FTDesc);

        }
        #endregion
        #region  RotateADJ=================
        /// <summary>
        /// 读取数据变量
        /// </summary>
        public ushort Var_Point { get; set; }

        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                _VarStrPoint = value;
                ushort rr;
                // HexNumber accepts hex digits only, with no "0x" prefix; if parsing fails
                // ("0x10", "", or above FFFF) the text is still stored but Var_Point keeps its
                // previous value.
                if (ushort.TryParse(_VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out rr))
                {
                    Var_Point = rr;
                }
            }
        }


        public byte Data_Format { get; set; }
        #region CirclePosition操方向斜坐标
        Cpoint cCirclePosition;
        /// <summary>
        /// CirclePosition操方向斜坐标
        /// </summary>
        public Cpoint CirclePosition
        {
            get { return cCirclePosition; }
            set { cCirclePosition = value; }
        }
        #endregion

        #region　R0原始的起始位置,整度数
        ushort rr0;
        /// <summary>
        /// R0原始的起始位置,整度数
        /// </summary>
        public ushort R0
        {
            get { return rr0; }
            set { rr0 = value; }
        }
        #endregion

        #region　R1中间值,制动距离,必须在0至360度内变化
        ushort rr1;
        /// <summary>
        /// R1中间值,制动距离,必须在0至360度内变化
        /// </summary>
        public ushort R1
        {
            get { return rr1; }
            set { rr1 = value; }
        }
        #endregion

        #region　A0原始的起始点
        ushort aa0;
        /// <summary>
        /// A0原始的起始点
        /// </summary>
        public ushort A0
        {
            get { return aa0; }
            set { aa0 = value; }
        }
        #endregion

        #region　A1原始的终止点
        ushort aa1;
        /// <summary>
        /// A1原始的终止点
        /// </summary>
        public ushort A1
        {
            get { return aa1; }
            set { aa1 = value; }
        }
        #endregion

        #region　B_Value偏移量原始值
        short bB_Value;
        /// <summary>
        /// B_Value偏移量原始值
        /// </summary>
        public short B_Value
        {
            get { return bB_Value; }
            set { bB_Value = value; }
        }
        #endregion

        #region　E_Value偏移量终止值
        short ee_Value;
        /// <summary>
        /// E_Value偏移量终止值
        /// </summary>
        public short E_Value
        {
            get { return ee_Value; }
            set { ee_Value = value; }
        }
        #endregion





        #endregion

        #region 类型代码Tp_Code
        /// <summary>
        /// 类型代码Tp_Code
        /// </summary>
        public override ushort Tp_Code
        {
            get
            {
                return _Tp_Code;
            }
            set
            {
                // The change check ends the mutual recursion with FEorFD: setting 0x1234 stores
                // it, FEorFD = false then sets 64777, which stores it and calls FEorFD = false
                // again, whose Tp_Code = 64777 now matches and stops, so any code other than 65033
                // ends as 64777.
                if (_Tp_Code != value)
                {
                    _Tp_Code = value;
                    if (_Tp_Code == 65033)
                    {
                        FEorFD = true;
                    }
                    else
                        FEorFD = false;
                }
            }
        }

        public bool FEorFD
        {
            get
            {
                return _FEorFD;
            }
            set
            {
                // Setting this always forces Tp_Code to one of the two codes through the Tp_Code
                // setter.
                _FEorFD = value;
                if (_FEorFD)
                {
                    Tp_Code = 65033;
                }
                else
                    Tp_Code = 64777;
            }
        }
        private byte[] bbt = new byte[48];
        public override void CreatFromStream(byte[] breader)
        {
            base.CreatFromStream(breader);
            // Every multi-byte field is read high byte first; the type code at offsets 14-15 is
            // normalised by the Tp_Code setter, so an unknown code becomes 64777.
            Tp_Code = (ushort)((breader[14] << 8) + (breader[15]));


            // Offset 16 is skipped here; GetByte fills it with ConstByte.
            Var_Point = (ushort)((breader[17] << 8) + (breader[18])); 
            VarStrPoint = Var_Point.ToString("X4");
            Data_Format = breader[19];

            ushort x = (ushort)((breader[20] << 8) + (breader[21]));
            ushort y = (ushort)((breader[22] << 8) + (breader[23]));
            var p = (new Cpoint());
            p.X = x; p.Y = y;
            CirclePosition = p;

            R0 = (ushort)((breader[24] << 8) + (breader[25]));
            R1 = (ushort)((breader[26] << 8) + (breader[27])); 

            A0 = (ushort)((breader[28] << 8) + (breader[29]));
            // A1 and E_Value sit after offset 32, so they are not contiguous with A0 and B_Value.
            A1 = (ushort)((breader[33] << 8) + (breader[34]));

            // Casting the sum to short reinterprets it unchecked: bytes FF FE give 0xFFFE, which
            // becomes -2.
            B_Value = (short)((breader[30] << 8) + (breader[31]));
            E_Value = (short)((breader[35] << 8) + (breader[36]));


            // Round-trips the point through text; the setter then builds a fresh Cpoint from it.
            Area_KB_SPositon = CirclePosition.X.ToString() + "," + CirclePosition.Y.ToString();
            if (Tp_Code == 65033)
                FEorFD = true;
            else
                FEorFD = false;
            // Copies the display label into Var_Name, so an empty name becomes "Rotation
            // adjustment".
            Var_Name = Desc;
        }
        #endregion

        #region 获取图标数据
        public override byte[] GetByte()
        {
            // The base buffer must be at least 48 bytes long, since offsets up to 47 are written
            // here; bytes below 16 are left as the base set them.
            byte[] bytes = base.GetByte();
            bytes[16] = ConstByte;
            bytes[17] = ((byte)((this.Var_Point)>>8));
            bytes[18] = ((byte)((this.Var_Point)));
            bytes[19] = ((byte)((this.Data_Format)));


            bytes[20] = ((byte)((this.CirclePosition.X) >> 8));
            bytes[21] = ((byte)((this.CirclePosition.X)));
            bytes[22] = ((byte)((this.CirclePosition.Y) >> 8));
            bytes[23] = ((byte)((this.CirclePosition.Y)));

            bytes[24] = ((byte)((this.R0) >> 8));
            bytes[25] = ((byte)((this.R0)));
            bytes[26] = ((byte)((this.R1) >> 8));
            bytes[27] = ((byte)((this.R1)));
            bytes[28] = ((byte)((this.A0) >> 8));
            bytes[29] = ((byte)((this.A0)));
            bytes[30] = ((byte)((this.B_Value) >> 8));
            // Shifting a negative short keeps the sign and the byte cast keeps the low eight bits,
            // so -2 is written as FF FE and CreatFromStream reads it back as -2.
            bytes[31] = ((byte)((this.B_Value)));
            bytes[32] = ConstByte ;// 0xFE;

            bytes[33] = ((byte)((this.A1) >> 8));
            bytes[34] = ((byte)((this.A1)));
            bytes[35] = ((byte)((this.E_Value) >> 8));
            bytes[36] = ((byte)((this.E_Value)));
            // Offsets 37 to 47 are cleared.
            bytes[37] = 0x00;
            bytes[38] = 0; bytes[39] = 0; bytes[40] = 0;
            bytes[41] = 0; bytes[42] = 0; bytes[43] = 0; bytes[44] =
            bytes[45] =0; bytes[46] = 0; bytes[47] = 0;


            return bytes;
        }
        #endregion







        #region 键盘区域输入坐标
        private string _Area_KB_SPositon;
        /// <summary>
        /// 键盘区域存储调用时
        /// </summary>
        public string Area_KB_SPositon
        {
            get { return _Area_KB_SPositon; }
            set
            {
                _Area_KB_SPositon = value;

                // Requires "X,Y": without a comma sp[1] throws IndexOutOfRangeException, and a
                // non-integer part throws FormatException from int.Parse.
                string[] sp = _Area_KB_SPositon.Split(',');

                int x = int.Parse(sp[0]); int y = int.Parse(sp[1]);

                // A new Cpoint is created on each set, so objects that were given the same text
                // never share one point instance.
                Cpoint areaPostion = new Cpoint();
                // The casts are unchecked, so 70000 becomes 4464 and -1 becomes 65535.
                areaPostion.X = (ushort)x;
                areaPostion.Y = (ushort)y;
                CirclePosition = areaPostion;


            }
        }
        #endregion
        /// <summary>
        /// Returns the same 48-byte array instance on every call, so a caller that changes it
        /// changes it for this object.
        /// </summary>
        public override byte[] TargetBytes
        {
            get
            {
                return bbt;
            }
        }
        public override InputBase Clone()
        {
            // Copies values through the public setters, so the text properties and Tp_Code are
            // recomputed for the copy rather than copied raw.
            Rotateadjust newkeyboard = new Rotateadjust();

            newkeyboard.Pic_Id = this.Pic_Id;
            
            newkeyboard.Pic_Next = this.Pic_Next;

            newkeyboard.Pic_On = this.Pic_On;

            newkeyboard.Var_Point = this.Var_Point;
            newkeyboard.Data_Format = this.Data_Format;
            newkeyboard.VarStrPoint = this.Var_Point.ToString("X4");
            // Building the clone's point from text gives it its own Cpoint rather than sharing
            // this one's.
            newkeyboard.Area_KB_SPositon = CirclePosition.X.ToString() + "," + CirclePosition.Y.ToString();

          
            newkeyboard.R0 = this.R0;
            newkeyboard.R1 = this.R1;
            newkeyboard.A0 = this.A0;
            newkeyboard.A1 = this.A1;
            newkeyboard.B_Value = this.B_Value;
            newkeyboard.E_Value = this.E_Value;

            newkeyboard.Keying = this.Keying;
            newkeyboard.KeyCode = this.KeyCode;

            //IVR
            newkeyboard.IVRing = this.IVRing;
            newkeyboard.IVRCode = this.IVRCode;
            newkeyboard.IVRLen = this.IVRLen;

            // Assigned last; through the FEorFD setter it also sets the clone's Tp_Code to 65033
            // or 64777.
            newkeyboard.FEorFD = FEorFD;

            return newkeyboard;
        }
        /// <summary>
        /// 克隆数据
        /// </summary>
        /// <param name="VarAdder">增加量</param>
        /// <returns></returns>
        public override InputBase Clone(string VarAdder)
        {
            // Same copy as Clone(), except that VarAdder then becomes the clone's address text.
            Rotateadjust newkeyboard = new Rotateadjust();

            newkeyboard.Pic_Id = this.Pic_Id;
            newkeyboard.Pic_Next = this.Pic_Next;

            newkeyboard.Pic_On = this.Pic_On;


            newkeyboard.Var_Point = this.Var_Point;
            newkeyboard.Data_Format = this.Data_Format;
            newkeyboard.VarStrPoint = this.Var_Point.ToString("X4");
            newkeyboard.Area_KB_SPositon = CirclePosition.X.ToString() + "," + CirclePosition.Y.ToString();


            // VarAdder replaces the copied address rather than adding to it: "2010" sets Var_Point
            // to 0x2010, while text that does not parse as hex leaves the copied Var_Point in
            // place.
            newkeyboard.VarStrPoint = VarAdder;
            newkeyboard.R0 = this.R0;
            newkeyboard.R1 = this.R1;
            newkeyboard.A0 = this.A0;
            newkeyboard.A1 = this.A1;
            newkeyboard.B_Value = this.B_Value;
            newkeyboard.E_Value = this.E_Value;

            newkeyboard.Keying = this.Keying;
            newkeyboard.KeyCode = this.KeyCode;
         

            newkeyboard.IVRing = this.IVRing;
            newkeyboard.IVRCode = this.IVRCode;
            newkeyboard.IVRLen = this.IVRLen;
            newkeyboard.FEorFD = FEorFD;
            return newkeyboard;
        }
    }
}
