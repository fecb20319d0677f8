/*
 * Holds five unsigned 16-bit fields, each from 0 to 65535, which pack into 10 bytes in sequential
 * layout.
 */
namespace BizDraw
{
    public struct View_26
    {
        public ushort Var_Point;
        public ushort Var_Position1_X;
        public ushort Var_Position1_Y;
        public ushort Var_Position2_X;
        public ushort Var_Position2_Y;
    }
}
