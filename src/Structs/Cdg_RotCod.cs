using System.Runtime.InteropServices;

/// <summary>
/// The rotating codes' table.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Cdg_RotCod
{
}
