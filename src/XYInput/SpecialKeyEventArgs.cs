/*
 * Reports which field of the input control received a special key and which Keys value it was.
 * Both properties are stored as given, with no checks.
 */
using System;
using System.Windows.Forms;

namespace BizDraw.XYInput
{
	/// <summary>
	/// Internal class
	/// </summary>
	internal class SpecialKeyEventArgs : System.EventArgs
	{
		private int _fieldId;

		/// <summary>
		/// Property fieldId
		/// </summary>
		public int FieldId
		{
			get{ return _fieldId;}
			set{ _fieldId = value;}
		}


		/// <summary>
		/// Property KeyCode
		/// </summary>
		private Keys _keyCode;
		public System.Windows.Forms.Keys KeyCode
		{
			get{ return _keyCode;}
			set{ _keyCode = value;}
		}
	}
}
