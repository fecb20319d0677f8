/*
 * Marshals inline as 48 ushorts followed by 48 bytes, 144 bytes in all; in a default instance both
 * arrays are null.
 */
namespace BizDraw
{
    using System.Runtime.InteropServices;

    public struct View_ID
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=48)]
        public ushort[] nVar;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=48)]
        public byte[] nbt;
    }
}
