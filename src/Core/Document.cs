/*
 * Holds one drawing page: its name, size, address strings, a GraphicsList of drawing objects and a
 * list of page parameters. It re-raises the list's selection, multi-selection and click events as
 * its own events. Editing commands act on the selected objects of that list. Copy and cut fill a
 * private clipboard with clones, and Paste builds new objects from it, then drops the originals
 * marked as cut. Alignment and sizing commands move or resize each selected object to match the
 * list's DrawTarget, and Z-order commands remove and reinsert objects. The page persists itself
 * through ISerializable and can also write its shapes to an XML tree, which the positional Read
 * methods parse back from the same xmlDoc field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using BizDraw.Data;
using BizDraw.Objects;
using BizDraw.Core;
using BizDraw.ConfigInput;
using BizDraw.ConfigShow;
using System.Xml;
using System.Text;

namespace BizDraw.Core
{
	/// <summary>
	/// Document holds all the graphical data.
	/// </summary>
	[Serializable]
    [ComVisible(true)]
	public class Document:ISerializable
	{
		/// <summary>
		/// Showtype is set before Defaults runs, but Defaults does not touch it, so the order
		/// between the two does not matter here.
		/// </summary>
		public Document()
		{
            Showtype = 0;
			Defaults();
		}
        /// <summary>
        /// Sets the address strings and alignment before Defaults, and Defaults then writes the
        /// same address values again, so both constructors start with identical addresses.
        /// </summary>
        public Document(bool Dbtn)
        {
            TempDrawBtn = Dbtn;
            Showtype = 0;
            SPAddress = "5000";
            VarAddress = "0000";
            UAlign = TUAlignment.None;    
            Defaults();
        }
        /// <summary>
        /// Defaults runs first because it overwrites _name with the default title. Assigning _name
        /// afterwards, rather than through Name, keeps the new document from being marked dirty.
        /// </summary>
        public Document(string name)
        {
            Defaults();
            _name = name;
        }
        public TUAlignment UAlign
        {
            get { return _uAlign; }
            set { _uAlign = value; }
        }
        /// <summary>
        /// Detaches only the selection and multi-selection forwarders from the current Items list.
        /// The click forwarder stays attached, so ClickObjectChanged still reaches this document's
        /// subscribers.
        /// </summary>
        public void Clear()
        {
            this._items.SelectedObjectChanged -= new EventHandler(this._items_SelectedObjectChanged);
            this._items.MutiSelectedChanged -= new EventHandler(this._items_MutiSelectedChanged);
        }

		/// <summary>
		/// Initial values
		/// </summary>
		private void Defaults()
		{
			// Assigns the backing fields directly, not the Name, Width and Height setters, so
			// construction neither marks the document dirty nor writes Globel.Width or
			// Globel.Height.
			this._name="default document";
			this._height = 480;
			this._width = 600;
			this.SPAddress = "5000";
			this.VarAddress = "0000";
			// A fresh list is created here, so the three handler hookups below always attach to
			// this new list. An Items list assigned later through the setter gets no handlers
			// until initEvent runs.
			this._items = new GraphicsList();
			this._PageParamList = new List<PageParam>();
			this._items.SelectedObjectChanged += new System.EventHandler(this._items_SelectedObjectChanged);
			this._items.MutiSelectedChanged += new System.EventHandler(this._items_MutiSelectedChanged); 
			this._items.ClickObjectChanged += new System.EventHandler(this._items_ClickObjectChanged);

			_Backitems = new Composite("0");
			// Gives the list a back reference to its owning document. The deserializing
			// constructor sets the same reference itself, because it does not call Defaults.
			this._items.parentDocument=this;
		}

		/// <summary>
		/// Removes each forwarder before adding it again, so repeated calls leave one subscription
		/// per handler on the current Items list. The deserializing constructor hooks no events, so
		/// a loaded document forwards nothing until this method runs.
		/// </summary>
		public void initEvent()
		{
            Items.SelectedObjectChanged -= new System.EventHandler(this._items_SelectedObjectChanged);

            this._items.MutiSelectedChanged -= new System.EventHandler(this._items_MutiSelectedChanged);
			this._items.SelectedObjectChanged+=new System.EventHandler(this._items_SelectedObjectChanged);
			this._items.MutiSelectedChanged += new System.EventHandler(this._items_MutiSelectedChanged);
			this._items.ClickObjectChanged -= new System.EventHandler(this._items_ClickObjectChanged);
			this._items.ClickObjectChanged += new System.EventHandler(this._items_ClickObjectChanged);
		}

        /// <summary>
        /// Public entry that lets outside code raise MutiSelectedObjectChanged with its own sender,
        /// the same path the list's multi-selection event takes.
        /// </summary>
        public void MutiSelectedChange(object sender, System.EventArgs e)
        { OnMutiSelectedObjectChanged(sender, e); }

		/// <summary>
		/// These three private handlers only forward. The sender passed on is the one the
		/// GraphicsList supplied, not this document.
		/// </summary>
		private void _items_MutiSelectedChanged(object sender, System.EventArgs e)
		{ OnMutiSelectedObjectChanged(sender,e);} 

		private void _items_SelectedObjectChanged(object sender, System.EventArgs e)
		{ OnSelectedObjectChanged(sender,e);}
		private void _items_ClickObjectChanged(object sender, System.EventArgs e)
		{ OnClickObjectChanged(sender,e);}

        public int Showtype
        {
            get { return _showtype; }
            set { _showtype = value;}
        }

		/// <summary>
		/// The dirty flag is set only when the value actually changes. Globel.Height is written on
		/// every assignment, so the shared value follows even a repeated set. Width below works the
		/// same way.
		/// </summary>
		public int Height
		{
			get { return _height; }
			set { 
				if (_height!=value)
				{
					_height = value;
					SetDirtyFlag(true);
				}
				Globel.Height = value;
			}
		}

		private List<string> _picList = new List<string>(2);

		public List<string> PicList
		{
			get { return _picList; }
			set { _picList = value; }
		}

        private ushort _imageIndex;

		public ushort ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		private string _filename = "";
		public string filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		private string _FilePath;
		public string FilePath
		{
			get { return _FilePath; }
			set { _FilePath = value; }
		}

		private int _Picpix=0;
		public int Picpix
		{
			get { return _Picpix; }
			set { _Picpix = value; }
		}

        private string _varAddress;

		public string VarAddress
		{
			get { return _varAddress; }
			set { _varAddress = value; }
		}

        private bool _autoVP;

		public bool AutoVP
		{
			get { return _autoVP; }
			set { _autoVP = value; }
		}

        private string _spAddress;

		public string SPAddress
		{
			get { return _spAddress; }
			set { _spAddress = value; }
		}

        private string _currVarAddress;

		public string CurrVarAddress
		{
			get { return _currVarAddress; }
			set { _currVarAddress = value; }
		}

        private string _currSPAddress;

		public string CurrSPAddress
		{
			get { return _currSPAddress; }
			set { _currSPAddress = value; }
		}

		private int _Tag=0;
		public int Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		/// <summary>
		/// The check before assignment has no extra effect. WidthA, SizeEqual and HeightA read this
		/// value to decide whether to run at all.
		/// </summary>
		private DrawObject _FristSelection;
		public DrawObject FristSelection
		{
			get { return _FristSelection; }
			set {
				if (_FristSelection!=value)
				{
					_FristSelection=value;
				}
			}
		}

		public bool TempDrawBtn=false;

		/// <summary>
		/// Zoom factors start at 1, meaning no scaling. Nothing in this class changes or reads
		/// them.
		/// </summary>
		public double xZoom = 1;

		public double yZoom = 1;

		public bool ChangeSize = false;

		public int Width
		{
			get { return _width; }
			set { 
				if (_width!=value)
				{
					_width = value;
					SetDirtyFlag(true);
				}
				Globel.Width = value;
			}
		}

		public string Name
		{
			get { return _name; }
			set { 
				if (_name!=value)
				{
					_name = value;
					SetDirtyFlag(true);
				}
			}
		}

        [ComVisible(true)]
		public GraphicsList Items
		{
			get { return _items; }
			set { _items = value; }
		}

        public Composite BackItems
		{
			get { return _Backitems; }
			set { _Backitems = value; }
		}

        public List<PageParam> PageParamList
		{
			get { return _PageParamList; }
			set { _PageParamList = value; }
		}

        /// <summary>
        /// Starts null. Defaults creates PageParamList but not this list, so callers must assign it
        /// before use.
        /// </summary>
        public List<PageParam> SpPageParamList;

		/// <summary>
		/// Linear scan that compares ParamAddress, as a string, against Value. It returns the index
		/// of the first match, or -1 when there is none or the list is empty. For example, with
		/// addresses "10", "20", "20", searching "20" gives 1. A null Value throws
		/// NullReferenceException on the first comparison whenever the list is not empty.
		/// </summary>
		public int Check_AddressRepeat(string Value)
		{ 
            int a = -1;
			for (int i = 0; i < PageParamList.Count; i++)
            { 
				if (PageParamList[i].ParamAddress.ToString() == Value.ToString())
                {  
					a = i;
					break;
				} 
			}
			return a; 
		}

		public DataSource DataSource
		{
			get { return this._dataSource; }
			set { this._dataSource = value; }
		}

		/// <summary>
		/// Only SetDirtyFlag and the Name, Width and Height setters change this flag. Adding,
		/// removing or moving items does not set it.
		/// </summary>
		public bool IsDirty
		{
			get { return this._isDirty; }
		}

		public void SetDirtyFlag(bool value)
		{ this._isDirty = value;}

		/// <summary>
		/// True only when a DataSource is assigned and it reports itself valid. A null DataSource
		/// gives false without calling IsValid.
		/// </summary>
		public bool IsDataBound()
		{
			if (this.DataSource!=null && this.DataSource.IsValid())
				return true;
			else
				return false;
		}

		public bool DesignMode
		{
			get { return this._designMode; }
			set { this._designMode = value; }
		}

        //datalink Events
        private System.EventHandler _mutiSelectedObjectChanged;
        public event System.EventHandler MutiSelectedObjectChanged
        {
            add { _mutiSelectedObjectChanged += value; }
            remove { _mutiSelectedObjectChanged -= value; }
        }
		/// <summary>
		/// The null check skips raising when no subscriber exists. The other two On methods follow
		/// the same pattern.
		/// </summary>
		protected void OnMutiSelectedObjectChanged(object sender,System.EventArgs e)
		{
			if (this._mutiSelectedObjectChanged!=null)
				this._mutiSelectedObjectChanged(sender,e);
		}

        //datalink Events
        private System.EventHandler _selectedObjectChanged;
        public event System.EventHandler SelectedObjectChanged
        {
            add { _selectedObjectChanged += value; }
            remove { _selectedObjectChanged -= value; }
        }
		protected void OnSelectedObjectChanged(object sender,System.EventArgs e)
		{
			if (this._selectedObjectChanged!=null) this._selectedObjectChanged(sender,e);           
		}

        //datalink Events
        private System.EventHandler _clickObjectChanged;
        public event System.EventHandler ClickObjectChanged
        { add { _clickObjectChanged += value; } remove { _clickObjectChanged -= value; } }
		protected void OnClickObjectChanged(object sender,System.EventArgs e)
		{
			if (this._clickObjectChanged!=null) 
				this._clickObjectChanged(sender,e);
		}

		/// <summary>
		/// Collects the selected objects in list order, from index 0 up. Callers get a separate
		/// list, so removing objects from Items while walking the result is allowed.
		/// </summary>
		public List<DrawObject> GetSelectedObjects()
		{
			List<DrawObject> selobjs = new List<DrawObject>();
			foreach(DrawObject o in this.Items)
			{
				if (o.Selected)
					selobjs.Add(o);
			}
			return selobjs;
		}

		/// <summary>
		/// Same as GetSelectedObjects but in reverse order, from the last index down to 0.
		/// </summary>
		public List<DrawObject> _GetSelectedObjects()
		{
			List<DrawObject> selobjs = new List<DrawObject>();
			int n = Items.Count;
			for( int i=n-1; i>=0; i-- )
			{
				DrawObject db ;
				db = (DrawObject)this.Items[i];
				if(db.Selected)
					selobjs.Add(db);
			}
			return selobjs;
		}

		public void DeleteSelection()
		{
			// Objects are removed from a separate list, so Items is never modified while it is
			// being enumerated. With nothing selected, the method returns before raising any
			// event.
			List<DrawObject> selobjs = GetSelectedObjects();
			if (selobjs.Count==0) return;
			foreach(DrawObject o in selobjs)
			{
				this.Items.Remove(o);
			}
			// Raised with this document as the sender, unlike the forwarded list events, which
			// keep the list's sender.
			OnSelectedObjectChanged(this,EventArgs.Empty);
		}

		/// <summary>
		/// True only until the first copy or cut that finds a selection. Nothing in this class sets
		/// clipBoard back to null, so Paste stays possible afterwards.
		/// </summary>
		public bool ClipBoardEmpty
		{
			get { return clipBoard==null; }
		}  
        /// <summary>
        /// GetObjectData does not write this value, so a loaded document gets the initializer
        /// value, true.
        /// </summary>
        [NonSerialized]
		private bool _designMode=true;

		/// <summary>
		/// An empty selection returns early and keeps the previous clipboard contents. Otherwise
		/// the clipboard is replaced by clones, so later edits to the originals do not reach the
		/// clipboard.
		/// </summary>
		private void CopyCutSelection(bool cut)
		{
			List<DrawObject> selobjs = GetSelectedObjects();
			if (selobjs.Count==0) return;
			clipBoard = new List<DrawObject>();
			foreach(DrawObject o in selobjs)
			{
				DrawObject oclone = (DrawObject) o.Clone();
				// Cut only marks the original. It stays in Items until Paste removes every item
				// whose Cut flag is set.
				if (cut) o.SetCutState(true);
				clipBoard.Add(oclone);
			}
		}

		/// <summary>
		/// Replaces the clipboard with clones of the given objects only when the list is non-empty.
		/// An empty list leaves the current clipboard unchanged, and a null list throws.
		/// </summary>
		public void ToClopBoard(List<DrawObject> tempclipBoard)
        { 
			if (tempclipBoard.Count > 0)
            {
				clipBoard = new List<DrawObject>();
                foreach (DrawObject o in tempclipBoard)
                { 
                    DrawObject oclone = (DrawObject)o.Clone(); 
                    clipBoard.Add(oclone);
                }
			} 
		}
		/// <summary>
		/// Needs at least two selected objects and a DrawTarget. Each selected object is shifted
		/// horizontally so that its handle 1 has the same X as the target's handle 1. For example,
		/// target handle X 100 and object handle X 130 give Move(-30, 0).
		/// </summary>
		public void LeftA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0);
			if (_items.DrawTarget == null)
			{
			}
			else
			{
				// Any exception is swallowed. Objects already moved before the failure keep their
				// new position.
				try
				{
					hd = _items.DrawTarget.GetHandle(1); 
					Point hlp;
					DrawObject tdb;
					for(int i=0; i<Items.SelectionCount; i++)
					{
						tdb = Items.GetSelectedObject(i);
						hlp = tdb.GetHandle(1);
						tdb.Move((hd.X - hlp.X),0);
					}
				}
				catch {}
			}
		}

		/// <summary>
		/// Same scheme as LeftA, but it aligns the Y of handle 1 and moves objects only vertically.
		/// </summary>
		public void TopA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0);
			if (_items.DrawTarget == null)
			{}
			else
			{
				try
				{
					hd = _items.DrawTarget.GetHandle(1); 
					Point hlp;
					DrawObject tdb;
					for(int i=0; i<Items.SelectionCount; i++)
					{
						tdb = Items.GetSelectedObject(i);
						hlp = tdb.GetHandle(1);
						tdb.Move(0, hd.Y-hlp.Y);
					}
				}
				catch {}
			}
		}
		/// <summary>
		/// Aligns the Y of handle 7 and moves objects only vertically. There is no try block here,
		/// so an exception from a handle lookup or move reaches the caller.
		/// </summary>
		public void BottomA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd=new Point(0,0);
			if (_items.DrawTarget == null)
			{}
			else
			{
				hd = _items.DrawTarget.GetHandle(7); 
				Point hlp;
				DrawObject tdb;
				for(int i=0; i<Items.SelectionCount; i++)
				{
					tdb = Items.GetSelectedObject(i);
					hlp = tdb.GetHandle(7);
					tdb.Move(0, hd.Y-hlp.Y);
				}
			}
		}
		/// <summary>
		/// Aligns the X of handle 3 and moves objects only horizontally. As in BottomA, exceptions
		/// reach the caller.
		/// </summary>
		public void RightA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd=new Point(0,0);
			if (_items.DrawTarget == null)
			{}
			else
			{
				hd = _items.DrawTarget.GetHandle(3); 
				Point hlp;
				DrawObject tdb;
				for(int i=0; i<Items.SelectionCount; i++)
				{
					tdb = Items.GetSelectedObject(i);
					hlp = tdb.GetHandle(3);
					tdb.Move(hd.X-hlp.X,0);
				}
			}
		}
		/// <summary>
		/// Aligns the X of handle 2 and moves objects only horizontally. Failures are swallowed, as
		/// in LeftA.
		/// </summary>
		public void XCenterA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0);
			if (_items.DrawTarget == null)
			{}
			else
			{
				try
				{
					hd = _items.DrawTarget.GetHandle(2); 
					Point hlp;
					DrawObject tdb;
					for(int i=0; i<Items.SelectionCount; i++)
					{
						tdb = Items.GetSelectedObject(i);
						hlp = tdb.GetHandle(2);
						tdb.Move((hd.X - hlp.X),0);
					}
				}
			catch {}
			}

		}
		/// <summary>
		/// Aligns the Y of handle 8 and moves objects only vertically. Failures are swallowed.
		/// </summary>
		public void YCenterA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0);
			if (_items.DrawTarget == null)
			{}
			else
			{
				try
				{
					hd = _items.DrawTarget.GetHandle(8); 
					Point hlp;
					DrawObject tdb;
					for(int i=0; i<Items.SelectionCount; i++)
					{
						tdb = Items.GetSelectedObject(i);
						hlp = tdb.GetHandle(8);
						tdb.Move(0, hd.Y-hlp.Y);
					}
				}
				catch {}
			}
		}
		/// <summary>
		/// Runs only when FristSelection is a DrawRectangle. Each selected rectangle takes the
		/// DrawTarget's width and keeps its own position and height. For example, a target of 80 by
		/// 40 turns (10,10,50,20) into (10,10,80,20). If FristSelection is null or any cast fails,
		/// the exception is swallowed, and rectangles already resized keep their new size.
		/// </summary>
		public void WidthA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0); Point us;
			if (_items.DrawTarget == null)
			{ }
			else
			{
				try
				{
					if (FristSelection.GetClassName() == "BizDraw.Objects.DrawRectangle")
					{
						DrawObject tdb;
						// The type check above looks at FristSelection, but the reference size is
						// taken from DrawTarget. If DrawTarget is not a DrawRectangle, this cast
						// throws and nothing is resized.
						Rectangle r = ((DrawRectangle)_items.DrawTarget).Rectangle;
						for (int i = 0; i < Items.SelectionCount;i++)
						{
							tdb = Items.GetSelectedObject(i);
							Rectangle r1 = ((DrawRectangle)tdb).Rectangle;
							((DrawRectangle)tdb).Rectangle = new Rectangle(r1.X, r1.Y, r.Width, r1.Height); 
						}
					}
				}
				catch
				{ }
			}
		}
		/// <summary>
		/// Like WidthA, but each selected rectangle takes both the width and the height of the
		/// DrawTarget. Its X and Y stay the same.
		/// </summary>
		public void SizeEqual()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0); Point us;
			if (_items.DrawTarget == null)
			{ }
			else
			{
				try
				{
					if (FristSelection.GetClassName() == "BizDraw.Objects.DrawRectangle")
					{
						DrawObject tdb;
						Rectangle r = ((DrawRectangle)_items.DrawTarget).Rectangle;
						for (int i = 0; i < Items.SelectionCount;i++)
						{
							tdb = Items.GetSelectedObject(i);
							Rectangle r1 = ((DrawRectangle)tdb).Rectangle;
							((DrawRectangle)tdb).Rectangle = new Rectangle(r1.X, r1.Y, r.Width, r.Height); 
						}
					}
				}
				catch
				{ }
			}
		}
		/// <summary>
		/// Like WidthA, but only the height is copied from the DrawTarget. Position and width stay
		/// the same.
		/// </summary>
		public void HeightA()
		{
			if (Items.SelectionCount < 2) return;
			Point hd = new Point(0,0); Point us;
			if (_items.DrawTarget == null)
			{ }
			else
			{
				try
				{
					if (FristSelection.GetClassName() == "BizDraw.Objects.DrawRectangle")
					{
						DrawObject tdb;
						Rectangle r = ((DrawRectangle)_items.DrawTarget).Rectangle;
						for (int i = 0; i < Items.SelectionCount;i++)
						{
							tdb = Items.GetSelectedObject(i);
							Rectangle r1 = ((DrawRectangle)tdb).Rectangle;
							((DrawRectangle)tdb).Rectangle = new Rectangle(r1.X, r1.Y, r1.Width, r.Height); 
						}
					}
				}
				catch
				{ }
			}
		}
		public void CopySelection()
		{	CopyCutSelection(false); }
		public void CutSelection()
		{	CopyCutSelection(true); }

		/// <summary>
		/// Builds a new DrawRectangle from o, property by property. Objects of any other class are
		/// ignored. The configuration object is cloned through InputBase when f13Type is below 100
		/// and through ShowBase otherwise, and VpAdder is passed to that Clone.
		/// </summary>
		public void VP_Paste(DrawObject o,string VpAdder)
		{
			if (o.GetClassName()=="BizDraw.Objects.DrawRectangle")
			{
				DrawRectangle drect = new DrawRectangle();
				drect.BColor = ((DrawRectangle)o).BColor;
				drect.Color = ((DrawRectangle)o).Color;
				drect.CodeCMD = ((DrawRectangle)o).CodeCMD;
				drect.CodeMS = ((DrawRectangle)o).CodeMS;
				drect.f13Type = ((DrawRectangle)o).f13Type;
				drect.nBianhao = ((DrawRectangle)o).nBianhao;
				drect.Showtype = ((DrawRectangle)o).Showtype;
				if (drect.f13Type < 100)
					drect.ConfigObject =((InputBase)((DrawRectangle)o).ConfigObject).Clone(VpAdder);
				else
					drect.ConfigObject = ((ShowBase)((DrawRectangle)o).ConfigObject).Clone(VpAdder);
				drect.Cutfile = ((DrawRectangle)o).Cutfile;
				drect.Toimage = ((DrawRectangle)o).Toimage;
				drect.Cutimage = ((DrawRectangle)o).Cutimage;
				drect.DHXG = ((DrawRectangle)o).DHXG;
				drect.DisMode = ((DrawRectangle)o).DisMode;
				drect.Rectangle = ((DrawRectangle)o).Rectangle;
				drect.ScreenSize = ((DrawRectangle)o).ScreenSize;
				// The copy is offset by 10 in each direction from the source. The source is then
				// deselected and the copy added and selected, so the selection moves to the new
				// object.
				drect.Move(10,10);
				((DrawRectangle)o).SetSelectedState(false);
				Items.Add(drect);               
                drect.SetSelectedState(true);
			}
		}

		/// <summary>
		/// Places a copy of a rectangle in a grid cell relative to o. Row i and column j are each
		/// scaled by the rectangle's size plus a gap, x1 or y1. Non-rectangles are ignored, and the
		/// copy is added without changing any selection.
		/// </summary>
		public void arrayPaste(DrawObject o,int i,int j,int x1,int y1)
		{
			if (o.GetClassName()=="BizDraw.Objects.DrawRectangle")
			{
				DrawRectangle drect = new DrawRectangle();
				drect.BColor = ((DrawRectangle)o).BColor;
				drect.Color = ((DrawRectangle)o).Color;
				drect.CodeCMD = ((DrawRectangle)o).CodeCMD;
				drect.CodeMS = ((DrawRectangle)o).CodeMS;
				drect.f13Type = ((DrawRectangle)o).f13Type;
				drect.nBianhao = ((DrawRectangle)o).nBianhao;
				drect.Showtype = ((DrawRectangle)o).Showtype;
				if (drect.f13Type < 100)
					drect.ConfigObject =((InputBase)((DrawRectangle)o).ConfigObject).Clone();
				else
					drect.ConfigObject = ((ShowBase)((DrawRectangle)o).ConfigObject).Clone();
				drect.Cutfile = ((DrawRectangle)o).Cutfile;
				drect.Toimage = ((DrawRectangle)o).Toimage;
				drect.Cutimage = ((DrawRectangle)o).Cutimage;
				drect.DHXG = ((DrawRectangle)o).DHXG;
				drect.DisMode = ((DrawRectangle)o).DisMode;
				drect.Rectangle = ((DrawRectangle)o).Rectangle;
				drect.ScreenSize = ((DrawRectangle)o).ScreenSize;
				// For example, width 50, gap x1 5 and column j 2 give an X offset of (50+5)*2 =
				// 110. Row 0 and column 0 give no offset, so the copy sits on top of the source.
				int targetX =(drect.Rectangle.Width + x1) * j;
				int targetY =(drect.Rectangle.Height + y1) * i;
				drect.Move(targetX,targetY);
				Items.Add(drect);

			}
		}

		/// <summary>
		/// Does nothing if no copy or cut has filled the clipboard. The clipboard objects
		/// themselves are never added; each paste adds new copies, so the same clipboard can be
		/// pasted many times. Paste walks the clipboard from its last entry to its first and
		/// handles each class separately. Classes that are not listed are skipped, and DrawText
		/// entries produce nothing.
		/// </summary>
		public void Paste()
		{
			if (clipBoard==null) return;
			Items.UnselectAll();
			for(int i= clipBoard.Count-1 ;i >= 0 ;i--)
			{
				DrawObject o=(DrawObject)clipBoard[i];
				if (o.GetClassName() == "BizDraw.Objects.DrawLine")
				{
					DrawLine dline = new DrawLine();
					dline.BColor = ((DrawLine)o).BColor;
					dline.Color = ((DrawLine)o).Color;
					dline.StartPoint = ((DrawLine)o).StartPoint;
					dline.EndPoint = ((DrawLine)o).EndPoint;
					dline.DisMode = ((DrawLine)o).DisMode;
					// Lines, ellipses and the cloned polygon, image and filled ellipse copies are
					// offset by 20 in each direction. Rectangle copies below are not moved.
					dline.Move(20,20);
					dline.SetSelectedState(true);
					Items.Add(dline);
				}
				if (o.GetClassName()=="BizDraw.Objects.DrawPolygon" || o.GetClassName()=="BizDraw.Objects.DrawImage" || o.GetClassName()=="BizDraw.Objects.DrawFillEllipse")
				{
					DrawObject dobject = (DrawObject)o.Clone();
					dobject.Move(20,20);
					dobject.SetSelectedState(true);
					Items.Add(dobject);
				}
				if (o.GetClassName()=="BizDraw.Objects.DrawEllipse")
				{
					DrawEllipse dellipse = new DrawEllipse();
					dellipse.BColor = ((DrawEllipse)o).BColor;
					dellipse.Color = ((DrawEllipse)o).Color;
					dellipse.DisMode = ((DrawEllipse)o).DisMode;
					dellipse.Rectangle = ((DrawEllipse)o).Rectangle;
					dellipse.Move(20,20);
					dellipse.SetSelectedState(true);
					Items.Add(dellipse);
				}
				if (o.GetClassName()=="BizDraw.Objects.DrawRectangle")
				{
					DrawRectangle drect = new DrawRectangle();
					drect.BColor = ((DrawRectangle)o).BColor;
					drect.Color = ((DrawRectangle)o).Color;
					drect.CodeCMD = ((DrawRectangle)o).CodeCMD;
					drect.CodeMS = ((DrawRectangle)o).CodeMS;
					drect.f13Type = ((DrawRectangle)o).f13Type;
					drect.nBianhao = ((DrawRectangle)o).nBianhao;
					drect.Showtype = ((DrawRectangle)o).Showtype;
					// The same f13Type threshold of 100 as in VP_Paste picks the configuration
					// type. On the ShowBase path, DataLen and DataConfig are copied again from the
					// source after the clone.
					if(drect.f13Type < 100)
						drect.ConfigObject =((InputBase)((DrawRectangle)o).ConfigObject).Clone();
					else
					{
						drect.ConfigObject = ((ShowBase)((DrawRectangle)o).ConfigObject).Clone();
						((ShowBase)drect.ConfigObject).DataLen = ((ShowBase)((DrawRectangle)o).ConfigObject).DataLen;
						((ShowBase)drect.ConfigObject).DataConfig = ((ShowBase)((DrawRectangle)o).ConfigObject).DataConfig;
					}

					drect.Cutfile = ((DrawRectangle)o).Cutfile;
					drect.Toimage = ((DrawRectangle)o).Toimage;
					drect.Cutimage = ((DrawRectangle)o).Cutimage;
					drect.DHXG = ((DrawRectangle)o).DHXG;
					drect.DisMode = ((DrawRectangle)o).DisMode;
					drect.Rectangle = ((DrawRectangle)o).Rectangle;
					drect.ScreenSize = ((DrawRectangle)o).ScreenSize;
					drect.SetSelectedState(true);
					Items.Add(drect);
				}
				if (o.GetClassName()=="BizDraw.Objects.DrawText")
				{
				}
			}

			
			// Items marked by CutSelection are removed only after the new copies are in place.
			// Stepping i back after each removal makes the loop check the item that shifted into
			// the freed index.
			for(int i=0;i<Items.Count;i++)
			{
				DrawObject o=Items[i];
				if (o.Cut)
				{
					Items.Remove(o);
					i--;
				}
			}
		}

		///<summary>
		/// Move the selected items down
		///</summary>
		///<returns>true if the  operation succeeds</returns>
		///<remarks>The selection order will be preserved after the move</remarks>
		///<param name="nID">指定象ID</param>
		public bool MoveSelectionToFrontOne(int nID)
		{
			// Swaps the object at nID with the one at nID-1, moving it one place toward index 0.
			// At index 0 it returns false and changes nothing. An nID at or past Count throws from
			// the indexer.
			int n = Items.Count;
			if (nID == 0)
				return false;
			DrawObject o = Items[nID-1];
			Items[nID-1] = Items[nID];
			Items[nID] = o;
			return true;
		}

		///<summary>
		/// Move the selected items down
		///</summary>
		///<returns>true if the  operation succeeds</returns>
		///<remarks>The selection order will be preserved after the move</remarks>
		///<param name="nID">指定象ID</param>
		public bool MoveSelectionToBackOne(int nID)
		{
			// Swaps the object at nID with the one at nID+1, moving it one place toward the end of
			// the list. At the last index it returns false.
			int n = Items.Count;
			if (nID == n-1)
				return false;
			DrawObject o = Items[nID+1];
			Items[nID+1] = Items[nID];
			Items[nID] = o;
			return true;
		}

		///<summary>
		/// Move the selected items to be on the top of the Z coordinate (the last items drawn)
		///</summary>
		///<returns>true if the  operation succeeds</returns>
		///<remarks>The selection order in the selection list will be preserved after the move</remarks>
		public bool MoveSelectionToFront()
		{
			//selelect the items to move
			int nIndex, nCount;
            List<DrawObject> objs = new List<DrawObject>();
			nCount = Items.Count;
			// Scanning from the end lets RemoveAt run without shifting the indices still to be
			// visited. It also fills objs in reverse list order.
			for( nIndex = nCount-1; nIndex >=0; nIndex-- )
			{
				if (Items[nIndex].Selected)
				{
					objs.Add(Items[nIndex]);
					Items.RemoveAt(nIndex);
				}
			}
			nCount = objs.Count;
            //add the items skipping the latest items thus preserve the selection order
			for( nIndex = 0; nIndex < nCount; nIndex++ )
			{
				// Inserting the reversed objs at index 0 one by one restores their original order.
				// For example, with A at index 1 and B at 3, objs is [B, A], and after the inserts
				// the list starts [A, B, ...]. The method returns true only if something was
				// selected.
				Items.Insert(0, objs[nIndex]);
			}
			return nCount > 0;
		}


		///<summary>
		/// Move the selected items to be on the bottom of the Z coordinate (the first items drawn)
		///</summary>
		///<returns>true if the  operation succeeds</returns>
		///<remarks>The selection order in the selection list will be preserved after the move</remarks>
		public bool MoveSelectionToBack()
		{
			int nIndex, nCount;
            List<DrawObject> objs = new List<DrawObject>();

			//select the items to move
			nCount = Items.Count;
			// Same removal pass as MoveSelectionToFront, so objs again holds the selected objects
			// in reverse list order.
			for( nIndex = nCount-1; nIndex >=0; nIndex-- )
			{
				if (Items[nIndex].Selected)
				{
					objs.Add(Items[nIndex]);
					Items.RemoveAt(nIndex);
				}
			}
			nCount = objs.Count;
			//add the items in inverse order form the latest to the first one to preserve the order
			for( nIndex = nCount-1; nIndex >=0; nIndex-- )
			{
				// Walking objs backwards while appending restores the original order at the end of
				// the list. For example, objs [B, A] gives [..., A, B].
				Items.Insert(Items.Count, objs[nIndex]);
			}
			return nCount > 0;
		}

		/// <summary>
		/// Returns a new GraphicsList holding a clone of each item, not a copy of the document.
		/// This method neither sets parentDocument on the new list nor hooks its events.
		/// </summary>
		public GraphicsList Clone()
		{
			GraphicsList gl = new GraphicsList();
			for( int i=0; i<Items.Count; i++)
			{
				gl.Add( (DrawObject) Items[i].Clone() );
			}
			return gl;
		}        
   
		/// <summary>
		/// Writes eleven values. BackItems, PicList, FilePath, Showtype, CurrSPAddress and the zoom
		/// fields are not among them, so those are lost on a round trip. The deserializing
		/// constructor reads back every name written here.
		/// </summary>
		public void GetObjectData(SerializationInfo info,StreamingContext context)
		{
			info.AddValue("Name", Name);
			info.AddValue("Height",Height);
			info.AddValue("Width",Width);
			info.AddValue("Items",Items);
			info.AddValue("DataSource",DataSource);
			info.AddValue("PageParamList", PageParamList);
			info.AddValue("ImageIndex", ImageIndex);
			info.AddValue("VarAddress", VarAddress);
			info.AddValue("SPAddress", SPAddress);
			info.AddValue("CurrVarAddress", CurrVarAddress);
			info.AddValue("AutoVP", AutoVP);
        }

		/// <summary>
		/// Does not call Defaults, so _Backitems stays null and no list events are hooked until
		/// initEvent runs. Height and Width go straight to the fields, so Globel is not updated and
		/// the dirty flag stays false.
		/// </summary>
		public Document(SerializationInfo info,StreamingContext context)
		{
			// These presets are overwritten by the stored values read below.
			VarAddress = "0000";
			CurrVarAddress = "0000";
			_name = info.GetString("Name");
			_height = info.GetInt32("Height");
			_width = info.GetInt32("Width");
			_items = info.GetValue("Items",typeof(GraphicsList)) as GraphicsList;
			_PageParamList = info.GetValue("PageParamList",typeof(List<PageParam>)) as List<PageParam>; 
			_items.parentDocument = this;
			_dataSource = info.GetValue("DataSource",typeof(DataSource)) as BizDraw.Data.DataSource;

			ImageIndex = (ushort)info.GetInt16("ImageIndex");
			VarAddress = info.GetString("VarAddress");
			SPAddress = info.GetString("SPAddress");
			CurrVarAddress = info.GetString("CurrVarAddress");
			// Only AutoVP is optional. Data that lacks it still loads with AutoVP false, while any
			// other missing entry makes SerializationInfo throw and the load fail.
			try
			{ AutoVP = info.GetBoolean("AutoVP");}
			catch{}
		}

        /// <summary>
        /// Rebuilds xmlDoc from scratch with one root element. Each supported object in Items
        /// becomes one child element, in list order, and DrawText or unknown classes add nothing.
        /// The Read methods later parse this same field, so it must be built before they run.
        /// </summary>
        public bool SaveDoc()
        {
            xmlDoc = new XmlDocument();

            XmlElement root = xmlDoc.CreateElement("DWTFT");

            xmlDoc.AppendChild(root);

            DrawObject o = null;

            for (int i = 0; i < Items.Count; i++)
            {
                o = Items[i];

                if (o.GetClassName() == "BizDraw.Objects.DrawEllipse")
                { 
                    writeEllipse((DrawEllipse)o, root);
                }

                if (o.GetClassName() == "BizDraw.Objects.DrawImage")
                {
                    writeImage((DrawImage)o, root);
                }

                if (o.GetClassName() == "BizDraw.Objects.DrawLine")
                {
                    writeLine((DrawLine)o, root);
                }

                if (o.GetClassName() == "BizDraw.Objects.DrawPolygon")
                {
                    writePolygon((DrawPolygon)o, root);
                }
                if (o.GetClassName() == "BizDraw.Objects.DrawFillEllipse")
                {
                    writeFillEllipse((DrawFillEllipse)o, root);
                }

                if (o.GetClassName() == "BizDraw.Objects.DrawRectangle")
                {
                    writeRectangle((DrawRectangle)o, root);
                }

                if (o.GetClassName() == "BizDraw.Objects.DrawText")
                {
                   
                }                
            }
            // Saves to a fixed path. Any exception during the save is swallowed and reported only
            // as a false return.
            try
            {
                xmlDoc.Save(@"c:\test.xml");
                return true;
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Child order is DISMODE, then SIZE, because ReadEllipse takes them by position. SIZE
        /// holds "X,Y,Width,Height" of the bounding rectangle.
        /// </summary>
        private void writeEllipse(DrawEllipse obj, XmlElement root)
        {         
            XmlElement ellipse = xmlDoc.CreateElement("Ellipse"); 
            XmlElement dismode = xmlDoc.CreateElement("DISMODE"); 
            XmlElement size = xmlDoc.CreateElement("SIZE");  
            dismode.InnerText = ((int)obj.DisMode).ToString(); 
            size.InnerText = obj.Rectangle.X.ToString() + "," + obj.Rectangle.Y.ToString() + "," + obj.Rectangle.Width.ToString() + "," + obj.Rectangle.Height.ToString();            
            ellipse.AppendChild(dismode);            
            ellipse.AppendChild(size);  
            root.AppendChild(ellipse);
        }


        /// <summary>
        /// The DISMODE element here carries PicturePath, not a display mode. A null path is written
        /// as empty text, and ReadImage copies that text back into PicturePath.
        /// </summary>
        private void writeImage(DrawImage obj, XmlElement root)
        { 
            XmlElement image = xmlDoc.CreateElement("Image"); 
            XmlElement dismode = xmlDoc.CreateElement("DISMODE"); 
            XmlElement size = xmlDoc.CreateElement("SIZE"); 
            if (obj.PicturePath == null)
            { dismode.InnerText = ""; }
            else { dismode.InnerText = obj.PicturePath.ToString(); }

            size.InnerText = obj.Rectangle.X.ToString() + "," + obj.Rectangle.Y.ToString() + "," + obj.Rectangle.Width.ToString() + "," + obj.Rectangle.Height.ToString();            
            image.AppendChild(dismode);
            image.AppendChild(size);
            root.AppendChild(image);
        }

        private void writeLine(DrawLine obj, XmlElement root)
        { 
            XmlElement line = xmlDoc.CreateElement("Line");  
            XmlElement dismode = xmlDoc.CreateElement("DISMODE"); 
            XmlElement size = xmlDoc.CreateElement("SIZE");  
            dismode.InnerText = ((int)obj.DisMode).ToString(); 
            // For lines, SIZE holds the two endpoints as "startX,startY,endX,endY", which ReadLine
            // splits back into four values.
            size.InnerText = obj.startPoint.X.ToString() + "," + obj.startPoint.Y.ToString() + "," + obj.endPoint.X.ToString() + "," + obj.endPoint.Y.ToString(); 
            line.AppendChild(dismode);  
            line.AppendChild(size);  
            root.AppendChild(line);
        }

        private void writePolygon(DrawPolygon obj, XmlElement root)
        { 
            XmlElement polygon = xmlDoc.CreateElement("Polygon");  
            XmlElement pointArray = xmlDoc.CreateElement("PointPolygon");
            // Each point becomes "X.Y," with a period between the coordinates and a comma after
            // every point. For example, (3,4) and (10,2) give "3.4,10.2,".
            string temp = "";
            for(int i=0;i<obj.PointArray.Count;i++)
            {
                temp += obj.PointArray[i].X + "." + obj.PointArray[i].Y + ",";

            }            
            pointArray.InnerText = temp;
            polygon.AppendChild(pointArray);
            root.AppendChild(polygon);
        }

        private void writeFillEllipse(DrawFillEllipse obj, XmlElement root)
        {             
            XmlElement fillEllipse = xmlDoc.CreateElement("FillEllipse"); 
            XmlElement dismode = xmlDoc.CreateElement("DISMODE"); 
            XmlElement size = xmlDoc.CreateElement("SIZE");  
            dismode.InnerText = ((int)obj.DisMode).ToString(); 
            size.InnerText = obj.Rectangle.X.ToString() + "," + obj.Rectangle.Y.ToString() + "," + obj.Rectangle.Width.ToString() + "," + obj.Rectangle.Height.ToString(); 
            fillEllipse.AppendChild(dismode);
            fillEllipse.AppendChild(size); 
            root.AppendChild(fillEllipse);
        }

        private void writeRectangle(DrawRectangle obj, XmlElement root)
        { 

            // Six children in a fixed order: DISMODE, SIZE, TOIMG, DHQH, CMD, CMDMS. ReadRectangle
            // takes them by index 0 to 5, so a change in this order must be matched there.
            XmlElement rect = xmlDoc.CreateElement("DrawRectangle");  
            XmlElement dismode = xmlDoc.CreateElement("DISMODE"); 
            XmlElement size = xmlDoc.CreateElement("SIZE");  
            XmlElement tOIMG = xmlDoc.CreateElement("TOIMG");  
            XmlElement dHQH = xmlDoc.CreateElement("DHQH");  
            XmlElement cMD = xmlDoc.CreateElement("CMD");  
            XmlElement cMDMS = xmlDoc.CreateElement("CMDMS");  
            dismode.InnerText = ((int)obj.DisMode).ToString(); 
            size.InnerText = obj.Rectangle.X.ToString() + "," + obj.Rectangle.Y.ToString() + "," + obj.Rectangle.Width.ToString() + "," + obj.Rectangle.Height.ToString();
            tOIMG.InnerText = obj.Toimage;
            dHQH.InnerText = obj.DHXG;
            cMD.InnerText = obj.CodeCMD;
            cMDMS.InnerText = obj.CodeMS;
            rect.AppendChild(dismode);
            rect.AppendChild(size);
            rect.AppendChild(tOIMG);
            rect.AppendChild(dHQH);
            rect.AppendChild(cMD);
            rect.AppendChild(cMDMS);
            root.AppendChild(rect);
        }

        /// <summary>
        /// GetElementsByTagName searches the whole xmlDoc, so objects come back grouped by type
        /// rather than in their saved order. Each object is added to Items before its properties
        /// are set. Values outside the short range or non-numeric text make Convert.ToInt16 throw,
        /// and objects already added stay in Items.
        /// </summary>
        private void ReadEllipse()
        {
            XmlNodeList a = null;            
            a = xmlDoc.GetElementsByTagName("Ellipse");
            for (int i = 0; i < a.Count; i++)
            {                
                DrawEllipse draw = new DrawEllipse(); 
                string temp = "";
                Items.Add(draw);
                // Children are read by position: index 0 is the display mode as an integer, index
                // 1 is the size string. A missing child throws.
                temp = a[i].ChildNodes[0].InnerText;
                draw.DisMode = (DrawEllipse.TDismode)System.Convert.ToInt16(temp); 
                temp = a[i].ChildNodes[1].InnerText;
                string[] size = temp.Split(',');
                // The size string must split into at least four parts, "X,Y,Width,Height". Fewer
                // parts throw IndexOutOfRangeException.
                draw.Rectangle = new Rectangle(new Point(System.Convert.ToInt16(size[0]), System.Convert.ToInt16(size[1])), new Size(System.Convert.ToInt16(size[2]), System.Convert.ToInt16(size[3])));               
            }
        }

        private void ReadImage()
        {
            XmlNodeList a = null;            
            a = xmlDoc.GetElementsByTagName("Image");
            for (int i = 0; i < a.Count; i++)
            {                
                DrawImage draw = new DrawImage();                
                string temp = "";
                Items.Add(draw);
                temp = a[i].ChildNodes[0].InnerText;
                draw.PicturePath = temp;
                temp = a[i].ChildNodes[1].InnerText;
                string[] size = temp.Split(',');
                draw.Rectangle = new Rectangle(new Point(System.Convert.ToInt16(size[0]), System.Convert.ToInt16(size[1])), new Size(System.Convert.ToInt16(size[2]), System.Convert.ToInt16(size[3])));
            }
        }

        private void ReadLine()
        {
            XmlNodeList a = null;
            a = xmlDoc.GetElementsByTagName("Line");
            for (int i = 0; i < a.Count; i++)
            {
                DrawLine draw = new DrawLine();
                string temp = "";  
                Items.Add(draw);
                temp = a[i].ChildNodes[0].InnerText;
                draw.DisMode = (DrawLine.TDismode)System.Convert.ToInt16(temp); 
                temp = a[i].ChildNodes[1].InnerText;
                string[] size = temp.Split(','); 
                // The four parts map in order to start X, start Y, end X and end Y, matching the
                // layout written by writeLine.
                draw.startPoint.X = System.Convert.ToInt16(size[0]);
                draw.startPoint.Y = System.Convert.ToInt16(size[1]);
                draw.endPoint.X = System.Convert.ToInt16(size[2]);
                draw.endPoint.Y = System.Convert.ToInt16(size[3]);
            }        
        }

        private void ReadPolygon()
        {
            XmlNodeList a = null;
            a = xmlDoc.GetElementsByTagName("Polygon");
            for (int i = 0; i < a.Count; i++)
            {                
                DrawPolygon draw = new DrawPolygon();                
                string temp = "";              
                Items.Add(draw);
                temp = a[i].ChildNodes[0].InnerText;
                string[] size = temp.Split(',');
                // The trailing comma in the saved text leaves an empty last piece after Split, so
                // the loop stops one short. For example, "3.4,10.2," splits into three pieces, and
                // two points are read.
                for (int j = 0; j < size.Length - 1; j++)
                {
                    string[] v = size[j].Split('.');
                    draw.PointArray.Add(new Point(System.Convert.ToInt16(v[0]), System.Convert.ToInt16(v[1])));
                }
            }
        }

        private void ReadFillEllipse()
        {
            XmlNodeList a = null;
            a = xmlDoc.GetElementsByTagName("FillEllipse");
            for (int i = 0; i < a.Count; i++)
            {
                DrawFillEllipse draw = new DrawFillEllipse();               
                string temp = "";
                Items.Add(draw);
                temp = a[i].ChildNodes[0].InnerText;
                draw.DisMode = (DrawFillEllipse.TDismode)System.Convert.ToInt16(temp);   
                temp = a[i].ChildNodes[1].InnerText;
                string[] size = temp.Split(',');
                draw.Rectangle = new Rectangle(new Point(System.Convert.ToInt16(size[0]), System.Convert.ToInt16(size[1])), new Size(System.Convert.ToInt16(size[2]), System.Convert.ToInt16(size[3])));
            }
        }

        private void ReadRectangle()
        {   
            XmlNodeList a = null;
            a = xmlDoc.GetElementsByTagName("DrawRectangle");
            for (int i = 0; i < a.Count; i++)
            { 
                DrawRectangle draw = new DrawRectangle(); 
                string temp = "";                
                Items.Add(draw);

                temp = a[i].ChildNodes[0].InnerText;
                draw.DisMode = (DrawRectangle.TDismode)System.Convert.ToInt16(temp);
                temp = a[i].ChildNodes[1].InnerText;
                string[] size = temp.Split(','); 
                draw.Rectangle = new Rectangle(new Point(System.Convert.ToInt16(size[0]), System.Convert.ToInt16(size[1])), new Size(System.Convert.ToInt16(size[2]), System.Convert.ToInt16(size[3])));
                // Indices 2 to 5 map to Toimage, DHXG, CodeCMD and CodeMS, in the order
                // writeRectangle appends them.
                temp = a[i].ChildNodes[2].InnerText;
                draw.Toimage = temp;
                temp = a[i].ChildNodes[3].InnerText;
                draw.DHXG = temp;
                temp = a[i].ChildNodes[4].InnerText;
                draw.CodeCMD = temp;
                temp = a[i].ChildNodes[5].InnerText;
                draw.CodeMS = temp;
            }        
        }

        private void ReadText()
        {
        
        }

        /// <summary>
        /// Shared between SaveDoc, which creates it, and the Read methods, which parse it. It stays
        /// null until SaveDoc runs, so a Read call before that throws.
        /// </summary>
        private XmlDocument xmlDoc = null;  

        #region 数据成员

		/// <summary>
		/// The name of/title of this document
		/// </summary>
		private string _name="default document";
		private int _height,_width;

		/// <summary>
		/// All the drawing objects in this list
		/// </summary>
		private GraphicsList _items;

		/// <summary>
		/// Created as a Composite with "0" in Defaults only. It is neither serialized nor restored,
		/// and it stays null after deserialization.
		/// </summary>
		private Composite _Backitems;
		/// <summary>
		/// All the drawing objects in this list
		/// </summary>
		private List<PageParam> _PageParamList;        

		/// <summary>
		/// Is this document dirty? when pdb is valid. we must set dirty flag manually.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Data source object
		/// </summary>
		private DataSource _dataSource;

		/// <summary>
		/// Clipboard
		/// </summary>
		private List<DrawObject> clipBoard;     

		#endregion

        /// <summary>
        /// Values follow the alignment and sizing commands, with None at -1 as the default for
        /// UAlign. Nothing in this class reads UAlign to pick a command.
        /// </summary>
        public enum TUAlignment
        {
            None = -1,
            Left = 0,
            Top = 1,
            WidthA = 2,
            Height = 3,
            Bottom = 4,
            Right = 5,
            XCenter = 6,
	        YCenter = 7,
	        SizeEqual = 8
        };
        private TUAlignment _uAlign = TUAlignment.None;

        private int _showtype;
	} 
}
