/*
 * Holds captions for one form's buttons, labels, check boxes, a group box, four radio buttons and
 * its Text, each as an independent public string.
 */
namespace BizDraw
{
    public struct TouchReturnForm
    {
        public string button1;
        public string button5;
        public string label11;
        public string label16;
        public string label5;
        public string label3;
        public string label19;
        public string checkBox2;
        public string checkBox1;
        public string label1;
        public string groupBox3;
        public string checkBox5;
        public string label6;
        /// <summary>
        /// These are declared from radioButton4 down to radioButton1, so the order in the struct
        /// does not follow the numbers.
        /// </summary>
        public string radioButton4;
        public string radioButton3;
        public string radioButton2;
        public string radioButton1;
        public string checkBox3;
        public string checkBox4;
        public string Text;
        public string label4;
    }
}
