using System.Runtime.InteropServices;

/// <summary>
/// The rotating codes of a Tronic lock, read part by part by TronicReadRotatingCodes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TPro_RotCod
{
    public Cfg_RotCod Cfg;
    public Cdg_RotCod Cdg;
    public uint CheckSum2;
    public Open1 Open;
    public RTC1 rtc;
    public Status1 Status;
}
