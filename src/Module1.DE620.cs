using System;
using Belvidor;

/*
 * The DE620 reader's steps, with its maker's library (DEA_*, stubs/DE620Library.cs).
 * De620SelectCard finds the card on the reader: its type (self->CardType, 77 a Mifare 4K card, 65 a
 * DESFire card) and its UID. A Mifare card's sector (self->Sector, De620SetSector) opens with the
 * key at self->Key as key A (De620AuthenticateKeyA) or, the card woken and selected again, as key B
 * (De620AuthenticateKeyB): De620Authenticate. The keys table (KeyDic) is tried key by key on each
 * sector. A parameter card carries what the RD200's cards carry, where they carry it
 * (Module1.RD200.cs), opened with the transport key: on a Mifare card T2 from offset 24 in sector
 * 2, blocks 0 to 2, and Tr_Parameters in 15 blocks a sector from sector 32; on a DESFire card both
 * in its application's data, T2's part first.
 */
internal partial class Module1
{
    /// <summary>
    /// Finds the card on the reader: its type goes to self->CardType, its UID in hex digits to
    /// self->Uid. Returns 0, -13 when no card is on the reader, -9 when the card gave no UID, or
    /// the Exchange error.
    /// </summary>
    internal static unsafe int De620SelectCard(DE620MIFDESCLASS* self)
    {
        int length;
        byte* answer = stackalloc byte[10];
        int status = DEA_Wakeup_Req(self->Handle, &length, answer);
        if (status != 0)
        {
            return status;
        }
        self->CardType = (sbyte)answer[0];
        status = DEA_AntiSelLevel(self->Handle, &length, answer);
        if (status != 0 || length == 0)
        {
            return status == 0 || status == -12 ? -9 : status;
        }
        UidText(answer, length, self->Uid);
        self->Selected = 1;
        return 0;
    }

    /// <summary> Finds the Mifare card on the reader again (De620SelectCard). Returns
    /// De620SelectCard's status, or -1 when the card there now is not a Mifare card.
    /// </summary>
    internal static unsafe int De620SelectMifareCard(DE620MIFDESCLASS* self)
    {
        int status = De620SelectCard(self);
        return status < 0 || self->CardType == 77 ? status : -1;
    }

    /// <summary> Takes the reader's line from entry n of the connection table and finds the card on
    /// it: De620FindMifareCard a Mifare card found before, De620SelectCard any other. Returns 0, or
    /// De620SelectCard's status.
    /// </summary>
    internal static unsafe int FindCard(DE620MIFDESCLASS* self, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        int status = De620FindMifareCard(self, Conn, n);
        return status == -1 ? De620SelectCard(self) : status;
    }

    /// <summary>
    /// Opens the sector of block (self->Sector) with the key at self->Key as key A.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620AuthenticateKeyA(DE620MIFDESCLASS* self, sbyte block)
    {
        return DEA_Authenticate(self->Handle, self->Sector, 0, self->Key) == 0;
    }

    /// <summary>
    /// Opens the sector of block (self->Sector) with the key at self->Key as key B.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620AuthenticateKeyB(DE620MIFDESCLASS* self, sbyte block)
    {
        return DEA_Authenticate(self->Handle, self->Sector, 1, self->Key) == 0;
    }

    /// <summary>
    /// Opens a sector with the keys, in their order; the index of the key that opened it goes to
    /// keys->Sector, -1 when none did. Returns true when one did.
    /// </summary>
    static unsafe bool OpenSector(DE620MIFDESCLASS* self, int sector, KeyDic* keys)
    {
        int length;
        sbyte* answer = stackalloc sbyte[16];
        De620SetSector(self, (byte)sector);
        keys->Sector[sector] = -1;
        for (int k = 0; k < keys->Count; k++)
        {
            for (int i = 0; i < 6; i++)
            {
                self->Key[i] = keys->Keys[k * 6 + i];
            }
            if (De620Authenticate(self, 0, &length, answer))
            {
                keys->Sector[sector] = (sbyte)k;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// How many blocks a sector of a Mifare 4K card has: 4 in sectors 0 to 31, 16 after.
    /// </summary>
    internal static int BlockCount(int sector)
    {
        return sector < 32 ? 4 : 16;
    }

    /// <summary>
    /// Reads the Mifare card's 40 sectors into buffer, 256 blocks, each sector opened with the
    /// keys; a sector that none opens (keys->Sector -1) reads as zeros. The bar shows the sectors
    /// done.
    /// </summary>
    internal static unsafe void De620ReadMifareSectors(DE620MIFDESCLASS* self, Sectors* buffer, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        buffer->count = 0;
        for (int sector = 0; sector < 40; sector++)
        {
            bool open = OpenSector(self, sector, keys);
            for (int block = 0; block < BlockCount(sector); block++)
            {
                byte* data = (byte*)buffer->bytes + buffer->count * 16;
                if (!open || DEA_Block(self->Handle, sector, block, data, false) != 0)
                {
                    keys->Sector[sector] = -1;
                    for (int i = 0; i < 16; i++)
                    {
                        data[i] = 0;
                    }
                }
                buffer->count++;
            }
            bar.Value = (sector + 1) * 100 / 40;
            bar.Update();
        }
    }

    /// <summary>
    /// Moves length bytes between the DESFire card's application data from offset and data, in
    /// parts of 128. Returns true when all were moved.
    /// </summary>
    static unsafe bool MoveData(DE620MIFDESCLASS* self, byte* data, int offset, int length, bool write)
    {
        for (int done = 0; done < length; done += 128)
        {
            if (DEA_Data(self->Handle, offset + done, Math.Min(128, length - done), data + done, write) != 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the DESFire card's application data into desfBuffer (its size 0 when it does not
    /// read). The application's data is free to read: the keys (Mifare keys) are not needed.
    /// </summary>
    internal static unsafe void De620ReadDesfireApp(DE620MIFDESCLASS* self, DesfireApp* desfBuffer, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        int length;
        byte* answer = stackalloc byte[5];
        desfBuffer->Size = 0;
        if (DEA_SelectApplication(self->Handle, &length, answer) == 0)
        {
            int size = Math.Min(answer[3] | answer[4] << 8, 1024);
            desfBuffer->Size = MoveData(self, (byte*)desfBuffer->Data, 0, size, false) ? size : 0;
        }
        bar.Value = 100;
    }

    /// <summary>
    /// Writes buffer back to the card on the reader: a Mifare card sector by sector, each opened
    /// with the keys (the sectors' trailers and the maker's block stay; a sector that none opens
    /// is left, keys->Sector -1), a DESFire card's application data from its start. The bar shows
    /// the sectors done. Returns the card type, De620SelectCard's status, or the failing write's status.
    /// </summary>
    internal static unsafe int WriteCard(DE620MIFDESCLASS* self, Sectors* buffer, ValtabexConnection.DeviceFamilyConnected* Conn, int n, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        int status = FindCard(self, Conn, n);
        if (status < 0)
        {
            return status;
        }
        if (self->CardType == 65)
        {
            int length;
            byte* answer = stackalloc byte[5];
            status = DEA_SelectApplication(self->Handle, &length, answer);
            bar.Value = 100;
            return status < 0 ? status : MoveData(self, (byte*)buffer->bytes, 0, Math.Min(buffer->count * 16, answer[3] | answer[4] << 8), true) ? 65 : -12;
        }
        for (int sector = 0, first = 0; self->CardType == 77 && sector < 40 && first < buffer->count; first += BlockCount(sector++))
        {
            bool open = OpenSector(self, sector, keys);
            for (int block = sector == 0 ? 1 : 0; open && block < BlockCount(sector) - 1 && first + block < buffer->count; block++)
            {
                status = DEA_Block(self->Handle, sector, block, (byte*)buffer->bytes + (first + block) * 16, true);
                if (status < 0)
                {
                    return status;
                }
            }
            bar.Value = (sector + 1) * 100 / 40;
            bar.Update();
        }
        return self->CardType;
    }

    /// <summary>
    /// Opens a sector of the Mifare card on the reader with the keys and reads its trailer (key A,
    /// access bits, key B) into trailer; with newKeys (keys A and B, 6 bytes each) it first writes
    /// them into the trailer, its access bits as they were. Returns 0, -17 when none of the keys
    /// opens the sector or the card is not a Mifare card, De620SelectCard's status, or the failing call's.
    /// </summary>
    internal static unsafe int SectorKeys(DE620MIFDESCLASS* self, ValtabexConnection.DeviceFamilyConnected* Conn, int n, KeyDic* keys, int sector, byte* newKeys, byte* trailer)
    {
        int status = FindCard(self, Conn, n);
        if (status < 0)
        {
            return status;
        }
        if (self->CardType != 77 || !OpenSector(self, sector, keys))
        {
            return -17;
        }
        int last = BlockCount(sector) - 1;
        status = DEA_Block(self->Handle, sector, last, trailer, false);
        if (status == 0 && newKeys != null)
        {
            for (int i = 0; i < 6; i++)
            {
                trailer[i] = newKeys[i];
                trailer[10 + i] = newKeys[6 + i];
            }
            status = DEA_Block(self->Handle, sector, last, trailer, true);
            status = status == 0 ? DEA_Block(self->Handle, sector, last, trailer, false) : status;
        }
        return status;
    }

    /// <summary>
    /// Moves a parameter card between the Mifare card and TAG and Params, block by block, each
    /// sector opened with the transport key. Returns true when every block was moved.
    /// </summary>
    static unsafe bool MoveMifareCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG, bool write)
    {
        int length;
        sbyte* answer = stackalloc sbyte[16];
        for (int i = 0; i < 6; i++)
        {
            self->Key[i] = 0xFF;
        }
        for (int block = -3; block < sizeof(Tr_Parameters) / 16; block++)
        {
            int inSector = block < 0 ? block + 3 : block % 15;
            De620SetSector(self, (byte)(block < 0 ? CardSector : 32 + block / 15));
            byte* data = block < 0 ? (byte*)TAG + 24 + inSector * 16 : (byte*)Params + block * 16;
            if (!De620Authenticate(self, (sbyte)inSector, &length, answer) || DEA_Block(self->Handle, self->Sector, inSector, data, write) != 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Moves a parameter card between the DESFire card's application and TAG and Params. Returns
    /// true when all was moved.
    /// </summary>
    static unsafe bool MoveDesfireCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG, bool write)
    {
        int length;
        byte* answer = stackalloc byte[5];
        return DEA_SelectApplication(self->Handle, &length, answer) == 0 && MoveData(self, (byte*)TAG + 24, 0, 48, write)
            && MoveData(self, (byte*)Params, 48, sizeof(Tr_Parameters), write);
    }

    /// <summary>
    /// The UID De620SelectCard found goes to TAG.
    /// </summary>
    static unsafe bool CardUid(DE620MIFDESCLASS* self, T2* TAG, bool read)
    {
        for (int i = 0; read && i < 23; i++)
        {
            TAG->Uid[i] = self->Uid[i];
        }
        return read;
    }

    /// <summary>
    /// Writes a parameter card (TAG's card part, Params) on the Mifare card.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620WriteMifareParamCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        return MoveMifareCard(self, Params, TAG, true);
    }

    /// <summary>
    /// Reads the Mifare card into TAG, with its UID, and Params.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620ReadMifareParamCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        return CardUid(self, TAG, MoveMifareCard(self, Params, TAG, false));
    }

    /// <summary>
    /// Writes a parameter card (TAG's card part, Params) in the DESFire card's application.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620WriteDesfireParamCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        return MoveDesfireCard(self, Params, TAG, true);
    }

    /// <summary>
    /// Reads the DESFire card's application into TAG, with its UID, and Params.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool De620ReadDesfireParamCard(DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG)
    {
        return CardUid(self, TAG, MoveDesfireCard(self, Params, TAG, false));
    }

    /// <summary>
    /// Saves the blocks of sectors to a map file (.MAP) that the user names, as LoadMapFile reads it: one
    /// block a line, in hex digits.
    /// </summary>
    internal static unsafe void SaveMapFile(UTILITIY* self, Sectors* sectors)
    {
        System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
        save.Filter = "MAP files (*.MAP)|*.MAP|All files (*.*)|*.*";
        save.InitialDirectory = System.Windows.Forms.Application.StartupPath;
        save.RestoreDirectory = true;
        if (save.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }
        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(save.FileName, false))
        {
            for (int block = 0; block < sectors->count; block++)
            {
                string line = "";
                for (int i = 0; i < 16; i++)
                {
                    line += ((byte)sectors->bytes[block * 16 + i]).ToString("X2");
                }
                writer.WriteLine(line);
            }
        }
    }
}
