using System.Windows.Forms;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Reads the records of a lock's log region (4 register, 5 tags: 16 bytes each; 6 system
    /// events: 8 bytes each; see Module1.Protocol.cs) into records, which holds 4096 bytes, in
    /// frames of whole records; bar follows the reading. Returns how many were read, or the
    /// Exchange error.
    /// </summary>
    internal static unsafe int ReadLog(ValtabexConnection.DeviceFamilyConnected* Conn, int n, byte region, byte* records, ProgressBar bar)
    {
        int handle = Conn[n].Handle;
        int size = region == 6 ? sizeof(SysEventLog_s) : 16;
        ushort count;
        int status = ReadRegion(handle, region, 0, (byte*)&count, 2);
        if (status < 0)
        {
            return status;
        }
        int total = count < 4096 / size ? count : 4096 / size;
        bar.Maximum = total > 0 ? total : 1;
        for (int done = 0; done < total; )
        {
            int part = total - done < 200 / size ? total - done : 200 / size;
            status = ReadRegion(handle, region, 2 + done * size, records + done * size, part * size);
            if (status < 0)
            {
                return status;
            }
            done += part;
            bar.Value = done;
            bar.Refresh();
        }
        return total;
    }
}
