/*
 * Defines two internal flags with two values each: direction is forward or reverse, and selection
 * is none or all.
 */
namespace BizDraw.XYInput
{
using System.Windows.Forms;
using System.Drawing.Drawing2D;

	internal enum Direction
	{
		Forward,
		Reverse
	}
	internal enum Selection
	{
		None, All
	}
}
