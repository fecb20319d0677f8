/*
 * Stores one dialog's strings: labels, buttons, checkBox2, checkNext, Text and three
 * comboBox1String entries counted from 1. The fields are ordinary public strings, null until
 * assigned, and copying the struct copies all of them.
 */
namespace BizDraw
{
    public struct RotateadjustForm
    {
        public string label16;
        public string checkBox2;
        public string label19;
        public string button5;
        public string label12;
        public string label11;
        public string label9;
        public string label10;
        public string label8;
        public string label7;
        public string label5;
        public string label6;
        public string label4;
        public string checkNext;
        public string label1;
        public string button1;
        public string button3;
        public string Text;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboBox1String_3;
    }
}
