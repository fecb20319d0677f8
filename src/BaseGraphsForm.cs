/*
 * Seven strings for one dialog, kept as public fields of a value type with null defaults.
 */
namespace BizDraw
{
    public struct BaseGraphsForm
    {
        public string label4;
        public string label5;
        public string label16;
        public string label8;
        public string checkBox1;
        public string groupBox1;
        public string TabText;
    }
}
