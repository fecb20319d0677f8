/*
 * Defines the COM-visible contract for a barcode kind: a font name, a display name, a validity
 * check on input and a mapping from input to text.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BizDraw.BarCodes
{
	[ComVisible(true)]
	public interface IBarCode
	{
		string FontName { get; }
		string GetText(string value);
		bool IsValidCode(string value);
		string DisplayName { get; }
	}
}
