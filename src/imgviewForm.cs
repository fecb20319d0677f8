/*
 * Holds three captions: two buttons and the form's Text.
 */
namespace BizDraw
{
    public struct imgviewForm
    {
        public string button1;
        public string button2;
        public string Text;
    }
}
