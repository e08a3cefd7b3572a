using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The key programmer object, 940 bytes as DeviceObjectsInit allocates it; KeyInit clears the
    /// flag at 119.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 940)]
    public unsafe struct KEYCLASS
    {
        [FieldOffset(0)] public fixed byte Frame[119];
        [FieldOffset(119)] public sbyte Busy;
    }
}
