using System;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The Elock object that DeviceObjectsInit built for the form.
		/// </summary>
		unsafe ELOCKCLASS* ElockObject
		{
			get { return (ELOCKCLASS*)Conf->Objects.Elock; }
		}

		/// <summary>
		/// The key object that DeviceObjectsInit built for the form.
		/// </summary>
		unsafe KEYCLASS* KeyObject
		{
			get { return (KEYCLASS*)Conf->Objects.Key; }
		}

		/// <summary>
		/// Reads the chosen key into the key tab: firmware version, key type and its five codes; a
		/// failure shows the step that failed (KeyRead).
		/// </summary>
		unsafe void ReadKey(ValtabexConnection.DeviceFamilyConnected* device)
		{
			ResetTronicConfigControls();
			Module1.ShowStatus(utility, 3, StatusLabelUser);
			progressBarUser.Value = 50;
			int step = Module1.KeyRead(KeyObject, m_confTronic, device, 0);
			if (step == 0)
			{
				Firmware1.Text = m_confTronic->Version.ToString();
				ShowValue(KeyType1, (byte)m_confTronic->KeyType);
				Code11.Text = ((uint)m_confTronic->Codes[0]).ToString("X");
				Code21.Text = ((uint)m_confTronic->Codes[1]).ToString("X");
				Code31.Text = ((uint)m_confTronic->Codes[2]).ToString("X");
				Code41.Text = ((uint)m_confTronic->Codes[3]).ToString("X");
				Code51.Text = ((uint)m_confTronic->Codes[4]).ToString("X");
			}
			progressBarUser.Value = step == 0 ? 100 : 0;
			Module1.ShowStatus(utility, step == 0 ? 2 : 0, StatusLabelUser);
			if (step != 0)
			{
				StatusLabelUser.Text += " (" + step + ")";
			}
		}

		/// <summary>
		/// Programs the key tab's key type and codes into the key read last (KeyWrite refuses a key not
		/// read or of old firmware), reads it back and compares (KeyCompare); a field read back different
		/// shows its compare code.
		/// </summary>
		unsafe void ProgramKey(ValtabexConnection.DeviceFamilyConnected* device)
		{
			if (CheckInputData(KeyType1, &m_confTronic->KeyType) == 0)
			{
				return;
			}
			CodeKey2(m_confTronic);
			Module1.ShowStatus(utility, 4, StatusLabelUser);
			progressBarUser.Value = 30;
			int field = 0;
			int state = 1;
			if (Module1.KeyWrite(KeyObject, m_confTronic, device, 0) != 0)
			{
				Module1.ShowStatus(utility, 7, StatusLabelUser);
				state = Module1.KeyRead(KeyObject, m_ReadCFGTronic, device, 0) != 0 ? 0 : (field = Module1.KeyCompare(KeyObject, m_confTronic, m_ReadCFGTronic)) == 0 ? 2 : 14;
			}
			progressBarUser.Value = state == 2 ? 100 : 0;
			Module1.ShowStatus(utility, state, StatusLabelUser);
			if (field != 0)
			{
				StatusLabelUser.Text += " (" + field + ")";
			}
		}

		/// <summary>
		/// The key's five codes can be edited while a key type is chosen; choosing one clears the
		/// red that CheckInputData left.
		/// </summary>
		private void KeyType1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Code11.ReadOnly = Code21.ReadOnly = Code31.ReadOnly = Code41.ReadOnly = Code51.ReadOnly = KeyType1.SelectedIndex < 0;
			KeyType1.BackColor = OkBackColor;
		}
	}
}
