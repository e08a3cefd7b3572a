using System.Runtime.InteropServices;

/// <summary>
/// The two bytes of a production test's error report, as ErrorReportText decodes them.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 2)]
public struct ErrorReport_u
{
    [FieldOffset(0)] public byte Flags;
    [FieldOffset(1)] public byte Counts;
}
