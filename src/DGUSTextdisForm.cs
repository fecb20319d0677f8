/*
 * Stores one dialog's strings: labels, checkBox1, Text, cb_adjust, cbox_popshow and numbered
 * combo-box entries, all null in a default instance.
 */
namespace BizDraw
{
    public struct DGUSTextdisForm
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
        /// The cb1 entries (two) and cb2 entries (four, up to cb2_item3) count from 0, while the
        /// Cb_vartypeString run above counts from 1 to 6.
        /// </summary>
        public string cb1_item0;
        public string cb1_item1;
        public string cb2_item0;
        public string cb2_item1;
        public string cb2_item2;
        public string cb2_item3;
    }

}
