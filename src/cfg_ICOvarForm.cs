/*
 * Holds a caption set in the cfg_ layout, except that checkBox5 takes the place that label4 holds
 * in cfg_ICOSliderForm; the numbered strings run from 1 to 17.
 */
namespace BizDraw
{
    public struct cfg_ICOvarForm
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
        /// <summary>
        /// This is the fifth check box, and this set has no label4 field.
        /// </summary>
        public string checkBox5;
        public string button2;
        public string button1;
        public string Text;
        /// <summary>
        /// Slots String_1 to String_17 are all null by default.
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
    }
}
