using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Reads the configuration and times (bytes 0 to 29 of Mifare1, region 0 at the same offsets).
    /// Returns 1, or 0 when the lock did not answer.
    /// </summary>
    internal static unsafe int MifareReadConfiguration(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MifareReadPart(self, 0, MIFARE, Conn, n);
    }

    /// <summary>
    /// Reads the opening settings (bytes 816 to 822, region 0 at the same offsets).
    /// </summary>
    internal static unsafe int MifareReadOpening(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MifareReadPart(self, 1, MIFARE, Conn, n);
    }

    /// <summary>
    /// Reads the lock clock (region 1) into CLOCK.
    /// </summary>
    internal static unsafe int MifareReadClock(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MifareReadPart(self, 2, MIFARE, Conn, n);
    }

    /// <summary>
    /// Reads the lock state (region 2): battery, operations, last operation and its card UID.
    /// </summary>
    internal static unsafe int MifareReadState(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MifareReadPart(self, 3, MIFARE, Conn, n);
    }

    /// <summary>
    /// Reads one part of the lock into the struct: 0 the configuration and times, 1 the opening
    /// settings, 2 the clock, 3 the state. Returns 1, or 0 when the lock did not answer.
    /// </summary>
    internal static unsafe int MifareReadPart(MIFARECLASS* self, int block, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (block == 3)
        {
            byte* state = stackalloc byte[15];
            if (MoveRegion(Conn, n, 2, 0, state, 15, false) == 0)
            {
                return 0;
            }
            *(byte*)((nint)MIFARE + 30) = state[1];
            *(int*)((nint)MIFARE + 15) = *(int*)(state + 2);
            for (int i = 6; i < 15; i++)
            {
                *(byte*)((nint)MIFARE + 25 + i) = state[i];
            }
            return 1;
        }
        int offset = block == 0 ? 0 : block == 1 ? 816 : 448;
        int length = block == 0 ? 30 : block == 1 ? 7 : 8;
        return MoveRegion(Conn, n, (byte)(block == 2 ? 1 : 0), block == 2 ? 0 : offset, (byte*)MIFARE + offset, length, false);
    }

    /// <summary>
    /// Writes the configuration and times, the erase-tags flag and the opening settings into
    /// region 0 at the struct's own offsets. Returns 1, or 0 when a write failed.
    /// </summary>
    internal static unsafe int MifareWriteSettings(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (MoveRegion(Conn, n, 0, 0, MIFARE, 30, true) == 0 || MoveRegion(Conn, n, 0, 434, (byte*)MIFARE + 434, 4, true) == 0)
        {
            return 0;
        }
        return MoveRegion(Conn, n, 0, 816, (byte*)MIFARE + 816, 7, true);
    }

    /// <summary>
    /// Sets the lock clock (region 1) from CLOCK. Returns 1, or 0 when the write failed.
    /// </summary>
    internal static unsafe int MifareWriteClock(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 1, 0, (byte*)MIFARE + 448, 8, true);
    }
}
