using System.Runtime.InteropServices;

/// <summary>
/// The rotating codes' table, read in two halves (TronicReadRotatingCodesFirstHalf,
/// TronicReadRotatingCodesSecondHalf).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct Cdg_RotCod
{
    public fixed int Codes[100];
}
