using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;



namespace BizDraw.Controls
{
	/// <summary>
	/// 指示表格控件操作数据的事件处理相关的委托类型。
	/// </summary>
	public delegate void AddArrayHandler(int row,int column,int w,int h);



}
