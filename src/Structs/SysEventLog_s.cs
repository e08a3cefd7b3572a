using System.Runtime.InteropServices;

/// <summary>
/// One system event, as AddSystemEventLogToDataGrid reads it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct SysEventLog_s
{
    [FieldOffset(0)] public ushort Id;
    [FieldOffset(2)] public short Data;
    [FieldOffset(4)] public int Timestamp;
}
