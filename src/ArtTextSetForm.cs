/*
 * Stores the strings for one dialog in public fields named after its labels, one check box,
 * TabText and combo-box entries. A default value leaves every field null, so each field that is
 * used must be assigned.
 */
namespace BizDraw
{
    public struct ArtTextSetForm
    {
        public string label9;
        public string label1;
        public string label13;
        public string label6;
        public string label8;
        public string label5;
        public string label11;
        public string label12;
        public string label14;
        public string label15;
        public string label17;
        public string label10;
        public string TabText;
        public string label3;
        public string label2;
        public string label4;
        public string label7;
        public string checkBox_show0;
        public string comboBox1String_1;
        public string comboBox1String_2;
        /// <summary>
        /// comboBox3String_1 to _9 form an unbroken run of nine entries. comboBox1String has two
        /// entries, comboBox2String three, and cb4_item three counted from 0.
        /// </summary>
        public string comboBox3String_1;
        public string comboBox3String_2;
        public string comboBox3String_3;
        public string comboBox3String_4;
        public string comboBox3String_5;
        public string comboBox3String_6;
        public string comboBox3String_7;
        public string comboBox3String_8;
        public string comboBox3String_9;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboBox2String_3;
        public string cb4_item0;
        public string cb4_item1;
        public string cb4_item2;
    }
}
