/*
 * Holds captions for checkBox4, four toolStripButtons, checkBoxes 1 and 2, labels 6 and 8, four
 * radio buttons, two buttons and Text, followed by eighteen numbered strings.
 */
namespace BizDraw
{
    public struct cfg_IncAdjustmentForm
    {
        public string checkBox4;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox1;
        public string checkBox2;
        public string label6;
        public string label8;
        /// <summary>
        /// Radio buttons are declared from 4 down to 1, and nothing in this struct ties a radio
        /// button to a numbered slot.
        /// </summary>
        public string radioButton4;
        public string radioButton3;
        public string radioButton2;
        public string radioButton1;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// The slots run from 1 to 18, giving 34 string fields in the struct altogether.
        /// </summary>
        public string String_1;
        public string String_2;
        public string String_3;
        public string String_4;
        public string String_5;
        public string String_6;
        public string String_7;
        public string String_8;
        public string String_9;
        public string String_10;
        public string String_11;
        public string String_12;
        public string String_13;
        public string String_14;
        public string String_15;
        public string String_16;
        public string String_17;
        public string String_18;
    }
}
