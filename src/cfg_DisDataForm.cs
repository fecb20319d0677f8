/*
 * Holds captions in the shared cfg_ layout: checkBoxes 1 to 4, four toolStripButtons, labels 4 and
 * 8, buttons 1 and 2 and Text, followed by twenty-eight numbered strings.
 */
namespace BizDraw
{
    /// <summary>
    /// This is a struct of 41 references, and assigning it to another variable copies all of them.
    /// </summary>
    public struct cfg_DisDataForm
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
        /// The slots run only from String_1 to String_28, so code written against a 50-slot set
        /// such as cfg_AsciiInputForm will not compile here once it uses String_29.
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
    }
}
