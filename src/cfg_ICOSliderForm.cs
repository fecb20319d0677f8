/*
 * Holds captions in the cfg_ layout with numbered strings String_1 to String_24, one more than
 * cfg_ICORotationForm, 37 fields in all.
 */
namespace BizDraw
{
    /// <summary>
    /// The inherited ValueType.Equals compares every field value, so two instances holding the same
    /// 37 strings are equal.
    /// </summary>
    public struct cfg_ICOSliderForm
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
        /// There is no String_0: the first slot is String_1 and the last is String_24.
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
        public string String_24;
    }
}
