/*
 * Caption holder of the batch scrolling-text dialog; its language method fills nothing yet.
 */
namespace BizDraw
{
    public struct cfg_RollTextForm
    {
    }
}
