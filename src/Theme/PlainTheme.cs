/*
 * The dock theme of the workspace. The docking package holds no public theme, and a DockPanel
 * shows no content until its Theme is set to one. This theme takes every part from the package's
 * internal placeholder theme, except two: the pane strip draws a row of tabs, one per content,
 * and a click on a tab activates its content; the auto-hide strip (the workspace hides no pane)
 * keeps no area, since on Mono it would cover the docked panes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BizDraw.Theme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            // The placeholder class is internal, so it is found by name and built through its
            // non-public constructor (CreateInstance with true).
            Type placeholder = typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
            ThemeBase theme = (ThemeBase)Activator.CreateInstance(placeholder, true);
            // Copies each writable public property of the placeholder's extender onto this
            // Extender; this must run before the two assignments below, or it would overwrite
            // them.
            foreach (PropertyInfo p in typeof(DockPanelExtender).GetProperties())
            {
                if (p.CanWrite)
                    p.SetValue(Extender, p.GetValue(theme.Extender, null), null);
            }
            Extender.DockPaneStripFactory = new TabStripFactory();
            Extender.AutoHideStripFactory = new NoAutoHideStripFactory();
        }

        class NoAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new NoAutoHideStrip(panel);
            }
        }

        class NoAutoHideStrip : AutoHideStripBase
        {
            public NoAutoHideStrip(DockPanel panel) : base(panel)
            {
            }

            protected override int MeasureHeight()
            {
                return 0;
            }

            protected override IDockContent HitTest(Point point)
            {
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return Rectangle.Empty;
            }

            /// <summary>
            /// Keeps the position the panel asks for but forces width and height to 0, so the strip
            /// never covers anything.
            /// </summary>
            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                base.SetBoundsCore(x, y, 0, 0, specified);
            }
        }

        class TabStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new TabStrip(pane);
            }
        }

        class TabStrip : DockPaneStripBase
        {
            /// <summary>
            /// Every tab is a fixed 110 × 22 cell, and tab i starts at x = i × 110; HitTest,
            /// GetOutline, GetTabBounds and OnPaint all rely on this layout.
            /// </summary>
            const int TabWidth = 110;
            const int TabHeight = 22;

            public TabStrip(DockPane pane) : base(pane)
            {
                // ResizeRedraw repaints the whole strip whenever it is resized.
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                return TabHeight;
            }

            /// <summary>
            /// Tabs never scroll, so there is nothing to bring into view; tabs beyond the strip's
            /// width are simply not visible.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override int HitTest(Point point)
            {
                // The column is X divided by the tab width: X = 250 gives 2, the third tab, when
                // there are at least three tabs and Y lies within the 22-pixel row; otherwise the
                // result is -1.
                int index = point.X / TabWidth;
                return point.Y < TabHeight && index < Tabs.Count ? index : -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(new Rectangle(index * TabWidth, 0, TabWidth, TabHeight)));
                return path;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return new Rectangle(Tabs.IndexOf(tab) * TabWidth, 0, TabWidth, TabHeight);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    // The cell is one pixel narrower and shorter because DrawRectangle outlines
                    // width + 1 pixels, so a 109 × 21 rectangle is framed exactly within the 110 ×
                    // 22 cell.
                    Rectangle r = new Rectangle(i * TabWidth, 0, TabWidth - 1, TabHeight - 1);
                    // The active content's tab is filled with the window colour, the others with
                    // the control colour.
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                    // The text is centred and ends in an ellipsis when it is wider than the cell.
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Font, r, SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                // A press on a tab makes its content active; a press beside the tabs gives -1 and
                // changes nothing.
                int index = HitTest(e.Location);
                if (index >= 0)
                    DockPane.ActiveContent = Tabs[index].Content;
            }
        }
    }
}
