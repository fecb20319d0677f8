/*
 * Carries the data for an event in which one field of the field-based input control gives up
 * focus. It holds the field's id together with a Direction and a Selection value, all stored
 * without any checks.
 */
using System;
using System.Windows.Forms;

namespace BizDraw.XYInput
{
	/// <summary> 
	/// Summary for CedeFocusEventArgs.
	/// </summary>
	internal class CedeFocusEventArgs : System.EventArgs
	{
		private int _fieldId;
		/// <summary>
		/// Property to set/get the field id
		/// </summary>
		public int FieldId
		{
			get{ return _fieldId;}
			set{ _fieldId = value;}
		}

        private Direction _direction;
        public Direction Direction
		{
			get{ return _direction;}
			set{ _direction = value;}
		}

        private Selection _selection;
        public Selection Selection
		{
			get{ return _selection;}
			set{ _selection = value;}
		}
	}
}
