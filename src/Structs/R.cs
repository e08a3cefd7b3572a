using System.Runtime.InteropServices;

/// <summary>
/// A date and time as IsValidDate checks it: day, month and year must be positive, hour and minute not
/// negative.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct R
{
    [FieldOffset(0)] public sbyte Second;
    [FieldOffset(1)] public sbyte Minute;
    [FieldOffset(2)] public sbyte Hour;
    [FieldOffset(3)] public sbyte Day;
    [FieldOffset(4)] public sbyte WeekDay;
    [FieldOffset(5)] public sbyte Month;
    [FieldOffset(6)] public short Year;
}
