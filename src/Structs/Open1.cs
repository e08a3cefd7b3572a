using System.Runtime.InteropServices;

/// <summary>
/// The current user, master and inspection codes of a Tronic lock.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Open1
{
}
