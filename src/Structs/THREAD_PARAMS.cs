using System.Runtime.InteropServices;

/// <summary>
/// What a firmware or load thread is handed: the line of the lock, the cancel request, whether
/// it still runs and how it ended (1 sent, 0 cancelled, or the Exchange error), and for the
/// flash (0) and the EEPROM (1) the packets to send and the packets sent.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct THREAD_PARAMS
{
    public int Handle;
    public int Cancel;
    public int Running;
    public int Result;
    public fixed int Packets[2];
    public fixed int Sent[2];
}
