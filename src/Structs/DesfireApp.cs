using System.Runtime.InteropServices;

/// <summary>
/// A DESFire card's application data as the reader reads it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct DesfireApp
{
}
