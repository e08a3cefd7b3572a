using Belvidor;

/*
 * The frame protocol of the locks and readers on the serial lines (DeviceSim follows it too).
 *
 * Frame, both ways:  0x02 | LEN | CMD | DATA (LEN - 1 bytes) | CHK
 *   LEN counts CMD and DATA (1 to 251); CHK is the XOR of LEN, CMD and every DATA byte.
 *   Every frame is answered with CMD | 0x80, and DATA starts with a status byte: 0 done,
 *   0xE1 bad checksum, 0xE2 unknown command, 0xE3 region or offset out of range.
 *
 * Commands (their codes live in Commands, filled by initCommandData):
 *   0x01 identify        -> family, type, firmware version (ASCII, up to 16 bytes)
 *   0x02 read region     region, offset (2 bytes, low first), length (1 byte) -> the bytes
 *   0x03 write region    region, offset (2 bytes, low first), the bytes
 *   0x04 door            1 open, 0 close
 *   0x05 firmware packet kind (0 flash, 1 EEPROM), address (4 bytes, low first), up to 128 bytes
 *   0x06 firmware end    kind, size (4 bytes, low first): the image is whole, the lock keeps it
 *   0x10 card request    -> 1 when a card is on the reader, 0 when none; its type (77 Mifare 4K,
 *                           65 DESFire)
 *   0x11 card select     -> the card's UID (4 to 10 bytes); every sector closed again
 *   0x12 authenticate    sector, key type (0 key A, 1 key B), the key (6 bytes): opens the sector
 *   0x13 read block      sector, block -> its 16 bytes (the sector open)
 *   0x14 write block     sector, block, the 16 bytes (the sector open)
 * The card commands (RD200 reader) work on a Mifare 4K card: sectors 0 to 31 of 4 blocks, 32 to
 * 39 of 16, of 16 bytes each, the last block of a sector its trailer (key A, access bits, key B).
 *   0x20 application     -> the DESFire card's application: its AID (3 bytes), the size of its
 *                           data (2 bytes, low first)
 *   0x21 read data       offset (2 bytes, low first), length (1 byte) -> the application's bytes
 *   0x22 write data      offset (2 bytes, low first), the bytes
 * Status 0xE4: no card on the reader, or the card refused (a wrong key, a sector not open, a
 * command of the other kind of card).
 *
 * Regions of device memory: 0 configuration (the Mifare and DESFire locks keep Mifare1's settings
 * there at the struct's own offsets, and their device id at 440: 0 PRO, 12 SLIM, as ModelDeviceId
 * gives it), 1 clock (RTC1: second, minute, hour, day, week day, month, year as 2 bytes), 2 state
 * (byte 0: door, 1 open; 1: battery level in percent; 2..5: operations, the openings counted; 6:
 * the last operation, 1 opened, 2 closed; 7..14: the UID of the card of the last operation, 0 when
 * none; 32..33: the lock's verification report, an ErrorReport_u as ErrorReportText decodes it, 0
 * when good; 34..35: the keys of a Tronic's keypad pressed, bit n for key n), 3 codes (the Mifare
 * lock: the keys of card sector s at 12 * s, key A then key B), 4 register, 5 tags, 6 system
 * events. Writing the clock sets it; the device keeps it running. Each family's step functions move
 * one region into or out of its struct. A Tronic keeps its Valtabex1 settings at their own offsets
 * in region 0 (firmware version at 14) and its codes at their own offsets in region 3, where from
 * 256 it holds its rotating codes: their count (2 bytes), up to 100 codes (4 bytes each), then
 * their checksum (Module1.Tronic.cs). An Elock and a key keep their settings and codes at the same
 * offsets (Module1.ElockKey.cs).
 *
 * Logs (regions 4, 5, 6): a 2-byte count, then the records, oldest first. A system event is a
 * SysEventLog_s: id (2 bytes), data (2 bytes), timestamp (4 bytes, seconds since 2000-01-01 by
 * the lock's clock); ids: 3 clock set, 4 programming (data: the configuration offset written).
 * Register and tags records are 16 bytes: the same 8, then the card's UID (8 bytes, 0 when
 * none). Register ids: 1 opened, 2 closed; data: 0 by the door command, 1 by a card. Tags ids:
 * the tag's kind, 1 user, 3 master, 4 management; the timestamp is when it was assigned.
 *
 * Families: 1 Tronic, 2 Elock, 3 key, 4 Mifare lock, 5 DESFire lock, 6 RD200 reader, 7 DE620
 * reader (its card commands come from its maker's library, stubs/DE620Library.cs).
 * Types: 1 Tronic PRO, 17 Tronic SLIM, 2 Elock, 3 key, 4 Mifare lock, 16 DESFire lock,
 * 5 RD200, 6 DE620 (checkType maps the types from 16 up onto the program's).
 *
 * Errors, as ShowError reports them: -10 the frame could not be written, -11 no answer or a broken
 * one (bad start, length or checksum), -12 the device refused the command.
 */
internal partial class Module1
{
    internal static unsafe Commands* commands;

    internal static readonly object lineLock = new object();

    /// <summary>
    /// Sends one command frame on the line of handle and waits for its answer; the answer's data
    /// after the status byte goes to answer. Returns its length, or -10, -11 or -12.
    /// </summary>
    internal static unsafe int Exchange(int handle, byte command, byte* data, int length, byte* answer, int answerSize)
    {
        SerialPort line;
        line.Handle = handle;
        byte* frame = stackalloc byte[256];
        frame[0] = 0x02;
        frame[1] = (byte)(length + 1);
        frame[2] = command;
        byte check = (byte)(frame[1] ^ command);
        for (int i = 0; i < length; i++)
        {
            frame[3 + i] = data[i];
            check ^= data[i];
        }
        frame[3 + length] = check;
        lock (lineLock)
        {
            SerialPurge(&line);
            if (SerialWrite(&line, frame, length + 4) == 0)
            {
                return -10;
            }
            if (SerialRead(&line, frame, 2) != 2 || frame[0] != 0x02 || frame[1] < 2)
            {
                return -11;
            }
            int size = frame[1];
            if (SerialRead(&line, frame + 2, size + 1) != size + 1)
            {
                return -11;
            }
            check = frame[1];
            for (int i = 0; i < size; i++)
            {
                check ^= frame[2 + i];
            }
            if (check != frame[2 + size] || frame[2] != (byte)(command | 0x80))
            {
                return -11;
            }
            if (frame[3] != 0)
            {
                return -12;
            }
            int result = size - 2;
            if (result > answerSize)
            {
                result = answerSize;
            }
            for (int i = 0; i < result; i++)
            {
                answer[i] = frame[4 + i];
            }
            return result;
        }
    }

    /// <summary>
    /// Asks the device on the line what it is. Returns 1, or the Exchange error.
    /// </summary>
    internal static unsafe int Identify(int handle, int* family, int* type, sbyte* version)
    {
        byte* answer = stackalloc byte[32];
        int length = Exchange(handle, commands->Identify, null, 0, answer, 32);
        if (length < 0)
        {
            return length;
        }
        if (length < 2)
        {
            return -11;
        }
        *family = answer[0];
        *type = answer[1];
        if (version != null)
        {
            int i;
            for (i = 2; i < length && i < 18; i++)
            {
                version[i - 2] = (sbyte)answer[i];
            }
            version[i - 2] = 0;
        }
        return 1;
    }

    /// <summary>
    /// Reads length bytes of a region from offset, in frames of up to 200 bytes. Returns 1, or
    /// the Exchange error.
    /// </summary>
    internal static unsafe int ReadRegion(int handle, byte region, int offset, byte* buffer, int length)
    {
        byte* request = stackalloc byte[4];
        for (int done = 0; done < length; )
        {
            int part = length - done > 200 ? 200 : length - done;
            request[0] = region;
            request[1] = (byte)(offset + done);
            request[2] = (byte)((offset + done) >> 8);
            request[3] = (byte)part;
            int got = Exchange(handle, commands->ReadRegion, request, 4, buffer + done, part);
            if (got < 0)
            {
                return got;
            }
            if (got != part)
            {
                return -11;
            }
            done += part;
        }
        return 1;
    }

    /// <summary>
    /// Writes length bytes into a region at offset, in frames of up to 200 bytes. Returns 1, or
    /// the Exchange error.
    /// </summary>
    internal static unsafe int WriteRegion(int handle, byte region, int offset, byte* data, int length)
    {
        byte* request = stackalloc byte[203];
        for (int done = 0; done < length; )
        {
            int part = length - done > 200 ? 200 : length - done;
            request[0] = region;
            request[1] = (byte)(offset + done);
            request[2] = (byte)((offset + done) >> 8);
            for (int i = 0; i < part; i++)
            {
                request[3 + i] = data[done + i];
            }
            int status = Exchange(handle, commands->WriteRegion, request, part + 3, null, 0);
            if (status < 0)
            {
                return status;
            }
            done += part;
        }
        return 1;
    }

    /// <summary>
    /// Moves length bytes between data and a region of the device of entry n, from offset: out
    /// of the device when write is false. Returns 1, or 0 when the exchange failed.
    /// </summary>
    internal static unsafe int MoveRegion(ValtabexConnection.DeviceFamilyConnected* Conn, int n, byte region, int offset, void* data, int length, bool write)
    {
        int handle = Conn[n].Handle;
        int status = write ? WriteRegion(handle, region, offset, (byte*)data, length) : ReadRegion(handle, region, offset, (byte*)data, length);
        return status == 1 ? 1 : 0;
    }

    /// <summary>
    /// Opens a sector of the card on a reader with a key (6 bytes) as key A (keyType 0) or B (1).
    /// Returns 1, or the Exchange error.
    /// </summary>
    internal static unsafe int CardAuthenticate(int handle, int sector, int keyType, byte* key)
    {
        byte* request = stackalloc byte[8];
        request[0] = (byte)sector;
        request[1] = (byte)keyType;
        for (int i = 0; i < 6; i++)
        {
            request[2 + i] = key[i];
        }
        int status = Exchange(handle, commands->CardAuthenticate, request, 8, null, 0);
        return status < 0 ? status : 1;
    }

    /// <summary>
    /// Reads a block of the card's open sector into data (16 bytes), or writes data to it.
    /// Returns 1, or the Exchange error.
    /// </summary>
    internal static unsafe int CardMove(int handle, int sector, int block, byte* data, bool write)
    {
        byte* request = stackalloc byte[18];
        request[0] = (byte)sector;
        request[1] = (byte)block;
        for (int i = 0; write && i < 16; i++)
        {
            request[2 + i] = data[i];
        }
        int status = write ? Exchange(handle, commands->CardWrite, request, 18, null, 0) : Exchange(handle, commands->CardRead, request, 2, data, 16);
        return status < 0 ? status : !write && status != 16 ? -11 : 1;
    }

    /// <summary>
    /// Opens (1) or closes (0) the lock's door. Returns 1, or the Exchange error.
    /// </summary>
    internal static unsafe int Door(int handle, int open)
    {
        byte state = (byte)open;
        int status = Exchange(handle, commands->Door, &state, 1, null, 0);
        return status < 0 ? status : 1;
    }
}
