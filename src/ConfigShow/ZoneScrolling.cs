/*
 * A serializable display element describes a scrolling rectangular zone by a variable address, a
 * top-left and a bottom-right point, a move distance and a move mode. Its values come from a drawn
 * rectangle (SetPosition), a serialized stream or a raw byte record (CreatFromByte). They leave as
 * a 32-word buffer (GetData), a serialized stream or a five-string summary row (GetPoint). The hex
 * text in VarStrPoint drives the numeric Var_Point through its setter. SetPosition and
 * CreatFromByte give Var_Position1 the same point as Var_Position.
 */
using System;
using System.Runtime.Serialization;

using System.Drawing;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow
{
    [Serializable]
    public class ZoneScrolling : ShowBase
    {
        private string _VarStrPoint;
        private string _VarDis_Positon;
        private string _VarDis_Positon1;
        private string _VarDis_Positon2;

        /// <summary>
        /// Falls back to the fixed label only for an empty name; a null name is returned as null.
        /// </summary>
        public override string Desc
        {
            get
            {
                if (Var_Name == "")
                    return "Zone Scrolling";
                else return Var_Name;
            }
        }

        public ZoneScrolling()
            : base()
        {
        }

        public override ShowBase New()
        {
            return new ZoneScrolling();
        }

        /// <summary>
        /// Returns id, hex address, hex description address, name, then label, e.g. Var_Point 255
        /// becomes "0x00FF"; a null name is turned into "" first so that slot is never null.
        /// </summary>
        public override string[] GetPoint()
        {
            if (this.Var_Name == null)
                this.Var_Name = "";

            string[] v = new string[5];
            v[0] = this.Pic_Id.ToString();
            v[1] = "0x" + this.Var_Point.ToString("X4");
            v[2] = "0x" + this.Desc_Point.ToString("X4");
            v[4] = "Zone Scrolling";
            v[3] = this.Var_Name.ToString();
            return v;
        }

        public ushort Dis_Move { get; set; }
        public byte Mode_Move { get; set; }

        /// <summary>
        /// Any exception, such as a missing entry, is swallowed, so fields read before the failure
        /// keep their values and later ones stay at defaults. Setting VarDis_Positon also reassigns
        /// Var_Position from the same text.
        /// </summary>
        public ZoneScrolling(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.Var_Point = info.GetUInt16("Var_Point");
                this.Var_Position = (Cpoint)info.GetValue("Var_Position", typeof(Cpoint));
                this.Var_Position1 = (Cpoint)info.GetValue("Var_Position1", typeof(Cpoint));
                this.Var_Position2 = (Cpoint)info.GetValue("Var_Position2", typeof(Cpoint));

                this.VarDis_Positon = this.Var_Position.X.ToString() + "," + this.Var_Position.Y.ToString();

                this.VarDis_Positon1 = this.Var_Position1.X.ToString() + "," + this.Var_Position1.Y.ToString();
                this.VarDis_Positon2 = this.Var_Position2.X.ToString() + "," + this.Var_Position2.Y.ToString();

                // Going through the setter re-parses the hex text, which leaves Var_Point
                // unchanged.
                this.VarStrPoint = this.Var_Point.ToString("X4");

                this.Dis_Move = info.GetUInt16("Dis_Move");
                this.Mode_Move = info.GetByte("Mode_Move");
            }
            catch
            {
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Var_Point", Var_Point);
            info.AddValue("Var_Position", Var_Position);
            info.AddValue("Var_Position1", Var_Position1);
            info.AddValue("Var_Position2", Var_Position2);

            info.AddValue("Dis_Move", Dis_Move);
            info.AddValue("Mode_Move", Mode_Move);
        }

        /// <summary>
        /// Top-left goes to both Var_Position and Var_Position1, bottom-right to Var_Position2;
        /// coordinates are cast to ushort, so a negative value wraps, e.g. -1 becomes 65535.
        /// </summary>
        public override void SetPosition(Rectangle rect)
        {
            Cpoint point;
            point = new Cpoint();
            point.X = (ushort)rect.Left;
            point.Y = (ushort)rect.Top;

            this.Var_Position = point;
            this.Var_Position1 = this.Var_Position;

            point = new Cpoint();
            point.X = (ushort)rect.Right;
            point.Y = (ushort)rect.Bottom;
            this.Var_Position2 = point;

            base.SetPosition(rect);
        }

        public ushort Var_Point { get; set; }
        public override string VarStrPoint
        {
            get { return _VarStrPoint; }
            set
            {
                this._VarStrPoint = value;

                ushort p;
                // Parses as hex, e.g. "1A2B" gives 6699; text that fails to parse is still stored,
                // but Var_Point keeps its previous value.
                if (ushort.TryParse(_VarStrPoint,System.Globalization.NumberStyles.HexNumber,null,out p))
                    this.Var_Point = p;
            }
        }

        public Cpoint Var_Position { get; set; }
        public string VarDis_Positon
        {
            get { return _VarDis_Positon; }
            set
            {
                // Expects "x,y"; a missing comma or a non-number throws before the stored text
                // changes, and values beyond ushort range wrap on the cast.
                string[] pp = value.Split(',');
                int x = int.Parse(pp[0]);
                int y = int.Parse(pp[1]);
                _VarDis_Positon = value;
                Cpoint point;
                point = new Cpoint();
                point.X = (ushort)x;
                point.Y = (ushort)y;
                this.Var_Position = point;
            }
        }

        public Cpoint Var_Position1 { get; set; }
        public string VarDis_Positon1 { get; set; }

        public Cpoint Var_Position2 { get; set; }
        public string VarDis_Positon2 { get; set; }

        public override ushort Id
        {
            get
            {
                // Parses the same fixed hex text on every read, so the value is constant.
                return ushort.Parse("5A24", System.Globalization.NumberStyles.HexNumber);
            }
        }

        /// <summary>
        /// Fills words 0 to 6 of a 32-word buffer and leaves the rest zero. The bottom-right corner
        /// is clamped to one less than Globel.Width or Height, e.g. X 800 with Width 800 becomes
        /// 799. The buffer goes to Globel.SetData with 36 and the first Data element by reference.
        /// </summary>
        public override void GetData()
        {
            base.GetData();
            ushort[] ss = new ushort[32];
            ss[0] = Var_Position1.X;
            ss[1] = Var_Position1.Y;
            ss[2] = this.Var_Point;
            ss[3] = this.Var_Position2.X;
            if (ss[3] >= Globel.Width) ss[3] = (ushort)(Globel.Width - 1);
            ss[4] = this.Var_Position2.Y;
            if (ss[4] >= Globel.Height) ss[4] = (ushort)(Globel.Height - 1);
            ss[5] = this.Mode_Move;
            ss[6] = this.Dis_Move;

            Globel.SetData(36, ss, ref this.Data[0]);
        }

        /// <summary>
        /// Reads big-endian words at offsets 6 to 17 and the mode byte at 18, so bt needs at least
        /// 19 bytes; e.g. bt[6]=0x12 and bt[7]=0x34 give Var_Point 4660.
        /// </summary>
        public override void CreatFromByte(byte[] bt)
        {
            base.CreatFromByte(bt);
            Var_Point = (ushort)(bt[6] * 256 + bt[7]);
            VarStrPoint = Var_Point.ToString("X4");

            ushort tvx = (ushort)(bt[8] * 256 + bt[9]);
            ushort tvy = (ushort)(bt[10] * 256 + bt[11]);

            Cpoint v1 = new Cpoint();
            v1.X = tvx;
            v1.Y = tvy;
            Var_Position = v1;

            Var_Position1 = Var_Position;

            tvx = (ushort)(bt[12] * 256 + bt[13]);
            tvy = (ushort)(bt[14] * 256 + bt[15]);

            Cpoint v2 = new Cpoint();
            v2.X = tvx;
            v2.Y = tvy;

            Var_Position2 = v2;

            Dis_Move = (ushort)(bt[16] * 256 + bt[17]);
            Mode_Move = bt[18];
        }
        public override ShowBase Clone()
        {
            // Setting VarStrPoint from Var_Point's hex text re-derives the same address, keeping
            // text and number consistent.
            return new ZoneScrolling() { Var_Point = this.Var_Point, Var_Position = this.Var_Position, Var_Position1=this.Var_Position1,Var_Position2=this.Var_Position2,Dis_Move=this.Dis_Move,Mode_Move=this.Mode_Move,VarStrPoint=Var_Point.ToString("X4"), Var_MS = this.Var_MS, Var_Name = this.Var_Name, Desc_Point = this.Desc_Point, VarDescAddress = this.VarDescAddress};
        }

        public override ShowBase Clone(string VarAdder)
        {
            ZoneScrolling newShow = new ZoneScrolling();
            newShow.Var_Point = this.Var_Point;
            newShow.Var_Position = this.Var_Position;
            newShow.Var_Position1 = this.Var_Position1;
            newShow.Var_Position2 = this.Var_Position2;
            newShow.Dis_Move = this.Dis_Move;
            newShow.Mode_Move = this.Mode_Move;
            newShow.VarStrPoint = Var_Point.ToString("X4");
            newShow.Var_MS = this.Var_MS;
            newShow.Var_Name = this.Var_Name;
            newShow.Desc_Point = this.Desc_Point;
            newShow.VarDescAddress = this.VarDescAddress;

            // Overrides the copied address with VarAdder; if it is not valid hex, the copy shows
            // VarAdder but keeps the source's Var_Point.
            newShow.VarStrPoint = VarAdder;

            return newShow;
        }
    }
}
