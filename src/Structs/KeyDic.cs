using System.Runtime.InteropServices;

/// <summary>
/// The keys tried on a card's sectors.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct KeyDic
{
}
