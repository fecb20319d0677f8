/*
 * Holds captions in the cfg_ layout: checkBoxes 1 to 4, four toolStripButtons, labels 4 and 8,
 * buttons 1 and 2 and Text, plus eighteen numbered strings, 31 fields in all.
 */
namespace BizDraw
{
    /// <summary>
    /// Assignment copies the whole struct, so changes made on the copy stay there.
    /// </summary>
    public struct cfg_ICOAnimForm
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
        /// Slots run from String_1 to String_18, and every slot stays null until it is assigned.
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
