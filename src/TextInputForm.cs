/*
 * Holds captions keyed by control name for a single form: labels, buttons, check boxes, the form's
 * Text, and paired entries for Cur_Color and three combo boxes.
 */
namespace BizDraw
{
    /// <summary>
    /// A default instance leaves all 37 strings null until they are assigned.
    /// </summary>
    public struct TextInputForm
    {
        public string label4;
        public string button1;
        public string label10;
        public string label9;
        public string button22;
        public string label8;
        public string label16;
        public string button3;
        public string checkBox2;
        public string button5;
        public string label19;
        public string checkBox3;
        public string checkBox1;
        public string checkNext;
        public string label17;
        public string button6;
        public string label22;
        public string label20;
        public string label3;
        public string label15;
        public string label1;
        public string label7;
        public string label6;
        public string label5;
        public string label11;
        public string label2;
        public string Text;
        public string label24;
        public string label21;
        /// <summary>
        /// Each of these four groups has exactly two entries, numbered _1 and _2, so a third entry
        /// needs a new field.
        /// </summary>
        public string Cur_ColorString_1;
        public string Cur_ColorString_2;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboPostionString_1;
        public string comboPostionString_2;
    }
}
