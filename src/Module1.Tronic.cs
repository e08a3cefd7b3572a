using System.IO;
using Belvidor;

/*
 * The Tronic lock's steps. Each moves one part of the lock's memory (frame protocol, see
 * Module1.Protocol.cs) into or out of its struct, Valtabex1 bytes at their own offsets:
 *   configuration  region 0, offsets 0 to 56 (TronicReadConfiguration reads,
 *                  TronicWriteConfiguration writes)
 *   codes          region 3, offsets 57 to 68 and 119 to 139 (TronicReadCodes, TronicWriteCodes)
 *   state          region 2 into Valtabex1 at 94 (TronicReadState), clock region 1 into 69
 *                  (TronicReadClock)
 *   opening block  region 0, offsets 89 to 93 (TronicReadOpening, TronicWriteOpening)
 * and the rotating codes of region 3 from RotCodAt (TronicReadRotatingCount to TronicReadStatus
 * below, read by TronicReadRotatingCodes).
 */
internal partial class Module1
{
    /// <summary>
    /// When set, TronicReadLock reads nothing and reports success; the program's own jobs leave it
    /// clear.
    /// </summary>
    internal static bool skipTronicRead;

    /// <summary>
    /// Where a Tronic keeps its rotating codes in region 3: Cfg_RotCod, then Cdg_RotCod, then the
    /// table's checksum.
    /// </summary>
    internal const int RotCodAt = 256;

    /// <summary>
    /// Moves the struct's bytes from..to-1 to or from the same offsets of a region.
    /// </summary>
    static unsafe int MoveTronic(ValtabexConnection.DeviceFamilyConnected* Conn, int n, byte region, Valtabex1* TCPRO, int from, int to, bool write)
    {
        return MoveRegion(Conn, n, region, from, (byte*)TCPRO + from, to - from, write);
    }

    /// <summary>
    /// Reads the configuration.
    /// </summary>
    internal static unsafe int TronicReadConfiguration(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, TCPRO, 0, 57, false);
    }

    /// <summary>
    /// Reads the codes: master, inspection and user, then the key type and the five key codes.
    /// </summary>
    internal static unsafe int TronicReadCodes(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (MoveTronic(Conn, n, 3, TCPRO, 57, 69, false) == 0)
        {
            return 0;
        }
        return MoveTronic(Conn, n, 3, TCPRO, 119, 140, false);
    }

    /// <summary>
    /// Reads the state.
    /// </summary>
    internal static unsafe int TronicReadState(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadStatus(self, &TCPRO->State, Conn, n);
    }

    /// <summary>
    /// Reads the clock.
    /// </summary>
    internal static unsafe int TronicReadClock(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return TronicReadRtc(self, &TCPRO->Clock, Conn, n);
    }

    /// <summary>
    /// Reads the opening block: closed LED, maximum opening and closing, communications, offset.
    /// </summary>
    internal static unsafe int TronicReadOpening(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, TCPRO, 89, 94, false);
    }

    /// <summary>
    /// Writes the configuration.
    /// </summary>
    internal static unsafe int TronicWriteConfiguration(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, TCPRO, 0, 57, true);
    }

    /// <summary>
    /// Writes the codes.
    /// </summary>
    internal static unsafe int TronicWriteCodes(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (MoveTronic(Conn, n, 3, TCPRO, 57, 69, true) == 0)
        {
            return 0;
        }
        return MoveTronic(Conn, n, 3, TCPRO, 119, 140, true);
    }

    /// <summary>
    /// Writes the opening block.
    /// </summary>
    internal static unsafe int TronicWriteOpening(TRONICCLASS* self, Valtabex1* TCPRO, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveTronic(Conn, n, 0, TCPRO, 89, 94, true);
    }

    /// <summary>
    /// Reads how many rotating codes the lock holds.
    /// </summary>
    internal static unsafe int TronicReadRotatingCount(TRONICCLASS* self, Cfg_RotCod* cfg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 3, RotCodAt, cfg, sizeof(Cfg_RotCod), false);
    }

    /// <summary>
    /// Reads the first half of the rotating codes' table.
    /// </summary>
    internal static unsafe int TronicReadRotatingCodesFirstHalf(TRONICCLASS* self, Cdg_RotCod* cdg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 3, RotCodAt + sizeof(Cfg_RotCod), cdg, sizeof(Cdg_RotCod) / 2, false);
    }

    /// <summary>
    /// Reads the second half of the rotating codes' table.
    /// </summary>
    internal static unsafe int TronicReadRotatingCodesSecondHalf(TRONICCLASS* self, Cdg_RotCod* cdg, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        int half = sizeof(Cdg_RotCod) / 2;
        return MoveRegion(Conn, n, 3, RotCodAt + sizeof(Cfg_RotCod) + half, (byte*)cdg + half, half, false);
    }

    /// <summary>
    /// Reads the checksum kept after the rotating codes' table.
    /// </summary>
    internal static unsafe int TronicReadRotatingChecksum(TRONICCLASS* self, uint* checkSum, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 3, RotCodAt + sizeof(Cfg_RotCod) + sizeof(Cdg_RotCod), checkSum, 4, false);
    }

    /// <summary>
    /// Reads the current master, inspection and user codes.
    /// </summary>
    internal static unsafe int TronicReadCurrentCodes(TRONICCLASS* self, Open1* open, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 3, 57, open, sizeof(Open1), false);
    }

    /// <summary>
    /// Reads the clock.
    /// </summary>
    internal static unsafe int TronicReadRtc(TRONICCLASS* self, RTC1* rtc, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 1, 0, rtc, sizeof(RTC1), false);
    }

    /// <summary>
    /// Reads the state block.
    /// </summary>
    internal static unsafe int TronicReadStatus(TRONICCLASS* self, Status1* status, ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        return MoveRegion(Conn, n, 2, 0, status, sizeof(Status1), false);
    }

    /// <summary>
    /// The fields of a Tronic settings file, section by section as in the .MCFG files (SaveConfigFile,
    /// LoadConfigFile): name, offset in Valtabex1, size in bytes.
    /// </summary>
    static readonly string[] tronicFile =
    {
        "[Cfg]", "ID 3 1", "IDCustomer 44 4", "Mode 5 1", "Entrance 8 1", "BuzLevel 6 1", "LockLed 89 1",
        "KeyType 119 1", "AttemptErrors 52 1", "Blocking 53 1", "KeyPadRefresh 55 1", "MasterDefCode 36 4",
        "InspectionDefCode 40 4", "FactoryKey 48 4", "UserLength 7 1", "ControlLength 9 1", "UserLogin 20 4",
        "ChangeMode 24 4", "SuperMaster 28 4", "UserCode 65 4", "MasterCode 57 4", "InspectionCode 61 4",
        "Key1 120 4", "Key2 124 4", "Key3 128 4", "Key4 132 4", "Key5 136 4",
        "[Time]", "UnLock 32 1", "Inspect 33 1", "SingleClose 34 1", "MaxOpening 90 1", "MaxClosing 91 1",
        "MaxComm 92 1", "OffsUnlock 93 1",
        "[Open]", "TimeZone 10 1", "Mode 11 1", "Type 15 1", "Day 12 1", "OpenTime 16 2", "During 18 2",
    };

    /// <summary>
    /// Writes the settings of TCPRO to a file: each section, then one name=value line a field.
    /// </summary>
    internal static unsafe void TronicSave(UTILITIY* self, Valtabex1* TCPRO, string filename)
    {
        StreamWriter sw = new StreamWriter(filename, false);
        foreach (string field in tronicFile)
        {
            string[] part = field.Split(' ');
            if (part.Length == 1)
            {
                sw.Write(field + "\n");
                continue;
            }
            byte* at = (byte*)TCPRO + int.Parse(part[1]);
            sw.Write(part[0] + "=" + (part[2] == "1" ? *at : part[2] == "2" ? *(ushort*)at : *(int*)at) + "\n");
        }
        sw.Close();
    }

    /// <summary>
    /// Reads a settings file into TCPRO: each name=value line of a known field of its section;
    /// fields the file does not name stay as they are.
    /// </summary>
    internal static unsafe void TronicLoad(UTILITIY* self, string filename, Valtabex1* TCPRO)
    {
        string section = "";
        foreach (string line in File.ReadAllLines(filename))
        {
            string text = line.Trim();
            int equals = text.IndexOf('=');
            if (text.StartsWith("["))
            {
                section = text;
            }
            else if (equals > 0)
            {
                string current = "";
                foreach (string field in tronicFile)
                {
                    string[] part = field.Split(' ');
                    if (part.Length == 1)
                    {
                        current = field;
                    }
                    else if (current == section && part[0] == text.Substring(0, equals))
                    {
                        byte* at = (byte*)TCPRO + int.Parse(part[1]);
                        string value = text.Substring(equals + 1);
                        if (part[2] == "1")
                        {
                            *at = byte.Parse(value);
                        }
                        else if (part[2] == "2")
                        {
                            *(ushort*)at = ushort.Parse(value);
                        }
                        else
                        {
                            *(int*)at = int.Parse(value);
                        }
                    }
                }
            }
        }
    }
}
