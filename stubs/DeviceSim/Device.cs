// Stand-in for a lock or card reader on a serial line: it keeps the device's memory regions,
// clock, door state and logs, and answers the program's frame protocol (described at the top of
// src/Module1.Protocol.cs). It stores and returns what the program writes; it records the
// events a real lock records (openings and closings, clock set, programming). It keeps the
// firmware images it receives and prints their size and checksum when a transfer ends. The RD200
// reader holds one Card and answers the card commands on it; the DE620 reader holds a Mifare 4K
// Card and a DESFire card with one application (AID 000001, a data file of 1024 bytes), either of
// which lies on it, kept in a file when one is named (the Mifare card's blocks, the application's
// data, the DESFire card's UID) so that a later run reads what an earlier one wrote.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceSim
{
    public class Device
    {
        public const int RegionSize = 4096;
        static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        public readonly int Family;
        public readonly int Type;
        public readonly string Version;
        public readonly Dictionary<byte, byte[]> Regions = new Dictionary<byte, byte[]>();
        public readonly byte[][] Firmware = { new byte[0], new byte[0] };
        public readonly Card Card;
        public readonly byte[] Application;
        public readonly byte[] DesfireUid = { 0x04, 0xD3, 0x5F, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// The DESFire card lies on the DE620 reader (when its card is present), not the Mifare card.
        /// </summary>
        public bool Desfire;
        readonly string file;
        TimeSpan clockOffset = TimeSpan.Zero;

        public Device(string family, string file = null)
        {
            switch (family)
            {
                case "tronic": Family = 1; Type = 1; break;
                case "tronic-slim": Family = 1; Type = 17; break;
                case "elock": Family = 2; Type = 2; break;
                case "key": Family = 3; Type = 3; break;
                case "mifare": Family = 4; Type = 4; break;
                case "desfire": Family = 5; Type = 16; break;
                case "rd200": Family = 6; Type = 5; break;
                case "de620": Family = 7; Type = 6; break;
                default: throw new ArgumentException("unknown family: " + family);
            }
            Version = "SIM " + family + " 1.0";
            foreach (byte region in new byte[] { 0, 2, 3, 4, 5, 6 })
            {
                Regions[region] = new byte[RegionSize];
            }
            Regions[2][1] = 80;
            if (Family <= 3)
            {
                // A new lock or key: firmware version 5, user and control code lengths 4 and 5.
                Regions[0][14] = 5;
                Regions[0][7] = 4;
                Regions[0][9] = 5;
            }
            if (Family == 4 || Family == 5)
            {
                // The tag type a new Mifare (1) or DESFire (2) lock accepts, at Mifare1's offset.
                Regions[0][29] = (byte)(Family - 3);
            }
            if (Family >= 6)
            {
                Card = new Card();
            }
            if (Family == 7)
            {
                Application = new byte[1024];
                new Random().NextBytes(DesfireUid);
                DesfireUid[0] = 0x04;
                this.file = file;
                if (file != null && File.Exists(file))
                {
                    byte[] kept = File.ReadAllBytes(file);
                    for (int block = 0; block < 256; block++)
                    {
                        Array.Copy(kept, block * 16, Card.Blocks[block], 0, 16);
                    }
                    Array.Copy(kept, 0, Card.Uid, 0, 7);
                    Array.Copy(kept, 4096, Application, 0, 1024);
                    Array.Copy(kept, 5120, DesfireUid, 0, 7);
                }
            }
        }

        /// <summary>
        /// Writes the DE620's cards to its file.
        /// </summary>
        void Keep()
        {
            if (file != null)
            {
                File.WriteAllBytes(file, Card.Blocks.SelectMany(block => block).Concat(Application).Concat(DesfireUid).ToArray());
            }
        }

        public DateTime Now
        {
            get { return DateTime.Now + clockOffset; }
        }

        public bool DoorOpen
        {
            get { return Regions[2][0] == 1; }
        }

        /// <summary>
        /// Appends a record to a log region: a 2-byte count, then 8-byte records (id, data,
        /// timestamp); in the register and the tags, the UID of the card of the last operation
        /// (state bytes 7..14) follows each.
        /// </summary>
        void Log(byte region, ushort first, short data)
        {
            byte[] log = Regions[region];
            int size = region == 6 ? 8 : 16;
            int count = BitConverter.ToUInt16(log, 0);
            int at = 2 + count * size;
            if (at + size > log.Length)
            {
                return;
            }
            BitConverter.GetBytes(first).CopyTo(log, at);
            BitConverter.GetBytes(data).CopyTo(log, at + 2);
            BitConverter.GetBytes((int)(Now - Epoch).TotalSeconds).CopyTo(log, at + 4);
            if (size == 16)
            {
                Array.Copy(Regions[2], 7, log, at + 8, 8);
            }
            BitConverter.GetBytes((ushort)(count + 1)).CopyTo(log, 0);
            Console.WriteLine(Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + (region == 4 ? (first == 1 ? "door opened" : "door closed") : region == 5 ? "tag assigned" : first == 3 ? "clock set" : "programmed at " + data));
        }

        /// <summary>
        /// Opens (1) or closes (0) the door and records it in the register; how: 0 by the door
        /// command, 1 by a card.
        /// </summary>
        void Operate(byte open, short how)
        {
            Regions[2][0] = open;
            Regions[2][6] = (byte)(open == 1 ? 1 : 2);
            if (open == 1)
            {
                BitConverter.GetBytes(BitConverter.ToInt32(Regions[2], 2) + 1).CopyTo(Regions[2], 2);
            }
            Log(4, Regions[2][6], how);
        }

        byte[] Clock()
        {
            DateTime now = Now;
            byte[] year = BitConverter.GetBytes((short)now.Year);
            return new byte[] { (byte)now.Second, (byte)now.Minute, (byte)now.Hour, (byte)now.Day, (byte)now.DayOfWeek, (byte)now.Month, year[0], year[1] };
        }

        void SetClock(byte[] rtc)
        {
            DateTime set = new DateTime(BitConverter.ToInt16(rtc, 6), rtc[5], rtc[3], rtc[2], rtc[1], rtc[0]);
            clockOffset = set - DateTime.Now;
        }

        /// <summary>
        /// Answers one command: the status byte first, then the result.
        /// </summary>
        public byte[] Answer(byte command, byte[] data)
        {
            switch (command)
            {
                case 0x01:
                    {
                        List<byte> answer = new List<byte> { 0, (byte)Family, (byte)Type };
                        answer.AddRange(Encoding.ASCII.GetBytes(Version));
                        return answer.ToArray();
                    }
                case 0x02:
                case 0x03:
                    {
                        if (data.Length < (command == 0x02 ? 4 : 3))
                        {
                            return new byte[] { 0xE3 };
                        }
                        byte region = data[0];
                        int offset = data[1] | (data[2] << 8);
                        int length = command == 0x02 ? data[3] : data.Length - 3;
                        byte[] memory = region == 1 ? Clock() : Regions.ContainsKey(region) ? Regions[region] : null;
                        if (memory == null || offset + length > memory.Length)
                        {
                            return new byte[] { 0xE3 };
                        }
                        if (command == 0x02)
                        {
                            byte[] answer = new byte[length + 1];
                            Array.Copy(memory, offset, answer, 1, length);
                            return answer;
                        }
                        Array.Copy(data, 3, memory, offset, length);
                        if (region == 1)
                        {
                            SetClock(memory);
                            Log(6, 3, 0);
                        }
                        else if (region == 0)
                        {
                            Log(6, 4, (short)offset);
                            if ((Family == 4 || Family == 5) && offset <= 440 && offset + length > 440)
                            {
                                Console.WriteLine("device id " + memory[440] + ": " + (memory[440] == 12 ? "SLIM" : "PRO"));
                            }
                        }
                        return new byte[] { 0 };
                    }
                case 0x04:
                    {
                        if (data.Length != 1 || Family > 5 || Family == 3)
                        {
                            return new byte[] { 0xE3 };
                        }
                        Array.Clear(Regions[2], 7, 8);
                        Operate(data[0], 0);
                        return new byte[] { 0 };
                    }
                case 0x05:
                case 0x06:
                    {
                        int at = data.Length >= 5 ? BitConverter.ToInt32(data, 1) : -1;
                        if (at < 0 || data[0] > 1 || Family > 5 || Family == 3)
                        {
                            return new byte[] { 0xE3 };
                        }
                        if (command == 0x06)
                        {
                            Array.Resize(ref Firmware[data[0]], at);
                            Console.WriteLine((data[0] == 0 ? "flash" : "eeprom") + " received: " + at + " bytes, checksum " + Firmware[data[0]].Sum(b => (long)b).ToString("X8"));
                            return new byte[] { 0 };
                        }
                        if (at + data.Length - 5 > Firmware[data[0]].Length)
                        {
                            Array.Resize(ref Firmware[data[0]], at + data.Length - 5);
                        }
                        Array.Copy(data, 5, Firmware[data[0]], at, data.Length - 5);
                        return new byte[] { 0 };
                    }
                default:
                    return Card == null || command < 0x10 || command > 0x14 && (Application == null || command < 0x20 || command > 0x22) ? new byte[] { 0xE2 } : CardAnswer(command, data);
            }
        }

        /// <summary>
        /// Answers a card command of the reader; 0xE4 when there is no card or the card refuses (the
        /// DESFire card the Mifare card's commands, the Mifare card the application's).
        /// </summary>
        byte[] CardAnswer(byte command, byte[] data)
        {
            List<byte> answer = new List<byte> { 0 };
            if (Card.Present && Desfire != command >= 0x20 && command >= 0x12)
            {
                return new byte[] { 0xE4 };
            }
            int offset = data.Length >= 2 ? data[0] | data[1] << 8 : -1;
            switch (command)
            {
                case 0x10:
                    answer.Add((byte)(Card.Present ? 1 : 0));
                    answer.Add((byte)(Desfire ? 65 : 77));
                    break;
                case 0x11:
                    if (!Card.Present)
                    {
                        return new byte[] { 0xE4 };
                    }
                    Card.Select();
                    answer.AddRange(Desfire ? DesfireUid : Card.Uid);
                    break;
                case 0x20:
                    if (!Card.Present)
                    {
                        return new byte[] { 0xE4 };
                    }
                    answer.AddRange(new byte[] { 1, 0, 0, 0, 4 });
                    break;
                case 0x21:
                    if (!Card.Present || data.Length != 3 || offset + data[2] > Application.Length)
                    {
                        return new byte[] { 0xE4 };
                    }
                    answer.AddRange(Application.Skip(offset).Take(data[2]));
                    break;
                case 0x22:
                    if (!Card.Present || offset < 0 || offset + data.Length - 2 > Application.Length)
                    {
                        return new byte[] { 0xE4 };
                    }
                    Array.Copy(data, 2, Application, offset, data.Length - 2);
                    Keep();
                    break;
                case 0x12:
                    if (data.Length != 8 || !Card.Authenticate(data[0], data[1], new List<byte>(data).GetRange(2, 6).ToArray()))
                    {
                        return new byte[] { 0xE4 };
                    }
                    break;
                case 0x13:
                    byte[] block = data.Length == 2 ? Card.Read(data[0], data[1]) : null;
                    if (block == null)
                    {
                        return new byte[] { 0xE4 };
                    }
                    answer.AddRange(block);
                    break;
                default:
                    if (data.Length != 18 || !Card.Write(data[0], data[1], new List<byte>(data).GetRange(2, 16).ToArray()))
                    {
                        return new byte[] { 0xE4 };
                    }
                    Keep();
                    break;
            }
            return answer.ToArray();
        }

        /// <summary>
        /// Carries out one line typed on DeviceSim's standard input.
        /// </summary>
        public virtual void Command(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (words.Length > 0 ? words[0] : "")
            {
                case "codes":
                    // codes <code> <code> ...: the rotating codes a Tronic keeps in region 3 from
                    // 256, their count (2 bytes), then each code (4 bytes), at most 100.
                    int count = Math.Min(words.Length - 1, 100);
                    BitConverter.GetBytes((ushort)count).CopyTo(Regions[3], 256);
                    for (int i = 0; i < count; i++)
                    {
                        BitConverter.GetBytes(int.Parse(words[i + 1])).CopyTo(Regions[3], 258 + i * 4);
                    }
                    Console.WriteLine("rotating codes: " + count);
                    break;
                case "key":
                    // key <n>: a Tronic's keypad key n (0 to 11) is pressed; the lock keeps the keys
                    // pressed as bits of state bytes 34..35.
                    int key;
                    if (Family != 1 || words.Length != 2 || !int.TryParse(words[1], out key) || key < 0 || key > 11)
                    {
                        Console.WriteLine("no such key or no keypad: " + line);
                        break;
                    }
                    BitConverter.GetBytes((ushort)(BitConverter.ToUInt16(Regions[2], 34) | 1 << key)).CopyTo(Regions[2], 34);
                    Console.WriteLine("key " + key + " pressed");
                    break;
                case "tag":
                    Present(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : "user");
                    break;
                case "remove":
                case "insert":
                    if (Card != null)
                    {
                        Card.Present = words[0] == "insert";
                        Desfire = Card.Present && Application != null && words.Length > 1 && words[1] == "desfire";
                        Console.WriteLine(Card.Present ? (Desfire ? "DESFire " : "") + "card put on the reader" : "card taken off the reader");
                        break;
                    }
                    goto default;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }

        /// <summary>
        /// "tag UID [user|master|management]": a card (UID in hex, up to 8 bytes) presented to a
        /// lock opens it; the lock records it in the register and, the first time, among its
        /// assigned tags under its kind (1 user, 3 master, 4 management).
        /// </summary>
        void Present(string hex, string kindName)
        {
            int kind = Array.IndexOf(new[] { "", "user", "", "master", "management" }, kindName);
            byte[] uid = new byte[8];
            try
            {
                for (int i = 0; i < hex.Length / 2 && hex.Length <= 16; i++)
                {
                    uid[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
            }
            catch (FormatException)
            {
                kind = -1;
            }
            if ((Family != 4 && Family != 5) || kind < 1 || hex.Length == 0 || hex.Length > 16 || hex.Length % 2 != 0)
            {
                Console.WriteLine("no such tag or no card lock: tag " + hex + " " + kindName);
                return;
            }
            uid.CopyTo(Regions[2], 7);
            Operate(1, 1);
            byte[] tags = Regions[5];
            for (int at = 2; at < 2 + BitConverter.ToUInt16(tags, 0) * 16; at += 16)
            {
                if (BitConverter.ToUInt64(tags, at + 8) == BitConverter.ToUInt64(uid, 0))
                {
                    return;
                }
            }
            Log(5, (ushort)kind, 0);
        }

        /// <summary>
        /// Takes the bytes that came on the line, answers each whole frame; bytes before a start
        /// byte are dropped. What is left stays in input for the next call.
        /// </summary>
        public virtual List<byte[]> Receive(List<byte> input)
        {
            List<byte[]> answers = new List<byte[]>();
            while (true)
            {
                int start = input.IndexOf(0x02);
                if (start < 0)
                {
                    input.Clear();
                    return answers;
                }
                input.RemoveRange(0, start);
                if (input.Count < 2 || input.Count < input[1] + 3)
                {
                    return answers;
                }
                int length = input[1];
                byte check = 0;
                for (int i = 1; i < length + 2; i++)
                {
                    check ^= input[i];
                }
                byte command = input[2];
                byte[] data = input.GetRange(3, length - 1).ToArray();
                bool good = length >= 1 && check == input[length + 2];
                input.RemoveRange(0, length + 3);
                answers.Add(Frame((byte)(command | 0x80), good ? Answer(command, data) : new byte[] { 0xE1 }));
            }
        }

        public static byte[] Frame(byte command, byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = 0x02;
            frame[1] = (byte)(data.Length + 1);
            frame[2] = command;
            byte check = (byte)(frame[1] ^ command);
            for (int i = 0; i < data.Length; i++)
            {
                frame[3 + i] = data[i];
                check ^= data[i];
            }
            frame[3 + data.Length] = check;
            return frame;
        }
    }
}
