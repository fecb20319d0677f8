/*
 * Holds captions for one page's link labels, group boxes, labels, a check box and two-item lists
 * for comboBox1 and comboBox3. TabText stands where other caption sets hold Text.
 */
namespace BizDraw
{
    public struct WelcomeForm
    {
        public string linkLabel1;
        public string linkLabel2;
        public string groupBox2;
        public string linkLabel12;
        public string groupBox3;
        public string linkLabel6;
        public string linkLabel10;
        public string linkLabel3;
        public string linkLabel4;
        public string linkLabel5;
        public string groupBox1;
        public string linkLabel9;
        public string linkLabel7;
        public string groupBox5;
        public string label1;
        public string label8;
        public string CK_AutoData;
        public string groupBox4;
        public string label3;
        public string label15;
        public string label11;
        /// <summary>
        /// TabText is used instead of Text, as in ZonescrollingForm and frm_BaseApplyForm.
        /// </summary>
        public string TabText;
        public string label4;
        public string linkLabel14;
        public string linkLabel13;
        public string linkLabel15;
        public string linkLabel16;
        public string link_Keyboard;
        public string link_RoleChar;
        public string link_DGUS_Font;
        public string label2;
        /// <summary>
        /// Items count from 0, so each of these combo boxes has only item0 and item1.
        /// </summary>
        public string comboBox3_item0;
        public string comboBox3_item1;
        public string comboBox1_item0;
        public string comboBox1_item1;
    }
}
