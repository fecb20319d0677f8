/*
 * Twenty-five strings for one dialog: four group boxes, four check boxes, sixteen labels and Text.
 * Labels and boxes appear out of numeric order, so a field's position gives no hint of its number.
 * A default instance leaves them all null.
 */
namespace BizDraw
{
    public struct DateWindowForm
    {
        public string groupBox1;
        public string checkBox3;
        public string checkBox2;
        public string checkBox1;
        public string label8;
        public string label6;
        public string label4;
        public string label5;
        public string label1;
        public string label11;
        public string label16;
        public string label7;
        public string label2;
        public string groupBox2;
        public string groupBox4;
        public string label12;
        public string label13;
        public string label14;
        public string groupBox3;
        public string label10;
        public string label9;
        public string label3;
        public string Text;
        public string checkBox4;
        public string label15;
    }
}
