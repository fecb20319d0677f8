/*
 * Describes a basic graphic element on a terminal screen: a data address, its top-left and
 * bottom-right corners, and five style bytes. The element is saved and restored through .NET
 * serialization with named entries. GetData encodes it into the inherited Data buffer, and
 * CreatFromByte decodes it from the same byte layout. SetPosition turns an editor rectangle into
 * the corner points. The address is kept in two forms, the number Var_Point and its hex text
 * VarStrPoint, and setting the text also updates the number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;
using BizDraw.Objects;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    /// <summary>
    /// The serialization constructor and GetObjectData must use the same entry names, or a loaded
    /// element loses the fields whose names differ.
    /// </summary>
    [Serializable]
    public class BaseGraphs : ShowBase
    {
        private UInt16 _Var_Point;
        private string _VarStrPoint;
        private Cpoint _Var_Position;
        private Cpoint _Start_xy;
        private Cpoint _End_xy;

        private byte _Format1;
        private byte _Format2;
        private byte _Format3;
        private byte _Format4;
        private byte _Rashed;
        public override string Desc
        {
            get
            {
                // Only an empty name falls back to the fixed label; a null name is returned as
                // null.
                if (this.Var_Name == "")
                    return "Basic Graphic";
                return this.Var_Name;
            }
        }
        public BaseGraphs() : base()
        {
        }
        public override ShowBase New()
        {
            return new BaseGraphs();
        }
        public override string[] GetPoint()
        {
            // A null name is replaced with an empty string so that the Var_Name.ToString() call
            // below cannot throw. The address is written as four hex digits, so 0x1A becomes
            // "0x001A".
            if (this.Var_Name == null)
                this.Var_Name = "";
            string[] back ={ Pic_Id.ToString(), "0x" + Var_Point.ToString("X4"), "0x" + Desc_Point.ToString("X4"), Var_Name.ToString(), "Basic Graphic" };
            return back;
        }
        public BaseGraphs(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Any failure while reading the address or points ends the load silently and leaves
            // the remaining fields at their defaults.
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.Start_xy = (Cpoint)info.GetValue("Start_xy", typeof(Cpoint));
                this.End_xy = (Cpoint)info.GetValue("End_xy", typeof(Cpoint));
                // The style bytes are read in their own try, so a stream without them still keeps
                // the address and points. The first missing entry leaves itself and every byte
                // after it at 0.
                try
                {
                    Format1 = info.GetByte("Format1");
                    Format2 = info.GetByte("Format2");
                    Format3 = info.GetByte("Format3");
                    Format4 = info.GetByte("Format4");
                    Rashed = info.GetByte("Rashed");
                }
                catch { }
                // Rebuilds the hex text from the loaded address; the setter parses it back to the
                // same number.
                this.VarStrPoint = Var_Point.ToString("X4");
            }
            catch
            {
            }

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", this.Var_Point);
            info.AddValue("Var_Position", this.Var_Position);
            info.AddValue("Start_xy", this.Start_xy);
            info.AddValue("End_xy", this.End_xy);
            info.AddValue("Format1", this.Format1);
            info.AddValue("Format2", this.Format2);
            info.AddValue("Format3", this.Format3);
            info.AddValue("Format4", this.Format4);
            info.AddValue("Rashed", this.Rashed);
        }
        /// <summary>
        /// The casts to ushort wrap negative coordinates, so a Left of -1 is stored as 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint start_Cpoint, end_Cpoint;
            start_Cpoint = new Cpoint();
            start_Cpoint.X = (ushort)rect.Left;
            start_Cpoint.Y = (ushort)rect.Top;
            this.Var_Position = start_Cpoint;
            this.Start_xy = this.Var_Position;
            end_Cpoint = new Cpoint();
            end_Cpoint.X = (ushort)rect.Right;
            end_Cpoint.Y = (ushort)rect.Bottom;
            this.End_xy = end_Cpoint;

            base.SetPosition(rect);
        }
        public UInt16 Var_Point
        {
            get { return this._Var_Point; }
            set { this._Var_Point = value; }
        }
        public override string VarStrPoint
        {
            get
            {

                return this._VarStrPoint;
            }
            set
            {
                this._VarStrPoint = value;
                UInt16 varpoint = 0;
                // Text that is not plain hex, such as "0x1A2B" or an empty string, is still stored
                // but leaves Var_Point unchanged. By contrast, "1A2B" sets Var_Point to 6699.
                if (UInt16.TryParse(this._VarStrPoint, System.Globalization.NumberStyles.HexNumber, null, out varpoint))//启动数据地址
                    this.Var_Point = varpoint;
            }
        }

        public Cpoint Var_Position
        {
            get { return this._Var_Position; }
            set { this._Var_Position = value; }
        }
        public Cpoint Start_xy
        {
            get { return this._Start_xy; }
            set { this._Start_xy = value; }
        }
        public Cpoint End_xy
        {
            get { return this._End_xy; }
            set { this._End_xy = value; }
        }
        public byte Format1
        {
            get { return this._Format1; }
            set { this._Format1 = value; }
        }
        public byte Format2
        {
            get { return this._Format2; }
            set { this._Format2 = value; }
        }
        public byte Format3
        {
            get { return this._Format3; }
            set { this._Format3 = value; }
        }
        public byte Format4
        {
            get { return this._Format4; }
            set { this._Format4 = value; }
        }
        public byte Rashed
        {
            get { return this._Rashed; }
            set { this._Rashed = value; }
        }
        public override UInt16 Id
        {
            get { return (UInt16)0x5A21; }
        }
        /// <summary>
        /// Relies on the base GetData to fill the start of Data, which must hold at least 21 bytes.
        /// This element then writes bytes 4 to 20, with each 16-bit value written high byte first.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            this.Data[4] = 0x00;
            this.Data[5] = 0x08;
            this.Data[6] = (byte)(this.Var_Point >> 8);
            this.Data[7] = (byte)this.Var_Point;
            this.Data[8] = (byte)(this.Start_xy.X >> 8);
            this.Data[9] = (byte)this.Start_xy.X;
            this.Data[10] = (byte)(this.Start_xy.Y >> 8);
            this.Data[11] = (byte)this.Start_xy.Y;
            ushort x1 = (ushort)Globel.Width;
            ushort y1 = (ushort)Globel.Height;
            // The end corner is clipped to the screen size from Globel. With a Width of 800, an
            // End_xy.X of 1000 is sent as 800, while 300 is sent as 300.
            if (this.End_xy.X < Globel.Width)
                x1 = this.End_xy.X;
            if (this.End_xy.Y < Globel.Height)
                y1 = this.End_xy.Y;
            this.Data[12] = (byte)(x1 >> 8);
            this.Data[13] = (byte)x1;
            this.Data[14] = (byte)(y1 >> 8);
            this.Data[15] = (byte)y1;
            this.Data[16] = this.Rashed;
            this.Data[17] = this.Format1;
            this.Data[18] = this.Format2;
            this.Data[19] = this.Format3;
            this.Data[20] = this.Format4;

        }



        /// <summary>
        /// Reads back the layout that GetData writes, so bt needs at least 21 bytes. Bytes 4 and 5
        /// are not read here, and an end corner clipped on encoding comes back clipped.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            // Values are big-endian, so bytes 0x12 and 0x34 give 0x1234.
            this.Var_Point = (UInt16)((bt[6] << 8) + bt[7]);
            ushort x1 = (UInt16)((bt[8] << 8) + bt[9]);
            ushort y1 = (UInt16)((bt[10] << 8) + bt[11]);
            Cpoint start_xy = new Cpoint();
            start_xy.X = x1;
            start_xy.Y = y1;
            this.Start_xy = start_xy;
            x1 = (UInt16)((bt[12] << 8) + bt[13]);
            y1 = (UInt16)((bt[14] << 8) + bt[15]);
            Cpoint end_xy = new Cpoint();
            end_xy.X = x1;
            end_xy.Y = y1;
            this.End_xy = end_xy;
            VarStrPoint = this.Var_Point.ToString("X4");
            this.Rashed = bt[16];
            this.Format1 = bt[17];
            this.Format2 = bt[18];
            this.Format3 = bt[19];
            this.Format4 = bt[20];
        }

        /// <summary>
        /// Copies the address, the description fields and the style bytes, but not the name or any
        /// of the three points. VarStrPoint is assigned after Var_Point, so whenever the copied
        /// text parses as hex, the address is taken from that text.
        /// </summary>
        public override ShowBase Clone()
        {
            return new BaseGraphs()
            {
                Var_Point = this.Var_Point,
                VarStrPoint = this.VarStrPoint,
                Desc_Point = this.Desc_Point,
                VarDescAddress = this.VarDescAddress,
                Rashed = this.Rashed,
                Format1 = this.Format1,
                Format2 = this.Format2,
                Format3 = this.Format3,
                Format4 = this.Format4,
            };
        }
        /// <summary>
        /// VarAdder replaces the copied hex text. When it parses as hex it also replaces the copied
        /// address, so "0200" gives 0x0200; otherwise the copied address stays.
        /// </summary>
        public override ShowBase Clone(string VarAdder)
        {
            return new BaseGraphs()
            {
                Var_Point = this.Var_Point,
                Desc_Point = this.Desc_Point,
                VarDescAddress = this.VarDescAddress,
                VarStrPoint = VarAdder,
                Rashed = this.Rashed,
                Format1 = this.Format1,
                Format2 = this.Format2,
                Format3 = this.Format3,
                Format4 = this.Format4,
            };
        }
    }
}
