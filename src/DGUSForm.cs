/*
 * Keeps one dialog's strings as public fields: labels, buttons, check boxes, Dis_Pass, checkNext,
 * TabText, Text and numbered combo-box entries. TabText and Text are separate fields and can hold
 * different wording. A default instance has every field null.
 */
namespace BizDraw
{
    public struct DGUSForm
    {
        public string Dis_Pass;
        public string label10;
        public string label9;
        public string label8;
        public string button1;
        public string button22;
        public string label16;
        public string checkBox2;
        public string button5;
        public string label19;
        public string checkBox1;
        public string label20;
        public string label17;
        public string checkBox3;
        public string checkNext;
        public string label21;
        public string button6;
        public string checkBox4;
        public string label26;
        public string label25;
        public string label13;
        public string label22;
        public string label2;
        public string label15;
        public string label1;
        public string label7;
        public string label6;
        public string label5;
        public string label4;
        public string label3;
        public string label11;
        public string label23;
        public string TabText;
        public string Text;
        public string label24;
        /// <summary>
        /// These numbered entries are grouped by shared name: Cb_vartypeString 1 to 6,
        /// Cur_ColorString 1 and 2, comboBox1String 1 and 2, and comboPostioString 1 to 3.
        /// </summary>
        public string Cb_vartypeString_1;
        public string Cb_vartypeString_2;
        public string Cb_vartypeString_3;
        public string Cb_vartypeString_4;
        public string Cb_vartypeString_5;
        public string Cb_vartypeString_6;
        public string Cur_ColorString_1;
        public string Cur_ColorString_2;
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string comboPostioString_1;
        public string comboPostioString_2;
        public string comboPostioString_3;

    }
}
