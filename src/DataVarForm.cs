/*
 * Holds the strings of one dialog as public fields: labels, TabText, Text, two check boxes,
 * cbox_popshow and numbered combo-box entries. Being a value type, a copy keeps its own set of
 * references.
 */
namespace BizDraw
{
    public struct DataVarForm
    {
        public string label14;
        public string label3;
        public string label13;
        public string label9;
        public string label12;
        public string label11;
        public string label15;
        public string label7;
        public string label8;
        public string label10;
        public string label2;
        public string label4;
        public string label16;
        public string label17;
        public string TabText;
        public string Text;
        public string checkBox1;
        public string checkBox2;
        public string cbox_popshow;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboBox1String_3;
        /// <summary>
        /// Nine Cb_vartypeString entries, 1 to 9 with no gaps, follow three comboBox1String
        /// entries.
        /// </summary>
        public string Cb_vartypeString_1;
        public string Cb_vartypeString_2;
        public string Cb_vartypeString_3;
        public string Cb_vartypeString_4;
        public string Cb_vartypeString_5;
        public string Cb_vartypeString_6;
        public string Cb_vartypeString_7;
        public string Cb_vartypeString_8;
        public string Cb_vartypeString_9;
    }
}
