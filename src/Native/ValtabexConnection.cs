using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The devices found on the serial ports. bby starts it, bbu and bbw watch it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1304)]
    public struct ValtabexConnection
    {
        [FieldOffset(0)] public Connection Conn;

        /// <summary>
        /// One connected device, as the family step functions read it (entry n at n * 20): the
        /// port, the device type (11 is the DESFire lock) and the open comm handle.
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
        /// The definition of a device slot, laid out as a DeviceFamilyConnected entry.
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
        /// The connection tables, at the offsets bbu walks: the count of serial devices, their
        /// definitions (20 bytes each) and lines (24 bytes each), then the second group.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 1304)]
        public unsafe struct Connection
        {
            [FieldOffset(0)] public fixed byte Devices[400];
            [FieldOffset(416)] public int SerialCount;
            [FieldOffset(420)] public fixed byte Definitions[100];
            [FieldOffset(520)] public fixed byte SerialPorts[336];
            [FieldOffset(864)] public int SecondCount;
            [FieldOffset(968)] public fixed byte SecondPorts[336];
        }
    }
}
