/*
 * A straight line from StartPoint to EndPoint. It derives from DrawRectangle because the page's
 * lists and tools take every object as one; handle 1 is the start and handle 2 the end.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace BizDraw.Objects
{
    [Serializable]
    [ComVisible(true)]
    public class DrawLine : DrawRectangle, ISerializable
    {
        public enum TDismode
        {
            Normal = 0
        }

        public new TDismode DisMode { get; set; }

        public DrawLine()
        {
        }

        public override int HandleCount
        {
            get { return 2; }
        }

        public override Point GetHandle(int handleNumber)
        {
            return handleNumber == 1 ? startPoint : endPoint;
        }

        public override Rectangle GetHandleRectangle(int handleNumber)
        {
            Point p = GetHandle(handleNumber);
            return new Rectangle(p.X - 3, p.Y - 3, 6, 6);
        }

        public override void DrawTracker(Graphics g)
        {
            if (!Selected)
                return;
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                for (int i = 1; i <= HandleCount; i++)
                    g.FillRectangle(brush, GetHandleRectangle(i));
            }
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            if (handleNumber == 1)
                startPoint = point;
            else
                endPoint = point;
        }

        public override void Move(int deltaX, int deltaY)
        {
            startPoint.Offset(deltaX, deltaY);
            endPoint.Offset(deltaX, deltaY);
        }

        public override void Normalize()
        {
        }

        protected override bool PointInObject(Point point)
        {
            Rectangle r = GetNormalizedRectangle(startPoint, endPoint);
            r.Inflate(3, 3);
            return r.Contains(point);
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            return GetNormalizedRectangle(startPoint, endPoint).IntersectsWith(rectangle);
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Color, PenWidth))
            {
                g.DrawLine(pen, startPoint, endPoint);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("LineDisMode", DisMode);
        }

        protected DrawLine(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            DisMode = (TDismode)info.GetValue("LineDisMode", typeof(TDismode));
        }
    }
}
