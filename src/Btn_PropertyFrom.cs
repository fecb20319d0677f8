/*
 * Collects the strings for one dialog in a single value type: labels, buttons, group and check
 * boxes, TabText, and numbered combo-box entries. Field order follows no numbering, so each entry
 * is reached by its name. A default instance has all fields null, and copying it copies every
 * reference.
 */
namespace BizDraw
{
    public struct Btn_PropertyFrom
    {
        public string label2;
        public string ComboBox1String_1;
        public string ComboBox1String_2;
        public string ComboBox1String_3;
        public string checkBox3;
        public string checkBox1;
        public string groupBox1;
        public string button1;
        public string label3;
        public string label1;
        public string groupBox3;
        public string button7;
        public string button6;
        public string button4;
        public string button3;
        public string button8;
        public string groupBox2;
        public string label8;
        public string label7;
        public string label6;
        public string label5;
        public string checkBox2;
        public string groupBox4;
        public string button5;
        public string label9;
        /// <summary>
        /// ComboBox2String_1 to ComboBox2String_25 make one unbroken run of 25 entries, against
        /// three for ComboBox1String above.
        /// </summary>
        public string ComboBox2String_1;
        public string ComboBox2String_2;
        public string ComboBox2String_3;
        public string ComboBox2String_4;
        public string ComboBox2String_5;
        public string ComboBox2String_6;
        public string ComboBox2String_7;
        public string ComboBox2String_8;
        public string ComboBox2String_9;
        public string ComboBox2String_10;
        public string ComboBox2String_11;
        public string ComboBox2String_12;
        public string ComboBox2String_13;
        public string ComboBox2String_14;
        public string ComboBox2String_15;
        public string ComboBox2String_16;
        public string ComboBox2String_17;
        public string ComboBox2String_18;
        public string ComboBox2String_19;
        public string ComboBox2String_20;
        public string ComboBox2String_21;
        public string ComboBox2String_22;
        public string ComboBox2String_23;
        public string ComboBox2String_24;
        public string ComboBox2String_25;
        public string button2;
        public string TabText;
        public string label11;
        public string button9;
        public string button10;
        /// <summary>
        /// strInfo, strInfo2 and the string_1 to string_9 run below carry no control-style name,
        /// unlike the fields before them.
        /// </summary>
        public string strInfo;
        public string strInfo2;
        public string checkBox4;
        public string checkBox5;
        /// <summary>
        /// myGroupBox1, btnAddSelect and btnSubSelect follow a different naming pattern from the
        /// numbered groupBox and button fields above.
        /// </summary>
        public string myGroupBox1;
        public string btnAddSelect;
        public string btnSubSelect;
        public string string_1;
        public string string_2;
        public string string_3;
        public string string_4;
        public string string_5;
        public string string_6;
        public string string_7;
        public string string_8;
        public string string_9;
    }
}
