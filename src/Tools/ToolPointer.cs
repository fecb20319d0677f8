/*
 * Turns mouse events on a DrawArea into selecting, moving, resizing and rubber-band selection of
 * document items, plus a click mode, switched by OnClick, that rotates and highlights icons. In
 * normal mode OnMouseDown chooses selectMode from what the point hits: a handle of a selected
 * object gives Size, an object body gives Move, and empty canvas gives NetSelection. It also
 * records startPoint and lastPoint. OnMouseMove acts on that mode using lastPoint, and OnMouseUp
 * finishes it, pushes an undo snapshot for Move and Size, and returns the mode to None. In click
 * mode, o1 carries the pressed object from down through move to up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BizDraw.Attributes;
using BizDraw.Objects;
using BizDraw.Controls;

namespace BizDraw.Tools
{
	/// <summary>
	/// Provides a pointer for selecting and manipulating objects 
	/// </summary>
	[ToolAtribute("指针", "Resources.cursor.png", Order = 0)]
	[ComVisible(true)]
	public class ToolPointer : Tool
	{
		/// <summary>
		/// Set on mouse down, read on every move and reset on mouse up; None means the press
		/// started nothing to track.
		/// </summary>
		private enum SelectionMode
		{
			None,
			NetSelection,
			Move,
			Size
		}

        /// <summary>
        /// When true, all three mouse handlers run the click-mode branch instead of selection and
        /// dragging.
        /// </summary>
        private bool _OnClick=false;
        public bool OnClick
        {
            get { return _OnClick; }
            set { _OnClick = value; }
        }
		private SelectionMode selectMode = SelectionMode.None;
		/// <summary>
		/// lastPoint advances on each drag event, so every move applies only the step since the
		/// previous event. startPoint stays at the press point as the fixed corner of the net
		/// rectangle.
		/// </summary>
		private Point lastPoint = new Point(0, 0);
		private Point startPoint = new Point(0, 0);
		/// <summary>
		/// The object and handle number caught on mouse down. MoveHandleTo uses them while
		/// dragging, and the object is normalized and cleared on mouse up.
		/// </summary>
		private DrawObject resizedObject;
		private int resizedObjectHandle;

       /// <summary>
       /// Object pressed in click mode; it is reset and set on down, and cleared when the button
       /// is released over it.
       /// </summary>
       DrawObject o1=null;
        
        
		/// <summary>
		/// Create instance of the object
		/// </summary>
		public ToolPointer()
		{

		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			selectMode = SelectionMode.None;
            Point pt = new Point(e.X, e.Y);

            int iCount = drawArea.Document.Items.Count;
           if(OnClick)
           {
               o1 = null;
               // HitTest returns 0 when the point is on an object's body, and the first item in
               // list order wins.
               for (int i = 0; i < iCount; ++i)
               {
                   if (drawArea.Document.Items[i].HitTest(pt) == 0)
                   {
                       o1 = drawArea.Document.Items[i];
                       break;
                   }
               }
               if (o1 != null)
               {
                   (o1 as BizDraw.Objects.DrawRectangle).Cutimage = true;
                   // Only these two image types rotate. IcoRotate cycles through 0 to 3, so 3
                   // becomes 0 on the next click.
                   if ((o1 as DrawRectangle).f13Type == (Byte)BitType.PicSelect||(o1 as DrawRectangle).f13Type == (Byte)BitType.OutControlImage)
                   {
                       (o1 as BizDraw.Objects.DrawRectangle).IcoRotate += 1;
                       (o1 as BizDraw.Objects.DrawRectangle).IcoRotate = (o1 as BizDraw.Objects.DrawRectangle).IcoRotate % 4;

                   }
                   drawArea.Refresh();
                   o1.SetSelectedState(false);
               }
           }
           else
           {

               int selCount = drawArea.Document.Items.SelectionCount;

               // Handles are checked only on objects already selected, and a positive HitTest is a
               // handle number. A handle hit switches to Size and leaves that object as the only
               // selection.
               for (int i = 0; i < selCount; ++i)
               {
                   DrawObject o = drawArea.Document.Items.GetSelectedObject(i);

                   if (o == null)
                       continue;
                   int hitResult = o.HitTest(pt);
                   if (hitResult > 0)
                   {
                       selectMode = SelectionMode.Size;
                       resizedObject = o;
                       resizedObjectHandle = hitResult;

                       drawArea.Document.Items.UnselectAll();
                       o.SetSelectedState(true);

                       break;
                   }
                   else
                       if (hitResult == 0)
                       {
                           // Ctrl alone on a selected body deselects it and returns early, so no
                           // mode, capture or drag starts; the equality test is false for
                           // Ctrl+Shift.
                           if ((Control.ModifierKeys == Keys.Control) && o.Selected)
                           {
                               o.SetSelectedState(false);
                               drawArea.Refresh();
                               return;

                           }
                           else
                           {
                               o.SetReClickState();
                           }
                       }
               }
               if (selectMode == SelectionMode.None)
               {

                   // No handle was hit, so all items are searched for a body under the point to
                   // start a move.
                   iCount = drawArea.Document.Items.Count;

                   DrawObject o = null;
                   for (int i = 0; i < iCount; ++i)
                   {
                       if (drawArea.Document.Items[i].HitTest(pt) == 0)
                       {
                           o = drawArea.Document.Items[i];
                           break;
                       }
                   }

                   if (o != null)
                   {
                       selectMode = SelectionMode.Move;

                       // Without Ctrl, pressing an already selected object keeps the other
                       // selections so the group drags together, while pressing an unselected one
                       // makes it the only selection.
                       if ((Control.ModifierKeys & Keys.Control) == 0)
                           if (!o.Selected)
                               drawArea.Document.Items.UnselectAll();

                       o.SetSelectedState(true);
                       drawArea.Cursor = Cursors.SizeAll;
                   }
               }

               // Empty canvas starts a rubber-band selection; holding Ctrl keeps the current
               // selection so the band adds to it.
               if (selectMode == SelectionMode.None)
               {
                   if ((Control.ModifierKeys & Keys.Control) == 0)
                       drawArea.Document.Items.UnselectAll();

                   selectMode = SelectionMode.NetSelection;
                   drawArea.DrawNetRectangle = true;
               }

               lastPoint.X = e.X;
               lastPoint.Y = e.Y;
               startPoint.X = e.X;
               startPoint.Y = e.Y;

               // Capturing the mouse keeps move and up events coming to the area when the pointer
               // leaves it during a drag.
               drawArea.Capture = true;

               // Start and last points are equal here, so the band begins with zero size.
               drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
               drawArea.Refresh();
           }
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			Point currentPoint = new Point(e.X, e.Y);

            if (OnClick)
            {
                if (o1 != null)
                {
                    // Cutimage follows the pointer: true while it is over the pressed object's
                    // body, false once it moves off.
                    if (o1.HitTest(currentPoint) != 0)
                    {
                        (o1 as BizDraw.Objects.DrawRectangle).Cutimage = false;
                        drawArea.Refresh();
                    }
                    else
                    {
                        (o1 as BizDraw.Objects.DrawRectangle).Cutimage = true;
                        drawArea.Refresh();
                    }
                
                }
            }
            else
            {
            // With no button down, only the cursor changes, taken from the first handle found
            // under the pointer.
            if (e.Button == MouseButtons.None)
			{
				// Set the correct cursor type according to the object, which is under the mouse cursor
				Cursor cursor = null;
				for (int i = 0; i < drawArea.Document.Items.Count; ++i)
				{
					int hitResult = drawArea.Document.Items[i].HitTest(currentPoint);

					if (hitResult > 0)
					{
						cursor = drawArea.Document.Items[i].GetHandleCursor(hitResult);
						break;
					}
				}

				if (cursor == null)
					cursor = Cursors.Default;

				drawArea.Cursor = cursor;
			}

			else if (e.Button == MouseButtons.Left)
			{
				// Deltas are measured from the previous event, not from the press. For example,
				// lastPoint (100,50) and a move to (104,47) shift objects by (4,-3), and lastPoint
				// becomes (104,47).
				int deltaX = e.X - lastPoint.X;
				int deltaY = e.Y - lastPoint.Y;

				lastPoint.X = e.X;
				lastPoint.Y = e.Y;

				if (selectMode == SelectionMode.Size)
				{
					// resize selected object
					if (resizedObject != null)
					{
						// Passes the absolute pointer position, so the dragged handle follows the
						// mouse.
						resizedObject.MoveHandleTo(currentPoint, resizedObjectHandle);
						drawArea.Document.SetDirtyFlag(true);
						drawArea.Refresh();
					}
				}

				if (selectMode == SelectionMode.Move)
				{
					// move all selected objects

					int selCount = drawArea.Document.Items.SelectionCount;

					for (int i = 0; i < selCount; ++i)
					{
                        // Each selected object is taken as a DrawRectangle, and locked ones stay
                        // put. Types below 100 move only when the document shows ALl or PView;
                        // types 100 and above move only under ALl or PControl.
                        DrawRectangle draw = drawArea.Document.Items.GetSelectedObject(i) as DrawRectangle;
                        if (!draw.bLocked)
                        {
                            if (draw.f13Type<100
                                && (drawArea.Document.Showtype==(byte)BizDraw.Objects.ShowType.ALl || drawArea.Document.Showtype ==(Byte)ShowType.PView)
                                )//非控件图片移动
                                drawArea.Document.Items.GetSelectedObject(i).Move(deltaX, deltaY);
                          

                            if (draw.f13Type >= 100
                                && (drawArea.Document.Showtype == (byte)BizDraw.Objects.ShowType.ALl || drawArea.Document.Showtype == (Byte)ShowType.PControl)
                                )//控件图片移动
                                drawArea.Document.Items.GetSelectedObject(i).Move(deltaX, deltaY);

                        }
					}

                    drawArea.Cursor = Cursors.SizeAll;
					drawArea.Document.SetDirtyFlag(true);
					drawArea.Refresh();
				}

				if (selectMode == SelectionMode.NetSelection)
				{
					// select objects, which lay in the rectangle
					drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
					drawArea.Refresh();
				}
			}
            }
		}
		/// <summary>
		/// Clamps the object's rectangle inside the document size while keeping its width and
		/// height. For example, document width 800 with X 750 and width 100 gives X 700, and a
		/// negative X or Y becomes 0.
		/// </summary>
		public void checkStatus(DrawArea drawArea, DrawObject objStatus)
		{
            int compw = drawArea.Document.Width;
            int comph = drawArea.Document.Height;

			int newx = ((DrawRectangle)objStatus).Rectangle.X;
			int newy = ((DrawRectangle)objStatus).Rectangle.Y;
			int neww = ((DrawRectangle)objStatus).Rectangle.Width;
			int newh = ((DrawRectangle)objStatus).Rectangle.Height;
			if (((DrawRectangle)objStatus).Rectangle.X + neww > compw)
			{
                newx = compw - neww;
			}
			if (((DrawRectangle)objStatus).Rectangle.X < 0)
			{
				newx = 0;
			}
			if (((DrawRectangle)objStatus).Rectangle.Y + newh > comph)
			{
				newy = comph - newh;
			}
			if (((DrawRectangle)objStatus).Rectangle.Y < 0)
			{
				newy = 0;
			}
			((DrawRectangle)objStatus).SetRectangle(newx, newy, neww, newh);
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			Point currentPoint = new Point(e.X, e.Y);

           if (OnClick)
           {
               // Click mode clears the whole selection; only o1 may be selected again below.
               drawArea.Document.Items.UnselectAll();
               if (o1 != null)
               {
                   // Released off the pressed object: the highlight is removed but o1 is kept.
                   if (o1.HitTest(currentPoint) != 0)
                   {
                       if ((o1 as DrawRectangle).f13Type == (Byte)BitType.PicSelect || (o1 as DrawRectangle).f13Type == (Byte)BitType.OutControlImage)
                           (o1 as BizDraw.Objects.DrawRectangle).Cutimage = false;
                       drawArea.Refresh();

                   }
                   else
                   {
                       if ((o1 as DrawRectangle).f13Type == (Byte)BitType.PicSelect || (o1 as DrawRectangle).f13Type == (Byte)BitType.OutControlImage)
                           (o1 as BizDraw.Objects.DrawRectangle).Cutimage = false;
                       // Released over it: these types get PopImage set and all others have it
                       // cleared. The object becomes selected and o1 is freed for the next click.
                       if ((o1 as DrawRectangle).f13Type == (Byte)BitType.Word ||
                     (o1 as DrawRectangle).f13Type == (Byte)BitType.VP ||
                     (o1 as DrawRectangle).f13Type == (Byte)BitType.Curve ||
                     (o1 as DrawRectangle).f13Type == (Byte)BitType.VPTest ||
                     (o1 as DrawRectangle).f13Type == (Byte)BitType.VPTestSck ||
                     (o1 as DrawRectangle).f13Type == (Byte)BitType.BitControlControl)
                           (o1 as DrawRectangle).PopImage = true;
                       else
                           (o1 as DrawRectangle).PopImage = false;
                       o1.SetSelectedState(true);
                       (o1 as BizDraw.Objects.DrawRectangle).Cutimage = false;
                       o1 = null;
                       drawArea.Refresh();
                   }

               }
           }
           else
           {
               if (selectMode == SelectionMode.Size)
               {
                   // The document is cloned into BackItems after the resize, as a snapshot of the
                   // new state.
                   if (resizedObject != null)
                       resizedObject.Normalize();
                   drawArea.Document.BackItems.Add(drawArea.Document.Clone());
                   selectMode = SelectionMode.None;
               }

               if (selectMode == SelectionMode.NetSelection)
               {
                   // Selects the items inside NetRectangle; a plain rubber-band selection pushes
                   // no snapshot.
                   drawArea.Document.Items.SelectInRectangle(drawArea.NetRectangle);
                   selectMode = SelectionMode.None;
                   drawArea.DrawNetRectangle = false;
               }
               if (selectMode == SelectionMode.Move)
               {
                   int iCount = drawArea.Document.Items.Count;
                   DrawObject o = null;
                   for (int i = 0; i < iCount; ++i)
                   {
                       // The first body under the release point gets its click state set before
                       // the snapshot is pushed.
                       if (drawArea.Document.Items[i].HitTest(currentPoint) == 0)
                       {
                           o = drawArea.Document.Items[i];
                           break;
                       }
                   }
                   if (o != null)
                   {
                       o.SetClickState(true);
                   }
                   drawArea.Document.BackItems.Add(drawArea.Document.Clone());
                   selectMode = SelectionMode.None;
               }
               // Runs after the mode checks, so a resized object is normalized before the
               // reference is dropped.
               if (resizedObject != null)
               {
                   resizedObject.Normalize();
                   resizedObject = null;
               }

               drawArea.Capture = false;
               drawArea.Refresh();
           }
		}
		public override void OnDoubleClick(DrawArea drawArea, EventArgs e)
		{
			DrawObject obj = drawArea.Document.Items.GetSelectedObject(0);
			if (obj != null)
			{
			}
		}

	}
}
