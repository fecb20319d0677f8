/*
 * Defines the COM-visible contract for an editor that carries a DrawObject and a Document. Both
 * properties are readable and assignable, so one editor instance can be pointed at another object.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Runtime.Serialization.Json;
using BizDraw.Objects;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Runtime.InteropServices;

namespace BizDraw.Objects.Editors
{
	[ComVisible(true)]
	public interface IDrawObjectEditor
	{
		DrawObject DrawSource{ get; set;}
		BizDraw.Core.Document Document{ get; set;}
	}
}
