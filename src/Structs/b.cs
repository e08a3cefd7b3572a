using System.Runtime.InteropServices;

/// <summary>
/// Compiler-named buffers of the native layer.
/// </summary>
namespace b
{
    /// <summary>A 16-byte cipher state, four rows of four.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct p
    {
        public fixed byte State[16];
    }

    /// <summary>Ten 16-bit values, searched by ContainsUShort.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public unsafe struct fa
    {
        public fixed ushort Values[10];
    }

    /// <summary>A 10-byte text buffer, filled by CopyShortText.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 10)]
    public unsafe struct ff
    {
        public fixed sbyte Text[10];
    }
}
