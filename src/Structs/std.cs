using System.Runtime.InteropServices;

/// <summary>
/// The C++ standard library objects that the native layer touches, at their 32-bit layouts;
/// pointers are 4-byte slots.
/// </summary>
namespace std
{
    /// <summary>A narrow string: 16 inline bytes or a heap pointer at 0, length at 16, capacity at 20.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct bi
    {
        [FieldOffset(0)] public fixed sbyte _Buf[16];
        [FieldOffset(0)] public int _Ptr;
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }

    /// <summary>A wide string: 8 inline characters or a heap pointer at 0, length at 16, capacity at 20.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct bj
    {
        [FieldOffset(0)] public fixed char _Buf[8];
        [FieldOffset(0)] public int _Ptr;
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }

    /// <summary>A string iterator: one character pointer.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct ee
    {
        [FieldOffset(0)] public int _Ptr;
    }

    /// <summary>A string iterator: one character pointer.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct ej
    {
        [FieldOffset(0)] public int _Ptr;
    }

    /// <summary>
    /// A stream buffer: the get and put areas are reached through the pointers at 12, 16, 28, 32,
    /// 44 and 48, which point at the buffer's own slots unless a file's slots replace them.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public struct bn
    {
        [FieldOffset(0)] public int _Vptr;
        [FieldOffset(4)] public int _Gfirst;
        [FieldOffset(8)] public int _Pfirst;
        [FieldOffset(12)] public int _IGfirst;
        [FieldOffset(16)] public int _IPfirst;
        [FieldOffset(20)] public int _Gnext;
        [FieldOffset(24)] public int _Pnext;
        [FieldOffset(28)] public int _IGnext;
        [FieldOffset(32)] public int _IPnext;
        [FieldOffset(36)] public int _Gcount;
        [FieldOffset(40)] public int _Pcount;
        [FieldOffset(44)] public int _IGcount;
        [FieldOffset(48)] public int _IPcount;
        [FieldOffset(52)] public int _Plocale;
    }

    /// <summary>
    /// A file buffer: a stream buffer, then the conversion facet (56), the one-byte put-back buffer
    /// (60), the state (64), the close flag (72), the FILE (76) and the saved get area (80, 84).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 88)]
    public struct ei
    {
        [FieldOffset(0)] public bn _Base;
        [FieldOffset(56)] public int _Pcvt;
        [FieldOffset(60)] public sbyte _Mychar;
        [FieldOffset(61)] public bool _Wrotesome;
        [FieldOffset(64)] public long _State;
        [FieldOffset(72)] public bool _Closef;
        [FieldOffset(76)] public int _Myfile;
        [FieldOffset(80)] public int _Set_eback;
        [FieldOffset(84)] public int _Set_egptr;

        public enum _Initfl
        {
            _Newfl,
            _Openfl,
            _Closefl
        }
    }

    /// <summary>A string buffer: a stream buffer, then the high-water mark and the state flags (2: constant).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct fz
    {
        [FieldOffset(0)] public bn _Base;
        [FieldOffset(56)] public int _Seekhigh;
        [FieldOffset(60)] public uint _Mystate;
    }

    /// <summary>The stream base: state at 8, locale pointer at 48; a stream's buffer pointer follows at 56.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public struct bo
    {
        [FieldOffset(0)] public int _Vptr;
        [FieldOffset(8)] public int _Mystate;
        [FieldOffset(48)] public int _Ploc;
        [FieldOffset(56)] public int _Mystrbuf;
    }

    /// <summary>An output stream: its stream base follows the virtual base pointer.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct bl
    {
        [FieldOffset(0)] public int _Vbptr;
        [FieldOffset(8)] public bo _Ios;
    }

    /// <summary>An output stream, seen from its sentry.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct bm
    {
        [FieldOffset(0)] public int _Vbptr;
        [FieldOffset(8)] public bo _Ios;

        [StructLayout(LayoutKind.Explicit, Size = 4)]
        public struct _Sentry_base
        {
            [FieldOffset(0)] public int _Myostr;
        }

        [StructLayout(LayoutKind.Explicit, Size = 8)]
        public struct sentry
        {
            [FieldOffset(0)] public _Sentry_base _Base;
            [FieldOffset(4)] public bool _Ok;
        }
    }

    /// <summary>An input file stream: its file buffer at 16, its stream base at 104.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 176)]
    public struct eh
    {
        [FieldOffset(0)] public int _Vbptr;
        [FieldOffset(16)] public ei _Filebuffer;
        [FieldOffset(104)] public bo _Ios;
    }

    /// <summary>An output file stream: its file buffer at 24, its stream base at 112.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 184)]
    public struct fx
    {
        [FieldOffset(0)] public int _Vbptr;
        [FieldOffset(24)] public ei _Filebuffer;
        [FieldOffset(112)] public bo _Ios;
    }

    /// <summary>A string stream: its string buffer at 16, its stream base at 80.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 152)]
    public struct fy
    {
        [FieldOffset(0)] public int _Vbptr;
        [FieldOffset(16)] public fz _Stringbuffer;
        [FieldOffset(80)] public bo _Ios;
    }

    /// <summary>A byte vector: first, last and end pointers.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct hg
    {
        [FieldOffset(0)] public int _Myfirst;
        [FieldOffset(4)] public int _Mylast;
        [FieldOffset(8)] public int _Myend;
    }

    /// <summary>A character conversion facet.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct codecvt_base
    {
        [FieldOffset(0)] public int _Vptr;
        [FieldOffset(4)] public int _Refs;
    }

    /// <summary>A locale: its implementation pointer.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct locale
    {
        [FieldOffset(4)] public int _Ptr;
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct bp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct bq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct bw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct hi
    {
    }

    public struct bs
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Bxty
        {
        }
    }

    public struct bt
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct _Bxty
        {
        }
    }
}
