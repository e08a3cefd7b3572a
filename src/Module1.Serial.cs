using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Opens the line on the named port: raw 8N1 at 19200 baud, a read waiting at most timeout
    /// milliseconds. Returns 1 when the line is open, 0 when the port cannot be opened or set.
    /// </summary>
    internal static unsafe int SerialOpen(SerialPort* self, string portName, uint timeout)
    {
        void* handle = CreateFileA(portName, 0xC0000000u, 0u, null, 3u, 0u, null);
        if ((int)handle == -1)
        {
            return 0;
        }

        DCB dcb;
        dcb.DCBlength = (uint)sizeof(DCB);
        dcb.BaudRate = 19200u;
        COMMTIMEOUTS timeouts = default(COMMTIMEOUTS);
        timeouts.ReadTotalTimeoutConstant = timeout;
        if (SetCommState(handle, &dcb) == 0 || SetCommTimeouts(handle, &timeouts) == 0)
        {
            CloseHandle(handle);
            return 0;
        }

        *(int*)self = (int)handle;
        SerialPurge(self);
        return 1;
    }

    /// <summary>
    /// Writes length bytes; returns 1 when all of them went out.
    /// </summary>
    internal static unsafe int SerialWrite(SerialPort* self, byte* data, int length)
    {
        uint written;
        if (*(int*)self == -1 || WriteFile((void*)(*(int*)self), data, (uint)length, &written, null) == 0)
        {
            return 0;
        }

        return written == (uint)length ? 1 : 0;
    }

    /// <summary>
    /// Reads up to length bytes within the line's timeout; returns how many came, or -1 when the
    /// line failed.
    /// </summary>
    internal static unsafe int SerialRead(SerialPort* self, byte* buffer, int length)
    {
        uint read;
        if (*(int*)self == -1 || ReadFile((void*)(*(int*)self), buffer, (uint)length, &read, null) == 0)
        {
            return -1;
        }

        return (int)read;
    }
}
