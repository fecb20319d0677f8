/*
 * Declares a single-method contract for a property page that can be refreshed.
 */
namespace BizDraw.ConfigShow.Show
{
using System.Windows.Forms;


using BizDraw.BarCodes;
using BizDraw.ConfigInput;

	public interface IProperty
	{
		void Fresh();

	}
}
