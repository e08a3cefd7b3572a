using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// The form's configuration block: the seven device objects that DeviceObjectsInit builds, then the
    /// installation permissions that bal clears.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2456)]
    public struct FormConf
    {
        [FieldOffset(0)] public ValtabexObjects Objects;
        [FieldOffset(28)] public Permissions Perms;

        /// <summary>
        /// One 4-byte pointer slot a device object, in the order DeviceObjectsInit fills them.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 28)]
        public struct ValtabexObjects
        {
            [FieldOffset(0)] public int Tronic;
            [FieldOffset(4)] public int Elock;
            [FieldOffset(8)] public int Key;
            [FieldOffset(12)] public int Mifare;
            [FieldOffset(16)] public int Coverk;
            [FieldOffset(20)] public int Rd200;
            [FieldOffset(24)] public int De620;
        }

        /// <summary>
        /// Up to 100 installations the user may configure, the one being edited, and the count.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 2428)]
        public unsafe struct Permissions
        {
            [FieldOffset(0)] public fixed byte List[2400];
            [FieldOffset(2400)] public IdofPerm Current;
            [FieldOffset(2424)] public int Count;
        }

        /// <summary>
        /// One installation: its IDOF, customer and level, then one flag a device family.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 24)]
        public struct IdofPerm
        {
            [FieldOffset(0)] public int Idof;
            [FieldOffset(4)] public int IdCustomer;
            [FieldOffset(8)] public int Level;
            [FieldOffset(12)] public sbyte Tronic;
            [FieldOffset(13)] public sbyte Elock;
            [FieldOffset(14)] public sbyte Key;
            [FieldOffset(15)] public sbyte Mifare;
            [FieldOffset(16)] public sbyte Desfire;
            [FieldOffset(17)] public sbyte Rd200;
            [FieldOffset(18)] public sbyte De620;
            [FieldOffset(19)] public sbyte Flag7;
            [FieldOffset(20)] public sbyte Flag8;
            [FieldOffset(21)] public sbyte Flag9;
            [FieldOffset(22)] public sbyte Flag10;
            [FieldOffset(23)] public sbyte Flag11;
        }
    }
}
