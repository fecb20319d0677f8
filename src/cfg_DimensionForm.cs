/*
 * Holds captions in the same base layout as cfg_AsciiInputForm, with checkBox3 declared before
 * checkBox2, followed by fifty numbered strings and no methods of its own.
 */
namespace BizDraw
{
    /// <summary>
    /// The struct has 63 public string fields, so a method that changes a field of its parameter
    /// changes only its own copy unless the struct is passed by ref.
    /// </summary>
    public struct cfg_DimensionForm
    {
        public string checkBox1;
        public string toolStripButton1;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string checkBox3;
        public string checkBox2;
        public string button3;
        public string label8;
        public string label4;
        public string button2;
        public string button1;
        /// <summary>
        /// Text is named like the form property, while the rest are named like controls; every one
        /// of them starts as null.
        /// </summary>
        public string Text;
        /// <summary>
        /// The slots are numbered 1 to 50 with no gaps and no String_0, so code that walks them has
        /// to name each field.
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
