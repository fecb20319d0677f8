/*
 * Holds one column's description as a plain COM-visible data object with a name and a type; the
 * name stays null until set and the type starts as ColumnType.Text.
 */
using System;
using System.Runtime.InteropServices;

namespace BizDraw.Data
{
    [ComVisible(true)]
    public class Column
    {
        private string _name;
        private ColumnType _type = ColumnType.Text;

        public Column()
        {
        }

        public Column( string name )
        {
            Name = name;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ColumnType Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
