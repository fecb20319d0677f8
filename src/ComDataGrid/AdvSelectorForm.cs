/*
 * Declares the handler signature for events raised with AfterSelectorEventArgs.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace BizDraw.ComDataGrid
{
	public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);
}
