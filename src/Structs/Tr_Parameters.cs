using System.Runtime.InteropServices;

/// <summary>
/// The parameters a card reader or a parameter card carries: the Mifare1 layout up to 822
/// (De620CompareMifareParams, Rd200CompareParams and Rd200CompareLockParams compare the two types
/// at the same offsets; the lock state a lock leaves on the card at 15 and 30 to 39), then the
/// reader's own fields that Rd200CompareParams and Rd200CompareOpeningParams compare, and the
/// keypad's attempts and blocking.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 928)]
public unsafe struct Tr_Parameters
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
    [FieldOffset(823)] public sbyte ATTEMPT_ERRORS;
    [FieldOffset(824)] public sbyte BLOCKING;
    [FieldOffset(875)] public int USER_CODE;
    [FieldOffset(893)] public sbyte TIMED;
    [FieldOffset(915)] public short OPEN_HOUR;
    [FieldOffset(917)] public short OPEN_MINUTE;
    [FieldOffset(919)] public short DURING_HOUR;
    [FieldOffset(921)] public short DURING_MINUTE;
    [FieldOffset(923)] public short MASTER_CODE;
    [FieldOffset(925)] public sbyte AUTO_OPENING;
    [FieldOffset(926)] public sbyte OPENING_DAY;
    [FieldOffset(927)] public sbyte OPENING_TYPE;
}
