/*
 * Eight strings for one form: four labels and four buttons, btnOpen, btnFrmCom, btnComSet and
 * btnDebug.
 */
namespace BizDraw
{
    public struct PreviewForm
    {
        public string label2;
        public string label1;
        public string label5;
        public string label6;
        public string btnOpen;
        public string btnFrmCom;
        public string btnComSet;
        public string btnDebug;

    }
}
