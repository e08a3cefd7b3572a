using System.Runtime.InteropServices;

/// <summary>
/// What a firmware or load thread is handed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct THREAD_PARAMS
{
}
