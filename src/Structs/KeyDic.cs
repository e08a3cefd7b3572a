using System.Runtime.InteropServices;

/// <summary>
/// The keys tried on a card's sectors (6 bytes each, at most 100), and for each of the 40 sectors
/// the key that opened it (-1: none did).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct KeyDic
{
    public int Count;
    public fixed byte Keys[600];
    public fixed sbyte Sector[40];
}
