/*
 * What a selector hands on after the user picked a row: the new and the previous value.
 */
namespace BizDraw.ComDataGrid
{
    public class AfterSelectorEventArgs : System.EventArgs
    {
        public object Value;
        public object OldValue;

        public AfterSelectorEventArgs(object value, object oldValue)
        {
            Value = value;
            OldValue = oldValue;
        }
    }
}
