using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The RD200 card reader object, 120 bytes as DeviceObjectsInit allocates it; Rd200Init sets
    /// its defaults.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 120)]
    public unsafe struct RD200MIFARECLASS
    {
        [FieldOffset(0)] public fixed byte Frame[111];
        [FieldOffset(111)] public int Status;
        [FieldOffset(115)] public sbyte Key0;
        [FieldOffset(116)] public sbyte Key1;
        [FieldOffset(117)] public sbyte Key2;
        [FieldOffset(118)] public sbyte Key3;
        [FieldOffset(119)] public sbyte Busy;
    }
}
