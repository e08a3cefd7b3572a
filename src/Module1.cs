using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The 16 state bytes are taken as four rows of four; key word i is spread down column i (bytes
    /// i, i+4, i+8, i+12), most significant byte to the top row.
    /// </summary>
    internal static unsafe void AddRoundKey(b.p* state, uint* w)
    {
        uint word3;
        uint word2;
        uint word1;
        // Each word is split big-endian. For example, word 0x11223344 XORs 0x11 into byte 0, 0x22
        // into 4, 0x33 into 8 and 0x44 into 12.
        uint word0 = *w;
        var key0 = (byte)(word0 >> 24);
        var key4 = (byte)(word0 >> 16);
        var key8 = (byte)(word0 >> 8);
        var key12 = (byte)word0;
        *(sbyte*)state = (sbyte)(*(byte*)state ^ key0);
        *(sbyte*)((nint)state + 4) = (sbyte)(*(byte*)((nint)state + 4) ^ key4);
        *(sbyte*)((nint)state + 8) = (sbyte)(*(byte*)((nint)state + 8) ^ key8);
        *(sbyte*)((nint)state + 12) = (sbyte)(*(byte*)((nint)state + 12) ^ key12);
        word1 = *(uint*)((nint)w + 4);
        var key1 = (byte)(word1 >> 24);
        var key5 = (byte)(word1 >> 16);
        var key9 = (byte)(word1 >> 8);
        var key13 = (byte)word1;
        *(sbyte*)((nint)state + 1) = (sbyte)(*(byte*)((nint)state + 1) ^ key1);
        *(sbyte*)((nint)state + 5) = (sbyte)(*(byte*)((nint)state + 5) ^ key5);
        *(sbyte*)((nint)state + 9) = (sbyte)(*(byte*)((nint)state + 9) ^ key9);
        *(sbyte*)((nint)state + 13) = (sbyte)(*(byte*)((nint)state + 13) ^ key13);
        word2 = *(uint*)((nint)w + 8);
        var key2 = (byte)(word2 >> 24);
        var key6 = (byte)(word2 >> 16);
        var key10 = (byte)(word2 >> 8);
        var key14 = (byte)word2;
        *(sbyte*)((nint)state + 2) = (sbyte)(key2 ^ *(byte*)((nint)state + 2));
        *(sbyte*)((nint)state + 6) = (sbyte)(key6 ^ *(byte*)((nint)state + 6));
        *(sbyte*)((nint)state + 10) = (sbyte)(key10 ^ *(byte*)((nint)state + 10));
        *(sbyte*)((nint)state + 14) = (sbyte)(key14 ^ *(byte*)((nint)state + 14));
        word3 = *(uint*)((nint)w + 12);
        var key3 = (byte)(word3 >> 24);
        var key7 = (byte)(word3 >> 16);
        var key11 = (byte)(word3 >> 8);
        var key15 = (byte)word3;
        *(sbyte*)((nint)state + 3) = (sbyte)(*(byte*)((nint)state + 3) ^ key3);
        *(sbyte*)((nint)state + 7) = (sbyte)(*(byte*)((nint)state + 7) ^ key7);
        *(sbyte*)((nint)state + 11) = (sbyte)(*(byte*)((nint)state + 11) ^ key11);
        *(sbyte*)((nint)state + 15) = (sbyte)(*(byte*)((nint)state + 15) ^ key15);
    }

    /// <summary>
    /// Row r (bytes 4r..4r+3) is rotated left by r places, and row 0 is left as it is. This must
    /// stay the exact inverse of InvShiftRows.
    /// </summary>
    internal static unsafe void ShiftRows(b.p* state)
    {
        int row3;
        int row2b;
        int row2a;
        int row1 = *(byte*)((nint)state + 4);
        *(byte*)((nint)state + 4) = *(byte*)((nint)state + 5);
        *(byte*)((nint)state + 5) = *(byte*)((nint)state + 6);
        *(byte*)((nint)state + 6) = *(byte*)((nint)state + 7);
        *(sbyte*)((nint)state + 7) = (sbyte)row1;
        // Rotating a four-byte row by two places is the same as two swaps, 8<->10 and 9<->11.
        row2a = *(byte*)((nint)state + 8);
        *(byte*)((nint)state + 8) = *(byte*)((nint)state + 10);
        *(sbyte*)((nint)state + 10) = (sbyte)row2a;
        row2b = *(byte*)((nint)state + 9);
        *(byte*)((nint)state + 9) = *(byte*)((nint)state + 11);
        *(sbyte*)((nint)state + 11) = (sbyte)row2b;
        // Rotating left by three is done as a rotate right by one: the old byte 12 ends up in slot
        // 13.
        row3 = *(byte*)((nint)state + 12);
        *(byte*)((nint)state + 12) = *(byte*)((nint)state + 15);
        *(byte*)((nint)state + 15) = *(byte*)((nint)state + 14);
        *(byte*)((nint)state + 14) = *(byte*)((nint)state + 13);
        *(sbyte*)((nint)state + 13) = (sbyte)row3;
    }

    /// <summary>
    /// This undoes ShiftRows by rotating row r right by r places.
    /// </summary>
    internal static unsafe void InvShiftRows(b.p* state)
    {
        int row3;
        int row2b;
        int row2a;
        int row1 = *(byte*)((nint)state + 7);
        *(byte*)((nint)state + 7) = *(byte*)((nint)state + 6);
        *(byte*)((nint)state + 6) = *(byte*)((nint)state + 5);
        *(byte*)((nint)state + 5) = *(byte*)((nint)state + 4);
        *(sbyte*)((nint)state + 4) = (sbyte)row1;
        row2a = *(byte*)((nint)state + 11);
        *(byte*)((nint)state + 11) = *(byte*)((nint)state + 9);
        *(sbyte*)((nint)state + 9) = (sbyte)row2a;
        row2b = *(byte*)((nint)state + 10);
        *(byte*)((nint)state + 10) = *(byte*)((nint)state + 8);
        *(sbyte*)((nint)state + 8) = (sbyte)row2b;
        row3 = *(byte*)((nint)state + 15);
        *(byte*)((nint)state + 15) = *(byte*)((nint)state + 12);
        *(byte*)((nint)state + 12) = *(byte*)((nint)state + 13);
        *(byte*)((nint)state + 13) = *(byte*)((nint)state + 14);
        *(sbyte*)((nint)state + 14) = (sbyte)row3;
    }

    internal static unsafe Belvidor.COVERKCLASS* CoverkInit(Belvidor.COVERKCLASS* self)
    {
        return self;
    }

    internal static unsafe void ata(std.bq* self)
    {
    }

    internal static unsafe void atb(std.bt._Bxty* self)
    {
    }

    /// <summary>
    /// This sets up an empty inline string: length 0, capacity 15 (16 inline bytes, one kept for
    /// the terminator), and a leading zero byte.
    /// </summary>
    internal static unsafe void StringInit(std.bi* self)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// The largest length reported is 2^31-1.
    /// </summary>
    internal static unsafe uint StringMaxSize(std.bi* self)
    {
        return uint.MaxValue >> 1;
    }

    /// <summary>
    /// This allocates a block whose returned address is a multiple of 32. The raw address is kept
    /// in the four bytes just below it, so it can be recovered when the block is freed.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Bytes)
    {
        // The 35 extra bytes are 31 for alignment and 4 for the saved raw pointer. If the addition
        // wraps, the request is clamped to uint.MaxValue so that the allocation fails instead of
        // coming back too small.
        uint size = unchecked(_Bytes + 35u);
        uint checkedSize = uint.MaxValue;
        if (size > _Bytes)
        {
            checkedSize = size;
        }

        size = checkedSize;
        void* raw = @new(size);
        if (raw != null)
        {
            // Worked example: raw 0x1004 + 35 = 0x1027, and masking the low five bits gives
            // 0x1020. The gap is always at least 4 bytes, so the slot at ptr-4 stays inside the
            // block.
            void* ptr = (void*)((nint)raw + 35 & unchecked((int)0xFFFFFFE0u));
            *(int*)((nint)ptr - 4) = (int)((nint)raw);
            return ptr;
        }

        // A null allocation goes to the invalid-parameter handler. The null return after it is not
        // reached in normal flow.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }

    /// <summary>
    /// Defaults: the first byte is 2, the two words at 112 and 116 are cleared, and three bytes are
    /// set at 280 to 282.
    /// </summary>
    internal static unsafe Belvidor.DE620MIFDESCLASS* De620Init(Belvidor.DE620MIFDESCLASS* self)
    {
        *(sbyte*)self = 2;
        *(int*)((nint)self + 112) = 0;
        *(int*)((nint)self + 116) = 0;
        *(sbyte*)((nint)self + 280) = 0;
        *(sbyte*)((nint)self + 281) = unchecked((sbyte)0xAB);
        *(sbyte*)((nint)self + 282) = 0x5A;
        return self;
    }

    internal static unsafe void De620SetSector(Belvidor.DE620MIFDESCLASS* self, byte sector)
    {
        *(byte*)self = sector;
    }

    /// <summary>
    /// Only cards whose type byte is 77 are handled here; every other type returns -1. The reader
    /// handle is taken from entry n of the connection table, which uses 20 bytes per entry with the
    /// handle at +8.
    /// </summary>
    internal static unsafe int De620FindMifareCard(Belvidor.DE620MIFDESCLASS* self, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        *(int*)((nint)self + 116) = *(int*)((nint)Conn + n * 20 + 8);
        if (*(sbyte*)((nint)self + 72) == 77)
        {
            return De620SelectMifareCard(self);
        }

        return unchecked((int)0xFFFFFFFFu);
    }

    internal static unsafe int De620ReadCard(Belvidor.DE620MIFDESCLASS* self, Sectors* buffer, DesfireApp* desfBuffer, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n, System.Windows.Forms.ProgressBar bar, KeyDic* keys)
    {
        *(int*)((nint)self + 116) = *(int*)((nint)Conn + n * 20 + 8);
        // A negative status from De620SelectCard is passed back before any read, and the type byte is not
        // consulted.
        var status = De620SelectCard(self);
        if (status < 0)
        {
            return status;
        }

        // Type 65 goes to the DESFire buffer and type 77 to the sector buffer. Any other type
        // reads nothing but is still returned.
        var cardType = *(sbyte*)((nint)self + 72);
        switch (cardType)
        {
            case 65:
                {
                    De620ReadDesfireApp(self, desfBuffer, bar, keys);
                    break;
                }

            case 77:
                {
                    De620ReadMifareSectors(self, buffer, bar, keys);
                    break;
                }
        }

        return *(sbyte*)((nint)self + 72);
    }

    /// <summary>
    /// Dispatches on the card type byte. Unknown types return 1, the same as success.
    /// </summary>
    internal static unsafe int De620WriteParamCard(Belvidor.DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        var cardType = *(sbyte*)((nint)self + 72);
        switch (cardType)
        {
            case 65:
                {
                    return De620WriteDesfireParamCard(self, Params, TAG) ? 1 : 0;
                }

            case 77:
                {
                    return De620WriteMifareParamCard(self, Params, TAG) ? 1 : 0;
                }

            default:
                {
                    return 1;
                }
        }
    }

    /// <summary>
    /// Returns 1 only if every listed field matches between the written and read-back parameters.
    /// The fields are mixed 1, 2 and 4-byte values at fixed offsets.
    /// </summary>
    internal static unsafe int De620CompareMifareParams(Belvidor.DE620MIFDESCLASS* self, Tr_Parameters* WrittenParams, Tr_Parameters* ReadParams)
    {
        if (*(short*)((nint)WrittenParams + 1) != *(short*)((nint)ReadParams + 1))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 3) != *(sbyte*)((nint)ReadParams + 3))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5) != *(sbyte*)((nint)ReadParams + 5))
        {
            return 0;
        }

        if (*(int*)((nint)WrittenParams + 19) != *(int*)((nint)ReadParams + 19))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 23) != *(short*)((nint)ReadParams + 23))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 29) != *(sbyte*)((nint)ReadParams + 29))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 28) != *(sbyte*)((nint)ReadParams + 28))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 25) != *(sbyte*)((nint)ReadParams + 25))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 27) != *(sbyte*)((nint)ReadParams + 27))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 26) != *(sbyte*)((nint)ReadParams + 26))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 6) != *(sbyte*)((nint)ReadParams + 6))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 7) != *(sbyte*)((nint)ReadParams + 7))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 8) != *(sbyte*)((nint)ReadParams + 8))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 9) != *(sbyte*)((nint)ReadParams + 9))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 11) != *(short*)((nint)ReadParams + 11))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 13) != *(short*)((nint)ReadParams + 13))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 10) != *(sbyte*)((nint)ReadParams + 10))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 816) != *(sbyte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 822) != *(sbyte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 819) != *(sbyte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 818) != *(sbyte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 817) != *(sbyte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 820) != *(sbyte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 821) != *(sbyte*)((nint)ReadParams + 821))
        {
            return 0;
        }

        return *(sbyte*)((nint)WrittenParams + 893) != *(sbyte*)((nint)ReadParams + 893) ? 0 : 1;
    }

    internal static unsafe int De620ReadParamCard(Belvidor.DE620MIFDESCLASS* self, Tr_Parameters* Params, T2* TAG, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        var cardType = *(sbyte*)((nint)self + 72);
        switch (cardType)
        {
            case 65:
                {
                    return De620ReadDesfireParamCard(self, Params, TAG) ? 1 : 0;
                }

            case 77:
                {
                    return De620ReadMifareParamCard(self, Params, TAG) ? 1 : 0;
                }

            default:
                {
                    return 1;
                }
        }
    }

    /// <summary>
    /// This is the same check as De620CompareMifareParams except that the byte at offset 3 is not compared.
    /// </summary>
    internal static unsafe int De620CompareDesfireParams(Belvidor.DE620MIFDESCLASS* self, Tr_Parameters* WrittenParams, Tr_Parameters* ReadParams)
    {
        if (*(short*)((nint)WrittenParams + 1) != *(short*)((nint)ReadParams + 1))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5) != *(sbyte*)((nint)ReadParams + 5))
        {
            return 0;
        }

        if (*(int*)((nint)WrittenParams + 19) != *(int*)((nint)ReadParams + 19))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 23) != *(short*)((nint)ReadParams + 23))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 29) != *(sbyte*)((nint)ReadParams + 29))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 28) != *(sbyte*)((nint)ReadParams + 28))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 25) != *(sbyte*)((nint)ReadParams + 25))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 27) != *(sbyte*)((nint)ReadParams + 27))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 26) != *(sbyte*)((nint)ReadParams + 26))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 6) != *(sbyte*)((nint)ReadParams + 6))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 7) != *(sbyte*)((nint)ReadParams + 7))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 8) != *(sbyte*)((nint)ReadParams + 8))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 9) != *(sbyte*)((nint)ReadParams + 9))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 11) != *(short*)((nint)ReadParams + 11))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 13) != *(short*)((nint)ReadParams + 13))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 10) != *(sbyte*)((nint)ReadParams + 10))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 816) != *(sbyte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 822) != *(sbyte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 819) != *(sbyte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 818) != *(sbyte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 817) != *(sbyte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 820) != *(sbyte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 821) != *(sbyte*)((nint)ReadParams + 821))
        {
            return 0;
        }

        return *(sbyte*)((nint)WrittenParams + 893) != *(sbyte*)((nint)ReadParams + 893) ? 0 : 1;
    }

    /// <summary>
    /// The card is woken and selected only when De620AuthenticateKeyA fails for this block. The
    /// return is false if wakeup fails twice or if De620AuthenticateKeyB fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool De620Authenticate(Belvidor.DE620MIFDESCLASS* self, sbyte block, int* OutLen, sbyte* buff)
    {
        var success = true;
        if (!De620AuthenticateKeyA(self, block))
        {
            var wakeupStatus = DEA_Wakeup_Req(*(int*)((nint)self + 116), OutLen, (byte*)buff);
            if (wakeupStatus != 0)
            {
                // A single failed wakeup is retried once before the attempt counts as a failure.
                var retryStatus = DEA_Wakeup_Req(*(int*)((nint)self + 116), OutLen, (byte*)buff);
                if (retryStatus != 0)
                {
                    success = false;
                }
            }

            // Anti-collision/select is still run after a failed wakeup, and its status is not
            // checked.
            DEA_AntiSelLevel(*(int*)((nint)self + 116), OutLen, (byte*)buff);
            if (!De620AuthenticateKeyB(self, block))
            {
                success = false;
            }

            *(sbyte*)((nint)self + 70) = 1;
        }

        return success;
    }

    internal static unsafe void MarshalFree(msclr.interop.details.dc* self)
    {
        Deallocate(*(int*)((nint)self + 0));
    }

    /// <summary>
    /// In this narrow string layout, the length is at +16 and the capacity at +20. A capacity of 16
    /// or more means the text is on the heap, and its pointer is at +0; otherwise the text is
    /// inline at +0.
    /// </summary>
    internal static unsafe sbyte* StringCStr(std.bi* self)
    {
        var result = (sbyte*)self;
        if ((uint)(*(int*)((nint)self + 20)) >= 16u)
        {
            result = (sbyte*)(*(int*)((nint)self + 0));
        }

        return result;
    }

    internal static unsafe std.bi* StringAssign(std.bi* self, std.bi* _Right)
    {
        sbyte* ptr = (sbyte*)_Right;
        if (unchecked((uint)(*(int*)((nint)_Right + 20))) > 15u)
        {
            ptr = (sbyte*)(*(int*)((nint)_Right + 0));
        }

        return StringAssign(self, ptr, unchecked((uint)(*(int*)((nint)_Right + 16))));
    }

    /// <summary>
    /// Writes the decimal digits of _UVal backwards, ending just before _RNext, and returns the
    /// first digit. For example, 305 writes '3','0','5' and returns a pointer three bytes back.
    /// Zero still writes one '0'. The caller must leave room for up to 10 digits.
    /// </summary>
    internal static unsafe sbyte* WriteDigitsBackward(sbyte* _RNext, uint _UVal)
    {
        var value = _UVal;
        do
        {
            _RNext = _RNext - 1;
            var quotient = value / 10u;
            *_RNext = (sbyte)(value - quotient * 10u + 48u);
            value = quotient;
        }
        while (value != 0u);

        return _RNext;
    }

    /// <summary>
    /// This sets the length and writes the terminator at the new end. _Newsize must not exceed the
    /// current capacity, because the buffer is not grown here.
    /// </summary>
    internal static unsafe void StringSetLength(std.bi* self, uint _Newsize)
    {
        *(int*)((nint)self + 16) = (int)_Newsize;
        sbyte* ptr = (sbyte*)self;
        if ((uint)(*(int*)((nint)self + 20)) > 15u)
        {
            ptr = (sbyte*)(*(int*)((nint)self + 0));
        }

        *(sbyte*)((nint)ptr + (int)_Newsize) = 0;
    }

    internal static unsafe Belvidor.ELOCKCLASS* ElockInit(Belvidor.ELOCKCLASS* self)
    {
        *(sbyte*)((nint)self + 119) = 0;
        return self;
    }

    /// <summary>
    /// Runs five steps in order and stops at the first one that returns 0, returning its position
    /// from 1 to 5. A return of 0 means every step passed.
    /// </summary>
    internal static unsafe int ElockRead(Belvidor.ELOCKCLASS* self, Valtabex1* ELPRO, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        var result = ElockReadConfiguration(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 1;
        }

        result = ElockReadCodes(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 2;
        }

        result = ElockReadState(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 3;
        }

        result = ElockReadClock(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 4;
        }

        result = ElockReadOpening(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 5;
        }

        return 0;
    }

    internal static unsafe int ElockWrite(Belvidor.ELOCKCLASS* self, Valtabex1* ELPRO, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        // When the byte at offset 14 is below 5, the function returns 1 before any step runs. The
        // three steps after it report failures as 2 to 4.
        if (*(sbyte*)((nint)ELPRO + 14) < 5)
        {
            return 1;
        }

        var result = ElockWriteConfiguration(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 2;
        }

        result = ElockWriteCodes(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 3;
        }

        result = ElockWriteOpening(self, ELPRO, Conn, n);
        if (result == 0)
        {
            return 4;
        }

        return 0;
    }

    /// <summary>
    /// Returns 0 when the written and read-back lock settings match. Otherwise it returns the code
    /// (1 to 31) of the first field that differs, so the check order sets which code is seen.
    /// </summary>
    internal static unsafe int ElockCompare(Belvidor.ELOCKCLASS* self, int idElock, Valtabex1* WrittenParams, Valtabex1* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 3) != *(sbyte*)((nint)ReadParams + 3))
        {
            return 1;
        }

        var readMode = *(sbyte*)((nint)ReadParams + 5);
        if (*(sbyte*)((nint)WrittenParams + 5) != readMode)
        {
            return 2;
        }

        if (*(sbyte*)((nint)WrittenParams + 8) != *(sbyte*)((nint)ReadParams + 8))
        {
            return 3;
        }

        if (*(int*)((nint)WrittenParams + 48) != *(int*)((nint)ReadParams + 48))
        {
            return 4;
        }

        if (*(sbyte*)((nint)WrittenParams + 52) != *(sbyte*)((nint)ReadParams + 52))
        {
            return 5;
        }

        if (*(sbyte*)((nint)WrittenParams + 53) != *(sbyte*)((nint)ReadParams + 53))
        {
            return 6;
        }

        if (*(sbyte*)((nint)WrittenParams + 55) != *(sbyte*)((nint)ReadParams + 55))
        {
            return 7;
        }

        if (*(sbyte*)((nint)WrittenParams + 6) != *(sbyte*)((nint)ReadParams + 6))
        {
            return 8;
        }

        if (*(sbyte*)((nint)WrittenParams + 7) != *(sbyte*)((nint)ReadParams + 7))
        {
            return 9;
        }

        if (*(int*)((nint)WrittenParams + 44) != *(int*)((nint)ReadParams + 44))
        {
            return 10;
        }

        if (*(int*)((nint)WrittenParams + 20) != *(int*)((nint)ReadParams + 20))
        {
            return 11;
        }

        if (*(int*)((nint)WrittenParams + 24) != *(int*)((nint)ReadParams + 24))
        {
            return 12;
        }

        if (*(int*)((nint)WrittenParams + 36) != *(int*)((nint)ReadParams + 36))
        {
            return 13;
        }

        if (*(int*)((nint)WrittenParams + 40) != *(int*)((nint)ReadParams + 40))
        {
            return 14;
        }

        if (*(int*)((nint)WrittenParams + 28) != *(int*)((nint)ReadParams + 28))
        {
            return 15;
        }

        // The 4-byte field at offset 65 is compared only when the read-back mode byte is 0.
        if (readMode == 0 && *(int*)((nint)WrittenParams + 65) != *(int*)((nint)ReadParams + 65))
        {
            return 16;
        }

        if (*(int*)((nint)WrittenParams + 57) != *(int*)((nint)ReadParams + 57))
        {
            return 17;
        }

        if (*(int*)((nint)WrittenParams + 61) != *(int*)((nint)ReadParams + 61))
        {
            return 18;
        }

        if (*(sbyte*)((nint)WrittenParams + 9) != *(sbyte*)((nint)ReadParams + 9))
        {
            return 19;
        }

        if (*(sbyte*)((nint)WrittenParams + 10) != *(sbyte*)((nint)ReadParams + 10))
        {
            return 20;
        }

        if (*(sbyte*)((nint)WrittenParams + 11) != *(sbyte*)((nint)ReadParams + 11))
        {
            return 21;
        }

        if (*(sbyte*)((nint)WrittenParams + 12) != *(sbyte*)((nint)ReadParams + 12))
        {
            return 22;
        }

        if (*(sbyte*)((nint)WrittenParams + 14) != *(sbyte*)((nint)ReadParams + 14))
        {
            return 23;
        }

        if (*(sbyte*)((nint)WrittenParams + 15) != *(sbyte*)((nint)ReadParams + 15))
        {
            return 24;
        }

        if (*(ushort*)((nint)WrittenParams + 16) != *(ushort*)((nint)ReadParams + 16))
        {
            return 25;
        }

        if (*(ushort*)((nint)WrittenParams + 18) != *(ushort*)((nint)ReadParams + 18))
        {
            return 26;
        }

        // Lock type 4 has five more byte fields, with failure codes 27 to 31.
        if (idElock == 4)
        {
            if (*(sbyte*)((nint)WrittenParams + 89) != *(sbyte*)((nint)ReadParams + 89))
            {
                return 27;
            }

            if (*(sbyte*)((nint)WrittenParams + 92) != *(sbyte*)((nint)ReadParams + 92))
            {
                return 28;
            }

            if (*(sbyte*)((nint)WrittenParams + 91) != *(sbyte*)((nint)ReadParams + 91))
            {
                return 29;
            }

            if (*(sbyte*)((nint)WrittenParams + 90) != *(sbyte*)((nint)ReadParams + 90))
            {
                return 30;
            }

            if (*(sbyte*)((nint)WrittenParams + 93) != *(sbyte*)((nint)ReadParams + 93))
            {
                return 31;
            }
        }

        return 0;
    }

    internal static unsafe void ElockNibbleText(Belvidor.ELOCKCLASS* self, sbyte* @in, sbyte* @out, int size)
    {
        int j;
        for (int i = 0; i < size; i++)
        {
            *(sbyte*)(i * 2 + (nint)@out) = (sbyte)(*(sbyte*)((nint)@in + i) >> 4 & 15 | 48);
            j = i * 2 + 1;
            *(sbyte*)((nint)@out + j) = (sbyte)(*(sbyte*)((nint)@in + i) & 15 | 48);
        }
    }

    internal static unsafe void IFileStreamFree(std.eh* self)
    {
        std.eh* ptr = (std.eh*)((nint)self + 104);
        IFileStreamFreeBuffer(ptr);
        StreamBaseFree((std.bo*)ptr);
    }

    /// <summary>
    /// The wide string layout switches to a heap pointer at capacity 8 or more, because only 8
    /// two-byte characters fit inline.
    /// </summary>
    internal static unsafe char* WStringCStr(std.bj* self)
    {
        char* result = (char*)self;
        if ((uint)(*(int*)((nint)self + 20)) >= 8u)
        {
            result = (char*)(*(int*)((nint)self + 0));
        }

        return result;
    }

    /// <summary>
    /// Returns an iterator one past the last character (data + length).
    /// </summary>
    internal static unsafe std.ee* StringEnd(std.bi* self, std.ee* iterator)
    {
        sbyte* ptr = (sbyte*)self;
        if ((uint)(*(int*)((nint)self + 20)) >= 16u)
        {
            ptr = (sbyte*)(*(int*)((nint)self + 0));
        }

        *(int*)iterator = (int)(*(int*)((nint)self + 16) + (nint)ptr);
        return iterator;
    }

    /// <summary>
    /// If the locale's conversion facet does no conversion, the stored facet is set to 0 so that
    /// byte I/O goes straight to the file. Otherwise the facet is kept and the buffer is
    /// reinitialised.
    /// </summary>
    internal static unsafe void FileBufInitConversion(std.ei* self, std.locale* _Loc)
    {
        var facet = LocaleConversionFacet(_Loc);
        if (CodecvtNoConversion(facet))
        {
            *(int*)((nint)self + 56) = 0;
        }
        else
        {
            *(int*)((nint)self + 56) = (int)facet;
            StreamBufReset((std.bn*)self);
        }
    }

    /// <summary>
    /// setvbuf mode 4 (unbuffered) is used only when both the buffer and the count are empty;
    /// otherwise mode 0 (full buffering) is used. This returns null when no file is open or when
    /// setvbuf fails.
    /// </summary>
    internal static unsafe std.bn* FileBufSetBuffer(std.ei* self, sbyte* _Buffer, long _Count)
    {
        var file = *(int*)((nint)self + 76);
        if (file != 0 && setvbuf((uint)file, _Buffer, unchecked((_Buffer != null || _Count != 0L) ? 0 : 4), (uint)_Count) == 0)
        {
            FileBufInit(self, *(int*)((nint)self + 76), (std.ei._Initfl)1);
            return (std.bn*)self;
        }

        return null;
    }

    /// <summary>
    /// This puts back one character. It first steps the get pointer back if the previous byte
    /// matches, or for -1, in which case it returns 0.
    /// </summary>
    internal static unsafe int FileBufPutBack(std.ei* self, int _Meta)
    {
        if (StreamBufReadPos((std.bn*)self) != null)
        {
            var next = StreamBufReadStart((std.bn*)self);
            if ((nuint)(nint)next < (nuint)(nint)StreamBufReadPos((std.bn*)self))
            {
                if (_Meta == -1 || *(byte*)((nint)StreamBufReadPos((std.bn*)self) - 1) == _Meta)
                {
                    StreamBufStepBack((std.bn*)self);
                    var result = _Meta;
                    if (_Meta == -1)
                    {
                        result = 0;
                    }

                    return result;
                }
            }
        }

        var file = *(int*)((nint)self + 76);
        if (file != 0 && _Meta != -1)
        {
            // ungetc is used only when no conversion facet is set, since with a facet the buffered
            // bytes are not the file's bytes.
            if (*(int*)((nint)self + 56) == 0 && ungetc((byte)_Meta, (_iobuf*)(uint)file) != -1)
            {
                return _Meta;
            }

            var ptr = (std.ei*)((nint)self + 60);
            // In the fallback, the character is put into the one-byte buffer at +60. This is
            // refused if that buffer is already the active get area, so only one character can be
            // held there.
            if ((nint)StreamBufReadPos((std.bn*)self) != (nint)ptr)
            {
                *(sbyte*)ptr = (sbyte)_Meta;
                FileBufUsePutBack(self);
                return _Meta;
            }
        }

        return unchecked((int)0xFFFFFFFFu);
    }

    /// <summary>
    /// This and FileBufLock lock or unlock the file only when one is open, and they must be called as a
    /// pair.
    /// </summary>
    internal static unsafe void FileBufUnlock(std.ei* self)
    {
        var file = *(int*)((nint)self + 76);
        if (file != 0)
        {
            _unlock_file((uint)file);
        }
    }

    internal static unsafe void FileBufLock(std.ei* self)
    {
        var file = *(int*)((nint)self + 76);
        if (file != 0)
        {
            _lock_file((uint)file);
        }
    }

    internal static unsafe void ayp(std.bp* self)
    {
    }

    internal static unsafe void ays(std.bs._Bxty* self)
    {
    }

    internal static unsafe sbyte* StringData(std.bi* self)
    {
        sbyte* result = (sbyte*)self;
        if ((uint)(*(int*)((nint)self + 20)) >= 16u)
        {
            result = (sbyte*)(*(int*)((nint)self + 0));
        }

        return result;
    }

    /// <summary>
    /// Saves the current get area at +80 and +84, unless it is already the one-byte buffer, and
    /// then switches to the single byte at +60.
    /// </summary>
    internal static unsafe void FileBufUsePutBack(std.ei* self)
    {
        var ptr = (std.ei*)((nint)self + 60);
        if ((nint)StreamBufReadStart((std.bn*)self) != (nint)ptr)
        {
            *(int*)((nint)self + 80) = (int)StreamBufReadStart((std.bn*)self);
            *(int*)((nint)self + 84) = (int)StreamBufReadEnd((std.bn*)self);
        }

        StreamBufSetReadArea((std.bn*)self, (sbyte*)ptr, (sbyte*)ptr, (sbyte*)((nint)self + 61));
    }

    /// <summary>
    /// Restores the get area saved by FileBufUsePutBack, but only while the one-byte buffer is active.
    /// </summary>
    internal static unsafe void FileBufRestoreReadArea(std.ei* self)
    {
        if ((nint)StreamBufReadStart((std.bn*)self) == (nint)self + 60)
        {
            var saveval = *(int*)((nint)self + 80);
            StreamBufSetReadArea((std.bn*)self, (sbyte*)saveval, (sbyte*)saveval, (sbyte*)(*(int*)((nint)self + 84)));
        }
    }

    /// <summary>
    /// Returns an iterator to the first character.
    /// </summary>
    internal static unsafe std.ej* StringBegin(std.bi* self, std.ej* iterator)
    {
        sbyte* ptr = (sbyte*)self;
        if ((uint)(*(int*)((nint)self + 20)) >= 16u)
        {
            ptr = (sbyte*)(*(int*)((nint)self + 0));
        }

        *(int*)iterator = (int)ptr;
        return iterator;
    }

    /// <summary>
    /// Writes exactly the stored length to the stream, so embedded zero bytes are written too.
    /// </summary>
    internal static unsafe std.bl* OStreamWriteString(std.bl* _Ostr, std.bi* _Str)
    {
        sbyte* _Ptr;
        var length = *(int*)((nint)_Str + 16);
        _Ptr = (sbyte*)_Str;
        if ((uint)(*(int*)((nint)_Str + 20)) > 15u)
        {
            _Ptr = (sbyte*)(*(int*)((nint)_Str + 0));
        }

        return OStreamWrite(_Ostr, _Ptr, unchecked((uint)length));
    }

    /// <summary>
    /// The largest length reported for wide strings is 2147483646.
    /// </summary>
    internal static unsafe uint WStringMaxSize(std.bj* self)
    {
        return 2147483646u;
    }

    /// <summary>
    /// This allocates room for _Count two-byte characters. A zero count gives null, and no
    /// allocation is made.
    /// </summary>
    internal static unsafe char* AllocateWChars(std.bw* self, uint _Count)
    {
        // If _Count is above 2^31-1, doubling it would wrap, so the size is forced to
        // uint.MaxValue and the allocation fails.
        uint byteCount = _Count << 1;
        if (_Count > 2147483647u)
        {
            byteCount = uint.MaxValue;
        }

        void* memoryBlock;
        // Blocks of 4096 bytes or more use the 32-byte-aligned path in AllocateAligned. Smaller blocks come
        // from plain new, so freeing must follow the same size threshold.
        if (byteCount >= 4096u)
        {
            memoryBlock = AllocateAligned(byteCount);
        }
        else if (byteCount != 0)
        {
            memoryBlock = @new(byteCount);
        }
        else
        {
            memoryBlock = null;
        }

        return (char*)memoryBlock;
    }
}
