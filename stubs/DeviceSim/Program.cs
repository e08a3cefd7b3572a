// Stand-in for a lock or card reader on a USB serial adapter: one Device on a pseudo-terminal,
// linked as the given /dev/ttyUSBn so that the program finds it among the serial ports.
//   mono DeviceSim.exe <tronic|tronic-slim|elock|key|mifare|desfire|rd200|de620> /dev/ttyUSB0 [card file]
// It runs until stopped (Ctrl+C or kill), then removes the link.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceSim
{
    public unsafe class Line : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, byte* buffer, UIntPtr size);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte* buffer, UIntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte* buffer, UIntPtr count);
        [DllImport("libc")] static extern int poll(int* fds, UIntPtr count, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte* termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte* termios);
        [DllImport("libc")] static extern void cfmakeraw(byte* termios);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        readonly int master;
        readonly int slave;
        public readonly string LinkPath;
        volatile bool stopped;
        Thread thread;

        /// <summary>
        /// Opens a pseudo-terminal in raw mode and links its slave end as linkPath. The device
        /// keeps the slave end open too, so the line stays up between the program's opens.
        /// </summary>
        public Line(string linkPath)
        {
            master = posix_openpt(2 | 0x100);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("no pseudo-terminal");
            }
            byte* name = stackalloc byte[128];
            ptsname_r(master, name, (UIntPtr)128);
            string slavePath = new string((sbyte*)name);
            slave = open(slavePath, 2 | 0x100);
            byte* termios = stackalloc byte[64];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            LinkPath = linkPath;
            unlink(linkPath);
            if (symlink(slavePath, linkPath) != 0)
            {
                throw new IOException("cannot link " + linkPath);
            }
        }

        public void Start(Device device)
        {
            thread = new Thread(() => Serve(device));
            thread.IsBackground = true;
            thread.Start();
        }

        void Serve(Device device)
        {
            List<byte> input = new List<byte>();
            byte* buffer = stackalloc byte[512];
            int* pollfd = stackalloc int[2];
            while (!stopped)
            {
                pollfd[0] = master;
                pollfd[1] = 1;
                if (poll(pollfd, (UIntPtr)1, 100) <= 0)
                {
                    continue;
                }
                long got = (long)read(master, buffer, (UIntPtr)512);
                if (got <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < got; i++)
                {
                    input.Add(buffer[i]);
                }
                lock (device)
                {
                    foreach (byte[] answer in device.Receive(input))
                    {
                        fixed (byte* data = answer)
                        {
                            write(master, data, (UIntPtr)answer.Length);
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
            if (thread != null)
            {
                thread.Join();
            }
            unlink(LinkPath);
            close(slave);
            close(master);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 3)
            {
                Console.Error.WriteLine("usage: DeviceSim <tronic|tronic-slim|elock|key|mifare|desfire|rd200|de620> /dev/ttyUSBn [card file]");
                return 2;
            }
            Device device = new Device(args[0], args.Length > 2 ? args[2] : null);
            using (Line line = new Line(args[1]))
            {
                line.Start(device);
                Console.WriteLine(device.Version + " on " + args[1]);
                Thread input = new Thread(() =>
                {
                    for (string typed; (typed = Console.ReadLine()) != null; )
                    {
                        lock (device)
                        {
                            device.Command(typed.Trim());
                        }
                    }
                });
                input.IsBackground = true;
                input.Start();
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            }
            return 0;
        }
    }
}
