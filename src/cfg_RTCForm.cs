/*
 * Caption holder of the batch clock-text dialog; its language method fills nothing yet.
 */
namespace BizDraw
{
    public struct cfg_RTCForm
    {
    }
}
