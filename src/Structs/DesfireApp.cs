using System.Runtime.InteropServices;

/// <summary>
/// A DESFire card's application data as the reader reads it: its size, then the bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct DesfireApp
{
    public int Size;
    public fixed sbyte Data[1024];
}
