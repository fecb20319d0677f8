/*
 * Eleven strings for one dialog: a group box, labels, a check box, TabText and two comboBox2String
 * entries.
 */
namespace BizDraw
{
    public struct PageDragManagerForm
    {
        public string groupBox1;
        public string label3;
        public string label5;
        public string checkBox3;
        public string label9;
        public string label10;
        public string label16;
        public string label11;
        public string TabText;
        public string comboBox2String_1;
        public string comboBox2String_2;
    }
}
