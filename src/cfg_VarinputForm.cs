/*
 * Holds captions for checkBoxes 5, 4, 3 and 2, four toolStripButtons, labels 6 and 8, four radio
 * buttons, two buttons and Text, followed by forty-one numbered strings, 58 fields in all. No
 * member has code; the type only carries values from whoever fills it to whoever reads it.
 */
namespace BizDraw
{
    /// <summary>
    /// Unlike cfg_ReKeyForm and cfg_SliderAdjustForm, this set has checkBox3 and no checkBox1.
    /// </summary>
    public struct cfg_VarinputForm
    {
        public string checkBox5;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox4;
        public string checkBox3;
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
        /// Slots are numbered from String_1 to String_41. Adding String_42 means declaring a new
        /// field, since there is no indexer or array behind the slots.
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
        public string String_36;
        public string String_37;
        public string String_38;
        public string String_39;
        public string String_40;
        public string String_41;
    }
}
