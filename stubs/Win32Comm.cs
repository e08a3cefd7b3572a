// Stand-in for the Win32 comm calls that the serial class makes (CreateFileA, SetCommState,
// SetCommTimeouts, ReadFile, WriteFile, PurgeComm, CloseHandle), over libc file descriptors: a
// handle is the descriptor. System.IO.Ports cannot open a pseudo-terminal here, and the
// devices reach the program over serial lines or pseudo-terminals linked as /dev/ttyUSBn.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>The line settings SetCommState applies: speed and 8 data bits, no parity, 1 stop bit.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct DCB
{
    public uint DCBlength;
    public uint BaudRate;
}

/// <summary>The read timeout ReadFile waits for, in milliseconds.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct COMMTIMEOUTS
{
    public uint ReadIntervalTimeout;
    public uint ReadTotalTimeoutMultiplier;
    public uint ReadTotalTimeoutConstant;
    public uint WriteTotalTimeoutMultiplier;
    public uint WriteTotalTimeoutConstant;
}

internal partial class Module1
{
    [DllImport("libc", EntryPoint = "open", SetLastError = true)]
    private static extern int libc_open(string path, int flags);
    [DllImport("libc", EntryPoint = "close")]
    private static extern int libc_close(int fd);
    [DllImport("libc", EntryPoint = "read", SetLastError = true)]
    private static extern unsafe IntPtr libc_read(int fd, byte* buffer, UIntPtr count);
    [DllImport("libc", EntryPoint = "write", SetLastError = true)]
    private static extern unsafe IntPtr libc_write(int fd, byte* buffer, UIntPtr count);
    [DllImport("libc", EntryPoint = "poll", SetLastError = true)]
    private static extern unsafe int libc_poll(int* fds, UIntPtr count, int timeout);
    [DllImport("libc")]
    private static extern unsafe int tcgetattr(int fd, byte* termios);
    [DllImport("libc")]
    private static extern unsafe int tcsetattr(int fd, int when, byte* termios);
    [DllImport("libc")]
    private static extern unsafe void cfmakeraw(byte* termios);
    [DllImport("libc")]
    private static extern unsafe int cfsetspeed(byte* termios, uint speed);
    [DllImport("libc")]
    private static extern int tcflush(int fd, int queue);

    private static readonly Dictionary<int, uint> readTimeouts = new Dictionary<int, uint>();

    /// <summary>
    /// Opens a serial line for reading and writing (O_RDWR | O_NOCTTY | O_NONBLOCK); returns -1
    /// (INVALID_HANDLE_VALUE) when it cannot be opened.
    /// </summary>
    internal static unsafe void* CreateFileA(string fileName, uint access, uint share, void* security, uint creation, uint flags, void* template)
    {
        return (void*)libc_open(fileName, 2 | 0x100 | 0x800);
    }

    /// <summary>
    /// Raw 8N1 at the given speed (9600, 19200, 38400, 57600 or 115200), receiver on, modem
    /// lines ignored.
    /// </summary>
    internal static unsafe int SetCommState(void* handle, DCB* dcb)
    {
        uint speed;
        switch (dcb->BaudRate)
        {
            case 9600u: speed = 0xDu; break;
            case 19200u: speed = 0xEu; break;
            case 38400u: speed = 0xFu; break;
            case 57600u: speed = 0x1001u; break;
            case 115200u: speed = 0x1002u; break;
            default: return 0;
        }
        byte* termios = stackalloc byte[64];
        if (tcgetattr((int)handle, termios) != 0)
        {
            return 0;
        }
        cfmakeraw(termios);
        *(uint*)(termios + 8) |= 0x800u | 0x80u;
        cfsetspeed(termios, speed);
        return tcsetattr((int)handle, 0, termios) == 0 ? 1 : 0;
    }

    internal static unsafe int SetCommTimeouts(void* handle, COMMTIMEOUTS* timeouts)
    {
        lock (readTimeouts)
        {
            readTimeouts[(int)handle] = timeouts->ReadTotalTimeoutConstant;
        }
        return 1;
    }

    /// <summary>
    /// Reads until count bytes have come or the read timeout has passed; *read says how many
    /// came. Returns 0 when the line fails (a device that went away).
    /// </summary>
    internal static unsafe int ReadFile(void* handle, void* buffer, uint count, uint* read, void* overlapped)
    {
        uint timeout;
        lock (readTimeouts)
        {
            readTimeouts.TryGetValue((int)handle, out timeout);
        }
        *read = 0u;
        DateTime end = DateTime.UtcNow.AddMilliseconds(timeout);
        while (*read < count)
        {
            int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
            int* pollfd = stackalloc int[2];
            pollfd[0] = (int)handle;
            pollfd[1] = 1;
            int ready = libc_poll(pollfd, (UIntPtr)1u, Math.Max(left, 0));
            if (ready < 0 && Marshal.GetLastWin32Error() == 4)
            {
                continue;
            }
            if (ready <= 0)
            {
                return ready == 0 ? 1 : 0;
            }
            long got = (long)libc_read((int)handle, (byte*)buffer + *read, (UIntPtr)(count - *read));
            if (got <= 0)
            {
                if (got < 0 && (Marshal.GetLastWin32Error() == 11 || Marshal.GetLastWin32Error() == 4))
                {
                    continue;
                }
                return 0;
            }
            *read += (uint)got;
        }
        return 1;
    }

    internal static unsafe int WriteFile(void* handle, void* buffer, uint count, uint* written, void* overlapped)
    {
        *written = 0u;
        while (*written < count)
        {
            long put = (long)libc_write((int)handle, (byte*)buffer + *written, (UIntPtr)(count - *written));
            if (put < 0)
            {
                return 0;
            }
            *written += (uint)put;
        }
        return 1;
    }

    /// <summary>
    /// Drops what waits in the line's queues (PURGE_TXCLEAR 4, PURGE_RXCLEAR 8).
    /// </summary>
    internal static unsafe int PurgeComm(void* handle, uint flags)
    {
        return tcflush((int)handle, 2) == 0 ? 1 : 0;
    }

    internal static unsafe int CloseHandle(void* handle)
    {
        lock (readTimeouts)
        {
            readTimeouts.Remove((int)handle);
        }
        return libc_close((int)handle) == 0 ? 1 : 0;
    }
}
