/*
 * Collects one dialog's strings: labels, button2, TabText and numbered combo-box entries, two for
 * comboBox1 and three for comboBox2. Labels are listed out of numeric order, and a default
 * instance has every field null.
 */
namespace BizDraw
{
    public struct ICONRotateForm
    {
        public string label6;
        public string label17;
        public string button2;
        public string label13;
        public string label14;
        public string label9;
        public string label12;
        public string label2;
        public string label15;
        public string label4;
        public string label7;
        public string label16;
        public string label19;
        public string label3;
        public string label8;
        public string TabText;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboBox2String_3;
        public string label5;
    }
}
