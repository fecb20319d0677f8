/*
 * Draws a circle that fits inside the inherited rectangle, and packs its display mode, center and
 * radius into a fixed-length byte command. Draw computes the center and radius, stores them, and
 * strokes or fills the circle according to DisMode. BuildDrawStr reads those stored values, so it
 * reflects the geometry only after Draw has run. DisMode is also carried through serialization
 * alongside the base rectangle data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

using System.Runtime.InteropServices;
namespace BizDraw.Objects
{
    //椭圆
    [Serializable]
    [ComVisible(true)]
    public class DrawEllipse : DrawRectangle, ISerializable
    {

          public enum TDismode
        {
            反色显示空心圆 = 0,
            前景色显示空心圆 = 1,
            反色显示实心圆 = 2,
            前景色显示实心圆 = 3
        }

          /// <summary>
          /// Draw maps the values 0 to 3 to: outline in inverted BColor, outline in Color, fill in
          /// inverted BColor, fill in Color.
          /// </summary>
          private TDismode _DisMode = TDismode.反色显示空心圆;
          public TDismode DisMode
          {
              get { return _DisMode; }
              set { _DisMode = value; }
          }


          /// <summary>
          /// Hidden from the property browser and always returns an empty string; the three
          /// properties below behave the same way.
          /// </summary>
          [Browsable(false)]
          public string Toimage
          {
              get { return ""; }
          }
          [Browsable(false)]
          public string DHXG
          {
              get { return ""; }
          }
          [Browsable(false)]
          public string CodeCMD
          {
              get { return ""; }
          }
          [Browsable(false)]
          public string CodeMS
          {
              get { return ""; }
          }

        /// <summary>
        /// Center and radius cached by Draw for BuildDrawStr.
        /// </summary>
        private Point _yx=new Point(0,0);

        private int _bj=0;
        public DrawEllipse()
        {
            // A 1x1 start size is enlarged to at least 10x10 on the first Draw.
            SetRectangle(0, 0, 1, 1);
            Initialize();
        }



        public override BizDraw.Objects.Editors.IDrawObjectEditor GetEditor()
        {
            return null;

        }
        /// <summary>
        /// Treats (x, y) as the center and the width/height diagonal as the radius: width 3 and
        /// height 4 give gap 5, so the square is (x-5, y-5, 10, 10).
        /// </summary>
        public DrawEllipse(int x, int y, int width, int height)
            : base()
        {
            pointlist = new Point[1];
            pointlist[0] = new Point(x, y);
            int gap = (int)Math.Sqrt(Math.Pow(width, 2.00) + Math.Pow(height, 2.00));
            pointlist[0].Offset(-gap, -gap);
            Rectangle = new Rectangle(pointlist[0], new Size(gap * 2, gap * 2));
            Initialize();
        }

        /// <summary>
        /// Center X and Y are written high byte then low byte, while the radius keeps only its low
        /// 8 bits, so a radius of 300 is sent as 44.
        /// </summary>
        public override byte[] BuildDrawStr()
        {
            return new byte[] { 0xAA, 0x57, (byte)_DisMode,
                                    (byte)(_yx.X>>8),
                                    (byte)_yx.X,
                                    (byte)(_yx.Y>>8),
                                    (byte)_yx.Y,
                                    (byte)_bj,                           
                                    0xCC, 0x33, 0xC3, 0x3C };

        }

        public override void Draw(Graphics g)
        {

            Pen p = new Pen(Color, PenWidth);
            // Enforces a 10-pixel minimum on each side by overwriting the stored Rectangle itself.
            if (Rectangle.Width < 10)
                Rectangle = new Rectangle(Rectangle.X, Rectangle.Y, 10, Rectangle.Height);
            if (Rectangle.Height < 10)
                Rectangle = new Rectangle(Rectangle.X, Rectangle.Y, Rectangle.Width, 10);
            int cx, cy, r;
            cx = Rectangle.X + Rectangle.Width / 2;
            cy = Rectangle.Y + Rectangle.Height / 2;
            // The circle is inscribed and centered: a rectangle (0, 0, 30, 20) gives center (15,
            // 10), radius 10 and circle bounds (5, 0, 20, 20).
            r = Math.Min(Rectangle.Width, Rectangle.Height) / 2;
            Rectangle eclipRectangle = new Rectangle(new Point(cx - r, cy - r), new Size(2 * r, 2 * r));
            startPoint.X = Rectangle.Left;
            startPoint.Y = Rectangle.Top;
            endPoint.X = Rectangle.Right;
            endPoint.Y = Rectangle.Bottom;

            _yx.X = cx;
            _yx.Y = cy;
            _bj = r;

            Color TmpColor = BColor;

            // Forces alpha to 255 and replaces each channel with 255 minus its value, so BColor
            // (255, 0, 0) becomes (0, 255, 255).
            int colVal = unchecked((int)0xFF000000) + ((255-BColor.R) << 16)+ ((255 - BColor.G) << 8) + (255 - BColor.B);
            TmpColor = Color.FromArgb(colVal);

            switch ((int)_DisMode)
            {
                case 0:
                    {
                        p.Color = TmpColor;
                        g.DrawEllipse(p, GetNormalizedRectangle(eclipRectangle));
                        break;
                    }
                case 1:
                     {
                        g.DrawEllipse(p, GetNormalizedRectangle(eclipRectangle));
                        break;
                     }
                case 2:
                    using (Brush bb = new SolidBrush(TmpColor))
                        g.FillEllipse(bb, GetNormalizedRectangle(eclipRectangle));
                    break;
                case 3:
                    using (Brush bb = new SolidBrush(Color))
                        g.FillEllipse(bb, GetNormalizedRectangle(eclipRectangle));
                    break;

            }
            
            p.Dispose();
            
            
        }

        #region ISerializable 成员

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
            info.AddValue("EllipseDisMode", _DisMode);
        }

        #endregion
        public DrawEllipse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData.
            _DisMode = (TDismode)info.GetValue("EllipseDisMode", typeof(TDismode));
        }
    }
}
