using System.Runtime.InteropServices;

/// <summary>
/// The configuration of a Tronic lock, an Elock or a key, at the offsets that TronicComparePro,
/// TronicCompareSlim, ElockCompare and KeyCompare compare; the five key codes of CodeKey2 at 120. A
/// Tronic read (TronicReadLock) also brings its times in seconds (32 to 34), clock (69) and state
/// (94) into the free offsets.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 140)]
public unsafe struct Valtabex1
{
    [FieldOffset(0)] public sbyte Model;
    [FieldOffset(3)] public sbyte IdConfiguration;
    [FieldOffset(5)] public sbyte Mode;
    [FieldOffset(6)] public sbyte AcousticSignal;
    [FieldOffset(7)] public sbyte UserLength;
    [FieldOffset(8)] public sbyte Entrance;
    [FieldOffset(9)] public sbyte ControlLength;
    [FieldOffset(10)] public sbyte TimeZone;
    [FieldOffset(11)] public sbyte AutoOpening;
    [FieldOffset(12)] public sbyte OpeningDay;
    [FieldOffset(14)] public sbyte Version;
    [FieldOffset(15)] public sbyte OpeningType;
    [FieldOffset(16)] public ushort OpeningTime;
    [FieldOffset(18)] public ushort During;
    [FieldOffset(20)] public int UserLogin;
    [FieldOffset(24)] public int ChangeMode;
    [FieldOffset(28)] public int SuperMaster;
    [FieldOffset(32)] public byte UnlockTime;
    [FieldOffset(33)] public byte InspectionTime;
    [FieldOffset(34)] public byte SingleUserClose;
    [FieldOffset(36)] public int MasterDefCode;
    [FieldOffset(40)] public int InspectionDefCode;
    [FieldOffset(44)] public int IdCustomer;
    [FieldOffset(48)] public int FactoryKey;
    [FieldOffset(52)] public sbyte AttemptErrors;
    [FieldOffset(53)] public sbyte Blocking;
    [FieldOffset(55)] public sbyte KeyPadRefresh;
    [FieldOffset(57)] public int MasterCode;
    [FieldOffset(61)] public int InspectionCode;
    [FieldOffset(65)] public int UserCode;
    [FieldOffset(69)] public RTC1 Clock;
    [FieldOffset(89)] public byte ClosedLED;
    [FieldOffset(90)] public byte MaxOpening;
    [FieldOffset(91)] public byte MaxClosing;
    [FieldOffset(92)] public byte MaxCommunications;
    [FieldOffset(93)] public byte OffsetMaxOpening;
    [FieldOffset(94)] public Status1 State;
    [FieldOffset(119)] public sbyte KeyType;
    [FieldOffset(120)] public fixed int Codes[5];
}
