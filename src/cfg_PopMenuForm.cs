/*
 * Holds a caption set whose fields match cfg_IncAdjustmentForm one for one, down to the eighteen
 * numbered strings. It is still a separate type, so a value of one cannot be assigned to the
 * other.
 */
namespace BizDraw
{
    /// <summary>
    /// All 34 fields are copied together on assignment and are null by default.
    /// </summary>
    public struct cfg_PopMenuForm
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
        public string radioButton4;
        public string radioButton3;
        public string radioButton2;
        public string radioButton1;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// Slots run from String_1 to String_18 with no gaps.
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
