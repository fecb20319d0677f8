/*
 * Holds three label captions and TabText for one page, all null by default.
 */
namespace BizDraw
{
    public struct frm_BaseApplyForm
    {
        public string label2;
        public string label3;
        public string label16;
        public string TabText;
    }
}
