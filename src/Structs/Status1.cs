using System.Runtime.InteropServices;

/// <summary>
/// A Tronic lock's state block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Status1
{
}
