using System.Runtime.InteropServices;

namespace Belvidor
{
    /// <summary>
    /// A native class without data members: its functions are the Module1 functions that take it
    /// as self.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct UTILITIY
    {
    }
}
