/*
 * Declares an internal handler signature that passes one message string and is usable only within
 * this assembly.
 */
namespace BizDraw.Controls
{
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms.Design;
using Clipboard = System.Windows.Forms.Clipboard;

	internal delegate void AddMsgHandler(string msg);

}
