// Stand-in for the DE620 desktop reader maker's library (the DEA_* calls of the native layer):
// each call goes over the reader's serial line to the reader (stubs/DeviceSim, family de620) as
// a command of the frame protocol (src/Module1.Protocol.cs): the card commands 0x10 to 0x14 for
// a Mifare card, 0x20 to 0x22 for a DESFire card's application. Every call returns 0 when it was
// done, or the Exchange error (-10, -11, -12: the reader or the card refused).

internal partial class Module1
{
    /// <summary>
    /// Wakes the card on the reader: buffer gets its type (77 Mifare 4K, 65 DESFire), outLen 1.
    /// Returns -13 when no card is on the reader.
    /// </summary>
    internal static unsafe int DEA_Wakeup_Req(int handle, int* outLen, byte* buffer)
    {
        byte* answer = stackalloc byte[2];
        int length = Exchange(handle, commands->CardRequest, null, 0, answer, 2);
        *outLen = length == 2 && answer[0] != 0 ? 1 : 0;
        buffer[0] = answer[1];
        return length < 0 ? length : *outLen == 0 ? -13 : 0;
    }

    /// <summary>
    /// Selects the card woken on the reader, every sector closed: buffer gets its UID (up to 10
    /// bytes), outLen its length.
    /// </summary>
    internal static unsafe int DEA_AntiSelLevel(int handle, int* outLen, byte* buffer)
    {
        int length = Exchange(handle, commands->CardSelect, null, 0, buffer, 10);
        *outLen = length < 0 ? 0 : length;
        return length < 0 ? length : 0;
    }

    /// <summary>
    /// Opens a sector of the Mifare card with a key (6 bytes) as key A (keyType 0) or B (1).
    /// </summary>
    internal static unsafe int DEA_Authenticate(int handle, int sector, int keyType, byte* key)
    {
        int status = CardAuthenticate(handle, sector, keyType, key);
        return status < 0 ? status : 0;
    }

    /// <summary>
    /// Reads a block of the open sector into buffer (16 bytes), or writes data (16 bytes) to it.
    /// </summary>
    internal static unsafe int DEA_Block(int handle, int sector, int block, byte* buffer, bool write)
    {
        int status = CardMove(handle, sector, block, buffer, write);
        return status < 0 ? status : 0;
    }

    /// <summary>
    /// Selects the DESFire card's application: buffer gets its AID (3 bytes) and the size of its
    /// data (2 bytes, low first), outLen 5.
    /// </summary>
    internal static unsafe int DEA_SelectApplication(int handle, int* outLen, byte* buffer)
    {
        int length = Exchange(handle, commands->Application, null, 0, buffer, 5);
        *outLen = length < 0 ? 0 : length;
        return length < 0 ? length : length != 5 ? -11 : 0;
    }

    /// <summary>
    /// Reads length bytes (up to 200) of the application's data from offset into buffer, or writes
    /// them from it.
    /// </summary>
    internal static unsafe int DEA_Data(int handle, int offset, int length, byte* buffer, bool write)
    {
        byte* request = stackalloc byte[203];
        request[0] = (byte)offset;
        request[1] = (byte)(offset >> 8);
        request[2] = (byte)length;
        for (int i = 0; write && i < length; i++)
        {
            request[2 + i] = buffer[i];
        }
        int status = write ? Exchange(handle, commands->WriteData, request, length + 2, null, 0) : Exchange(handle, commands->ReadData, request, 3, buffer, length);
        return status < 0 ? status : !write && status != length ? -11 : 0;
    }
}
