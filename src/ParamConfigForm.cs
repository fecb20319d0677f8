/*
 * Nine strings for one dialog, covering buttons, labels, check boxes and Text, each null until
 * set.
 */
namespace BizDraw
{
    public struct ParamConfigForm
    {
        public string button1;
        public string button5;
        public string label16;
        public string label19;
        public string checkBox2;
        public string checkBox1;
        public string label1;
        public string checkBox4;
        public string Text;
    }
}
