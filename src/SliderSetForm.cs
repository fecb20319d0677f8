/*
 * Holds one dialog's strings: labels including LableA, Text, numbered combo-box entries, String_1
 * to String_4, and three cb4_item entries counted from 0. A default instance leaves every field
 * null.
 */
namespace BizDraw
{
    public struct SliderSetForm
    {
        public string label10;
        public string LableA;
        public string label13;
        public string label6;
        public string label4;
        public string label8;
        public string label7;
        public string label5;
        public string label14;
        public string label9;
        public string label16;
        public string label3;
        public string label2;
        public string label15;
        public string label12;
        public string Text;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboBox2String_1;
        public string comboBox2String_2;
        public string comboBox3String_1;
        public string comboBox3String_2;
        public string comboBox3String_3;
        /// <summary>
        /// C# names are case-sensitive, so String_1 here is a different name from the string_1
        /// fields in other tables.
        /// </summary>
        public string String_1;
        public string String_2;
        public string String_3;
        public string String_4;
        public string label18;
        public string label17;
        public string label19;
        public string label20;
        public string cb4_item0;
        public string cb4_item1;
        public string cb4_item2;
    }
}
