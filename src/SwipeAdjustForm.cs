/*
 * Nine strings for one dialog (labels, checkBox3, TabText and two comboBox2String entries), held
 * in one value type.
 */
namespace BizDraw
{
    public struct SwipeAdjustForm
    {
        public string label5;
        public string label16;
        public string label11;
        public string label17;
        public string checkBox3;
        public string label2;
        public string TabText;
        public string comboBox2String_1;
        public string comboBox2String_2;
    }
}
