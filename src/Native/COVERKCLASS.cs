using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The DESFire (COVERK) lock object, 1793 bytes as DeviceObjectsInit allocates it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1793)]
    public unsafe struct COVERKCLASS
    {
        [FieldOffset(0)] public fixed byte Frame[1793];
    }
}
