using System.Runtime.InteropServices;

/// <summary>
/// The rotating codes' configuration block: how many codes the lock's table holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Cfg_RotCod
{
    public ushort Count;
}
