using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class TcpTests
    {
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// This fixed port has to be free on the test machine, and the tests here take it one after
        /// another.
        /// </summary>
        const int Port = 50091;

        static T C<T>(Form form, string name) where T : Control
        {
            return TheProgram.Find<T>(form, name);
        }

        /// <summary>
        /// Starts the program listening at Port, with the downloads folder given.
        /// </summary>
        static MainPanel Start(string downloads)
        {
            // The settings file has to exist before Start, because the program reads the port and
            // downloads path while starting.
            File.WriteAllLines(Path.Combine(Folder, "settings.cfg"), new[] { "DEBUG;0", "DOWNLOADS_PATH;" + downloads, "TCP_PORT;" + Port });
            return TheProgram.Start();
        }

        /// <summary>
        /// Sends a line and returns the answer line, the form's thread running meanwhile.
        /// </summary>
        static string Ask(StreamReader reader, NetworkStream stream, string code)
        {
            // The program reads one CRLF-terminated ASCII line per request.
            byte[] line = Encoding.ASCII.GetBytes(code + "\r\n");
            stream.Write(line, 0, line.Length);
            string text = null;
            // ReadLine blocks, so it runs on its own thread while Wait keeps the test thread busy.
            // If no answer comes within 10 seconds, the assertion fails and text would stay null.
            Thread answer = new Thread(() => text = reader.ReadLine());
            answer.Start();
            Assert.True(TheProgram.Wait(() => !answer.IsAlive, 10));
            return text;
        }

        [Fact]
        public void ABarcodeSentByAClientLoadsItsProductionFileAndOneNamingNoFileIsAnsweredWithTheRefusal()
        {
            Device mifare = new Device("mifare");
            string downloads = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tcp-" + Guid.NewGuid())).FullName;
            // The lines are separated by bare \n. Version and Identificador are what later show up
            // in the firmware and identifier boxes.
            File.WriteAllText(Path.Combine(downloads, "OF4321.MCFG"), "[Cfg]\nID=7\n[Test]\nVersion=SIM mifare 1.0\nIdentificador=77\n");
            using (Line line = new Line("/dev/ttyUSB91"))
            {
                line.Start(mifare);
                MainPanel form = Start(downloads);
                try
                {
                    Label status = C<Label>(form, "tcpStatusLabel");
                    // The label ends with ":" and the port while listening, and that text is kept
                    // as the idle state.
                    Assert.EndsWith(":" + Port, status.Text);
                    string listening = status.Text;
                    // A barcode only loads a file once a device is chosen and its production panel
                    // is open.
                    TheProgram.Choose(form, "ttyUSB91");
                    C<Button>(form, "ProductionTestButton").PerformClick();

                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, Port);
                        // On a connection the label gains " - connected: " and the client address.
                        // With loopback that address is 127.0.0.1.
                        Assert.True(TheProgram.Wait(() => status.Text == listening + " - connected: 127.0.0.1", 5));
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                        Assert.Equal("OK", Ask(reader, stream, "OF4321"));
                        Assert.Equal("SIM mifare 1.0|77|OF4321.MCFG", C<TextBox>(form, "FirmwarePT").Text + "|" + C<TextBox>(form, "IdentifierPT").Text + "|" + C<TextBox>(form, "ExtraInfo").Text);
                        // The program appends .MCFG to the code sent and answers with the full
                        // path that was not found. The file that was loaded before stays shown.
                        Assert.Equal("No production file has this name: " + Path.Combine(downloads, "NOFILE.MCFG"), Ask(reader, stream, "NOFILE"));
                        Assert.Equal("OF4321.MCFG", C<TextBox>(form, "ExtraInfo").Text);
                    }
                    // Once the client is disposed, the label returns to its listening text.
                    Assert.True(TheProgram.Wait(() => status.Text == listening, 5));
                }
                finally
                {
                    form.Close();
                    File.Delete(Path.Combine(Folder, "settings.cfg"));
                    Directory.Delete(downloads, true);
                }
            }
        }

        [Fact]
        public void ClosingTheWindowWithAClientConnectedEndsTheListenerInTimeAndFreesItsPort()
        {
            MainPanel form = Start(Path.GetTempPath());
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, Port);
                    // The test waits for the connection, so that Close happens with a client
                    // attached.
                    Assert.True(TheProgram.Wait(() => form.tcpParams.connectionStatus, 5));
                    Thread listener = form.ThreadTCP;
                    Stopwatch closing = Stopwatch.StartNew();
                    form.Close();
                    // Close has to return in under 1.5 seconds and leave the listener thread
                    // ended, even though the client never disconnects.
                    Assert.True(closing.ElapsedMilliseconds < 1500);
                    Assert.False(listener.IsAlive);
                    // A Read of 0 bytes means the program closed its end of the connection.
                    Assert.Equal(0, client.GetStream().Read(new byte[1], 0, 1));
                }
                // Start throws if the port is still bound, so this proves the listener freed it.
                TcpListener again = new TcpListener(IPAddress.Loopback, Port);
                again.Start();
                again.Stop();
            }
            finally
            {
                form.Close();
                File.Delete(Path.Combine(Folder, "settings.cfg"));
            }
        }

        [Fact]
        public void APortTakenIsShownInTheLabel()
        {
            // Binding on all addresses holds the port, so the program's own bind fails and it
            // reports the port in the label.
            TcpListener taken = new TcpListener(IPAddress.Any, Port);
            taken.Start();
            MainPanel form = Start(Path.GetTempPath());
            try
            {
                Assert.Equal("TCP port not available: " + Port, C<Label>(form, "tcpStatusLabel").Text);
            }
            finally
            {
                form.Close();
                taken.Stop();
                File.Delete(Path.Combine(Folder, "settings.cfg"));
            }
        }
    }
}
