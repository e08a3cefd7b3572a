using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BelviDor
{
    /// <summary>
    /// The TCP listener that CreateTCPListenerThread starts with the form's TCP_PARAMS: a remote
    /// barcode reader connects to this machine at the port TCP_PORT of the settings file names
    /// and sends the barcodes of production files, one a line; each is loaded as the barcode
    /// window loads one and answered with one line, OK or the program's refusal.
    /// </summary>
    public static class TCPThread
    {
        /// <summary>
        /// The port when the settings file names none.
        /// </summary>
        public const int DefaultPort = 5000;

        /// <summary>
        /// Listens until serverEnabled is cleared, serving one client at a time; localIpAddress
        /// says where it listens, or that the port could not be had.
        /// </summary>
        public static void tcpThreadFun(object parameters)
        {
            TCP_PARAMS tcp = (TCP_PARAMS)parameters;
            int port = Port(tcp.form.valtabexCfgFile);
            TcpListener listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                tcp.localIpAddress = LanguageManager.GetText("mess_TcpNoPort") + " " + port;
                return;
            }
            tcp.localIpAddress = LocalAddress() + ":" + port;
            while (tcp.serverEnabled)
            {
                // A client waits until the window is there to take its barcodes.
                if (listener.Pending() && tcp.form.IsHandleCreated)
                {
                    using (Socket client = listener.AcceptSocket())
                    {
                        try
                        {
                            Serve(tcp, client);
                        }
                        catch (InvalidOperationException)
                        {
                            // The window is closing.
                        }
                    }
                    continue;
                }
                Thread.Sleep(50);
            }
            listener.Stop();
        }

        /// <summary>
        /// The port that the TCP_PORT line of the settings file names, or DefaultPort.
        /// </summary>
        static int Port(string settingsFile)
        {
            int port = DefaultPort;
            if (File.Exists(settingsFile))
            {
                // Shared, as the form may write the file meanwhile.
                using (StreamReader reader = new StreamReader(new FileStream(settingsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        if (line.StartsWith("TCP_PORT;"))
                        {
                            port = int.Parse(line.Substring(9));
                        }
                    }
                }
            }
            return port;
        }

        /// <summary>
        /// This machine's first IPv4 address on a working network, else the loopback address.
        /// </summary>
        static string LocalAddress()
        {
            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in network.GetIPProperties().UnicastAddresses)
                {
                    if (network.OperationalStatus == OperationalStatus.Up && address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                    {
                        return address.Address.ToString();
                    }
                }
            }
            return IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// Takes the client's lines until it leaves or the server stops, the label showing it
        /// meanwhile: each barcode goes to the form's thread, and its answer back.
        /// </summary>
        static void Serve(TCP_PARAMS tcp, Socket client)
        {
            MainPanel form = tcp.form;
            tcp.connectionStatus = true;
            form.BeginInvoke(new Action<string>(form.ShowTcpClient), ((IPEndPoint)client.RemoteEndPoint).Address.ToString());
            try
            {
                byte[] buffer = new byte[256];
                string received = "";
                while (tcp.serverEnabled)
                {
                    if (!client.Poll(100000, SelectMode.SelectRead))
                    {
                        continue;
                    }
                    int count = client.Receive(buffer);
                    if (count == 0)
                    {
                        break;
                    }
                    received += Encoding.UTF8.GetString(buffer, 0, count);
                    for (int end = received.IndexOfAny(new[] { '\r', '\n' }); end >= 0; end = received.IndexOfAny(new[] { '\r', '\n' }))
                    {
                        string code = received.Substring(0, end).Trim();
                        received = received.Substring(end + 1);
                        if (code != "")
                        {
                            string refused = (string)form.Invoke(new Func<string, string>(form.LoadProductionBarcode), code);
                            client.Send(Encoding.UTF8.GetBytes((refused == null ? "OK" : refused.Replace('\n', ' ')) + "\n"));
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // The client went away.
            }
            tcp.connectionStatus = false;
            if (tcp.serverEnabled)
            {
                form.BeginInvoke(new Action<string>(form.ShowTcpClient), (string)null);
            }
        }
    }
}
