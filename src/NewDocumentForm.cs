/*
 * Nine strings for one dialog, including btOk and btCancel, kept as public fields of a value type.
 */
namespace BizDraw
{
    public struct NewDocumentForm
    {
        public string groupBox2;
        public string label7;
        public string label4;
        public string groupBox4;
        public string label6;
        public string label5;
        public string Text;
        public string btOk;
        public string btCancel;
    }
}
