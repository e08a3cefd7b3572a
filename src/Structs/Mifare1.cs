using System.Runtime.InteropServices;

/// <summary>
/// The Mifare lock configuration, at the offsets that MifareCompareConfig and MifareCompareClock
/// compare and the .MCFG reader/writers (LoadConfigFile, SaveConfigFile, SaveBasicConfigFile) name:
/// [Cfg] and [Time] fields first, the lock clock at 448, the [Open] fields at 816. The state that
/// MifareReadState reads sits at 15 (operations) and 30 to 39.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 823)]
public unsafe struct Mifare1
{
    [FieldOffset(0)] public sbyte KEY_A;
    [FieldOffset(1)] public short ID_CUSTOMER;
    [FieldOffset(3)] public sbyte CH;
    [FieldOffset(4)] public sbyte OFFS_UNLOCK;
    [FieldOffset(5)] public sbyte KEY_AB;
    [FieldOffset(6)] public sbyte MANAGE_MODE;
    [FieldOffset(7)] public sbyte MASTER_MODE;
    [FieldOffset(8)] public sbyte USER_MODE;
    [FieldOffset(9)] public sbyte OUT_COMM_TIME;
    [FieldOffset(10)] public sbyte BUZ_LEVEL;
    [FieldOffset(11)] public short LOCK_TIME;
    [FieldOffset(13)] public short UNLOCK_TIME;
    [FieldOffset(15)] public int OPERATIONS;
    [FieldOffset(19)] public int IDOF;
    [FieldOffset(23)] public short NCLOCK;
    [FieldOffset(25)] public byte LOCK_LED;
    [FieldOffset(26)] public sbyte WAIT_TAG_TIME;
    [FieldOffset(27)] public sbyte LOCK_AB_TIME;
    [FieldOffset(28)] public sbyte INSPECT_TIME;
    [FieldOffset(29)] public sbyte TAG_ACCEPTED;
    [FieldOffset(30)] public byte BATTERY;
    [FieldOffset(31)] public byte LAST_OPERATION;
    [FieldOffset(32)] public fixed byte UID_LAST[8];
    [FieldOffset(434)] public int EVENT_FLASH;
    [FieldOffset(448)] public RTC1 CLOCK;
    [FieldOffset(816)] public byte minutes;
    [FieldOffset(817)] public byte hour;
    [FieldOffset(818)] public byte time;
    [FieldOffset(819)] public sbyte day;
    [FieldOffset(820)] public byte mode;
    [FieldOffset(821)] public byte type;
    [FieldOffset(822)] public sbyte timeH;
}
