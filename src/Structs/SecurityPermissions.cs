using System.Runtime.InteropServices;

/// <summary>
/// The user's permission level, as checkType takes it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SecurityPermissions
{
    public int Level;
}
