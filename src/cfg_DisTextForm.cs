/*
 * Holds a caption set shaped like cfg_DisDataForm up to Text, with numbered strings running to
 * String_35 rather than 28.
 */
namespace BizDraw
{
    /// <summary>
    /// This struct holds 48 string references. A default instance, whether from
    /// default(cfg_DisTextForm) or a new array element, has all of them null.
    /// </summary>
    public struct cfg_DisTextForm
    {
        public string checkBox1;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox4;
        public string checkBox2;
        public string checkBox3;
        public string label8;
        public string label4;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// Numbering starts at 1 and String_35 is the last slot, so there is no String_36 on this
        /// type.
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
        public string String_25;
        public string String_26;
        public string String_27;
        public string String_28;
        public string String_29;
        public string String_30;
        public string String_31;
        public string String_32;
        public string String_33;
        public string String_34;
        public string String_35;
    }
}
