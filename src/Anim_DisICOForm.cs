/*
 * Gathers the strings one dialog needs as public fields: label texts, Text, and numbered combo-box
 * entries. The label fields are listed out of numeric order. The cb2, cb3 and cb4 entries count
 * from 0, while comboBox1String counts from 1. As a struct, a default instance has every field
 * null, and an assignment copies all the references at once.
 */
namespace BizDraw
{
    public struct Anim_DisICOForm
    {
        public string comboBox1String_1;
        public string comboBox1String_2;
        public string label16;
        public string label8;
        public string label7;
        public string label4;
        public string label3;
        public string label2;
        public string label1;
        public string label9;
        public string label5;
        public string label6;
        public string label10;
        public string Text;
        public string label12;
        public string label11;
        public string label13;
        public string label15;
        public string label14;
        public string label17;
        public string label18;
        public string cb2_item0;
        public string cb2_item1;
        public string cb2_item2;
        public string cb3_item0;
        public string cb3_item1;
        public string cb4_item0;
        public string cb4_item1;
        public string cb4_item2;
    }
}
