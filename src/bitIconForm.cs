/*
 * Holds captions for one form: a button, eleven labels, its Text and two comboBox3 entries
 * numbered _1 and _2. Every field is null until set.
 */
namespace BizDraw
{
    public struct bitIconForm
    {
        public string button3;
        public string label15;
        public string label14;
        public string label11;
        public string label8;
        public string label7;
        public string label10;
        public string label16;
        public string label2;
        public string label1;
        public string label4;
        public string Text;
        public string label18;
        public string comboBox3String_1;
        public string comboBox3String_2;
    }
}
