using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// When Program started the transfer: the chart plots the packets sent against it.
		/// </summary>
		DateTime firmwareStart;

		private void FlashButton_Click(object sender, EventArgs e)
		{
			ChooseFirmwareFile(FlashPath, FlashCheck);
		}

		private void EepromButton_Click(object sender, EventArgs e)
		{
			ChooseFirmwareFile(EepromPath, EepromCheck);
		}

		/// <summary>
		/// Chooses an Intel HEX file into path and ticks it for sending.
		/// </summary>
		void ChooseFirmwareFile(TextBox path, CheckBox check)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Intel HEX (*.hex)|*.hex|*.*|*.*";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				path.Text = dialog.FileName;
				check.Checked = true;
			}
		}

		/// <summary>
		/// The image of a firmware file, or null when it cannot be read or has a bad line (a
		/// message names the file).
		/// </summary>
		unsafe byte[] LoadFirmwareFile(string path)
		{
			int badLine;
			try
			{
				byte[] image = Module1.ReadHexFile(Prog, path, out badLine);
				if (image == null)
				{
					MessageBox.Show(LanguageManager.GetText("mess_FirmwareBadLine") + " " + badLine + ": " + path, "ERROR");
				}
				return image;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
			{
				MessageBox.Show(LanguageManager.GetText("mess_FirmwareUnreadable") + " " + path, "ERROR");
				return null;
			}
		}

		/// <summary>
		/// Checks the ticked files, then sends them to the chosen lock on a worker thread while
		/// TProg shows the progress.
		/// </summary>
		private unsafe void FirmUpgdProgramButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null || TProg.Enabled)
			{
				return;
			}
			flashFlag = FlashCheck.Checked;
			eepromFlag = EepromCheck.Checked;
			if (!flashFlag && !eepromFlag)
			{
				MessageBox.Show(LanguageManager.GetText("mess_FirmwareNone"), "ERROR");
				return;
			}
			byte[] flash = flashFlag ? LoadFirmwareFile(FlashPath.Text) : null;
			byte[] eeprom = eepromFlag && (flash != null || !flashFlag) ? LoadFirmwareFile(EepromPath.Text) : null;
			if (flashFlag && flash == null || eepromFlag && eeprom == null)
			{
				return;
			}
			@params->Handle = device->Handle;
			@params->Cancel = 0;
			@params->Running = 1;
			@params->Packets[0] = flashFlag ? (flash.Length + Module1.FirmwarePacketSize - 1) / Module1.FirmwarePacketSize : 0;
			@params->Packets[1] = eepromFlag ? (eeprom.Length + Module1.FirmwarePacketSize - 1) / Module1.FirmwarePacketSize : 0;
			@params->Sent[0] = 0;
			@params->Sent[1] = 0;
			chart1.Series["times"].Points.Clear();
			chart1.Series["times"].Points.AddXY(0, 0);
			firmwareStart = DateTime.Now;
			FirmUpgdProgramButton.Enabled = false;
			Thread worker = new Thread(() => SendFirmware(flash, eeprom));
			worker.IsBackground = true;
			worker.Start();
			TProg.Start();
		}

		/// <summary>
		/// The worker: the flash image, then the EEPROM image, each ended when whole.
		/// </summary>
		unsafe void SendFirmware(byte[] flash, byte[] eeprom)
		{
			int status = 1;
			fixed (byte* flashImage = flash, eepromImage = eeprom)
			{
				if (flashFlag)
				{
					status = Module1.SendImage(Prog, @params, 0, flashImage, flash.Length);
				}
				if (status == 1 && eepromFlag)
				{
					status = Module1.SendImage(Prog, @params, 1, eepromImage, eeprom.Length);
				}
			}
			@params->Result = status;
			Thread.MemoryBarrier();
			@params->Running = 0;
		}

		/// <summary>
		/// Asks the worker to stop before its next packet; TProg says so when it has stopped.
		/// </summary>
		private unsafe void FirmUpgdCancelButton_Click(object sender, EventArgs e)
		{
			@params->Cancel = 1;
		}

		/// <summary>
		/// Shows the packets sent of each image and plots them over time; when the worker has
		/// ended, says how.
		/// </summary>
		private unsafe void TProg_Tick(object sender, EventArgs e)
		{
			bool running = @params->Running != 0;
			Thread.MemoryBarrier();
			ShowFirmwarePart(0, FlashBar, FlashPercentLabel, flashPacketsLabel);
			ShowFirmwarePart(1, EepromBar, EepromPercentLabel, eepromPacketsLabel);
			int sent = @params->Sent[0] + @params->Sent[1];
			int packets = @params->Packets[0] + @params->Packets[1];
			commonPercentValue = packets == 0 ? 100 : sent * 100 / packets;
			chart1.Series["times"].Points.AddXY((DateTime.Now - firmwareStart).TotalSeconds, sent);
			if (running)
			{
				return;
			}
			TProg.Stop();
			FirmUpgdProgramButton.Enabled = true;
			if (@params->Result == 1)
			{
				MessageBox.Show(LanguageManager.GetText("mess_FirmwareSent"), LanguageManager.GetText("tab_tabFirmUpdate"));
			}
			else if (@params->Result == 0)
			{
				MessageBox.Show(LanguageManager.GetText("mess_FirmwareCancelled") + " " + commonPercentValue + " %", LanguageManager.GetText("tab_tabFirmUpdate"));
			}
			else
			{
				Module1.ShowError(utility, @params->Result);
			}
		}

		/// <summary>
		/// The bar, percent and packets of one image (0 flash, 1 EEPROM).
		/// </summary>
		unsafe void ShowFirmwarePart(int kind, ProgressBar bar, Label percent, Label packets)
		{
			int total = @params->Packets[kind];
			bar.Value = total == 0 ? 0 : @params->Sent[kind] * 100 / total;
			percent.Text = bar.Value + " %";
			packets.Text = @params->Sent[kind] + " / " + total;
		}
	}
}
