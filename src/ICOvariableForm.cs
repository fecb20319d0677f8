/*
 * Keeps one dialog's strings: labels, Text, cbox_popshow, two comboBox1String entries counted from
 * 1 and three cb2_item entries counted from 0. Every field is null until assigned.
 */
namespace BizDraw
{
    public struct ICOvariableForm
    {
        public string label9;
        public string label16;
        public string label8;
        public string label7;
        public string label5;
        public string label6;
        public string label4;
        public string label3;
        public string label2;
        public string label19;
        public string Text;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string label10;
        public string label13;
        public string label14;
        public string label15;
        public string cb2_item0;
        public string cb2_item1;
        public string cb2_item2;
        public string cbox_popshow;
    }
}
