/*
 * Abstract base for tools that respond to mouse down, move, up and double-click on a DrawArea.
 * Each virtual handler does nothing unless a subclass overrides it, and subclasses load their
 * cursors through a name-keyed cache.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BizDraw.Controls;
using System.Runtime.InteropServices;
namespace BizDraw.Tools
{
    /// <summary>
    /// 所有工具的基类
    /// </summary>
    [ComVisible(true)]
    public abstract class Tool
    {
        /// <summary>
        /// The cache belongs to each tool instance, so a newly created tool loads a cursor again
        /// the first time it asks for it.
        /// </summary>
        private Dictionary<string, Cursor> Cursors = new Dictionary<string, Cursor>();
        /// <summary>
        /// 得到指定名字的cursor
        /// </summary>
        protected Cursor GetCursor(string name)
        {
            if (Cursors.ContainsKey(name))
                return Cursors[name];
            else
            {
                // An uncached name is read from the embedded resource BizDraw.Resources.<name>.cur
                // in this assembly, so "Rectangle" becomes BizDraw.Resources.Rectangle.cur, and
                // the cursor is then stored for later calls.
                System.IO.Stream stream = System.Reflection.Assembly.GetAssembly(typeof(Tool)).GetManifestResourceStream("BizDraw.Resources." + name + ".cur");
                Cursor cur = new Cursor(stream);
                Cursors.Add(name, cur);
                return cur;
            }
        }

        public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
        }
        public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
        }
        public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
        }
        public virtual void OnDoubleClick(DrawArea drawArea, EventArgs e)
        {
        }
    }
}
