/*
 * Holds captions for a form's labels and check boxes, its Text, six Cb_vartype entries and item
 * lists for cb1 and cb2.
 */
namespace BizDraw
{
    public struct TextdisForm
    {
        public string label3;
        public string label12;
        public string label6;
        public string label10;
        public string checkBox1;
        public string label14;
        public string label13;
        public string label18;
        public string label9;
        public string label11;
        public string label16;
        public string label7;
        public string label2;
        public string label17;
        public string Text;
        public string cb_adjust;
        public string label19;
        public string label20;
        public string cbox_popshow;
        public string Cb_vartypeString_1;
        public string Cb_vartypeString_2;
        public string Cb_vartypeString_3;
        public string Cb_vartypeString_4;
        public string Cb_vartypeString_5;
        public string Cb_vartypeString_6;
        /// <summary>
        /// The Cb_vartype entries count from 1, but these item fields count from 0, so cb2_item3 is
        /// the fourth entry of cb2 and cb1 stops at its second.
        /// </summary>
        public string cb1_item0;
        public string cb1_item1;
        public string cb2_item0;
        public string cb2_item1;
        public string cb2_item2;
        public string cb2_item3;
    }
}
