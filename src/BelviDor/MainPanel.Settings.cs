using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The system tab's settings of the last run come back into their controls: the debug
		/// switch heads the settings file (a new file starts with DEBUG;0), the other keys follow
		/// (CheckDbgCfgFile), and the label printer has its own file.
		/// </summary>
		unsafe void RestoreSettings()
		{
			DebugUtils.enabled = checkLastDbgCfg();
			if (new FileInfo(valtabexCfgFile).Length == 0)
			{
				Module1.SaveSetting(utility, valtabexCfgFile, "DEBUG", "0");
			}
			CheckDbgCfgFile();
			batCheckCB.Checked = isBatCheckEnabled;
			specialCfgCBox.Checked = isSpecialCfgSTEnabled;
			OnlyLoadBarcodeCheckBox.Checked = isBarCodeOnlyEnabled;
			labelDownloadsPath.Text = curentDoWnloadPath;
			enableLabelPrinterCheckBox.Checked = checkLastPrinterCfg();
		}

		/// <summary>
		/// Runs a driver installer from the drivers folder and says how it ended.
		/// </summary>
		void LaunchInstaller(string installer)
		{
			string path = Path.Combine("drivers", installer);
			try
			{
				Process process = Process.Start(new ProcessStartInfo(path) { UseShellExecute = false });
				process.WaitForExit();
				MessageBox.Show(LanguageManager.GetText(process.ExitCode == 0 ? "mess_InstallerDone" : "mess_InstallerFailed") + " " + installer, LanguageManager.GetText("lab_label5"));
			}
			catch (Win32Exception)
			{
				MessageBox.Show(LanguageManager.GetText("mess_InstallerMissing") + " " + path, "ERROR");
			}
		}

		private void Btn_Install_FTDI_Click(object sender, EventArgs e)
		{
			LaunchInstaller("FTDI_Setup");
		}

		private void Btn_Install_RD200_Click(object sender, EventArgs e)
		{
			LaunchInstaller("RD200_Setup");
		}

		private void Btn_Install_DE_32_Click(object sender, EventArgs e)
		{
			LaunchInstaller("DE620_x86_Setup");
		}

		private void Btn_Install_DE_64_Click(object sender, EventArgs e)
		{
			LaunchInstaller("DE620_x64_Setup");
		}

		private void Btn_Install_KC_Click(object sender, EventArgs e)
		{
			LaunchInstaller("KC_Setup");
		}
	}
}
