/*
 * Stores one dialog's strings: labels, check boxes, four radio buttons, button5, TabText and
 * combo-box entries, three for Cb_vartypeString and two each for comboBox2 and comboBox3.
 */
namespace BizDraw
{
    public struct IncAdjustForm
    {
        public string label11;
        public string label3;
        public string label16;
        public string checkBox2;
        public string label19;
        public string button5;
        public string checkBox3;
        public string label6;
        /// <summary>
        /// The radio-button entries run from 4 down to 1.
        /// </summary>
        public string radioButton4;
        public string radioButton3;
        public string radioButton2;
        public string radioButton1;
        public string label9;
        public string label10;
        public string label5;
        public string label4;
        public string label1;
        public string label8;
        public string TabText;
        public string Cb_vartypeString_1;
        public string Cb_vartypeString_2;
        public string Cb_vartypeString_3;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboBox3String_1;
        public string comboBox3String_2;
    }
}
