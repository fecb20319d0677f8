/*
 * A single TabText string, wrapped in a value type.
 */
namespace BizDraw
{
    public struct DGUSDesign
    {
        public string TabText;
    }
}
