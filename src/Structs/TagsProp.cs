using System.Runtime.InteropServices;

/// <summary>
/// One production tag; bhw allocates 500 of them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 33)]
public struct TagsProp
{
}
