/*
 * Holds captions in the shared cfg_ layout: checkBox1, toolStripButton1 to 4, buttons 1 to 3,
 * labels 4 and 8, checkBox4 and Text, followed by String_1 to String_50.
 */
namespace BizDraw
{
    /// <summary>
    /// This is a value type of 62 string fields; a default instance has all of them null, and
    /// passing it to a method hands over a copy.
    /// </summary>
    public struct cfg_BaseTouchForm
    {
        public string checkBox1;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        /// <summary>
        /// This is the only check box besides checkBox1, so unlike cfg_AsciiInputForm this set has
        /// no checkBox2 or checkBox3.
        /// </summary>
        public string checkBox4;
        public string button3;
        public string label8;
        public string label4;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// There are fifty numbered slots. This set shares that count with cfg_AsciiInputForm and
        /// cfg_DimensionForm, while the other cfg_ sets stop earlier, for example cfg_ReKeyForm at
        /// 15.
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
        public string String_42;
        public string String_43;
        public string String_44;
        public string String_45;
        public string String_46;
        public string String_47;
        public string String_48;
        public string String_49;
        public string String_50;
    }
}
