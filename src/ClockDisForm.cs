/*
 * Fourteen strings for one dialog, made up of three check boxes, ten labels and Text, held as
 * public fields whose default value is null.
 */
namespace BizDraw
{
    public struct ClockDisForm
    {
        public string checkBox1;
        public string label3;
        public string label11;
        public string label6;
        public string label5;
        public string checkBox2;
        public string label12;
        public string label9;
        public string checkBox3;
        public string label7;
        public string label2;
        public string label4;
        public string label16;
        public string Text;

    }
}
