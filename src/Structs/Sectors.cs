using System.Runtime.InteropServices;

/// <summary>
/// A card's memory map: the number of 16-byte blocks held, then the blocks (256 at most, see
/// SaveSectorDataFromTable).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Sectors
{
    public int count;
    public fixed sbyte bytes[4096];
}
