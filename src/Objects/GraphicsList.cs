/*
 * Keeps a document's drawing objects in a list where index 0 is the topmost item. Add puts new
 * items at the front, and Draw paints from the last index to the first, so front items paint over
 * later ones. Every item added or inserted here gets this list as its Parent, and its select,
 * click and multi-select events are routed through the list. Select and click changes are
 * re-raised as the list's own events, while a multi-select runs the parent document's pending
 * alignment command. Draw and the selection helpers hide or skip DrawRectangle items according to
 * a Showtype and an f13Type threshold of 100.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BizDraw.Core;
using System.Runtime.InteropServices;

namespace BizDraw.Objects
{
    [Serializable]
    [ComVisible(true)]
    public class GraphicsList : List<DrawObject>
    {

        #region properties
        /// <summary>
        /// Current alignment target; the setter clears IsTarget on the previous object and sets it
        /// on the new one, so at most one object held here is marked.
        /// </summary>
        private DrawObject dtarget;
        public DrawObject DrawTarget
        {
            get { return dtarget; }
            set
            {
                if (dtarget != value)
                {
                    if (dtarget != null)
                    {
                        dtarget.IsTarget = false;
                    }
                    dtarget = value;
                    if (dtarget != null)
                    {
                        dtarget.IsTarget = true;
                    }
                }
            }
        }

        /// <summary>
        /// Excluded from serialization, so it must be assigned again after deserializing; Draw (for
        /// DrawRectangle items) and item_MutiSelected dereference it.
        /// </summary>
        [NonSerialized]
        internal Document parentDocument;

        public GraphicsList()
        {
        }
        #endregion

        #region events
        public event EventHandler MutiSelectedChanged;
        protected void OnMutiSelectedChanged(object sender, EventArgs e)
        {
            if (MutiSelectedChanged != null)
                MutiSelectedChanged(sender, e);
        }

        public event EventHandler SelectedObjectChanged;

        protected void OnSelectedObjectChanged(object sender, EventArgs e)
        {
            if (SelectedObjectChanged != null)
                SelectedObjectChanged(sender, e);
        }

        public event EventHandler ClickObjectChanged;
        protected void OnClickObjectChanged(object sender, EventArgs e)
        {
            if (ClickObjectChanged != null)
                ClickObjectChanged(sender, e);
        }
        #endregion

        #region iList
        /// <summary>
        /// Inserts at index 0 rather than appending, so the new item is drawn last (on top) and is
        /// the first one GetSelectedObject reaches.
        /// </summary>
        public void Add(DrawObject item)
        {
            PrepareObject(item);
            base.Insert(0, item);
        }
        /// <summary>
        /// Each handler is removed before it is added, so preparing the same item twice still
        /// leaves exactly one subscription per event.
        /// </summary>
        internal void PrepareObject(DrawObject item)
        {
            item.Parent = this;
            item.SelectChanged -= new EventHandler(item_SelectChanged);
            item.ClickChanged -= new EventHandler(item_ClickChanged);
            item.MutiSelected -= new EventHandler(item_MutiSelected);
            item.SelectChanged += new EventHandler(item_SelectChanged);
            item.ClickChanged += new EventHandler(item_ClickChanged);
            item.MutiSelected += new EventHandler(item_MutiSelected);
        }
        /// <summary>
        /// Handlers are detached first so cleared items stop raising this list's events.
        /// </summary>
        public void Clear()
        {
            foreach (DrawObject item in this)
            {
                item.SelectChanged -= new EventHandler(item_SelectChanged);
                item.ClickChanged -= new EventHandler(item_ClickChanged);
                item.MutiSelected -= new EventHandler(item_MutiSelected);
            }
            base.Clear();
        }
        void item_SelectChanged(object sender, EventArgs e)
        {
            OnSelectedObjectChanged(sender, e);
        }
        void item_ClickChanged(object sender, EventArgs e)
        {
            OnClickObjectChanged(sender, e);
        }
        /// <summary>
        /// The sender becomes DrawTarget, then the document's pending UAlign command decides which
        /// alignment method runs. Each listed case is followed by MutiSelectedChange; None or any
        /// unlisted value runs neither. UAlign is reset to None afterwards, so a chosen alignment
        /// applies to a single multi-select.
        /// </summary>
        void item_MutiSelected(object sender, EventArgs e)
        {
            DrawTarget = sender as DrawObject;
            switch (parentDocument.UAlign)
            {
                case Document.TUAlignment.Left:
                    parentDocument.LeftA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.Right:
                    parentDocument.RightA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.Top:
                    parentDocument.TopA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.Bottom:
                    parentDocument.BottomA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.WidthA:
                    parentDocument.WidthA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.Height:
                    parentDocument.HeightA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.XCenter:
                    parentDocument.XCenterA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.YCenter:
                    parentDocument.YCenterA();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
                case Document.TUAlignment.SizeEqual:
                    parentDocument.SizeEqual();
                    parentDocument.MutiSelectedChange(sender, e);
                    break;
            }
            parentDocument.UAlign = Document.TUAlignment.None;
        }
        /// <summary>
        /// Because this hides rather than overrides List.Insert, a call made through a
        /// List&lt;DrawObject&gt; reference skips PrepareObject.
        /// </summary>
        public new void Insert(int index, DrawObject item)
        {
            PrepareObject(item);
            base.Insert(index, item);
        }
        #endregion

        #region properties
        /// <summary>
        /// Counted by a full scan on every read, so the cost grows with the list length.
        /// </summary>
        public int SelectionCount
        {
            get
            {
                int count = 0;
                foreach (DrawObject o in this)
                {
                    if (o.Selected) count++;
                }
                return count;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Loops from the last index down to 0 so the front item ends up on top. Each selected
        /// object has its tracker drawn right after its own shape.
        /// </summary>
        public void Draw(Graphics g)
        {
            int count = this.Count;
            DrawObject drawObject;
            for (int i = count - 1; i >= 0; i--)
            {
                drawObject = this[i];

                // A DrawRectangle first receives the document's TempDrawBtn and Showtype. Showtype
                // 1 hides rectangles with f13Type 100 or more, and Showtype 2 hides those below
                // 100; any other value draws all of them. For example, with Showtype 2 a rectangle
                // whose f13Type is 40 is skipped.
                if (drawObject.GetClassName() == "BizDraw.Objects.DrawRectangle")
                {
                    ((DrawRectangle)drawObject).Drawbtn = parentDocument.TempDrawBtn;
                    ((DrawRectangle)drawObject).Showtype = parentDocument.Showtype;
                    switch (parentDocument.Showtype)
                    {
                        case 1:
                            if (((DrawRectangle)drawObject).f13Type >= 100) drawObject = null;
                            break;
                        case 2:
                            if (((DrawRectangle)drawObject).f13Type < 100) drawObject = null;
                            break;
                    }
                }

                if (drawObject != null)
                {
                    drawObject.Draw(g);
                    if (drawObject.Selected)
                    {
                        drawObject.DrawTracker(g);
                    }
                }
            }
        }
        /// <summary>
        /// Gives each DrawRectangle the target size as ScreenSize and draws every item with no
        /// Showtype filtering.
        /// </summary>
        public void Draw(Graphics g, int width, int height)
        {
            int count = this.Count;
            DrawObject drawObject;
            for (int i = count - 1; i >= 0; i--)
            {
                drawObject = this[i];
                if (drawObject.GetClassName() == "BizDraw.Objects.DrawRectangle")
                {
                    ((DrawRectangle)drawObject).ScreenSize = new Point(width, height);
                }
                drawObject.Draw(g);
                if (drawObject.Selected)
                {
                    drawObject.DrawTracker(g);
                }
            }
        }

        /// <summary>
        /// The index counts selected items only, in list order, so 0 is the frontmost selected
        /// object. Any index without a match, including a negative one, returns null.
        /// </summary>
        public DrawObject GetSelectedObject(int index)
        {
            int c = -1;

            foreach (DrawObject o in this)
            {
                if (o.Selected)
                {
                    c++;
                    if (c == index) return o;
                }
            }
            return null;
        }
        /// <summary>
        /// The selection is cleared first, so the rectangle replaces it rather than adding to it.
        /// Each rectangle is filtered by its own Showtype, as last copied in by Draw, with the same
        /// f13Type rule Draw uses. Other objects count as Showtype 0 and are always tested. A
        /// Showtype other than 0, 1 or 2 leaves the item unselected.
        /// </summary>
        public void SelectInRectangle(Rectangle rectangle)
        {
            UnselectAll();

            int showtype;
            foreach (DrawObject o in this)
            {
                showtype = o is DrawRectangle ? ((DrawRectangle)o).Showtype : 0;
                if (showtype == 0)
                {
                    if (o.IntersectsWith(rectangle)) o.SetSelectedState(true);
                }
                else if (showtype == 1 && ((DrawRectangle)o).f13Type < 100)
                {
                    if (o.IntersectsWith(rectangle)) o.SetSelectedState(true);
                }
                else if (showtype == 2 && ((DrawRectangle)o).f13Type >= 100)
                {
                    if (o.IntersectsWith(rectangle)) o.SetSelectedState(true);
                }
            }
        }

        public void UnselectAll()
        {
            foreach (DrawObject o in this)
            {
                o.SetSelectedState(false);
            }
        }
        /// <summary>
        /// Uses the same filter as SelectInRectangle but clears nothing first, so filtered-out
        /// items keep whatever state they had.
        /// </summary>
        public void SelectAll()
        {
            int showtype;
            foreach (DrawObject o in this)
            {
                showtype = o is DrawRectangle ? ((DrawRectangle)o).Showtype : 0;
                if (showtype == 0)
                {
                    o.SetSelectedState(true);
                }
                else if (showtype == 1 && ((DrawRectangle)o).f13Type < 100)
                {
                    o.SetSelectedState(true);
                }
                else if (showtype == 2 && ((DrawRectangle)o).f13Type >= 100)
                {
                    o.SetSelectedState(true);
                }
            }
        }
        internal void SetDirty()
        {
        }
        #endregion
    }
}
