/*
 * Reports a field's new text, keeping only text that parses as a hexadecimal int. Text starts as
 * "0".
 */
using System;
using System.Windows.Forms;

namespace BizDraw.XYInput
{
	/// <summary> 
	/// Summary for TextChangedEventArgs.
	/// </summary>
	internal class TextChangedEventArgs : System.EventArgs
	{
		private int _fieldId;
		/// <summary>
		/// Property to set/get the FieldId
		/// </summary>
		public int FieldId
		{
			get{ return _fieldId;}
			set{ _fieldId = value;}
		}


		/// <summary>
		/// Property Text
		/// </summary>
		private string _text="0";
		public string Text
		{
			get{ return _text;}
			set
            {
                int back = 0;
                // Text that fails to parse, null included, leaves the previous text in place.
                // "FFFFFFFF" parses as -1 and is stored as "0".
                if (int.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out back))
                {
                    if (back < 0)
                        _text = "0";
                    else
                        _text = value;
                }
            }
		}
        
    }
}
