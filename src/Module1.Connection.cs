using System;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// The connection the native layer serves, set by ConnectionInit.
    /// </summary>
    internal static unsafe ValtabexConnection* connection;

    /// <summary>
    /// Starts the connection: no port tried, no device, every line closed.
    /// </summary>
    internal static unsafe void ConnectionInit(ValtabexConnection* self)
    {
        lock (lineLock)
        {
            for (int i = 0; i < 416; i++)
            {
                *(sbyte*)((nint)self + i) = 0;
            }
            *(int*)((nint)self + 416) = 0;
            *(int*)((nint)self + 864) = 0;
            for (int i = 0; i < 5; i++)
            {
                SerialInit((SerialPort*)((nint)self + 520 + i * 24));
                SerialInit((SerialPort*)((nint)self + 968 + i * 24));
            }
            *(int*)((nint)self + 640) = 1;
            connection = self;
        }
    }

    /// <summary>
    /// Is the device still there: it must answer identify on its line. When it does not, it is
    /// marked gone and 1 is returned.
    /// </summary>
    internal static unsafe int DeviceGone(ValtabexConnection* self, ValtabexConnection.DefinitionDevice* device, ValtabexConnection.Connection* Conn)
    {
        int family;
        int type;
        if (*(int*)((nint)device + 8) != -1 && Identify(*(int*)((nint)device + 8), &family, &type, null) == 1)
        {
            return 0;
        }

        *(int*)((nint)device + 16) = 0;
        return 1;
    }

    /// <summary>
    /// The first scan of the serial ports, so that the devices plugged in before the start show at
    /// once; the form's listener thread goes on scanning.
    /// </summary>
    internal static unsafe void InitialScan()
    {
        if (connection != null)
        {
            ScanPorts(connection);
        }
    }

    private static unsafe string PortName(ValtabexConnection* self, int slot)
    {
        return new string((sbyte*)((nint)self + slot * 26));
    }

    private static unsafe void SetPortName(ValtabexConnection* self, int slot, string name)
    {
        CopyText((sbyte*)((nint)self + slot * 26), 26, name);
    }

    /// <summary>
    /// Drops the devices of a group (its count at group) that DeviceGone marked gone: their lines are
    /// closed, their ports may be tried again, the others move up. Returns 1 when one went.
    /// </summary>
    private static unsafe int DropGone(ValtabexConnection* self, int group)
    {
        int* count = (int*)((nint)self + group);
        int dropped = 0;
        for (int i = 0; i < *count; )
        {
            byte* device = (byte*)((nint)self + group + 4 + i * 20);
            SerialPort* line = (SerialPort*)((nint)self + group + 104 + i * 24);
            if (*(int*)(device + 16) != 0)
            {
                i++;
                continue;
            }
            SerialClose(line);
            SetPortName(self, *(int*)device, "");
            for (int j = i; j < *count - 1; j++)
            {
                memmove((void*)((nint)self + group + 4 + j * 20), (void*)((nint)self + group + 24 + j * 20), 20u);
                memmove((void*)((nint)self + group + 104 + j * 24), (void*)((nint)self + group + 128 + j * 24), 24u);
            }
            *count = *count - 1;
            SerialInit((SerialPort*)((nint)self + group + 104 + *count * 24));
            dropped = 1;
        }
        return dropped;
    }

    /// <summary>
    /// One scan: drops the devices that went, forgets the ports no longer listed, and tries each
    /// new port that opens once: a device that answers identify within 300 ms joins its group
    /// (the readers, RD200 and DE620, with the readers, the others with the locks), a port that
    /// answers nothing is left. Returns 1 when the devices changed, and sets Changed.
    /// </summary>
    internal static unsafe int ScanPorts(ValtabexConnection* self)
    {
        lock (lineLock)
        {
            int changed = DropGone(self, 416) | DropGone(self, 864);
            string[] names = System.IO.Ports.SerialPort.GetPortNames();
            for (int slot = 0; slot < 16; slot++)
            {
                string known = PortName(self, slot);
                if (known.Length > 0 && Array.IndexOf(names, known) < 0)
                {
                    SetPortName(self, slot, "");
                }
            }
            foreach (string name in names)
            {
                int free = -1;
                int slot;
                for (slot = 0; slot < 16; slot++)
                {
                    string known = PortName(self, slot);
                    if (known == name)
                    {
                        break;
                    }
                    if (known.Length == 0 && free < 0)
                    {
                        free = slot;
                    }
                }
                if (slot < 16 || free < 0)
                {
                    continue;
                }
                SerialPort line;
                SerialInit(&line);
                if (SerialOpen(&line, name, 300u) == 0)
                {
                    continue;
                }
                SetPortName(self, free, name);
                int family = 0;
                int type = 0;
                int group = 416;
                if (Identify(*(int*)&line, &family, &type, null) == 1)
                {
                    group = family >= 6 ? 864 : 416;
                }
                int* count = (int*)((nint)self + group);
                if (family <= 0 || *count >= 5)
                {
                    SerialClose(&line);
                    continue;
                }
                int* device = (int*)((nint)self + group + 4 + *count * 20);
                device[0] = free;
                device[1] = type;
                device[2] = *(int*)&line;
                device[3] = family;
                device[4] = 1;
                *(int*)((nint)self + group + 104 + *count * 24) = *(int*)&line;
                *count = *count + 1;
                changed = 1;
            }
            if (changed != 0)
            {
                *(int*)((nint)self + 640) = 1;
            }
            return changed;
        }
    }
}
