/*
 * Holds the same control fields as cfg_ReKeyForm, from checkBox5 through Text, with numbered
 * strings extended to String_17, 34 fields in all.
 */
namespace BizDraw
{
    /// <summary>
    /// When held in a field of a class, its members can be set in place, but a copy held in a local
    /// variable changes only that local.
    /// </summary>
    public struct cfg_SliderAdjustForm
    {
        public string checkBox5;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox4;
        public string checkBox1;
        public string checkBox2;
        public string label6;
        public string label8;
        public string radioButton4;
        public string radioButton3;
        public string radioButton2;
        public string radioButton1;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// Slots run from 1 to 17.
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
    }
}
