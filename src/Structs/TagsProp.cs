using System.Runtime.InteropServices;

/// <summary>
/// One production tag; AllocTagTable allocates 500 of them. Type is the card type (1 user, 3 master,
/// 4 management), Uid the card's UID as text, ending in 0.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 33)]
public unsafe struct TagsProp
{
    [FieldOffset(0)] public sbyte Type;
    [FieldOffset(1)] public fixed sbyte Uid[32];
}
