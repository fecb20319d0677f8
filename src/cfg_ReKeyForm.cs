/*
 * Holds captions in the radio-button variant of the cfg_ layout, adding checkBox5 ahead of
 * checkBox4, with numbered strings only up to String_15.
 */
namespace BizDraw
{
    /// <summary>
    /// There are 32 string fields, and the numbered part is the shortest of all the cfg_ sets.
    /// </summary>
    public struct cfg_ReKeyForm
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
        /// Slots run from String_1 to String_15, and any slot that is not assigned stays null.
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
    }
}
