// Stand-in for the C++ runtime and the Win32 members that the native layer calls: the heap
// (new/delete over one region mapped below 2 GiB, so the 4-byte pointer slots of the 32-bit
// layouts hold whole addresses), memmove, strcpy_s, Sleep, the FILE locking and buffering calls,
// and the code page conversion.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal partial class Module1
{
    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    private const uint HeapSize = 64u << 20;
    private const uint BlockHeader = 8u;
    private static readonly object heapLock = new object();
    private static unsafe byte* heapBase;
    private static uint heapTop;
    /// <summary>Offset of the first free block (0: none); a free block holds its size and the next free offset.</summary>
    private static uint freeList;

    private static unsafe byte* HeapBase()
    {
        if (heapBase == null)
        {
            // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS|MAP_NORESERVE; the hint keeps the
            // region below 2 GiB, and a result above it is refused.
            for (long hint = 0x10000000; hint < 0x70000000 && heapBase == null; hint += 0x10000000)
            {
                IntPtr region = mmap((IntPtr)hint, (UIntPtr)HeapSize, 3, 0x22 | 0x4000, -1, IntPtr.Zero);
                if (region != (IntPtr)(-1) && (long)region + HeapSize < 0x80000000L)
                {
                    heapBase = (byte*)region;
                }
            }
            if (heapBase == null)
            {
                throw new OutOfMemoryException("no memory below 2 GiB");
            }
            heapTop = BlockHeader;
        }
        return heapBase;
    }

    internal static unsafe void* @new(uint size)
    {
        lock (heapLock)
        {
            byte* heap = HeapBase();
            uint need = (Math.Max(size, 1u) + BlockHeader + 7u) & ~7u;
            uint previous = 0u;
            for (uint block = freeList; block != 0u; previous = block, block = *(uint*)(heap + block + 4))
            {
                uint blockSize = *(uint*)(heap + block);
                if (blockSize < need)
                {
                    continue;
                }
                uint next = *(uint*)(heap + block + 4);
                if (blockSize - need >= 16u)
                {
                    // The tail stays free in the block's place on the list.
                    *(uint*)(heap + block + need) = blockSize - need;
                    *(uint*)(heap + block + need + 4) = next;
                    next = block + need;
                    blockSize = need;
                }
                if (previous == 0u)
                {
                    freeList = next;
                }
                else
                {
                    *(uint*)(heap + previous + 4) = next;
                }
                return Zeroed(heap, block, blockSize);
            }
            if (heapTop + need > HeapSize)
            {
                throw new OutOfMemoryException();
            }
            uint top = heapTop;
            heapTop += need;
            return Zeroed(heap, top, need);
        }
    }

    private static unsafe void* Zeroed(byte* heap, uint block, uint blockSize)
    {
        *(uint*)(heap + block) = blockSize;
        byte* data = heap + block + BlockHeader;
        for (uint i = 0u; i < blockSize - BlockHeader; i += 8u)
        {
            *(ulong*)(data + i) = 0ul;
        }
        return data;
    }

    /// <summary>
    /// Returns the block to the free list, kept in address order, and joins it with free
    /// neighbours.
    /// </summary>
    internal static unsafe void delete(void* ptr, uint size)
    {
        if (ptr == null)
        {
            return;
        }
        lock (heapLock)
        {
            byte* heap = HeapBase();
            uint block = (uint)((byte*)ptr - heap) - BlockHeader;
            uint previous = 0u;
            uint next = freeList;
            while (next != 0u && next < block)
            {
                previous = next;
                next = *(uint*)(heap + next + 4);
            }
            if (next != 0u && block + *(uint*)(heap + block) == next)
            {
                *(uint*)(heap + block) += *(uint*)(heap + next);
                next = *(uint*)(heap + next + 4);
            }
            *(uint*)(heap + block + 4) = next;
            if (previous == 0u)
            {
                freeList = block;
            }
            else if (previous + *(uint*)(heap + previous) == block)
            {
                *(uint*)(heap + previous) += *(uint*)(heap + block);
                *(uint*)(heap + previous + 4) = next;
            }
            else
            {
                *(uint*)(heap + previous + 4) = block;
            }
        }
    }

    internal static unsafe void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    /// <summary>
    /// Copies the terminated string; when it does not fit, the destination is emptied and 34
    /// (ERANGE) is returned.
    /// </summary>
    internal static unsafe int strcpy_s(sbyte* dest, uint size, sbyte* src)
    {
        if (dest == null || src == null || size == 0u)
        {
            return 22;
        }
        for (uint i = 0u; i < size; i++)
        {
            dest[i] = src[i];
            if (src[i] == 0)
            {
                return 0;
            }
        }
        *dest = 0;
        return 34;
    }

    internal static void Sleep(uint milliseconds)
    {
        Thread.Sleep((int)milliseconds);
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new InvalidOperationException("invalid parameter");
    }

    private static readonly Dictionary<uint, object> fileLocks = new Dictionary<uint, object>();

    private static object FileLock(uint file)
    {
        lock (fileLocks)
        {
            if (!fileLocks.TryGetValue(file, out object fileLock))
            {
                fileLock = new object();
                fileLocks.Add(file, fileLock);
            }
            return fileLock;
        }
    }

    internal static void _lock_file(uint file)
    {
        Monitor.Enter(FileLock(file));
    }

    internal static void _unlock_file(uint file)
    {
        Monitor.Exit(FileLock(file));
    }

    /// <summary>
    /// Modes 0 (full), 64 (line) and 4 (none) are accepted; the buffer is kept in the FILE's base
    /// and size slots.
    /// </summary>
    internal static unsafe int setvbuf(uint file, sbyte* buffer, int mode, uint size)
    {
        if (file == 0u || (mode != 0 && mode != 4 && mode != 64))
        {
            return -1;
        }
        ((_iobuf*)file)->_base = (int)buffer;
        ((_iobuf*)file)->_bufsiz = mode == 4 ? 0 : (int)size;
        return 0;
    }

    /// <summary>
    /// Pushes one character back into the FILE's one-character slot.
    /// </summary>
    internal static unsafe int ungetc(byte character, _iobuf* file)
    {
        if (file == null)
        {
            return -1;
        }
        file->_charbuf = character;
        file->_cnt++;
        return character;
    }

    /// <summary>
    /// Converts count bytes (-1: up to the terminator, which is converted too) from the code
    /// page; with no destination, returns the number of characters needed.
    /// </summary>
    internal static unsafe int MultiByteToWideChar(uint codePage, uint flags, sbyte* source, int count, char* dest, int destCount)
    {
        if (count < 0)
        {
            count = 0;
            while (source[count] != 0)
            {
                count++;
            }
            count++;
        }
        Encoding encoding = codePage < 4u ? Encoding.Default : Encoding.GetEncoding((int)codePage);
        int needed = encoding.GetCharCount((byte*)source, count);
        if (dest == null)
        {
            return needed;
        }
        if (needed > destCount)
        {
            return 0;
        }
        return encoding.GetChars((byte*)source, count, dest, destCount);
    }
}
