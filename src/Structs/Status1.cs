using System.Runtime.InteropServices;

/// <summary>
/// A Tronic lock's state block, the first bytes of the state region: door (1 open), battery
/// level in percent, openings counted, last operation (1 opened, 2 closed).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Status1
{
    public byte Door;
    public byte Battery;
    public int Operations;
    public byte LastOperation;
}
