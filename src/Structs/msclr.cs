using System.Runtime.InteropServices;

/// <summary>
/// Marshalling helpers that own one buffer pointer, freed by MarshalFree and MarshalFree.
/// </summary>
namespace msclr.interop.details
{
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct db
    {
        [FieldOffset(0)] public int _ptr;
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct dc
    {
        [FieldOffset(0)] public int _ptr;
    }
}
