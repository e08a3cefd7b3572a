using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// One serial line; the comm handle is -1 while the line is closed (SerialInit, SerialFree).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct SerialPort
    {
        [FieldOffset(0)] public int Handle;
    }
}
