/*
 * A polygon through the points of PointArray. It derives from DrawRectangle because the page's
 * lists and tools take every object as one; Rectangle is kept as the bounding box of the points,
 * and handle n is point n.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace BizDraw.Objects
{
    [Serializable]
    [ComVisible(true)]
    public class DrawPolygon : DrawRectangle, ISerializable
    {
        private List<Point> pointArray = new List<Point>();

        public DrawPolygon()
        {
        }

        /// <summary>
        /// Starts the polygon at (x1,y1); (x2,y2) only sizes the first bounding box.
        /// </summary>
        public DrawPolygon(int x1, int y1, int x2, int y2)
        {
            pointArray.Add(new Point(x1, y1));
            Rectangle = GetNormalizedRectangle(new Point(x1, y1), new Point(x2, y2));
        }

        public List<Point> PointArray
        {
            get { return pointArray; }
        }

        public void AddPoint(Point point)
        {
            pointArray.Add(point);
            Normalize();
        }

        /// <summary>
        /// Removes the last point, if any.
        /// </summary>
        public void DelPoint()
        {
            if (pointArray.Count > 0)
                pointArray.RemoveAt(pointArray.Count - 1);
            Normalize();
        }

        /// <summary>
        /// Sets Rectangle to the bounding box of the points.
        /// </summary>
        public override void Normalize()
        {
            if (pointArray.Count == 0)
                return;
            int left = pointArray[0].X, top = pointArray[0].Y, right = left, bottom = top;
            foreach (Point p in pointArray)
            {
                left = Math.Min(left, p.X);
                top = Math.Min(top, p.Y);
                right = Math.Max(right, p.X);
                bottom = Math.Max(bottom, p.Y);
            }
            SetRectangle(left, top, right - left, bottom - top);
        }

        public override int HandleCount
        {
            get { return pointArray.Count; }
        }

        public override Point GetHandle(int handleNumber)
        {
            return pointArray[handleNumber - 1];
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
            pointArray[handleNumber - 1] = point;
            Normalize();
        }

        public override void Move(int deltaX, int deltaY)
        {
            for (int i = 0; i < pointArray.Count; i++)
                pointArray[i] = new Point(pointArray[i].X + deltaX, pointArray[i].Y + deltaY);
            base.Move(deltaX, deltaY);
        }

        public override void Draw(Graphics g)
        {
            if (pointArray.Count < 2)
                return;
            using (Pen pen = new Pen(Color, PenWidth))
            {
                g.DrawPolygon(pen, pointArray.ToArray());
            }
        }

        public override object Clone()
        {
            DrawPolygon o = (DrawPolygon)base.Clone();
            o.pointArray = new List<Point>(pointArray);
            return o;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PointArray", pointArray.ToArray());
        }

        protected DrawPolygon(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            pointArray = new List<Point>((Point[])info.GetValue("PointArray", typeof(Point[])));
        }
    }
}
