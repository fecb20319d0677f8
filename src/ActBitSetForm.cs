/*
 * Groups three strings, button1, button2 and Text, in one value type that is copied whole on
 * assignment.
 */
namespace BizDraw
{
    public struct ActBitSetForm
    {
        public string button1;
        public string button2;
        public string Text;
    }
}
