/*
 * Holds captions for a page's labels, a group box and its TabText, plus four comboBox2 entries
 * numbered 1 to 4.
 */
namespace BizDraw
{
    public struct ZonescrollingForm
    {
        public string label1;
        public string label5;
        public string groupBox1;
        public string label8;
        public string label2;
        public string label4;
        public string label16;
        public string TabText;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboBox2String_3;
        public string comboBox2String_4;
    }
}
