/*
 * Thirteen strings for one dialog: labels, Text, and two entries each for cb1 and cb2, counted
 * from 0.
 */
namespace BizDraw
{
    public struct QRCodeForm
    {
        public string label8;
        public string label2;
        public string label4;
        public string label16;
        public string Text;
        public string label12;
        public string label3;
        public string label5;
        public string label6;
        public string cb1_item0;
        public string cb1_item1;
        public string cb2_item0;
        public string cb2_item1;
    }
}
