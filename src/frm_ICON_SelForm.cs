/*
 * Holds captions for a form with toolStripButtons and labels, a drop-down with two menu items,
 * radio buttons, buttons, a text box, two tab pages, grid columns and its Text, all as public
 * strings.
 */
namespace BizDraw
{
    public struct frm_ICON_SelForm
    {
        public string toolStripButton1;
        public string tbrname;
        public string toolStripButton2;
        public string toolStripButton3;
        public string toolStripButton4;
        public string toolStripLabel1;
        public string LabToICO;
        public string tabPage1;
        public string label4;
        public string grbDataSetting;
        public string toolStripDropDownButton2;
        /// <summary>
        /// Identifiers written in Chinese characters are valid C# names and must be referenced
        /// exactly as spelled.
        /// </summary>
        public string 设置选择项ToolStripMenuItem;
        public string 设置所有ToolStripMenuItem;
        public string radioButton1;
        public string lblWidth;
        public string lblHeight;
        public string radioButton2;
        public string label6;
        public string label5;
        public string label3;
        public string label2;
        public string button6;
        public string button5;
        public string button1;
        public string label1;
        public string textBox1;
        /// <summary>
        /// 位置, Column1 and Column2 are declared as one group, separate from the three
        /// dataGridViewTextBoxColumn fields further down.
        /// </summary>
        public string 位置;
        public string Column1;
        public string Column2;
        public string tabPage2;
        public string button8;
        public string button7;
        public string checkBox1;
        public string button2;
        public string button3;
        public string button4;
        public string dataGridViewTextBoxColumn1;
        public string dataGridViewTextBoxColumn2;
        public string dataGridViewTextBoxColumn3;
        public string Text;
    }
}
