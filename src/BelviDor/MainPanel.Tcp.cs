namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows where the TCP listener listens, and the address of the client connected to it
		/// (none: null).
		/// </summary>
		public void ShowTcpClient(string client)
		{
			tcpStatusLabel.Text = tcpParams.localIpAddress + (client == null ? "" : " - " + LanguageManager.GetText("mess_TcpConnected") + " " + client);
		}
	}
}
