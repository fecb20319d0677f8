/*
 * Holds the same control captions as cfg_ICOAnimForm with eleven more numbered strings, ending at
 * String_29, for 42 string fields in all.
 */
namespace BizDraw
{
    /// <summary>
    /// Because this is a struct, a method that receives it gets a copy: changing label8 inside the
    /// method leaves the caller's label8 unchanged unless the struct is passed by ref.
    /// </summary>
    public struct cfg_ICOArtForm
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
        /// Slots are numbered 1 to 29 and each is null in a default instance, so reading Length on
        /// an unset slot throws NullReferenceException.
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
    }
}
