/*
 * Gathers unrelated helpers that mostly work on unmanaged memory through raw pointers and fixed
 * byte offsets, with no managed state of their own. They read two-line text files, convert between
 * minutes and hours, build the table of device objects and the permissions table, and run ordered
 * read, write and compare steps for key and Mifare devices. Other helpers copy standard-library
 * string, stream and byte-vector behaviour byte by byte, marshal multibyte text to wide text, and
 * build an error report. Several of them chain: StringReplaceAll calls StringFind, which calls
 * FindSubstring; bal calls bam on each entry; DeviceObjectsInit calls the per-device Init
 * routines.
 */
using System;
using System.IO;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Reads the first two lines of the file as a user name and a password and copies each
    /// character, narrowed to one byte, into the caller's buffers. It writes exactly Length bytes
    /// and no terminator, so the buffers must be large enough and prepared by the caller. It
    /// returns 1 only when the file exists, has both lines, the first has at least 8 characters and
    /// the second at least 4. A missing file or a missing line returns 0. Short values are still
    /// copied before the 0 is returned.
    /// </summary>
    internal static unsafe int baa(FILE_OP* self, string fileName, sbyte* user, sbyte* pswd)
    {
        int passwordIndex, userIndex;
        string password, userName;
        StreamReader reader;
        int result = 0;
        if (System.IO.File.Exists(fileName))
        {
            reader = new StreamReader(new FileStream(fileName, FileMode.Open));
            result = 1;
            userName = reader.ReadLine();
            password = reader.ReadLine();
            // ReadLine returns null at end of file, so a file with fewer than two lines fails here
            // before anything is copied.
            if (userName == null || password == null)
            {
                reader.Close();
                return 0;
            }
            userIndex = 0;
            if (0 < userName.Length)
            {
                do
                {
                    *(sbyte*)((IntPtr)user + userIndex) = (sbyte)userName[userIndex];
                    userIndex = userIndex + 1;
                } while (userIndex < userName.Length);
            }
            passwordIndex = 0;
            if (0 < password.Length)
            {
                do
                {
                    *(sbyte*)((IntPtr)pswd + passwordIndex) = (sbyte)password[passwordIndex];
                    passwordIndex = passwordIndex + 1;
                } while (passwordIndex < password.Length);
            }
            // The length check runs after the copy, so the buffers are filled even when the result
            // is 0.
            if (userName.Length < 8 || password.Length < 4)
            {
                result = 0;
            }
            reader.Close();
        }
        return result;
    }

    /// <summary>
    /// Splits a minute count into whole hours and leftover minutes by subtracting 60 repeatedly and
    /// always returns 0. Example: 135 gives remaining 75 on the first pass (extraHours becomes 1),
    /// then 15 on the second, so min is 15 and hour is 2. Input of exactly 60 gives 0 minutes and 1
    /// hour. Values below 60, negative ones included, go straight into min with hour 0.
    /// </summary>
    internal static unsafe int MinutesToHourMinute(FILE_OP* self, int minutes_t, int* hour, int* min)
    {
        int remaining;
        int extraHours = 0;
        if (minutes_t < 60)
        {
            *min = minutes_t;
            *hour = 0;
        }
        else
        {
            // The first pass of the loop counts as the hour added in hour = extraHours + 1, so
            // extraHours counts only the further passes that still leave 60 or more minutes.
            do
            {
                remaining = minutes_t - 60;
                if (remaining > 59)
                {
                    extraHours = extraHours + 1;
                }
                minutes_t = remaining;
            } while (remaining > 59);
            *min = remaining;
            *hour = extraHours + 1;
        }
        return 0;
    }

    /// <summary>
    /// Inverse of MinutesToHourMinute. For example, 2 hours and 15 minutes give 135.
    /// </summary>
    internal static unsafe int HourMinuteToMinutes(FILE_OP* self, int hour, int min)
    {
        return hour * 60 + min;
    }

    /// <summary>
    /// Returns the file's first line, or null when the file is missing or empty.
    /// </summary>
    internal static unsafe string bae(FILE_OP* self, string fileName)
    {
        StreamReader reader;
        string firstLine, secondLine;

        if (System.IO.File.Exists(fileName))
        {
            reader = new StreamReader(new FileStream(fileName, FileMode.Open));
            firstLine = reader.ReadLine();
            secondLine = reader.ReadLine();
            // The file is treated as empty only when both reads are null. A file with one line
            // still returns that line.
            if (firstLine == null && secondLine == null)
            {
                reader.Close();
                return null;
            }
            reader.Close();
            return firstLine;
        }
        return null;
    }

    /// <summary>
    /// Same reading as bae, but returns the second line. That line is null when the file holds only
    /// one line.
    /// </summary>
    internal static unsafe string baf(FILE_OP* self, string fileName)
    {
        StreamReader reader;
        string firstLine, secondLine;

        if (System.IO.File.Exists(fileName))
        {
            reader = new StreamReader(new FileStream(fileName, FileMode.Open));
            firstLine = reader.ReadLine();
            secondLine = reader.ReadLine();
            if (firstLine == null && secondLine == null)
            {
                reader.Close();
                return null;
            }
            reader.Close();
            return secondLine;
        }
        return null;
    }

    /// <summary>
    /// Allocates each device object in turn and stores its address as a 32-bit value in consecutive
    /// 4-byte slots of self, at offsets 0 through 24. A null allocation leaves a null slot. Each
    /// block except the first is passed to its Init routine inside try/finally, so if Init throws,
    /// the new block is freed before the exception propagates and its slot is never written.
    /// </summary>
    internal static unsafe FormConf.ValtabexObjects* DeviceObjectsInit(FormConf.ValtabexObjects* self)
    {
        TRONICCLASS* tronicMemory;
        TRONICCLASS* tronic_objects;
        ELOCKCLASS* elockMemory;
        ELOCKCLASS* electronic;
        KEYCLASS* keyMemory;
        KEYCLASS* keys;
        MIFARECLASS* mifareMemory;
        MIFARECLASS* mifares;
        COVERKCLASS* coverkMemory;
        COVERKCLASS* coverk;
        RD200MIFARECLASS* rd200Memory;
        RD200MIFARECLASS* rdmifare;
        DE620MIFDESCLASS* de620Memory;
        DE620MIFDESCLASS* de620mifdes;
        // The first object gets no Init call. Only two bytes inside the block are cleared here.
        tronicMemory = (TRONICCLASS*)@new(1481u);
        if (tronicMemory != null)
        {
            *(sbyte*)((IntPtr)tronicMemory + 119) = 0;
            *(sbyte*)((IntPtr)tronicMemory + 940 + 520) = 0;
            tronic_objects = tronicMemory;
        }
        else
        {
            tronic_objects = null;
        }
        *(int*)self = (int)tronic_objects;
        elockMemory = (ELOCKCLASS*)@new(940u);
        bool elockBuilt = false;
        try
        {
            if (elockMemory != null)
            {
                electronic = ElockInit(elockMemory);
            }
            else
            {
                electronic = null;
            }
            elockBuilt = true;
        }
        finally
        {
            if (!elockBuilt)
            {
                delete(elockMemory, 940u);
            }
        }
        *(int*)((IntPtr)self + 4) = (int)electronic;
        keyMemory = (KEYCLASS*)@new(940u);
        bool keyBuilt = false;
        try
        {
            if (keyMemory != null)
            {
                keys = KeyInit(keyMemory);
            }
            else
            {
                keys = null;
            }
            keyBuilt = true;
        }
        finally
        {
            if (!keyBuilt)
            {
                delete(keyMemory, 940u);
            }
        }
        *(int*)((IntPtr)self + 8) = (int)keys;
        mifareMemory = (MIFARECLASS*)@new(1793u);
        bool mifareBuilt = false;
        try
        {
            if (mifareMemory != null)
            {
                mifares = MifareInit(mifareMemory);
            }
            else
            {
                mifares = null;
            }
            mifareBuilt = true;
        }
        finally
        {
            if (!mifareBuilt)
            {
                delete(mifareMemory, 1793u);
            }
        }
        *(int*)((IntPtr)self + 12) = (int)mifares;
        coverkMemory = (COVERKCLASS*)@new(1793u);
        bool coverkBuilt = false;
        try
        {
            if (coverkMemory != null)
            {
                coverk = CoverkInit(coverkMemory);
            }
            else
            {
                coverk = null;
            }
            coverkBuilt = true;
        }
        finally
        {
            if (!coverkBuilt)
            {
                delete(coverkMemory, 1793u);
            }
        }
        *(int*)((IntPtr)self + 16) = (int)coverk;
        rd200Memory = (RD200MIFARECLASS*)@new(120u);
        bool rd200Built = false;
        try
        {
            if (rd200Memory != null)
            {
                rdmifare = Rd200Init(rd200Memory);
            }
            else
            {
                rdmifare = null;
            }
            rd200Built = true;
        }
        finally
        {
            if (!rd200Built)
            {
                delete(rd200Memory, 120u);
            }
        }
        *(int*)((IntPtr)self + 20) = (int)rdmifare;
        de620Memory = (DE620MIFDESCLASS*)@new(283u);
        bool de620Built = false;
        try
        {
            if (de620Memory != null)
            {
                de620mifdes = De620Init(de620Memory);
            }
            else
            {
                de620mifdes = null;
            }
            de620Built = true;
        }
        finally
        {
            if (!de620Built)
            {
                delete(de620Memory, 283u);
            }
        }
        *(int*)((IntPtr)self + 24) = (int)de620mifdes;
        return self;
    }

    /// <summary>
    /// Clears 100 consecutive 24-byte entries with bam, then one more entry at offset 2400 (100 ×
    /// 24), and then the int at 2424 that follows it.
    /// </summary>
    internal static unsafe FormConf.Permissions* bal(FormConf.Permissions* self)
    {
        void* entry;
        uint remaining;
        entry = self;
        // remaining is decremented before each call and the loop stops after the call that brings
        // it to 0, giving exactly 100 calls at offsets 0, 24, …, 2376.
        for (remaining = 100; ; )
        {
            remaining = remaining - 1u;
            bam((FormConf.IdofPerm*)entry);
            entry = (void*)((IntPtr)entry + 24);
            if (remaining <= 0u)
            {
                break;
            }
        }
        bam((FormConf.IdofPerm*)((IntPtr)self + 2400));
        *(int*)((IntPtr)self + 2424) = 0;
        return self;
    }

    /// <summary>
    /// Zeroes all 24 bytes of one entry: three ints at offsets 0, 4 and 8, then the twelve bytes
    /// from 12 to 23. It returns the same pointer so calls can be chained.
    /// </summary>
    internal static unsafe FormConf.IdofPerm* bam(FormConf.IdofPerm* perm)
    {
        *(int*)perm = 0;
        *(int*)((IntPtr)perm + 4) = 0;
        *(int*)((IntPtr)perm + 8) = 0;
        *(sbyte*)((IntPtr)perm + 12) = 0;
        *(sbyte*)((IntPtr)perm + 13) = 0;
        *(sbyte*)((IntPtr)perm + 14) = 0;
        *(sbyte*)((IntPtr)perm + 15) = 0;
        *(sbyte*)((IntPtr)perm + 16) = 0;
        *(sbyte*)((IntPtr)perm + 17) = 0;
        *(sbyte*)((IntPtr)perm + 18) = 0;
        *(sbyte*)((IntPtr)perm + 19) = 0;
        *(sbyte*)((IntPtr)perm + 20) = 0;
        *(sbyte*)((IntPtr)perm + 21) = 0;
        *(sbyte*)((IntPtr)perm + 22) = 0;
        *(sbyte*)((IntPtr)perm + 23) = 0;
        return perm;
    }

    /// <summary>
    /// Looks for the value among the 10 ushorts (20 bytes) that start at source. FindUShort returns
    /// its end pointer when the value is absent, so getting that pointer back means not found.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ContainsUShort(b.fa* source, ushort* value)
    {
        b.fa* end = (b.fa*)((IntPtr)source + 20);
        byte found;
        if ((IntPtr)FindUShort((ushort*)source, (ushort*)end, value) == (IntPtr)end)
        {
            found = 0;
        }
        else
        {
            found = 1;
        }
        return found != 0;
    }

    /// <summary>
    /// Linear search over the half-open range from _First to _Last. It returns a pointer to the
    /// first element equal to *_Val, or _Last when there is no match. An empty range returns
    /// _First, which then equals _Last, so callers see it as not found.
    /// </summary>
    internal static unsafe ushort* FindUShort(ushort* _First, ushort* _Last, ushort* _Val)
    {
        ushort* current = _First;
        if ((IntPtr)_First != (IntPtr)_Last)
        {
            ushort wanted = *_Val;
            while (*current != wanted)
            {
                current = (ushort*)((IntPtr)current + 2);
                if ((IntPtr)current == (IntPtr)_Last)
                {
                    break;
                }
            }
        }
        return current;
    }

    /// <summary>
    /// Clears the byte at offset 119 and returns self. Nothing else in the block is set.
    /// </summary>
    internal static unsafe KEYCLASS* KeyInit(KEYCLASS* self)
    {
        *(sbyte*)((IntPtr)self + 119) = 0;
        return self;
    }

    /// <summary>
    /// Runs six read steps in a fixed order and stops at the first one that returns 0. The result
    /// is that step's position, 1 to 6, or 0 when all succeed. The steps report success as nonzero,
    /// while this method reports success as 0.
    /// </summary>
    internal static unsafe int KeyRead(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (KeyReadSettings(self, KEYPRO, Conn, n) == 0)
        {
            return 1;
        }
        if (KeyReadCodeSettings(self, KEYPRO, Conn, n) == 0)
        {
            return 2;
        }
        if (KeyReadCodes(self, KEYPRO, Conn, n) == 0)
        {
            return 3;
        }
        if (KeyReadOpening(self, KEYPRO, Conn, n) == 0)
        {
            return 4;
        }
        if (KeyReadKeyType(self, KEYPRO, Conn, n) == 0)
        {
            return 5;
        }
        int result;
        if (KeyReadKeyCodes(self, KEYPRO, Conn, n) != 0)
        {
            result = 0;
        }
        else
        {
            result = 6;
        }
        return result;
    }

    /// <summary>
    /// Runs six write steps in the same order as KeyRead. It returns 1 only when all of them
    /// succeed and 0 as soon as one fails.
    /// </summary>
    internal static unsafe int KeyWrite(KEYCLASS* self, Valtabex1* KEYPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        int result;
        // When the byte at offset 14 of the parameters is below 5, nothing is written and 0 is
        // returned, which callers cannot tell apart from a failed step.
        if (*(sbyte*)((IntPtr)KEYPRO + 14) < 5)
        {
            return 0;
        }
        if (KeyWriteSettings(self, KEYPRO, Conn, n) == 0)
        {
            return 0;
        }
        if (KeyWriteCodeSettings(self, KEYPRO, Conn, n) == 0)
        {
            return 0;
        }
        if (KeyWriteCodes(self, KEYPRO, Conn, n) == 0)
        {
            return 0;
        }
        if (KeyWriteOpening(self, KEYPRO, Conn, n) == 0)
        {
            return 0;
        }
        if (KeyWriteKeyType(self, KEYPRO, Conn, n) == 0)
        {
            return 0;
        }
        if (KeyWriteKeyCodes(self, KEYPRO, Conn, n) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Compares the listed fields of the written and the read-back parameters one by one. It
    /// returns the position of the first field that differs, 1 to 32, or 0 when all of them match.
    /// The codes follow the order of the checks below, not the offsets, so reordering the checks
    /// changes what each code means to callers.
    /// </summary>
    internal static unsafe int KeyCompare(KEYCLASS* self, Valtabex1* WrittenParams, Valtabex1* ReadParams)
    {
        if (*(sbyte*)((IntPtr)WrittenParams + 3) != *(sbyte*)((IntPtr)ReadParams + 3))
        {
            return 1;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 5) != *(sbyte*)((IntPtr)ReadParams + 5))
        {
            return 2;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 8) != *(sbyte*)((IntPtr)ReadParams + 8))
        {
            return 3;
        }
        if (*(int*)((IntPtr)WrittenParams + 48) != *(int*)((IntPtr)ReadParams + 48))
        {
            return 4;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 52) != *(sbyte*)((IntPtr)ReadParams + 52))
        {
            return 5;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 53) != *(sbyte*)((IntPtr)ReadParams + 53))
        {
            return 6;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 55) != *(sbyte*)((IntPtr)ReadParams + 55))
        {
            return 7;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 119) != *(sbyte*)((IntPtr)ReadParams + 119))
        {
            return 8;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 6) != *(sbyte*)((IntPtr)ReadParams + 6))
        {
            return 9;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 7) != *(sbyte*)((IntPtr)ReadParams + 7))
        {
            return 10;
        }
        if (*(int*)((IntPtr)WrittenParams + 44) != *(int*)((IntPtr)ReadParams + 44))
        {
            return 11;
        }
        if (*(int*)((IntPtr)WrittenParams + 20) != *(int*)((IntPtr)ReadParams + 20))
        {
            return 12;
        }
        if (*(int*)((IntPtr)WrittenParams + 24) != *(int*)((IntPtr)ReadParams + 24))
        {
            return 13;
        }
        if (*(int*)((IntPtr)WrittenParams + 36) != *(int*)((IntPtr)ReadParams + 36))
        {
            return 14;
        }
        if (*(int*)((IntPtr)WrittenParams + 40) != *(int*)((IntPtr)ReadParams + 40))
        {
            return 15;
        }
        if (*(int*)((IntPtr)WrittenParams + 28) != *(int*)((IntPtr)ReadParams + 28))
        {
            return 16;
        }
        // These int fields sit at odd offsets (57, 61, 65), so the reads are unaligned.
        if (*(int*)((IntPtr)WrittenParams + 65) != *(int*)((IntPtr)ReadParams + 65))
        {
            return 17;
        }
        if (*(int*)((IntPtr)WrittenParams + 57) != *(int*)((IntPtr)ReadParams + 57))
        {
            return 18;
        }
        if (*(int*)((IntPtr)WrittenParams + 61) != *(int*)((IntPtr)ReadParams + 61))
        {
            return 19;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 9) != *(sbyte*)((IntPtr)ReadParams + 9))
        {
            return 20;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 10) != *(sbyte*)((IntPtr)ReadParams + 10))
        {
            return 21;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 11) != *(sbyte*)((IntPtr)ReadParams + 11))
        {
            return 22;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 12) != *(sbyte*)((IntPtr)ReadParams + 12))
        {
            return 23;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 14) != *(sbyte*)((IntPtr)ReadParams + 14))
        {
            return 24;
        }
        if (*(sbyte*)((IntPtr)WrittenParams + 15) != *(sbyte*)((IntPtr)ReadParams + 15))
        {
            return 25;
        }
        if (*(ushort*)((IntPtr)WrittenParams + 16) != *(ushort*)((IntPtr)ReadParams + 16))
        {
            return 26;
        }
        if (*(ushort*)((IntPtr)WrittenParams + 18) != *(ushort*)((IntPtr)ReadParams + 18))
        {
            return 27;
        }
        if (*(byte*)((IntPtr)WrittenParams + 89) != *(byte*)((IntPtr)ReadParams + 89))
        {
            return 28;
        }
        if (*(byte*)((IntPtr)WrittenParams + 92) != *(byte*)((IntPtr)ReadParams + 92))
        {
            return 29;
        }
        if (*(byte*)((IntPtr)WrittenParams + 91) != *(byte*)((IntPtr)ReadParams + 91))
        {
            return 30;
        }
        if (*(byte*)((IntPtr)WrittenParams + 90) != *(byte*)((IntPtr)ReadParams + 90))
        {
            return 31;
        }
        int result;
        if (*(byte*)((IntPtr)WrittenParams + 93) == *(byte*)((IntPtr)ReadParams + 93))
        {
            result = 0;
        }
        else
        {
            result = 32;
        }
        return result;
    }

    /// <summary>
    /// Turns each input byte into two characters: the high nibble, then the low nibble, each ORed
    /// with 48. Example: 0x3A gives '3' (0x33) and ':' (0x3A). Nibbles above 9 map to the
    /// characters after '9', not to letters. The output needs 2 × size bytes, and no terminator is
    /// written.
    /// </summary>
    internal static unsafe void KeyNibbleText(KEYCLASS* self, sbyte* @in, sbyte* @out, int size)
    {
        int index;
        index = 0;
        if (0 < size)
        {
            do
            {
                *(sbyte*)((IntPtr)@out + index * 2) = (sbyte)(*(sbyte*)((IntPtr)@in + index) >> 4 & 15 | 48);
                *(sbyte*)((IntPtr)@out + index * 2 + 1) = (sbyte)(*(sbyte*)((IntPtr)@in + index) & 15 | 48);
                index = index + 1;
            } while (index < size);
        }
    }

    /// <summary>
    /// Walks two device lists stored inside Conn, each with its own count. For every device that
    /// DeviceGone reports as nonzero, it purges the serial port paired with it and adds one to the
    /// returned total.
    /// </summary>
    internal static unsafe int MarkGoneDevices(ValtabexConnection* self, ValtabexConnection.Connection* Conn)
    {
        int disconnect_ctrl;
        ValtabexConnection.DefinitionDevice* device;
        ValtabexConnection.Connection* serial;
        int remaining;
        // The counts sit at offsets 416 and 864. Each list's device entries begin 4 bytes after
        // its count, and its serial entries begin 100 bytes after its devices.
        int firstCount = *(int*)((IntPtr)Conn + 416);
        int secondCount = *(int*)((IntPtr)Conn + 864);
        disconnect_ctrl = 0;
        if (0 < firstCount)
        {
            serial = (ValtabexConnection.Connection*)((IntPtr)Conn + 520);
            device = (ValtabexConnection.DefinitionDevice*)((IntPtr)Conn + 420);
            remaining = firstCount;
            do
            {
                if (DeviceGone(self, device, Conn) != 0)
                {
                    SerialPurge((SerialPort*)serial);
                    disconnect_ctrl = disconnect_ctrl + 1;
                }
                // Device entries are 20 bytes apart and serial entries 24 bytes apart, so the two
                // pointers advance by different strides.
                device = (ValtabexConnection.DefinitionDevice*)((IntPtr)device + 20);
                serial = (ValtabexConnection.Connection*)((IntPtr)serial + 24);
                remaining = remaining - 1;
            } while ((uint)remaining > 0u);
        }
        if (0 < secondCount)
        {
            serial = (ValtabexConnection.Connection*)((IntPtr)Conn + 968);
            device = (ValtabexConnection.DefinitionDevice*)((IntPtr)Conn + 868);
            remaining = secondCount;
            do
            {
                if (DeviceGone(self, device, Conn) != 0)
                {
                    SerialPurge((SerialPort*)serial);
                    disconnect_ctrl = disconnect_ctrl + 1;
                }
                device = (ValtabexConnection.DefinitionDevice*)((IntPtr)device + 20);
                serial = (ValtabexConnection.Connection*)((IntPtr)serial + 24);
                remaining = remaining - 1;
            } while ((uint)remaining > 0u);
        }
        return disconnect_ctrl;
    }

    /// <summary>
    /// Replaces every occurrence of from in str with to. When to is empty, the function returns
    /// without changing str.
    /// </summary>
    internal static unsafe void StringReplaceAll(std.bi* str, std.bi* from, std.bi* to)
    {
        if (*(int*)((IntPtr)to + 16) != 0)
        {
            uint position = StringFind(str, from, 0u);
            if (position != uint.MaxValue)
            {
                int* fromLength = (int*)((IntPtr)from + 16);
                int* toCapacity = (int*)((IntPtr)to + 20);
                do
                {
                    uint replacedLength = (uint)*fromLength;
                    // The string layout keeps short text inline and longer text behind a pointer
                    // at offset 0. A capacity at offset 20 of 16 or more selects the pointer.
                    sbyte* replacement = (sbyte*)to;
                    if (16u <= (uint)*toCapacity)
                    {
                        replacement = *(sbyte**)to;
                    }
                    StringReplace(str, position, replacedLength, replacement, (uint)*(int*)((IntPtr)to + 16));
                    uint insertedLength = (uint)*(int*)((IntPtr)to + 16);
                    // Searching restarts just past the inserted text, so a replacement that
                    // contains from is not matched again. Example: "a-b-c" with "-" → "+" finds 1,
                    // then searches from 2 and finds 3.
                    position = StringFind(str, from, insertedLength + position);
                } while (position != uint.MaxValue);
            }
        }
    }

    /// <summary>
    /// Frees the buffer of the inner stream object at offset 112, then its base part, in that
    /// order.
    /// </summary>
    internal static unsafe void OFileStreamFree(std.fx* self)
    {
        std.fx* inner;

        inner = (std.fx*)((IntPtr)self + 112);
        OFileStreamFreeBuffer(inner);
        StreamBaseFree((std.bo*)inner);
    }

    /// <summary>
    /// Same teardown as OFileStreamFree, but for the inner object at offset 80.
    /// </summary>
    internal static unsafe void StringStreamFree(std.fy* self)
    {
        std.fy* inner;

        inner = (std.fy*)((IntPtr)self + 80);
        StringStreamFreeBuffer(inner);
        StreamBaseFree((std.bo*)inner);
    }

    /// <summary>
    /// Resolves the character data of both strings with the inline-or-pointer rule (capacity is the
    /// sixth int, length the fifth) and returns the offset of _Right in self at or after _Off. It
    /// returns uint.MaxValue when there is no match.
    /// </summary>
    internal static unsafe uint StringFind(std.bi* self, std.bi* _Right, uint _Off)
    {
        sbyte* text, rightText;
        rightText = (sbyte*)_Right;
        if (0x10 <= (uint)*((int*)_Right + 5))
        {
            rightText = *(sbyte**)_Right;
        }
        text = (sbyte*)self;
        if (0x10 <= (uint)*((int*)self + 5))
        {
            text = *(sbyte**)self;
        }
        return FindSubstring(text, (uint)*((int*)self + 4), _Off, rightText, (uint)*((int*)_Right + 4));
    }

    /// <summary>
    /// Steps the read position back by one character. That is possible only if there is a read
    /// position and it is past the start of the buffer. _Meta of -1 just steps back and returns 0.
    /// A character equal to the previous one, or any character when bit 2 of the flags at offset 60
    /// is clear, is stored there and returned. Any other case returns -1 and moves nothing.
    /// </summary>
    internal static unsafe int StringBufPutBack(std.fz* self, int _Meta)
    {
        sbyte* next;
        next = StreamBufReadPos((std.bn*)self);
        if (next != null && next > StreamBufReadStart((std.bn*)self))
        {
            if (_Meta == -1 || (sbyte)_Meta == *(next - 1) || (*(uint*)((IntPtr)self + 60) & 2u) == 0u)
            {
                StreamBufMoveReadPos((std.bn*)self, -1);
                if (_Meta != -1)
                {
                    *StreamBufReadPos((std.bn*)self) = (sbyte)_Meta;
                }
                int result;
                if (_Meta == -1)
                {
                    result = 0;
                }
                else
                {
                    result = _Meta;
                }
                return result;
            }
        }
        return -1;
    }

    /// <summary>
    /// Maps mode bits to state flags. A clear bit 1 gives 4, a clear bit 2 adds 2, bit 8 adds 8,
    /// and bit 4 adds 16. Examples: mode 3 gives 0, mode 1 gives 2, mode 0 gives 6.
    /// </summary>
    internal static int StringBufModeToState(int _Mode)
    {
        int flags = 0;
        int initial;
        if ((_Mode & 1) != 0)
        {
            initial = flags;
        }
        else
        {
            initial = 4;
        }
        flags = initial;
        if ((_Mode & 2) == 0)
        {
            flags = flags | 2;
        }
        if ((_Mode & 8) != 0)
        {
            flags = flags | 8;
        }
        if ((_Mode & 4) != 0)
        {
            flags = flags | 16;
        }
        return flags;
    }

    /// <summary>
    /// Returns the offset of the first occurrence of the needle that begins at or after _Start_at,
    /// or uint.MaxValue. A needle longer than the haystack, or a start past the last possible
    /// match, fails at once. An empty needle matches at _Start_at.
    /// </summary>
    internal static unsafe uint FindSubstring(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
    {
        if (_Needle_size <= _Hay_size && _Start_at <= _Hay_size - _Needle_size)
        {
            if (_Needle_size == 0u)
            {
                return _Start_at;
            }
            // searchEnd sits one past the last position where a full needle still fits, so
            // comparisons never read past the haystack.
            sbyte* searchEnd = _Haystack + (_Hay_size - _Needle_size + 1u);
            sbyte* candidate = _Haystack + _Start_at;
            sbyte firstChar = *_Needle;
            while (true)
            {
                // Each round scans for the needle's first byte, compares the full needle there,
                // and on a mismatch resumes one byte later. Example: "abcabd", needle "abd": 0
                // fails at the third byte, the next 'a' at 3 matches, and 3 is returned.
                long remaining = searchEnd - candidate;
                sbyte* match = null;
                for (sbyte* scan = candidate; remaining != 0; remaining--, scan++)
                {
                    if (*scan == firstChar)
                    {
                        match = scan;
                        break;
                    }
                }
                candidate = match;
                if (candidate == null)
                {
                    break;
                }
                uint matched = 0u;
                while (matched < _Needle_size && *(byte*)(candidate + matched) == *(byte*)(_Needle + matched))
                {
                    matched = matched + 1u;
                }
                if (matched == _Needle_size)
                {
                    return (uint)(candidate - _Haystack);
                }
                candidate = candidate + 1;
            }
            return uint.MaxValue;
        }
        return uint.MaxValue;
    }

    internal static unsafe void OStreamSentryFree(std.bm.sentry* self)
    {
        OStreamSentryBaseFree((std.bm._Sentry_base*)self);
    }

    /// <summary>
    /// Returns the number of wide characters needed for the converted text plus one for the
    /// terminator. Empty input gives 1. Counts above int.MaxValue throw because the conversion API
    /// takes an int, and a zero result for non-empty input throws because the conversion failed.
    /// </summary>
    internal static unsafe uint MarshalWideSize(sbyte* _str, uint _count)
    {
        uint length;
        if (_count > 2147483647u)
        {
            throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        length = (uint)MultiByteToWideChar(3u, 0u, _str, (int)_count, (char*)null, 0);
        if (length == 0u && _count != 0u)
        {
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        return length + 1u;
    }

    /// <summary>
    /// Converts into _dest and appends a terminator. The call succeeds only when the written count
    /// is below _size, which leaves room for that terminator, and something was written or _size is
    /// 1 for empty input. Otherwise it throws, and sizes above int.MaxValue throw before the
    /// conversion starts.
    /// </summary>
    internal static unsafe void MarshalToWide(char* _dest, uint _size, sbyte* _src, uint _count)
    {
        uint written;
        if (_size <= 2147483647u && _count <= 2147483647u)
        {
            written = (uint)MultiByteToWideChar(3u, 0u, _src, (int)_count, _dest, (int)_size);
            if (written < _size && (written != 0u || _size == 1u))
            {
                _dest[written] = '\0';
                return;
            }
            throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    }

    /// <summary>
    /// Returns true only when the bytes at offsets 3 and 5 and the short at offset 6 are positive
    /// and the bytes at 1 and 2 are not negative. It checks no upper bounds.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsValidDate(R* time)
    {
        int valid;
        if (*(sbyte*)((IntPtr)time + 3) > 0 && *(sbyte*)((IntPtr)time + 5) > 0 && *(short*)((IntPtr)time + 6) > 0 && *(sbyte*)((IntPtr)time + 2) >= 0 && *(sbyte*)((IntPtr)time + 1) >= 0)
        {
            valid = 1;
        }
        else
        {
            valid = 0;
        }
        return (byte)valid != 0;
    }

    /// <summary>
    /// Builds multi-line text from a two-byte error value. The low five bits of the first byte each
    /// add a fixed line. Its top three bits, the low nibble of the second byte and that byte's high
    /// nibble each add a line with their number when it is nonzero. Example: bytes 0x23 and 0x51
    /// give the lines for bits 1 and 2, extra 1, count 1 and verifier 5.
    /// </summary>
    internal static unsafe string ErrorReportText(ErrorReport_u* val)
    {
        string report = "Errores detectados en el test de verificacion:\n";
        if ((*(byte*)val & 1) != 0)
        {
            report = report + "\r\n- EEPROM error.";
        }
        if ((*(byte*)val & 2) != 0)
        {
            report = report + "\r\n- RTC externo init error.";
        }
        if ((*(byte*)val & 4) != 0)
        {
            report = report + "\r\n- RTC interno init error.";
        }
        if ((*(byte*)val & 8) != 0)
        {
            report = report + "\r\n- RTC set error.";
        }
        if ((*(byte*)val & 16) != 0)
        {
            report = report + "\r\n- VBAT error.";
        }
        byte verifierErrors, errorCount;
        byte extra = (byte)((uint)(*(byte*)val) >> 5);
        if (extra != 0)
        {
            report = string.Concat(report, string.Concat(string.Concat("\r\n- Error en campo EXTRA activo con valor: ", extra), "."));
        }
        errorCount = (byte)(*(byte*)((IntPtr)val + 1) & (uint)15);
        if (errorCount > 0)
        {
            report = string.Concat(report, string.Concat(string.Concat("\r\n- N_ERRS indica ", errorCount), " errores."));
        }
        verifierErrors = (byte)((uint)(*(byte*)((IntPtr)val + 1)) >> 4);
        if (verifierErrors > 0)
        {
            report = string.Concat(report, string.Concat(string.Concat("\r\n- Errores desde el verificador: ", verifierErrors), "."));
        }
        return report;
    }

    internal static unsafe void ByteVectorFree(std.hg* self)
    {
        ByteVectorRelease(self);
    }

    /// <summary>
    /// Takes over _Right's three storage pointers and clears them in _Right, so only self will
    /// release the buffer. Self-assignment is skipped, because releasing first would free the data
    /// being moved in.
    /// </summary>
    internal static unsafe std.hg* ByteVectorMoveAssign(std.hg* self, std.hg* _Right)
    {
        if ((IntPtr)self != (IntPtr)_Right)
        {
            ByteVectorRelease(self);
            *(int*)self = *(int*)_Right;
            *(int*)((IntPtr)self + 4) = *(int*)((IntPtr)_Right + 4);
            *(int*)((IntPtr)self + 8) = *(int*)((IntPtr)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((IntPtr)_Right + 4) = 0;
            *(int*)((IntPtr)_Right + 8) = 0;
        }
        return self;
    }

    /// <summary>
    /// Releases the allocation whose handle is stored in the first int of the object.
    /// </summary>
    internal static unsafe void MarshalFree(msclr.interop.details.db* self)
    {
        Deallocate(*(int*)self);
    }

    internal static unsafe void ByteVectorDestroyRange(std.hg* self, byte* _First, byte* _Last)
    {
    }

    /// <summary>
    /// strcpy_s is given a destination size of 10, so the source must fit in 9 characters plus its
    /// terminator. Otherwise it returns a nonzero error code.
    /// </summary>
    internal static unsafe int CopyShortText(b.ff* _Destination, sbyte* _Source)
    {
        return strcpy_s((sbyte*)_Destination, 10, _Source);
    }

    /// <summary>
    /// Grows capacity by half (for example 10 becomes 15) but never below _Newsize, so a request
    /// for 20 returns 20. When growing by half would pass int.MaxValue, it returns _Newsize
    /// instead.
    /// </summary>
    internal static unsafe uint ByteVectorGrowth(std.hg* self, uint _Newsize)
    {
        uint capacity, grown, half;
        // Capacity is the end-of-storage pointer at offset 8 minus the start pointer at offset 0.
        capacity = (uint)(*(int*)((IntPtr)self + 8) - *(int*)self);
        half = capacity >> 1;
        if (capacity > 2147483647u - half)
        {
            return _Newsize;
        }
        grown = half + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe void ByteVectorMoveRange(std.hg* self, byte* _First, byte* _Last, byte* _Dest)
    {
        MoveBytesUninitialized(_First, _Last, _Dest, (std.hi*)self);
    }

    /// <summary>
    /// Writes the decimal digits of _UVal right to left, ending just before _RNext, and returns a
    /// pointer to the first digit. Example: 305 stores '5', '0', '3' at -1, -2, -3. Zero still
    /// writes one '0' because of the do-while.
    /// </summary>
    internal static unsafe sbyte* WriteDecimalBackward(sbyte* _RNext, uint _UVal)
    {
        uint value;
        value = _UVal;
        do
        {
            _RNext = _RNext - 1;
            uint quotient = value / 10u;
            *_RNext = (sbyte)(value - quotient * 10u + 48u);
            value = quotient;
        } while (value != 0u);
        return _RNext;
    }

    /// <summary>
    /// memmove allows overlapping ranges. The return value points one past the last byte written.
    /// The allocator argument is unused.
    /// </summary>
    internal static unsafe byte* MoveBytesUninitialized(byte* _First, byte* _Last, byte* _Dest, std.hi* _Al)
    {
        uint length;
        length = (uint)(_Last - _First);
        memmove(_Dest, _First, length);
        return _Dest + length;
    }

    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest)
    {
        uint length;
        length = (uint)(_Last - _First);
        memmove(_Dest, _First, length);
        return _Dest + length;
    }

    internal static unsafe MIFARECLASS* MifareInit(MIFARECLASS* self)
    {
        return self;
    }

    /// <summary>
    /// Reads the configuration and the opening data, then the clock and state unless the device
    /// type at Conn + n × 20 + 4 is 11. It returns the position of the first failing step, 1 to 4,
    /// or 0 when every step run succeeds.
    /// </summary>
    internal static unsafe int MifareRead(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (MifareReadConfiguration(self, MIFARE, Conn, n) == 0)
        {
            return 1;
        }
        if (MifareReadOpening(self, MIFARE, Conn, n) == 0)
        {
            return 2;
        }
        if (*(int*)((IntPtr)Conn + n * 20 + 4) != 11)
        {
            if (MifareReadClock(self, MIFARE, Conn, n) == 0)
            {
                return 3;
            }
            if (MifareReadState(self, MIFARE, Conn, n) == 0)
            {
                return 4;
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads parts 0 to 3 in order and stops at the first failure. It returns 1 when all four
    /// succeed and 0 otherwise, the opposite convention to MifareRead.
    /// </summary>
    internal static unsafe int MifareReadAll(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (MifareReadPart(self, 0, MIFARE, Conn, n) == 0)
        {
            return 0;
        }
        if (MifareReadPart(self, 1, MIFARE, Conn, n) == 0)
        {
            return 0;
        }
        if (MifareReadPart(self, 2, MIFARE, Conn, n) == 0)
        {
            return 0;
        }
        int result;
        if (MifareReadPart(self, 3, MIFARE, Conn, n) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Raises the byte at offset 9 of the caller's data to at least 5 before writing, so the change
    /// stays in that data after the call. It returns 1 if the settings write fails, 2 if the clock
    /// write fails, and 0 on success. The clock step is skipped for device type 11, as in
    /// MifareRead.
    /// </summary>
    internal static unsafe int MifareWrite(MIFARECLASS* self, Mifare1* MIFARE, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (*(sbyte*)((IntPtr)MIFARE + 9) < 5)
        {
            *(sbyte*)((IntPtr)MIFARE + 9) = 5;
        }
        if (MifareWriteSettings(self, MIFARE, Conn, n) == 0)
        {
            return 1;
        }
        if (*(int*)((IntPtr)Conn + n * 20 + 4) != 11 && MifareWriteClock(self, MIFARE, Conn, n) == 0)
        {
            return 2;
        }
        return 0;
    }
}
