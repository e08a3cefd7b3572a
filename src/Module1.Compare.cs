using System.Runtime.InteropServices;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Returns 1 when all compared fields match and 0 at the first mismatch. Bytes 3, 5, 6 to 14,
    /// 19 to 29 and 816 to 822 are compared, while byte 4 and bytes 15 to 18 are not.
    /// </summary>
    internal static unsafe int MifareCompareConfig(MIFARECLASS* self, Mifare1* WrittenParams, Mifare1* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 3u) != *(sbyte*)((nint)ReadParams + 3u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5u) != *(sbyte*)((nint)ReadParams + 5u))
        {
            return 0;
        }

        // Multi-byte fields are read at odd offsets such as 19 and 23, so the reads are not
        // aligned.
        if (*(int*)((nint)WrittenParams + 19) != *(int*)((nint)ReadParams + 19))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 23) != *(short*)((nint)ReadParams + 23))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 29) != *(byte*)((nint)ReadParams + 29))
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

        if (*(byte*)((nint)WrittenParams + 816) != *(byte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 822) != *(byte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 819) != *(byte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 818) != *(byte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 817) != *(byte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 820) != *(byte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 821) != *(byte*)((nint)ReadParams + 821))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Compares the seven bytes from 449 to 455, with 454 and 455 read as one short. Returns 1 on
    /// match and 0 on mismatch.
    /// </summary>
    internal static unsafe int MifareCompareClock(MIFARECLASS* self, Mifare1* WrittenParams, Mifare1* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 449u) != *(sbyte*)((nint)ReadParams + 449u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 450u) != *(sbyte*)((nint)ReadParams + 450u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 451u) != *(sbyte*)((nint)ReadParams + 451u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 452u) != *(sbyte*)((nint)ReadParams + 452u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 453u) != *(sbyte*)((nint)ReadParams + 453u))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 454) != *(short*)((nint)ReadParams + 454))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Writes two characters per input byte, high nibble first, each as the nibble OR 48. For
    /// example 0x3A gives '3' then ':', so nibbles above 9 come out as ':' to '?'. The output needs
    /// 2*size bytes and gets no terminator.
    /// </summary>
    internal static unsafe void MifareNibbleText(MIFARECLASS* self, sbyte* @in, sbyte* @out, int size)
    {
        for (int i = 0; i < size; i++)
        {
            *(sbyte*)(i * 2 + (nint)@out) = (sbyte)(*(sbyte*)((nint)@in + i) >> 4 & 15 | 48);
            *(sbyte*)((nint)@out + i * 2 + 1) = (sbyte)(*(sbyte*)((nint)@in + i) & 15 | 48);
        }
    }

    /// <summary>
    /// Converts one line in place from hex digits to values 0 to 15. Only '0' to '9' and upper-case
    /// 'A' to 'F' are accepted, and the line must end in a line feed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DecodeHexLine(ProgClass* self, sbyte* Line)
    {
        while (true)
        {
            sbyte ch = *Line;
            // A line feed as the first character fails here, so an empty line returns false. A
            // carriage return also fails this check.
            if (ch < 48 || ch > 70)
            {
                return false;
            }

            if (ch > 57 && ch < 65)
            {
                return false;
            }

            ch = (sbyte)((ch - 48) & 255);
            if (ch > 9)
            {
                // Letters sit 7 codes above '9'+1. For example 'B' (66) gives 66-48=18, then
                // 18-7=11.
                ch = (sbyte)((ch - 7) & 255);
            }

            *Line = ch;
            Line++;
            // The line feed is only checked after a digit has been converted, and it is never
            // overwritten.
            if (*Line == 10)
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Compares a NUL-terminated string with the object's characters and length and returns true
    /// only on an exact byte match. Two empty strings are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(std.bi* self, sbyte* _Ptr)
    {
        byte first = (byte)(*_Ptr);
        sbyte* end = _Ptr;
        if (first != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }

        int length = (int)(end - _Ptr);
        sbyte* data = (sbyte*)self;
        // When the int at offset 20 is 16 or more, the characters are reached through the pointer
        // stored at offset 0; otherwise they lie in place at offset 0.
        if (16u <= (uint)(*(int*)((nint)self + 20u)))
        {
            data = (sbyte*)(*(nint*)self);
        }

        // The int at offset 16 is the length, and a different length returns false before any byte
        // is read.
        uint size = (uint)(*(int*)((nint)self + 16u));
        if (size != length)
        {
            return false;
        }

        uint remaining = size;
        sbyte* other = _Ptr;
        if (remaining == 0)
        {
            return true;
        }

        byte left = (byte)(*data);
        byte right = first;
        if (left < right)
        {
            return false;
        }

        // The offset lets one index walk both strings. Either ordering of a differing byte returns
        // false.
        nint offset = (nint)(data - _Ptr);
        while (true)
        {
            if (left > right)
            {
                return false;
            }

            if (remaining == 1)
            {
                return true;
            }

            remaining--;
            other++;
            left = *(byte*)(offset + (nint)other);
            right = (byte)(*other);
            if (left < right)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Fills fixed bytes from offset 111 to 119 and returns self so the call can be used as an
    /// initializer.
    /// </summary>
    internal static unsafe RD200MIFARECLASS* Rd200Init(RD200MIFARECLASS* self)
    {
        *(int*)((nint)self + 111u) = 0;
        *(sbyte*)((nint)self + 115u) = -1;
        *(sbyte*)((nint)self + 116u) = 7;
        *(sbyte*)((nint)self + 117u) = -128;
        *(sbyte*)((nint)self + 118u) = 105;
        *(sbyte*)((nint)self + 119u) = 0;
        return self;
    }

    internal static unsafe int Rd200OpenCard(RD200MIFARECLASS* self, T2* TAG, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        // The request result is not checked; only the select result decides whether blocks are
        // moved.
        Rd200RequestCard(self, TAG, Conn, n);
        if (Rd200SelectCard(self, TAG, Conn, n) == 0)
        {
            Sleep(150u);
            // Returns 117 or 86 when a move fails. A nonzero select result skips the moves and
            // still returns 0.
            if (Rd200MoveBlock(self, TAG, Conn, n, 3, 0, 1) == 0)
            {
                return 117;
            }

            if (Rd200MoveBlock(self, TAG, Conn, n, 32, 0, 1) == 0)
            {
                return 86;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns the select status when the select fails, a negative move status when both variants
    /// fail, and otherwise the status of the last move.
    /// </summary>
    internal static unsafe int Rd200WriteCard(RD200MIFARECLASS* self, T2* TAG, R* ExpirationDate, R* ActivationDate, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        Rd200SetDirection(self, TAG, 0, 0, Conn, n);
        Rd200RequestCard(self, TAG, Conn, n);
        int status = Rd200SelectCard(self, TAG, Conn, n);
        if (status == 0)
        {
            Sleep(150u);
            int attempt = 0;
            // Runs attempts 0, 1 and 2. Each attempt first tries the move with 1 as its last
            // argument and falls back to 0 on a negative result; when both are negative the loop
            // stops early.
            while (true)
            {
                status = Rd200MoveBlock(self, TAG, Conn, n, CardSector, attempt, 1);
                if (status < 0)
                {
                    status = Rd200MoveBlock(self, TAG, Conn, n, CardSector, attempt, 0);
                    if (status < 0)
                    {
                        break;
                    }
                }

                attempt++;
                if (attempt > 2)
                {
                    break;
                }
            }
        }

        return status;
    }

    /// <summary>
    /// Returns 1 on match and 0 on mismatch. The dates are compared only when bit 32 of the flag
    /// byte at offset 70 is set.
    /// </summary>
    internal static unsafe int Rd200CompareCard(RD200MIFARECLASS* self, T2* WrittenTAG, R* WrittenExpirationDate, R* WrittenActivationDate, T2* ReadTAG, R* ReadExpirationDate, R* ReadActivationDate)
    {
        if (*(int*)((nint)WrittenTAG + 52u) != *(int*)((nint)ReadTAG + 52u))
        {
            return 0;
        }

        if (*(int*)((nint)WrittenTAG + 48u) != *(int*)((nint)ReadTAG + 48u))
        {
            return 0;
        }

        if (*(int*)((nint)WrittenTAG + 40u) != *(int*)((nint)ReadTAG + 40u))
        {
            return 0;
        }

        sbyte writtenFlags = *(sbyte*)((nint)WrittenTAG + 70u);
        sbyte readFlags = *(sbyte*)((nint)ReadTAG + 70u);
        if (writtenFlags != readFlags)
        {
            return 0;
        }

        // By this point both flag bytes are equal, so the bit test gives the same answer for
        // either side. Only bytes 1, 2, 3, 5, 6 and 7 of each date are compared.
        if ((byte)(writtenFlags & 32) != 0 && (byte)(readFlags & 32) != 0)
        {
            if (*(sbyte*)((nint)WrittenExpirationDate + 3u) != *(sbyte*)((nint)ReadExpirationDate + 3u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenExpirationDate + 5u) != *(sbyte*)((nint)ReadExpirationDate + 5u))
            {
                return 0;
            }

            if (*(short*)((nint)WrittenExpirationDate + 6u) != *(short*)((nint)ReadExpirationDate + 6u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenExpirationDate + 2u) != *(sbyte*)((nint)ReadExpirationDate + 2u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenExpirationDate + 1u) != *(sbyte*)((nint)ReadExpirationDate + 1u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenActivationDate + 3u) != *(sbyte*)((nint)ReadActivationDate + 3u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenActivationDate + 5u) != *(sbyte*)((nint)ReadActivationDate + 5u))
            {
                return 0;
            }

            if (*(short*)((nint)WrittenActivationDate + 6u) != *(short*)((nint)ReadActivationDate + 6u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenActivationDate + 2u) != *(sbyte*)((nint)ReadActivationDate + 2u))
            {
                return 0;
            }

            if (*(sbyte*)((nint)WrittenActivationDate + 1u) != *(sbyte*)((nint)ReadActivationDate + 1u))
            {
                return 0;
            }
        }

        return 1;
    }

    /// <summary>
    /// Same field set as MifareCompareConfig, plus the int at 875 checked first and the byte at 893
    /// checked last. Returns 1 on match and 0 on mismatch.
    /// </summary>
    internal static unsafe int Rd200CompareParams(RD200MIFARECLASS* self, Tr_Parameters* WrittenParams, Tr_Parameters* ReadParams)
    {
        if (*(int*)((nint)WrittenParams + 875) != *(int*)((nint)ReadParams + 875))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 3u) != *(sbyte*)((nint)ReadParams + 3u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5u) != *(sbyte*)((nint)ReadParams + 5u))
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

        if (*(byte*)((nint)WrittenParams + 29) != *(byte*)((nint)ReadParams + 29))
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

        if (*(byte*)((nint)WrittenParams + 816) != *(byte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 822) != *(byte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 819) != *(byte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 818) != *(byte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 817) != *(byte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 820) != *(byte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 821) != *(byte*)((nint)ReadParams + 821))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 893) == *(sbyte*)((nint)ReadParams + 893))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Reads a Mifare1 and a Tr_Parameters at the same offsets, so both types must keep the same
    /// layout up to offset 822.
    /// </summary>
    internal static unsafe int Rd200CompareLockParams(RD200MIFARECLASS* self, Mifare1* WrittenParams, Tr_Parameters* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 3u) != *(sbyte*)((nint)ReadParams + 3u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5u) != *(sbyte*)((nint)ReadParams + 5u))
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

        if (*(byte*)((nint)WrittenParams + 29) != *(byte*)((nint)ReadParams + 29))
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

        if (*(byte*)((nint)WrittenParams + 816) != *(byte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 822) != *(byte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 819) != *(byte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 818) != *(byte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 817) != *(byte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 820) != *(byte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 821) == *(byte*)((nint)ReadParams + 821))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Adds byte 893 and bytes 915 to 927 to the MifareCompareConfig set. The shorts at 915 to 923
    /// and the bytes at 925 to 927 cover that range without a gap.
    /// </summary>
    internal static unsafe int Rd200CompareOpeningParams(RD200MIFARECLASS* self, Tr_Parameters* WrittenParams, Tr_Parameters* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 3u) != *(sbyte*)((nint)ReadParams + 3u))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 5u) != *(sbyte*)((nint)ReadParams + 5u))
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

        if (*(byte*)((nint)WrittenParams + 29) != *(byte*)((nint)ReadParams + 29))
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

        if (*(byte*)((nint)WrittenParams + 816) != *(byte*)((nint)ReadParams + 816))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 822) != *(byte*)((nint)ReadParams + 822))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 819) != *(byte*)((nint)ReadParams + 819))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 818) != *(byte*)((nint)ReadParams + 818))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 817) != *(byte*)((nint)ReadParams + 817))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 820) != *(byte*)((nint)ReadParams + 820))
        {
            return 0;
        }

        if (*(byte*)((nint)WrittenParams + 821) != *(byte*)((nint)ReadParams + 821))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 893) != *(sbyte*)((nint)ReadParams + 893))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 923) != *(short*)((nint)ReadParams + 923))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 927) != *(sbyte*)((nint)ReadParams + 927))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 915) != *(short*)((nint)ReadParams + 915))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 917) != *(short*)((nint)ReadParams + 917))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 919) != *(short*)((nint)ReadParams + 919))
        {
            return 0;
        }

        if (*(short*)((nint)WrittenParams + 921) != *(short*)((nint)ReadParams + 921))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 925) != *(sbyte*)((nint)ReadParams + 925))
        {
            return 0;
        }

        if (*(sbyte*)((nint)WrittenParams + 926) == *(sbyte*)((nint)ReadParams + 926))
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// -1 marks a port with no open handle.
    /// </summary>
    internal static unsafe SerialPort* SerialInit(SerialPort* self)
    {
        *(int*)self = -1;
        return self;
    }

    internal static unsafe void SerialFree(SerialPort* self)
    {
        // The handle is kept as a 32-bit int, and -1 reads as uint.MaxValue here.
        uint handle = (uint)(*(int*)self);
        if (handle != uint.MaxValue)
        {
            // Resetting to -1 after closing means a second call does not close the handle again.
            // SerialFree and SerialClose do the same thing.
            CloseHandle((void*)handle);
        }

        *(int*)self = -1;
    }

    internal static unsafe void SerialClose(SerialPort* self)
    {
        uint handle = (uint)(*(int*)self);
        if (handle != uint.MaxValue)
        {
            CloseHandle((void*)handle);
        }

        *(int*)self = -1;
    }

    internal static unsafe void SerialPurge(SerialPort* self)
    {
        PurgeComm((void*)(*(int*)self), 12u);
    }

    internal static unsafe void AllocTagTable()
    {
        // The table has a fixed byte size, so the number of entries it can hold is limited by that
        // size.
        tags = (TagsProp*)Allocate(16500u);
    }

    /// <summary>
    /// Hands out the module-wide table itself together with tagCount, so every caller sees the same
    /// entries.
    /// </summary>
    internal static unsafe TagsProp* TagTable(SQLite_OP* self, int* tagsCount)
    {
        *tagsCount = tagCount;
        return tags;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FindTagsByOf(SQLite_OP* self, sbyte* dir, int of, sbyte* uidBytes)
    {
        int found = UidDbFindTags(self, dir, of, uidBytes);
        byte hasTags;
        if (found != 0)
        {
            // tagCount is read after the lookup, so the result uses whatever count the lookup left
            // behind. It is true only when the lookup returns nonzero and the count is positive.
            hasTags = ((0 < tagCount) ? ((byte)1) : ((byte)0));
        }
        else
        {
            hasTags = 0;
        }

        return hasTags != 0;
    }

    /// <summary>
    /// Steps run in a fixed order and stop at the first one that returns 0. The result 1 to 5 names
    /// the failed step, and 0 means every step succeeded. When skipTronicRead is set, nothing is
    /// read and 0 is still returned.
    /// </summary>
    internal static unsafe int TronicReadLock(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        int result = 0;
        if (!skipTronicRead)
        {
            if (TronicReadConfiguration(self, TCPRO, Conn, n) == 0)
            {
                result = 1;
            }
            else
            {
                if (TronicReadCodes(self, TCPRO, Conn, n) == 0)
                {
                    result = 2;
                }
                else
                {
                    if (TronicReadState(self, TCPRO, Conn, n) == 0)
                    {
                        result = 3;
                    }
                    else
                    {
                        int status = TronicReadClock(self, TCPRO, Conn, n);
                        if (status == 0)
                        {
                            result = 4;
                        }
                        else
                        {
                            int lastStatus = TronicReadOpening(self, TCPRO, Conn, n);
                            result = lastStatus == 0 ? 5 : 0;
                        }
                    }
                }
            }
        }

        return result;
    }

    internal static unsafe int TronicWritePro(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        // A value below 5 in byte 14 rejects the write with 1 before anything is sent.
        if (*(sbyte*)((nint)TCPRO + 14L) < 5)
        {
            return 1;
        }

        if (TronicWriteConfiguration(self, TCPRO, Conn, n) == 0)
        {
            return 2;
        }

        if (TronicWriteCodes(self, TCPRO, Conn, n) == 0)
        {
            return 3;
        }

        // Returns 2, 3 or 4 for the first failed write and 0 when all three succeed.
        int status = TronicWriteOpening(self, TCPRO, Conn, n);
        return (status == 0) ? 4 : 0;
    }

    /// <summary>
    /// Reads configuration, codes and opening only, with no state or clock. Returns 1 to 3 for the
    /// first failed read and 0 on success.
    /// </summary>
    internal static unsafe int TronicReadSettings(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (TronicReadConfiguration(self, TCPRO, Conn, n) == 0)
        {
            return 1;
        }

        if (TronicReadCodes(self, TCPRO, Conn, n) == 0)
        {
            return 2;
        }

        int status = TronicReadOpening(self, TCPRO, Conn, n);
        return (status == 0) ? 3 : 0;
    }

    /// <summary>
    /// Same as TronicWritePro without the opening step.
    /// </summary>
    internal static unsafe int TronicWriteSlim(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (*(sbyte*)((nint)TCPRO + 14L) < 5)
        {
            return 1;
        }

        if (TronicWriteConfiguration(self, TCPRO, Conn, n) == 0)
        {
            return 2;
        }

        int status = TronicWriteCodes(self, TCPRO, Conn, n);
        return (status == 0) ? 3 : 0;
    }

    /// <summary>
    /// Same nibble encoding as MifareNibbleText: two characters per byte, nibble OR 48, and no
    /// terminator.
    /// </summary>
    internal static unsafe void TronicNibbleText(TRONICCLASS* self, sbyte* @in, sbyte* @out, int size)
    {
        for (int i = 0; i < size; i++)
        {
            *(sbyte*)(i * 2 + (nint)@out) = (sbyte)(*(sbyte*)((nint)@in + i) >> 4 & 15 | 48);
            *(sbyte*)((nint)@out + i * 2 + 1) = (sbyte)(*(sbyte*)((nint)@in + i) & 15 | 48);
        }
    }

    /// <summary>
    /// Unlike the Mifare comparers, 0 here means equal and a nonzero result is the number of the
    /// first field that differs.
    /// </summary>
    internal static unsafe int TronicComparePro(TRONICCLASS* self, Valtabex1* WrittenParams, Valtabex1* ReadParams)
    {
        if (*(sbyte*)((nint)WrittenParams + 3u) != *(sbyte*)((nint)ReadParams + 3u))
        {
            return 1;
        }

        sbyte readType = *(sbyte*)((nint)ReadParams + 5u);
        if (*(sbyte*)((nint)WrittenParams + 5) != readType)
        {
            return 2;
        }

        if (*(sbyte*)((nint)WrittenParams + 8u) != *(sbyte*)((nint)ReadParams + 8u))
        {
            return 3;
        }

        if (*(int*)((nint)WrittenParams + 48) != *(int*)((nint)ReadParams + 48))
        {
            return 4;
        }

        if (*(sbyte*)((nint)WrittenParams + 52u) != *(sbyte*)((nint)ReadParams + 52u))
        {
            return 5;
        }

        if (*(sbyte*)((nint)WrittenParams + 53u) != *(sbyte*)((nint)ReadParams + 53u))
        {
            return 6;
        }

        if (*(sbyte*)((nint)WrittenParams + 55u) != *(sbyte*)((nint)ReadParams + 55u))
        {
            return 7;
        }

        if (*(sbyte*)((nint)WrittenParams + 6u) != *(sbyte*)((nint)ReadParams + 6u))
        {
            return 9;
        }

        if (*(sbyte*)((nint)WrittenParams + 7u) != *(sbyte*)((nint)ReadParams + 7u))
        {
            return 10;
        }

        if (*(int*)((nint)WrittenParams + 44) != *(int*)((nint)ReadParams + 44))
        {
            return 11;
        }

        if (*(int*)((nint)WrittenParams + 20) != *(int*)((nint)ReadParams + 20))
        {
            return 12;
        }

        if (*(int*)((nint)WrittenParams + 24) != *(int*)((nint)ReadParams + 24))
        {
            return 13;
        }

        if (*(int*)((nint)WrittenParams + 36) != *(int*)((nint)ReadParams + 36))
        {
            return 14;
        }

        if (*(int*)((nint)WrittenParams + 40) != *(int*)((nint)ReadParams + 40))
        {
            return 15;
        }

        if (*(int*)((nint)WrittenParams + 28) != *(int*)((nint)ReadParams + 28))
        {
            return 16;
        }

        // The int at offset 65 is compared only when the type byte at offset 5 is 0. Both sides
        // already hold the same type at this point.
        if (readType == 0 && *(int*)((nint)WrittenParams + 65) != *(int*)((nint)ReadParams + 65))
        {
            return 17;
        }

        if (*(int*)((nint)WrittenParams + 57) != *(int*)((nint)ReadParams + 57))
        {
            return 18;
        }

        if (*(int*)((nint)WrittenParams + 61) != *(int*)((nint)ReadParams + 61))
        {
            return 19;
        }

        if (*(sbyte*)((nint)WrittenParams + 9u) != *(sbyte*)((nint)ReadParams + 9u))
        {
            return 20;
        }

        if (*(sbyte*)((nint)WrittenParams + 10u) != *(sbyte*)((nint)ReadParams + 10u))
        {
            return 21;
        }

        if (*(sbyte*)((nint)WrittenParams + 11u) != *(sbyte*)((nint)ReadParams + 11u))
        {
            return 22;
        }

        if (*(sbyte*)((nint)WrittenParams + 12u) != *(sbyte*)((nint)ReadParams + 12u))
        {
            return 23;
        }

        if (*(sbyte*)((nint)WrittenParams + 14u) != *(sbyte*)((nint)ReadParams + 14u))
        {
            return 24;
        }

        if (*(sbyte*)((nint)WrittenParams + 15u) != *(sbyte*)((nint)ReadParams + 15u))
        {
            return 25;
        }

        if (*(ushort*)((nint)WrittenParams + 16u) != *(ushort*)((nint)ReadParams + 16u))
        {
            return 26;
        }

        if (*(ushort*)((nint)WrittenParams + 18u) != *(ushort*)((nint)ReadParams + 18u))
        {
            return 27;
        }

        if (*(byte*)((nint)WrittenParams + 89u) != *(byte*)((nint)ReadParams + 89u))
        {
            return 28;
        }

        if (*(byte*)((nint)WrittenParams + 92u) != *(byte*)((nint)ReadParams + 92u))
        {
            return 29;
        }

        if (*(byte*)((nint)WrittenParams + 91u) != *(byte*)((nint)ReadParams + 91u))
        {
            return 30;
        }

        if (*(byte*)((nint)WrittenParams + 90u) != *(byte*)((nint)ReadParams + 90u))
        {
            return 31;
        }

        return *(byte*)((nint)WrittenParams + 93u) == *(byte*)((nint)ReadParams + 93u) ? 0 : 32;
    }
}
