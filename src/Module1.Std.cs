using System;

internal partial class Module1
{
    /// <summary>
    /// eback: the first character of the get area, through the slot pointer at 12.
    /// </summary>
    internal static unsafe sbyte* StreamBufReadStart(std.bn* self)
    {
        return (sbyte*)(*(int*)(*(int*)((nint)self + 12)));
    }

    /// <summary>
    /// gptr: the next character to read, through the slot pointer at 28.
    /// </summary>
    internal static unsafe sbyte* StreamBufReadPos(std.bn* self)
    {
        return (sbyte*)(*(int*)(*(int*)((nint)self + 28)));
    }

    /// <summary>
    /// egptr: the end of the get area, gptr plus the count behind the slot pointer at 44.
    /// </summary>
    internal static unsafe sbyte* StreamBufReadEnd(std.bn* self)
    {
        return (sbyte*)(*(int*)(*(int*)((nint)self + 28)) + *(int*)(*(int*)((nint)self + 44)));
    }

    /// <summary>
    /// setg: the get area becomes first..last with next as the read position.
    /// </summary>
    internal static unsafe void StreamBufSetReadArea(std.bn* self, sbyte* first, sbyte* next, sbyte* last)
    {
        *(int*)(*(int*)((nint)self + 12)) = (int)first;
        *(int*)(*(int*)((nint)self + 28)) = (int)next;
        *(int*)(*(int*)((nint)self + 44)) = (int)(last - next);
    }

    /// <summary>
    /// Steps the read position back one character and returns it.
    /// </summary>
    internal static unsafe sbyte* StreamBufStepBack(std.bn* self)
    {
        *(int*)(*(int*)((nint)self + 44)) = *(int*)(*(int*)((nint)self + 44)) + 1;
        *(int*)(*(int*)((nint)self + 28)) = *(int*)(*(int*)((nint)self + 28)) - 1;
        return (sbyte*)(*(int*)(*(int*)((nint)self + 28)));
    }

    /// <summary>
    /// gbump: moves the read position by offset characters.
    /// </summary>
    internal static unsafe void StreamBufMoveReadPos(std.bn* self, int offset)
    {
        *(int*)(*(int*)((nint)self + 44)) = *(int*)(*(int*)((nint)self + 44)) - offset;
        *(int*)(*(int*)((nint)self + 28)) = *(int*)(*(int*)((nint)self + 28)) + offset;
    }

    /// <summary>
    /// Points the six slot pointers at the buffer's own slots (4..8, 20..24, 36..40) and empties
    /// both areas.
    /// </summary>
    internal static unsafe void StreamBufReset(std.bn* self)
    {
        *(int*)((nint)self + 12) = (int)((nint)self + 4);
        *(int*)((nint)self + 16) = (int)((nint)self + 8);
        *(int*)((nint)self + 28) = (int)((nint)self + 20);
        *(int*)((nint)self + 32) = (int)((nint)self + 24);
        *(int*)((nint)self + 44) = (int)((nint)self + 36);
        *(int*)((nint)self + 48) = (int)((nint)self + 40);
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        *(int*)((nint)self + 20) = 0;
        *(int*)((nint)self + 24) = 0;
        *(int*)((nint)self + 36) = 0;
        *(int*)((nint)self + 40) = 0;
    }

    private static unsafe std.codecvt_base* charConversion;

    /// <summary>
    /// The locale's char-to-char conversion facet; the program uses one, shared by every locale.
    /// </summary>
    internal static unsafe std.codecvt_base* LocaleConversionFacet(std.locale* _Loc)
    {
        if (charConversion == null)
        {
            charConversion = (std.codecvt_base*)@new((uint)sizeof(std.codecvt_base));
            *(int*)((nint)charConversion + 4) = 1;
        }

        return charConversion;
    }

    /// <summary>
    /// always_noconv: a char-to-char facet never converts.
    /// </summary>
    internal static unsafe bool CodecvtNoConversion(std.codecvt_base* facet)
    {
        return facet == charConversion;
    }

    /// <summary>
    /// Binds the file buffer to file: it closes the file itself only when it opened it, and
    /// starts with empty areas, a clear state and no conversion.
    /// </summary>
    internal static unsafe void FileBufInit(std.ei* self, int file, std.ei._Initfl which)
    {
        *(sbyte*)((nint)self + 72) = (sbyte)(which == std.ei._Initfl._Openfl ? 1 : 0);
        *(sbyte*)((nint)self + 61) = 0;
        StreamBufReset((std.bn*)self);
        *(int*)((nint)self + 76) = file;
        *(long*)((nint)self + 64) = 0L;
        *(int*)((nint)self + 56) = 0;
    }

    /// <summary>
    /// Writes count characters into the stream buffer's put area; the stream is marked bad (4) when
    /// they do not all fit, and failed (2) when it has no buffer.
    /// </summary>
    internal static unsafe std.bl* OStreamWrite(std.bl* _Ostr, sbyte* _Ptr, uint _Count)
    {
        std.bo* ios = (std.bo*)((nint)_Ostr + 8);
        std.bn* buffer = (std.bn*)(*(int*)((nint)ios + 56));
        if (buffer == null)
        {
            *(int*)((nint)ios + 8) = *(int*)((nint)ios + 8) | 2;
            return _Ostr;
        }

        int* next = (int*)(*(int*)((nint)buffer + 32));
        int* room = (int*)(*(int*)((nint)buffer + 48));
        uint written = Math.Min(_Count, (uint)Math.Max(*room, 0));
        memmove((void*)*next, _Ptr, written);
        *next = *next + (int)written;
        *room = *room - (int)written;
        if (written < _Count)
        {
            *(int*)((nint)ios + 8) = *(int*)((nint)ios + 8) | 4;
        }

        return _Ostr;
    }

    /// <summary>
    /// The input file stream's destructor; self is its stream base, as the virtual base
    /// destructor passes it, and the file buffer lies just below (88 bytes). The file is let go.
    /// </summary>
    internal static unsafe void IFileStreamFreeBuffer(std.eh* self)
    {
        std.ei* buffer = (std.ei*)((nint)self - 88);
        FileBufRestoreReadArea(buffer);
        StreamBufReset((std.bn*)buffer);
        *(int*)((nint)buffer + 76) = 0;
    }

    /// <summary>
    /// The output file stream's destructor, as IFileStreamFreeBuffer.
    /// </summary>
    internal static unsafe void OFileStreamFreeBuffer(std.fx* self)
    {
        std.ei* buffer = (std.ei*)((nint)self - 88);
        StreamBufReset((std.bn*)buffer);
        *(int*)((nint)buffer + 76) = 0;
    }

    /// <summary>
    /// The string stream's destructor; its string buffer lies just below the stream base (64
    /// bytes) and frees the characters it allocated (state flag 1).
    /// </summary>
    internal static unsafe void StringStreamFreeBuffer(std.fy* self)
    {
        std.fz* buffer = (std.fz*)((nint)self - 64);
        if ((*(uint*)((nint)buffer + 60) & 1u) != 0u)
        {
            Deallocate((int)StreamBufReadStart((std.bn*)buffer));
        }

        StreamBufReset((std.bn*)buffer);
        *(int*)((nint)buffer + 56) = 0;
        *(uint*)((nint)buffer + 60) = 0u;
    }

    /// <summary>
    /// The stream base's destructor: the locale it holds at 48 is freed.
    /// </summary>
    internal static unsafe void StreamBaseFree(std.bo* self)
    {
        var locale = *(int*)((nint)self + 48);
        if (locale != 0)
        {
            delete((void*)locale, (uint)sizeof(std.locale));
        }

        *(int*)((nint)self + 48) = 0;
    }

    /// <summary>
    /// The output sentry's destructor releases the stream buffer's lock; the file buffer is the
    /// only buffer here that holds one.
    /// </summary>
    internal static unsafe void OStreamSentryBaseFree(std.bm._Sentry_base* self)
    {
        var stream = *(int*)self;
        var buffer = *(int*)((nint)stream + 8 + 56);
        if (buffer != 0)
        {
            FileBufUnlock((std.ei*)buffer);
        }
    }

    /// <summary>
    /// Frees the vector's bytes and empties its three pointers.
    /// </summary>
    internal static unsafe void ByteVectorRelease(std.hg* self)
    {
        var first = *(int*)self;
        if (first != 0)
        {
            delete((void*)first, (uint)(*(int*)((nint)self + 8) - first));
        }

        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }

    /// <summary>
    /// delete[]: frees a block whose size the heap keeps.
    /// </summary>
    internal static unsafe void Deallocate(int block)
    {
        delete((void*)block, 0u);
    }

    /// <summary>
    /// replace: n0 characters from off become count characters from ptr. The text moves to a
    /// larger heap block when the capacity is short; a heap text is one past its capacity.
    /// </summary>
    internal static unsafe std.bi* StringReplace(std.bi* self, uint off, uint n0, sbyte* ptr, uint count)
    {
        uint size = (uint)(*(int*)((nint)self + 16));
        uint capacity = (uint)(*(int*)((nint)self + 20));
        if (off > size)
        {
            throw new ArgumentOutOfRangeException("off", "invalid string position");
        }

        n0 = Math.Min(n0, size - off);
        uint newSize = size - n0 + count;
        sbyte* text = capacity >= 16u ? (sbyte*)(*(int*)self) : (sbyte*)self;
        if (newSize <= capacity)
        {
            memmove(text + off + count, text + off + n0, size - off - n0 + 1u);
            memmove(text + off, ptr, count);
        }
        else
        {
            uint newCapacity = Math.Max(newSize | 15u, capacity + capacity / 2u);
            sbyte* grown = (sbyte*)@new(newCapacity + 1u);
            memmove(grown, text, off);
            memmove(grown + off, ptr, count);
            memmove(grown + off + count, text + off + n0, size - off - n0 + 1u);
            if (capacity >= 16u)
            {
                delete(text, capacity + 1u);
            }

            *(int*)self = (int)grown;
            *(int*)((nint)self + 20) = (int)newCapacity;
        }

        *(int*)((nint)self + 16) = (int)newSize;
        return self;
    }

    /// <summary>
    /// assign: the string becomes count characters from ptr.
    /// </summary>
    internal static unsafe std.bi* StringAssign(std.bi* self, sbyte* ptr, uint count)
    {
        return StringReplace(self, 0u, (uint)(*(int*)((nint)self + 16)), ptr, count);
    }
}
