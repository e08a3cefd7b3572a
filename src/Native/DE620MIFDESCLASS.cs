using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The DE620 reader object, 283 bytes as bak allocates it; atp sets its defaults. The card
    /// type byte at 72 is 77 for Mifare and 65 for DESFire; the reader handle is at 116.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 283)]
    public unsafe struct DE620MIFDESCLASS
    {
        [FieldOffset(0)] public byte Sector;
        [FieldOffset(1)] public fixed byte Uid[69];
        [FieldOffset(70)] public sbyte Selected;
        [FieldOffset(72)] public sbyte CardType;
        [FieldOffset(112)] public int Status;
        [FieldOffset(116)] public int Handle;
        [FieldOffset(280)] public sbyte KeyType;
        [FieldOffset(281)] public sbyte Key0;
        [FieldOffset(282)] public sbyte Key1;
    }
}
