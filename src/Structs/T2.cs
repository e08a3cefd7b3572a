using System.Runtime.InteropServices;

/// <summary>
/// A card as the reader reads it, at the offsets that bgp compares; bit 32 of Flags marks a card
/// with activation and expiration dates.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct T2
{
    [FieldOffset(0)] public fixed sbyte Uid[40];
    [FieldOffset(40)] public int Idof;
    [FieldOffset(48)] public int Number;
    [FieldOffset(52)] public int Type;
    [FieldOffset(70)] public sbyte Flags;
}
