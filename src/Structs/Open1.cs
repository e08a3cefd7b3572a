using System.Runtime.InteropServices;

/// <summary>
/// The current master, inspection and user codes of a Tronic lock, as Valtabex1 holds them at 57.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Open1
{
    public int MasterCode;
    public int InspectionCode;
    public int UserCode;
}
