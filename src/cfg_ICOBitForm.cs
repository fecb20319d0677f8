/*
 * Holds captions in the cfg_ layout shared with cfg_ICOArtForm and differs only in the count of
 * numbered strings, which stops at String_27.
 */
namespace BizDraw
{
    /// <summary>
    /// There are 40 public string fields and no constructor, so every field starts null until the
    /// caller assigns it.
    /// </summary>
    public struct cfg_ICOBitForm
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
        /// Slots are numbered 1 to 27. Concatenating an unset slot gives empty text rather than an
        /// error, because null concatenates as empty.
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
    }
}
