/*
 * Defines five COM-visible column kinds numbered 0 to 4 in declaration order, so reordering them
 * changes their values.
 */
namespace BizDraw.Data
{
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

	[ComVisible(true)]
	public enum ColumnType
	{	
		Text ,
		Integer ,
		Money,
		Real ,
		DateTime 
	}

}
