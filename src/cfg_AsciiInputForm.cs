/*
 * Holds captions for a configuration form in the base layout shared by the other cfg_ sets: a
 * check box, four toolStripButtons, labels, buttons and Text, followed by fifty numbered strings.
 * The struct has no behavior and is filled and read one field at a time.
 */
namespace BizDraw
{
    /// <summary>
    /// Copying this value duplicates all 63 references, so edits made on a copy never reach the
    /// original.
    /// </summary>
    public struct cfg_AsciiInputForm
    {
        public string checkBox1;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox2;
        public string checkBox3;
        public string button3;
        public string label8;
        public string label4;
        public string button2;
        public string button1;
        /// <summary>
        /// Text is null until set, so concatenation treats it as empty text, while calling a method
        /// on it throws.
        /// </summary>
        public string Text;
        /// <summary>
        /// String_1 to String_50 are separate fields rather than an array, so there is no index to
        /// loop over, and a slot past 50 means declaring a new field.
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
