using System.Runtime.InteropServices;

/// <summary>
/// The command codes of the device frame protocol (initCommandData fills them).
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct Commands
{
    public byte Identify;
    public byte ReadRegion;
    public byte WriteRegion;
    public byte Door;
    public byte FirmwarePacket;
    public byte FirmwareEnd;
    public byte CardRequest;
    public byte CardSelect;
    public byte CardAuthenticate;
    public byte CardRead;
    public byte CardWrite;
    public byte Application;
    public byte ReadData;
    public byte WriteData;
}
