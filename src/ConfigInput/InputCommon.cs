/*
 * IPositionFace sets a position from a Rectangle and returns points as strings. IInputFace carries
 * DataGridView rows and Fresh, and Cpoint holds two UInt16 coordinates.
 */
namespace BizDraw.ConfigInput
{
using System;
using System.Drawing;
using System.Windows.Forms;


using System.Data.OleDb;

	#region DataStruct
	public interface IPositionFace
	{
		void SetPosition(Rectangle rect);
		string[] GetPoint();

	}
	//记录点
	[Serializable]
	public struct Cpoint
	{
		public UInt16 X,Y;
	}
	#endregion

	public interface IInputFace
	{
		DataGridViewRowCollection DataRows{get;set;}
		void Fresh();
		

	}
}
