/*
 * Drop-down of how an icon variable takes its value: 0 by status value, 1 by numeric value.
 */
using BizDraw.PropertyPage;

namespace BizDraw.YHBASE
{
    public class YTypeConverter : UYHListConverter
    {
        public YTypeConverter()
            : base(typeof(byte), true, "0 状态值", "1 数值")
        {
        }
    }
}
