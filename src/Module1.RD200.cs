using Belvidor;

/*
 * The RD200 reader's steps, with the card commands of Module1.Protocol.cs. The program opens a
 * sector with the transport key (FFFFFFFFFFFF) as key B (key type 1) or key A (0); a card keeps
 *   sector 2, blocks 0 to 2   what T2 holds from offset 24 (Rd200WriteCard writes it, ReadCard
 *                             reads it);
 *   sectors 32 on             a parameter card's Tr_Parameters as the struct lies, 15 blocks a
 *                             sector (MoveParams).
 * Rd200SetDirection sets whether the block moves that follow write or read (self->Busy, 1
 * writing); Rd200RequestCard and Rd200SelectCard find and select the card, leaving their status in
 * self->Status.
 */
internal partial class Module1
{
    /// <summary>
    /// The sector of the card that carries T2.
    /// </summary>
    internal const int CardSector = 2;

    /// <summary>
    /// Sets what the block moves after it do: mode 0 writes TAG to the card, any other mode reads
    /// the card into TAG, whose card part from block on (0 to 2, its blocks in sector 2) it first
    /// empties. Returns 0.
    /// </summary>
    internal static unsafe int Rd200SetDirection(RD200MIFARECLASS* self, T2* TAG, int block, int mode, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        self->Busy = (sbyte)(mode == 0 ? 1 : 0);
        for (int i = 24 + block * 16; mode != 0 && i < sizeof(T2); i++)
        {
            *((byte*)TAG + i) = 0;
        }
        return 0;
    }

    /// <summary>
    /// Asks the reader whether a card is on it: self->Status becomes 0 when one is, -13 when
    /// none, or the Exchange error.
    /// </summary>
    internal static unsafe void Rd200RequestCard(RD200MIFARECLASS* self, T2* TAG, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        byte present = 0;
        int length = Exchange(Conn[n].Handle, commands->CardRequest, null, 0, &present, 1);
        self->Status = length < 0 ? length : present == 0 ? -13 : 0;
    }

    /// <summary>
    /// Selects the card Rd200RequestCard found; its UID goes to TAG in hex digits. Returns
    /// self->Status: 0, the status of Rd200RequestCard, -9 when the card gave no UID, or the
    /// Exchange error.
    /// </summary>
    internal static unsafe int Rd200SelectCard(RD200MIFARECLASS* self, T2* TAG, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (self->Status == 0)
        {
            byte* uid = stackalloc byte[11];
            int length = Exchange(Conn[n].Handle, commands->CardSelect, null, 0, uid, 11);
            self->Status = length == -12 || length == 0 || length > 10 ? -9 : length < 0 ? length : 0;
            if (self->Status == 0)
            {
                UidText(uid, length, TAG->Uid);
            }
        }
        return self->Status;
    }

    /// <summary>
    /// Writes a card's UID (length bytes) as hex digits into text, ending with a 0.
    /// </summary>
    internal static unsafe void UidText(byte* uid, int length, sbyte* text)
    {
        for (int i = 0; i < length; i++)
        {
            text[2 * i] = (sbyte)"0123456789ABCDEF"[uid[i] >> 4];
            text[2 * i + 1] = (sbyte)"0123456789ABCDEF"[uid[i] & 15];
        }
        text[2 * length] = 0;
    }

    /// <summary>
    /// Opens a sector of the card with key A (keyType 0) or B (1) and moves one of its blocks the
    /// way Rd200SetDirection set: blocks 0 to 2 of sector 2 carry TAG from offset 24, any other block is only
    /// read, into self->Frame. Returns 0, or the status of CardBlock.
    /// </summary>
    internal static unsafe int Rd200MoveBlock(RD200MIFARECLASS* self, T2* TAG, ValtabexConnection.DeviceFamilyConnected* Conn, int n, int sector, int block, int keyType)
    {
        bool carried = sector == CardSector && block >= 0 && block < 3;
        byte* data = carried ? (byte*)TAG + 24 + block * 16 : self->Frame;
        return CardBlock(Conn[n].Handle, sector, block, keyType, data, carried && self->Busy != 0);
    }

    /// <summary>
    /// Opens a sector of the card with the transport key as key A (keyType 0) or B (1) and reads
    /// one of its blocks into data, or writes data to it. Returns 0, -17 when the card refuses the
    /// key, -12 when it refuses the block, or the Exchange error.
    /// </summary>
    internal static unsafe int CardBlock(int handle, int sector, int block, int keyType, byte* data, bool write)
    {
        byte* key = stackalloc byte[6];
        for (int i = 0; i < 6; i++)
        {
            key[i] = 0xFF;
        }
        int status = CardAuthenticate(handle, sector, keyType, key);
        if (status < 0)
        {
            return status == -12 ? -17 : status;
        }
        status = CardMove(handle, sector, block, data, write);
        return status < 0 ? status : 0;
    }

    /// <summary>
    /// Reads the card on the reader into TAG, where Rd200WriteCard writes it: Rd200OpenCard finds
    /// and opens it, then the three blocks follow. Returns 0, -13 when no card is on the reader,
    /// -17 when the card does not open, or the failing step's status.
    /// </summary>
    internal static unsafe int ReadCard(RD200MIFARECLASS* self, T2* TAG, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        Rd200SetDirection(self, TAG, 0, 1, Conn, n);
        if (Rd200OpenCard(self, TAG, Conn, n) == 0)
        {
            return self->Status < 0 ? self->Status : -17;
        }
        int status = 0;
        for (int block = 0; block < 3 && status == 0; block++)
        {
            status = Rd200MoveBlock(self, TAG, Conn, n, CardSector, block, 1);
            if (status < 0)
            {
                status = Rd200MoveBlock(self, TAG, Conn, n, CardSector, block, 0);
            }
        }
        return status;
    }

    /// <summary>
    /// Moves the bytes from..to-1 of a parameter card's Tr_Parameters between the card the reader
    /// selected and Params, the way Rd200SetDirection set, block by block. Returns 0, or the failing block's
    /// status.
    /// </summary>
    internal static unsafe int MoveParams(RD200MIFARECLASS* self, Tr_Parameters* Params, int from, int to, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        int status = 0;
        for (int block = from / 16; block * 16 < to && status == 0; block++)
        {
            byte* data = (byte*)Params + block * 16;
            status = CardBlock(Conn[n].Handle, 32 + block / 15, block % 15, 1, data, self->Busy != 0);
            if (status < 0)
            {
                status = CardBlock(Conn[n].Handle, 32 + block / 15, block % 15, 0, data, self->Busy != 0);
            }
        }
        return status;
    }
}
