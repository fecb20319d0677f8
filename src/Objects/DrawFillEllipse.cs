/*
 * Paints a demo curve inside the object's rectangle in one of three modes chosen by DisMode, and
 * builds a byte frame that describes a curve. Draw fills the background and then calls
 * DrawContent. DrawContent samples a sine wave at PointNumber points, shifted by a phase value,
 * and draws it as a cardinal spline; in 动态曲线演示 it also draws a cosine wave. In 频谱仪演示, Draw adds a
 * white vertical line under each sample. Serialization restores DisMode before the other values.
 */
#region using 引用
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BizDraw.Objects.Editors;
#endregion

namespace BizDraw.Objects
{
    /// <summary>
    /// 曲线演示描绘类 
    /// 用于绘制曲线、动态曲线和频谱仪演示对象。
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    public class DrawFillEllipse : DrawRectangle, ISerializable
    {
        /// <summary>
        /// Chooses the Draw branch, and whether DrawContent builds the second (cosine) curve.
        /// </summary>
        public enum TDismode 
        {
            曲线演示,
            动态曲线演示,
            频谱仪演示
        } ;

        TDismode _DisMode = TDismode.曲线演示;
        public TDismode DisMode {
            get { return _DisMode; }
            // Initialize runs on every assignment, even when the value does not change.
            set { _DisMode = value;Initialize();}
        }

        /// <summary>
        /// Browsable(false) hides these constant empty-string properties from a property grid.
        /// </summary>
        [Browsable(false)]
        public string Toimage { get { return "";  }  }
        [Browsable(false)]
        public string DHXG { get { return ""; } }
        [Browsable(false)]
        public string CodeCMD { get { return "";  } }
        [Browsable(false)]
        public string CodeMS  { get { return "" ; }  }


        private System.Windows.Forms.Timer  timer1 = new System.Windows.Forms.Timer();
        private int _dydisplay = 0;
        [Browsable( false )]
        public int dydisplay { 
            // Used as the curve phase in the two animated modes.
            get {return _dydisplay ; }
            set{ 
                _dydisplay = value;
                // Only the upper end wraps: 101 becomes 0, 100 stays 100, and negative values are
                // kept.
                if (_dydisplay > 100) _dydisplay = 0;
            }
        }

        private int _PointNumber = 120;
        public int PointNumber{
            get{ return _PointNumber;} 
            // Clamped to 30..120, so 200 becomes 120 and 10 becomes 30. Every sample array and the
            // frame length depend on this value.
            set{ 
                _PointNumber = value;
                if (_PointNumber > 120) _PointNumber = 120;
                if (_PointNumber < 30) _PointNumber = 30;
            }
        }
      
        Graphics tempg = null;
        int Drawi = 0;
	    public System.Threading.Thread aDrawline ;
	    /// <summary>
	    /// Cardinal spline tension passed to each DrawCurve call.
	    /// </summary>
	    float Tension = 0.5f;
        /// <summary>
        /// 创建描绘类对象。
        /// </summary>
        public DrawFillEllipse() : base()
        {
                // Starts as a 1x1 rectangle. Outside 曲线演示 it stays narrower than 30 until it is
                // resized, so DrawContent draws nothing.
                this.SetRectangle(0,0,1,1);
                Initialize();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No editor is provided for this type.
        /// </summary>
        public override IDrawObjectEditor GetEditor() { return null;}
        /// <summary>
        /// 创建描绘类对象，并指定图形对象的位置和大小。
        /// </summary>
        /// <param name="x">对象的起始点的横坐标位置</param>
        /// <param name="y">对象的起始点的纵坐标位置</param>
        /// <param name="width">对象的外接矩形的宽度</param>
        /// <param name="height">对象的外接矩形的高度</param>
        public DrawFillEllipse(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            Initialize();
        }
        /// <summary>
        /// 内部方法，用于在给定的图形设备环境中绘制演示曲线。
        /// </summary>
        /// <param name="objGraphics">被绘制的目标图形设备环境，通常为当前窗口的设备环境</param>
        /// <param name="forj">曲线的相位偏移</param>
        /// <returns>曲线的点；外接矩形宽度小于30时返回 null</returns>
        private PointF[] DrawContent(ref Graphics objGraphics,int forj)
        {
                int[] dat ;
                int[] dat1 ;

                // Rectangles narrower than 30 px draw nothing and return null, which the spectrum
                // loop in Draw checks for.
                if (Rectangle.Width < 30)
                    return null;
                dat = new int[PointNumber];
                dat1 = new int[PointNumber];

                for (int i = 0; i < dat.Length; i++)
                {
                    // The sine samples sit around 25 (range 15..35) and the cosine samples around
                    // 65 (range 55..75). Example: forj=5, i=0 gives sin(85/25) ≈ -0.26, so 10
                    // times that plus 25 is 22.4, which truncates to 22.
                    dat[i] = (byte)(int)(10 * Math.Sin((i + forj * 17) / 25.0) + 25);
                    dat1[i] = (byte)(int)(10 * Math.Cos((i + forj * 17) / 25.0) + 65);
                }
	            Pen curvepen1=                  new Pen(Color.Red, 1);

                PointF[] np;
                PointF[] np1;
                float x = 0;
                float y = 0;

                np = new PointF[dat.Length];
                np1 = new PointF[dat.Length];
                x = 0;
                y = 0;

                for (int i = 0; i < dat.Length; i++)
                {
                    // Spaces the samples evenly across the width; width 600 with 120 points gives
                    // a 5 px step. The y values are offsets from Top, so the curve's height does
                    // not follow Rectangle.Height.
                    x = (float)Rectangle.Width / dat.Length * i + Rectangle.Left;
                    y = dat[i] + Rectangle.Top;

                    np[i] = new PointF(x, y);
                    if (_DisMode == TDismode.动态曲线演示) 
                    {
                        y = dat1[i] + Rectangle.Top;
                        np1[i] = new PointF(x, y);
                    }
	                
                }
                // The red pen is recolored blue for the second curve, then disposed.
                objGraphics.DrawCurve(curvepen1, np, Tension); 

                if (_DisMode == TDismode.动态曲线演示)

                {
                    curvepen1.Color = Color.Blue;
                    objGraphics.DrawCurve(curvepen1, np1, Tension); 

                }
                curvepen1.Dispose();
                // Returns only the sine points; the cosine points are never returned.
                return np; 

        }

        public void _drawLine(ref Graphics g)
        {
                // Draws 100 successive phases (0..99) stacked onto the same Graphics.
                for (int i=0;i<100;i++)
                   DrawContent(ref g,i);
        }

        /// <summary>
        /// 重载默认的矩形框的发送字符串，生成曲线数据的发送字节
        /// </summary>
        public override byte[] BuildDrawStr()
        {
            // Layout: a 5-byte header, 2 bytes per point, and a 4-byte trailer. 120 points give
            // 249 bytes. Bytes 2-3 hold Left as high and low bytes.
            byte[] Mybyte = new byte[9 + PointNumber * 2];
            Mybyte[0] = 0xAA;
            Mybyte[1] = 0x76;
            Mybyte[2] = (byte)(Rectangle.Left >> 8);
            Mybyte[3] = (byte)((byte)(Rectangle.Left));
            Mybyte[4] =(byte)(5);
            for(int i=0;i<PointNumber;i++)
            {
                // Because + binds tighter than >>, the high byte is (offset + Top) >> 8. For i=0
                // and Top=300 the value is 310, giving 0x01 here and 0x36 below. The samples
                // depend neither on DisMode nor on height.
                Mybyte[5 + 2*i] =  (byte)( (int)(10*Math.Cos(i/5.0)) +(int)Rectangle.Top >> 8);
                Mybyte[6+2*i] =  (byte)((int)(10*Math.Cos(i/5.0)) + (int)Rectangle.Top);
            }
            // The last point pair ends at index Length-5, so the trailer never overlaps point
            // data.
            Mybyte[Mybyte.Length - 4] = 0xCC;
            Mybyte[Mybyte.Length - 3] = 0x33;
            Mybyte[Mybyte.Length - 2] = 0xC3;
            Mybyte[Mybyte.Length - 1] = 0x3C;
            return Mybyte;
        }


        public override void Draw(Graphics g)
        {

            // Forces a square of PointNumber*5 on every paint, for example 600x600 for 120 points.
            // The width is then at least 150, so DrawContent always draws.
            if ( DisMode  == TDismode.曲线演示)
            Rectangle = new Rectangle(Rectangle.X, Rectangle.Y , PointNumber*5, PointNumber*5);

            int dy;
            dy = Rectangle.Width / PointNumber;

            // The background uses the normalized rectangle, so negative width or height still
            // fills. The brush is released in finally.
            Brush br = new SolidBrush(BColor);

            try {
                g.FillRectangle(br, DrawRectangle.GetNormalizedRectangle(Rectangle));
            } finally {if (br!=null)  ((IDisposable)br).Dispose();}

            // A fixed phase of 5 keeps this curve static; the other modes follow dydisplay.
            if (_DisMode == TDismode.曲线演示)
                DrawContent(ref g, 5);
            else if (_DisMode == TDismode.频谱仪演示)
            {


                // pf is null when the rectangle is narrower than 30, and the loop guard then skips
                // the bars.
                PointF[] pf = DrawContent(ref g ,dydisplay);

                Pen pen1 = new Pen(Color.White, 1);

                for (int i2 = 0; pf != null && i2 < pf.Length; i2++)
                {
                    // Each bar runs from a sample straight down to Rectangle.Bottom, which gives a
                    // bar-graph look.
                    startPoint.X = (int)pf[i2].X;
                    startPoint.Y = (int)pf[i2].Y;

                    endPoint.X = (int)pf[i2].X;
                    endPoint.Y = Rectangle.Bottom;

                    g.DrawLine(pen1, StartPoint, EndPoint);

                }
                pen1.Dispose();
            }
            else
            {

                // The white fill covers the BColor background, so BColor never shows in this mode.
                Brush wbr = new SolidBrush(Color.White);

                try {
                    g.FillRectangle(wbr, DrawRectangle.GetNormalizedRectangle(Rectangle));
                } finally {if (wbr!=null)  ((IDisposable)wbr).Dispose();}

                 DrawContent(ref g, _dydisplay);
            }


        }
        /// <summary>
        /// 提供对对象的序列化方式的控制
        /// </summary>
        /// <param name="info">对象序列化需要的数据</param>
        /// <param name="context">目标序列化和描绘类序列化的上下文环境（状态）</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key strings must match the serialization constructor exactly, including
            // "Dismode".
            info.AddValue("Rectangle", this.Rectangle);
            info.AddValue("PenWidth", this.PenWidth);
            info.AddValue("Color", this.Color);
            info.AddValue("Dismode",         this.DisMode);
            info.AddValue("BColor", this.BColor);
            info.AddValue("PointNumber", this.PointNumber);
        }
        /// <summary>
        /// 指定描绘类所支持的序列化构造函数
        /// </summary>
        /// <param name="info">对象序列化需要的数据</param>
        /// <param name="context">目标序列化和描绘类序列化的上下文环境（状态）</param>
        public DrawFillEllipse(SerializationInfo info, StreamingContext context) : this()
        {
            // DisMode first: its setter resets Color and PenWidth.
            this.DisMode = (DrawFillEllipse.TDismode)info.GetValue("Dismode",         
                typeof(DrawFillEllipse.TDismode));
            // PointNumber is read back through its setter, so a stored value is clamped to 30..120
            // again.
            this.Rectangle = (Rectangle)info.GetValue("Rectangle", typeof(Rectangle));
            this.PenWidth = info.GetInt32("PenWidth");
            this.Color = (System.Drawing.Color)info.GetValue("Color", typeof(System.Drawing.Color));
            this.BColor = (System.Drawing.Color)info.GetValue("BColor", typeof(System.Drawing.Color));
            this.PointNumber = info.GetInt32("PointNumber");
        }

        /// <summary>
        /// 图形对象改变后，刷新该对象的路经
        /// </summary>
        /// <param name="path">原始路经</param>
        /// <param name="pick">指定路经是否用于选取图形对象</param>
        /// <returns>返回 null</returns>
        public virtual GraphicsPath pathChange(GraphicsPath path,bool pick)
        {
            // Returns null; neither path nor pick is read.
            return null;
        }
    }
}
