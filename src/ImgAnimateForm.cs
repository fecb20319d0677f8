/*
 * Ten strings for one dialog (labels, TabText, button5 and myGroupBox1), stored as public fields
 * with null defaults.
 */
namespace BizDraw
{
    public struct ImgAnimateForm
    {
        public string label2;
        public string label3;
        public string label6;
        public string label5;
        public string label16;
        public string TabText;
        public string button5;
        public string label7;
        public string label19;
        public string myGroupBox1;
    }
}
