/*
 * Three strings, label1, tabPage1 and Text, held in one value type.
 */
namespace BizDraw
{
    public struct PageSetForm
    {
        public string label1;
        public string tabPage1;
        public string Text;
    }
}
