using System;
using System.IO;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// The bytes of one firmware packet.
    /// </summary>
    internal const int FirmwarePacketSize = 128;

    /// <summary>
    /// Reads an Intel HEX file into the image it describes (gaps 0xFF), each line checked by DecodeHexLine
    /// and by its record checksum. Returns the image, or null with badLine the first bad line.
    /// </summary>
    internal static unsafe byte[] ReadHexFile(ProgClass* self, string path, out int badLine)
    {
        string[] lines = File.ReadAllLines(path);
        byte[] image = new byte[0];
        int upper = 0;
        int size = 0;
        sbyte* line = stackalloc sbyte[521];
        byte* record = (byte*)line;
        for (badLine = 1; badLine <= lines.Length; badLine++)
        {
            string text = lines[badLine - 1].Trim();
            if (text.Length < 11 || text.Length > 521 || text[0] != ':' || text.Length % 2 == 0)
            {
                return null;
            }
            for (int i = 1; i < text.Length; i++)
            {
                line[i - 1] = (sbyte)(text[i] < 128 ? text[i] : 0);
            }
            line[text.Length - 1] = 10;
            if (!DecodeHexLine(self, line))
            {
                return null;
            }
            int count = (text.Length - 1) / 2;
            byte sum = 0;
            for (int i = 0; i < count; i++)
            {
                record[i] = (byte)(line[i * 2] * 16 + line[i * 2 + 1]);
                sum += record[i];
            }
            if (sum != 0 || record[0] != count - 5)
            {
                return null;
            }
            int address = upper + (record[1] << 8 | record[2]);
            switch (record[3])
            {
                case 0:
                    if (address + record[0] > image.Length)
                    {
                        int old = image.Length;
                        Array.Resize(ref image, Math.Max(address + record[0], old * 2));
                        for (int i = old; i < image.Length; i++)
                        {
                            image[i] = 0xFF;
                        }
                    }
                    size = Math.Max(size, address + record[0]);
                    for (int i = 0; i < record[0]; i++)
                    {
                        image[address + i] = record[4 + i];
                    }
                    break;
                case 1:
                    badLine = lines.Length;
                    break;
                case 2:
                    upper = (record[4] << 8 | record[5]) << 4;
                    break;
                case 4:
                    upper = (record[4] << 8 | record[5]) << 16;
                    break;
            }
        }
        badLine = 0;
        Array.Resize(ref image, size);
        return image;
    }

    /// <summary>
    /// Sends an image (kind 0 flash, 1 EEPROM) to the lock on p->Handle in packets, counting them
    /// in p->Sent, then ends the transfer. Stops before a packet when p->Cancel is set. Returns 1,
    /// 0 when cancelled, or the Exchange error.
    /// </summary>
    internal static unsafe int SendImage(ProgClass* self, THREAD_PARAMS* p, byte kind, byte* image, int size)
    {
        byte* packet = stackalloc byte[FirmwarePacketSize + 5];
        packet[0] = kind;
        for (int done = 0; done < size; done += FirmwarePacketSize)
        {
            if (p->Cancel != 0)
            {
                return 0;
            }
            int part = size - done > FirmwarePacketSize ? FirmwarePacketSize : size - done;
            *(int*)(packet + 1) = done;
            for (int i = 0; i < part; i++)
            {
                packet[5 + i] = image[done + i];
            }
            int status = Exchange(p->Handle, commands->FirmwarePacket, packet, part + 5, null, 0);
            if (status < 0)
            {
                return status;
            }
            p->Sent[kind]++;
        }
        *(int*)(packet + 1) = size;
        int end = Exchange(p->Handle, commands->FirmwareEnd, packet, 5, null, 0);
        return end < 0 ? end : 1;
    }
}
