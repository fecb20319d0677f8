/*
 * Serves as the abstract base for objects drawn on a canvas, holding each object's selection and
 * cut flags, start and end points, short position values, two colours and a pen width. Shape
 * behaviour (drawing, handles, hit testing, moving) comes from virtual members whose base versions
 * do nothing or return neutral values, so a derived class overrides only what it uses. Selection
 * and click changes go through the SetXxxState methods, which update the flag and then raise the
 * matching event. For a property grid, each property descriptor is wrapped in a
 * GlobalizedPropertyDescriptor and the wrapped set is cached per instance.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using GlobalizedPropertyGrid;
using BizDraw.Objects;
using BizDraw.Objects.Editors;

namespace BizDraw.Objects
{
	/// <summary>
	/// Summary description for DrawObject.
	/// 基础抽象类,其它对象从此类继承
	/// </summary>
	[ComVisible(true), Serializable]
	public abstract class DrawObject : ICloneable, ICustomTypeDescriptor
	{
		#region Fields
		public enum Optype
		{
			Add,
			Move,
			Del,
		}
		
		/// <summary>
		/// The base returns null, so callers must handle an object that has no editor.
		/// </summary>
		public virtual IDrawObjectEditor GetEditor()
		{
			return null;
		}

		/// <summary>
		/// When true, Color and BColor both read as gray, while the stored colours are kept.
		/// </summary>
		private bool cut;

		internal GraphicsList Parent;
		[NonSerialized]
		static Color lastUsedColor = Color.Black;
		[NonSerialized]
		static int	lastUsedPenWidth = 1;

		#region DrawObject Private Fields

		private bool  selected = false;
		public Point startPoint;
		public object configObject;
		public Optype BackOp;
		public Point endPoint;
		private Color color = Color.Black;
		private Color Bcolor= Color.Blue;
		private int penWidth;
		private bool _Selected = false;
		#endregion
		#endregion
	    #region Properties
		[Browsable(false)]
		public bool Selected
		{
			get
			{
				return selected;
			}
		}

		/// <summary>
		/// Raises SelectChanged only when the flag actually changes, so setting the same value
		/// twice notifies once.
		/// </summary>
		public  void SetSelectedState(bool value)
		{
			if(value != selected)
			{
				selected = value;
				OnSelectChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// With Change false the flag is updated silently, and no SelectChanged is raised.
		/// </summary>
		public  void SetSelectedState(bool value, bool Change)
		{
			if(value != selected)
			{
				selected = value;
				if(Change)
					OnSelectChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Raises MutiSelected without changing any selection state.
		/// </summary>
		public  void SetReClickState()
		{
			OnMutiSelected(this, EventArgs.Empty);
		}
		/// <summary>
		/// Unlike SetSelectedState, this always raises ClickChanged, even when the value is
		/// unchanged, and never raises SelectChanged.
		/// </summary>
		public  void SetClickState(bool value)
		{
			selected = value;
			OnClickChanged(this, EventArgs.Empty);
		}
		private bool isTarget_ = false;
		[Browsable(false)]
		public bool IsTarget
		{
			get { return isTarget_; }
			set { isTarget_ = value; }
		}

		/// <summary>
		/// 返回和设置对象的起始位置坐标
		/// 所有的对象都要设置此属性
		/// </summary>
		public Point StartPoint
		{
			get
			{
				return startPoint;
			}
			set
			{
				startPoint = value;
			}
		}
		private short x_Position_ = 0;
		[Browsable(false)]
		public short X_Position
		{
			get { return x_Position_; }
			set { x_Position_ = value; }
		}
		private short y_Position_ =0;
		public short Y_Position
		{
			get { return y_Position_; }
			set { y_Position_ = value; }
		}
		private short ex = 0;
		public short EX_Position
		{
			get { return ex; }
			set { ex = value; }
		}
		private short ey = 0;
		public short EY_Position
		{
			get { return ey; }
			set { ey = value; }
		}
		/// <summary>
		/// 对象的参考对象 属性
		/// 对于基础设施有用
		/// </summary>
		public object ConfigObject
		{
			get
			{
				return configObject;
			}
			set
			{
				configObject = value;
			}
		}

		[Browsable(false)]
		public Point EndPoint
		{
			get
			{
				return endPoint;
			}
			set
			{
				endPoint= value;
			}
		}

		/// <summary>
		/// The cut check is done on every read, so clearing Cut brings back the stored colour
		/// without resetting it.
		/// </summary>
		public Color Color
		{
			get
			{
				if(cut)
					return Color.Gray;
				else
					return color;
			}
			set
			{
				color = value;
			}
		}
		public Color BColor
		{
			get
			{
				if (cut)
					return Color.Gray;
				else
					return Bcolor;
			}
			set
			{
				Bcolor = value;
			}
		}

		[Browsable(false)]
		public int PenWidth
		{
			get
			{
				return penWidth;
			}
			set
			{
				penWidth = value;
			}
		}

		/// <summary>
		/// The base has no handles, so DrawTracker draws nothing and GetHandle is never consulted
		/// for it.
		/// </summary>
		[Browsable(false)] 
		public virtual int HandleCount
		{
			get
			{
				return 0;
			}
		}

		public static Color LastUsedColor
		{
			get
			{
				return lastUsedColor;
			}
			protected set
			{
				lastUsedColor = value;
			}
		}

		public static int LastUsedPenWidth
		{
			get
			{
				return lastUsedPenWidth;
			}
			protected set
			{
				lastUsedPenWidth = value;
			}
		}
		[Browsable(false)]
		public bool Cut
		{
			get
			{
				return cut;
			}
			set
			{
				cut = value;
			}
		}

		/// <summary>
		/// Has the same effect as the Cut setter.
		/// </summary>
		public  void SetCutState(bool value)
		{
			cut = value;
			
		}
		#endregion

		public virtual byte[] BuildDrawStr()
		{
			return null;
		}
		#region Methods

		public virtual void Draw(Graphics g)
		{
			
		}

		public virtual Point GetHandle(int handleNumber)
		{
			return new Point(0, 0);
		}

		/// <summary>
		/// Centres a 6x6 square on the handle point; a handle at (10,20) gives the rectangle
		/// (7,17,6,6).
		/// </summary>
		public virtual Rectangle GetHandleRectangle(int handleNumber)
		{
			Point point = GetHandle(handleNumber);
			return new Rectangle(point.X - 3, point.Y - 3, 6, 6);
		}

		/// <summary>
		/// Handles are numbered from 1 and drawn only while Selected.
		/// </summary>
		public virtual void DrawTracker(Graphics g)
		{
			if (Selected)
			{
				SolidBrush brush = new SolidBrush(Color.Red);
				// With HandleCount 16, handles 1 to 8 are filled red here and handles 9 to 16
				// black in the loop below; with 8 or fewer handles, no black ones are drawn.
				for (int i= 1; i <= Math.Min(8, HandleCount); i ++)
				{
					g.FillRectangle(brush, GetHandleRectangle(i));
				}
				brush.Dispose();
				brush = new SolidBrush(Color.Black);
                for (int i = 9; i <= HandleCount; i++)
				{
					g.FillRectangle(brush, GetHandleRectangle(i));
				}
				brush.Dispose();
			}
		}

		public virtual int HitTest(Point point)
		{
			return -1;
		}

		protected virtual bool PointInObject(Point point)
		{
			return false;
		}
		public virtual Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.Default;
		}
		public virtual bool IntersectsWith(Rectangle rectangle)
		{
			return false;
		}
		public virtual void Move(int deltaX, int deltaY)
		{
			
		}
		public virtual void MoveHandleTo(Point point, int handleNumber)
		{
			
		}

		/// <summary>
		/// Writes a blank line, the runtime type name and the selected flag to the trace listeners.
		/// </summary>
		public virtual void Dump()
		{
			Trace.WriteLine("");
			Trace.WriteLine(GetType().Name);
			Trace.WriteLine("Selected = " + selected.ToString(CultureInfo.InvariantCulture));
		}
		
		public virtual void Normalize()
		{
		}
		#endregion		

		protected DrawObject()
		{	
		}

		/// <summary>
		/// The constructor doesn't call this, so penWidth stays 0 and color stays black until this
		/// runs or the properties are set.
		/// </summary>
		protected void Initialize()
		{
			color = lastUsedColor;
			penWidth = LastUsedPenWidth;
		}

		#region Events

		public event EventHandler SelectChanged;

		protected void OnSelectChanged(object sender, EventArgs e)
		{
			// Checks for subscribers before invoking, so raising the event with no handlers
			// attached does nothing.
			if (SelectChanged != null)
				SelectChanged(sender, e);
		}
		public event EventHandler MutiSelected;

		protected void OnMutiSelected(object sender, EventArgs e)
		{
			if (MutiSelected != null)
			{
				MutiSelected(sender, e);
			}
		}
		public event EventHandler ClickChanged;
		protected void OnClickChanged(object sender, EventArgs e)
		{
			if (ClickChanged != null)
				ClickChanged(sender, e);
		}
		#endregion



		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares Parent, the ConfigObject
		/// reference and the cached globalizedProps; it carries no event subscribers.
		/// </summary>
		public virtual object Clone()
		{
			DrawObject o = (DrawObject)this.MemberwiseClone();
			o.SelectChanged = null;
			o.MutiSelected = null;
			o.ClickChanged = null;
			return o;
		}

		#endregion

		#region ICustomTypeDescriptor Members

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes (this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// The collection is built on the first call to either overload and reused afterwards, so
		/// later calls return it whatever attributes they pass.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			if (globalizedProps == null)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, attributes, true);

				globalizedProps = new PropertyDescriptorCollection(null);

				foreach(PropertyDescriptor p in props)
					globalizedProps.Add(new GlobalizedPropertyDescriptor(p));
			}
			return globalizedProps;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			if (globalizedProps == null)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);

				globalizedProps = new PropertyDescriptorCollection(null);

				foreach(PropertyDescriptor p in props)
					globalizedProps.Add(new GlobalizedPropertyDescriptor(p));
			}
			return globalizedProps;		
		}

		/// <summary>
		/// Every descriptor belongs to this object, so the grid always edits this instance.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		/// <summary>
		/// Null until the first GetProperties call fills it.
		/// </summary>
		private PropertyDescriptorCollection globalizedProps = null;
		#endregion
	}
}
