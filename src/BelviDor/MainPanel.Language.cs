using System;
using System.IO;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Checks the radio button of the language the config file keeps ("LANG;n", written by
		/// SaveLanguage); its handler then shows the window in it.
		/// </summary>
		void RestoreLanguage()
		{
			RadioButton[] buttons = { radioBtn_GB, radioBtn_SP, radioBtn_FR, radioBtn_DE, radioBtn_CAT };
			string line = File.Exists(configFileName) ? File.ReadAllLines(configFileName)[0] : "";
			int language;
			if (line.StartsWith("LANG;") && int.TryParse(line.Substring(5), out language) && language >= 0 && language < buttons.Length)
			{
				buttons[language].Checked = true;
			}
		}

		/// <summary>
		/// The checked language becomes the program's: it is kept in the config file and the whole
		/// window is shown in it at once.
		/// </summary>
		unsafe void ChangeLanguage(RadioButton button, Languages.Code language)
		{
			if (!button.Checked)
			{
				return;
			}
			bool placeholder = Code.Text == LanguageManager.GetText("lab_CodeInput");
			Languages.Language = language;
			if (placeholder)
			{
				Code.Text = LanguageManager.GetText("lab_CodeInput");
			}
			Module1.SaveLanguage(utility, (int)language, configFileName);
			ChangeTabConfigLanguage();
			SetTile_MainPanel();
			scanningLabel.Text = LanguageManager.GetText("butt_ScanningText");
			OpenCloseButton.Text = LanguageManager.GetText(DeviceOpened ? "butt_Open" : "butt_Close");
			lock (Module1.lineLock)
			{
				ShowDevices();
			}
		}

		private void RadioBtn_GB_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLanguage(radioBtn_GB, Languages.Code.GB);
		}

		private void RadioBtn_SP_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLanguage(radioBtn_SP, Languages.Code.SP);
		}

		private void RadioBtn_FR_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLanguage(radioBtn_FR, Languages.Code.FR);
		}

		private void RadioBtn_DE_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLanguage(radioBtn_DE, Languages.Code.DE);
		}

		private void radioBtn_CAT_CheckedChanged(object sender, EventArgs e)
		{
			ChangeLanguage(radioBtn_CAT, Languages.Code.CAT);
		}
	}
}
