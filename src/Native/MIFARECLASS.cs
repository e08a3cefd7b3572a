using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The Mifare lock object, 1793 bytes as DeviceObjectsInit allocates it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1793)]
    public unsafe struct MIFARECLASS
    {
        [FieldOffset(0)] public fixed byte Frame[1793];
    }
}
