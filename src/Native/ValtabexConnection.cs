using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The devices found on the serial ports. ConnectionInit starts it, MarkGoneDevices and
    /// DeviceGone watch it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1088)]
    public struct ValtabexConnection
    {
        [FieldOffset(0)] public Connection Conn;

        /// <summary>
        /// One connected device, as the family step functions read it (entry n at n * 20): the
        /// port, the device type (11 is the DESFire lock), the open comm handle, the family and
        /// whether it still answers.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 20)]
        public struct DeviceFamilyConnected
        {
            [FieldOffset(0)] public int Port;
            [FieldOffset(4)] public int Type;
            [FieldOffset(8)] public int Handle;
            [FieldOffset(12)] public int Family;
            [FieldOffset(16)] public int Present;
        }

        /// <summary>
        /// The definition of a found device, laid out as a DeviceFamilyConnected entry.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 20)]
        public struct DefinitionDevice
        {
            [FieldOffset(0)] public int Port;
            [FieldOffset(4)] public int Type;
            [FieldOffset(8)] public int Handle;
            [FieldOffset(12)] public int Family;
            [FieldOffset(16)] public int Present;
        }

        /// <summary>
        /// The connection tables, at the offsets MarkGoneDevices walks: the names of the ports tried (16 of
        /// 26 characters), then two groups, the locks and keys and the card readers, each with its
        /// count, its device definitions (20 bytes each) and their lines (24 bytes each). Changed
        /// is set when a device comes or goes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 1088)]
        public unsafe struct Connection
        {
            [FieldOffset(0)] public fixed sbyte Ports[416];
            [FieldOffset(416)] public int SerialCount;
            [FieldOffset(420)] public fixed byte SerialDevices[100];
            [FieldOffset(520)] public fixed byte SerialLines[120];
            [FieldOffset(640)] public int Changed;
            [FieldOffset(864)] public int ReaderCount;
            [FieldOffset(868)] public fixed byte ReaderDevices[100];
            [FieldOffset(968)] public fixed byte ReaderLines[120];
        }
    }
}
