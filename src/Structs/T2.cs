using System.Runtime.InteropServices;

/// <summary>
/// A card as the reader reads it: its UID in hex digits, then what the card carries (sector 2,
/// blocks 0 to 2, from offset 24): the expiration and activation dates, the installation, locker
/// type, number and type at the offsets Rd200CompareCard compares, the lock state (1 open, 2 closed) and
/// battery level a lock leaves on it, and Flags, whose bit 32 marks a card with activation and
/// expiration dates.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct T2
{
    [FieldOffset(0)] public fixed sbyte Uid[24];
    [FieldOffset(24)] public R ExpirationDate;
    [FieldOffset(32)] public R ActivationDate;
    [FieldOffset(40)] public int Idof;
    [FieldOffset(44)] public int LockerType;
    [FieldOffset(48)] public int Number;
    [FieldOffset(52)] public int Type;
    [FieldOffset(56)] public sbyte LockState;
    [FieldOffset(57)] public byte Battery;
    [FieldOffset(70)] public sbyte Flags;
}
