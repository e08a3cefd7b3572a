using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The Elock lock object, 940 bytes as DeviceObjectsInit allocates it; ElockInit clears the flag at 119.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 940)]
    public unsafe struct ELOCKCLASS
    {
        [FieldOffset(0)] public fixed byte Frame[119];
        [FieldOffset(119)] public sbyte Busy;
    }
}
