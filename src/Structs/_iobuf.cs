using System.Runtime.InteropServices;

/// <summary>
/// The C runtime's FILE, which the file buffer functions hand to setvbuf and ungetc.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct _iobuf
{
    [FieldOffset(0)] public int _ptr;
    [FieldOffset(4)] public int _cnt;
    [FieldOffset(8)] public int _base;
    [FieldOffset(12)] public int _flag;
    [FieldOffset(16)] public int _file;
    [FieldOffset(20)] public int _charbuf;
    [FieldOffset(24)] public int _bufsiz;
    [FieldOffset(28)] public int _tmpfname;
}
