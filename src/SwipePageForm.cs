/*
 * Stores twenty-one strings for one dialog: check boxes, labels, buttons, a group box,
 * myGroupBox1, TabText and two cbox1_item entries counted from 0, all null in a default instance.
 */
namespace BizDraw
{
    public struct SwipePageForm
    {
        public string checkBox1;
        public string label1;
        public string button1;
        public string checkBox2;
        public string label19;
        public string button5;
        public string label16;
        public string label11;
        public string label17;
        public string checkBox3;
        public string groupBox3;
        public string label3;
        public string label2;
        public string label4;
        public string TabText;
        public string myGroupBox1;
        public string label6;
        public string label5;
        public string label7;
        public string cbox1_item0;
        public string cbox1_item1;
    }
}
