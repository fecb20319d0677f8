/*
 * Holds a caption set in the cfg_ layout shared with cfg_ICOBitForm, with 23 numbered strings and
 * 36 fields in total.
 */
namespace BizDraw
{
    /// <summary>
    /// This is a value type, so for a List&lt;T&gt; of it, list[i].Text = x does not compile; the
    /// element has to be read out, changed and written back.
    /// </summary>
    public struct cfg_ICORotationForm
    {
        public string checkBox1;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox3;
        public string checkBox2;
        public string checkBox4;
        public string label8;
        public string label4;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// Slots run from 1 to 23, and each is null until set.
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
        public string String_19;
        public string String_20;
        public string String_21;
        public string String_22;
        public string String_23;
    }
}
