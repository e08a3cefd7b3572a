using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The Tronic lock object, 1481 bytes as DeviceObjectsInit allocates it; DeviceObjectsInit
    /// clears the flags at 119 and 1460.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1481)]
    public unsafe struct TRONICCLASS
    {
        [FieldOffset(0)] public fixed byte Frame[119];
        [FieldOffset(119)] public sbyte Busy;
        [FieldOffset(1460)] public sbyte RotCodBusy;
    }
}
