using System.Runtime.InteropServices;

/// <summary>
/// The user's permission level.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SecurityPermissions
{
}
