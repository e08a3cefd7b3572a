using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The DE620 reader object, 283 bytes as DeviceObjectsInit allocates it; De620Init sets its
    /// defaults. The card type byte at 72 is 77 for Mifare and 65 for DESFire; the reader handle is
    /// at 116. The card's UID is kept in hex digits at 1, the key that opens a sector
    /// (De620SetSector's at 0) at 120.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 283)]
    public unsafe struct DE620MIFDESCLASS
    {
        [FieldOffset(0)] public byte Sector;
        [FieldOffset(1)] public fixed sbyte Uid[69];
        [FieldOffset(70)] public sbyte Selected;
        [FieldOffset(72)] public sbyte CardType;
        [FieldOffset(112)] public int Status;
        [FieldOffset(116)] public int Handle;
        [FieldOffset(120)] public fixed byte Key[6];
        [FieldOffset(280)] public sbyte KeyType;
        [FieldOffset(281)] public sbyte Key0;
        [FieldOffset(282)] public sbyte Key1;
    }
}
