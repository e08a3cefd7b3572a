using System.Runtime.InteropServices;

/// <summary>
/// The rotating codes' configuration block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Cfg_RotCod
{
}
