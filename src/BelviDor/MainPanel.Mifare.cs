using System;
using System.Globalization;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The chosen lock's object: the DESFire lock (type 11) has its own and works through the
		/// Mifare steps.
		/// </summary>
		unsafe MIFARECLASS* MifareLock()
		{
			return (MIFARECLASS*)(devType == 11 ? Conf->Objects.Coverk : Conf->Objects.Mifare);
		}

		/// <summary>
		/// Checks every setting of the Mifare configuration tab with CheckInputData (a bad one turns
		/// red) and moves them into cfg. Returns 1 when all were good.
		/// </summary>
		unsafe int MifareTabToStruct(Mifare1* cfg)
		{
			sbyte tagType, day;
			int good = CheckInputData(IdConfiguration, &cfg->KEY_A) & CheckInputData(IDOF, &cfg->IDOF)
				& CheckInputData(Number, &cfg->NCLOCK) & CheckInputData(Mode, &cfg->KEY_AB)
				& CheckInputData(ClosedLED, &cfg->LOCK_LED) & CheckInputData(AcousticSignal, &cfg->BUZ_LEVEL)
				& CheckInputData(TagsMode, &cfg->USER_MODE) & CheckInputData(ManagementTag, &cfg->MANAGE_MODE)
				& CheckInputData(MasterTag, &cfg->MASTER_MODE) & CheckInputData(OpenTagType, &tagType)
				& CheckInputData(TimeZone, &cfg->CH) & CheckInputData(SingleUserClose, &cfg->LOCK_AB_TIME)
				& CheckInputData(Inspection, &cfg->INSPECT_TIME) & CheckInputData(TagWait, &cfg->WAIT_TAG_TIME)
				& CheckInputData(MaxCommunications, (byte*)&cfg->OUT_COMM_TIME) & CheckInputData(MaxClosing, &cfg->LOCK_TIME)
				& CheckInputData(MaxOpening, &cfg->UNLOCK_TIME) & CheckInputData(OffsetMaxOpening, (byte*)&cfg->OFFS_UNLOCK)
				& CheckInputData(AutoOpening, &cfg->mode) & CheckInputData(OpeningType, &cfg->type)
				& CheckInputData(OpeningDay, &day) & CheckInputData(OpeningTimeH, &cfg->hour)
				& CheckInputData(OpeningTimeM, &cfg->minutes) & CheckInputData(DuringHour, (byte*)&cfg->timeH)
				& CheckInputData(DuringMinute, &cfg->time);
			// As the .MCFG files keep them: the tag type from 1, the day from 1 with 0 for every day.
			cfg->TAG_ACCEPTED = (sbyte)(tagType + 1);
			cfg->day = (sbyte)(day == 8 ? 0 : day + 1);
			cfg->EVENT_FLASH = EraseTags.Checked ? 1 : 0;
			return good;
		}

		/// <summary>
		/// Shows the settings of cfg in the Mifare configuration tab.
		/// </summary>
		unsafe void MifareStructToTab(Mifare1* cfg)
		{
			IdConfiguration.Text = cfg->KEY_A.ToString();
			IDOF.Text = cfg->IDOF.ToString();
			Number.Text = cfg->NCLOCK.ToString();
			ShowValue(Mode, cfg->KEY_AB != 0 ? 1 : 0);
			ShowValue(ClosedLED, cfg->LOCK_LED != 0 ? 1 : 0);
			ShowValue(AcousticSignal, cfg->BUZ_LEVEL);
			ShowValue(TagsMode, cfg->USER_MODE);
			ShowValue(ManagementTag, cfg->MANAGE_MODE);
			ShowValue(MasterTag, cfg->MASTER_MODE);
			ShowValue(OpenTagType, cfg->TAG_ACCEPTED - 1);
			ShowValue(TimeZone, cfg->CH);
			SingleUserClose.Text = cfg->LOCK_AB_TIME.ToString();
			Inspection.Text = cfg->INSPECT_TIME.ToString();
			TagWait.Text = cfg->WAIT_TAG_TIME.ToString();
			ShowValue(MaxCommunications, cfg->OUT_COMM_TIME);
			MaxClosing.Text = cfg->LOCK_TIME.ToString();
			MaxOpening.Text = cfg->UNLOCK_TIME.ToString();
			ShowValue(OffsetMaxOpening, cfg->OFFS_UNLOCK);
			ShowValue(AutoOpening, cfg->mode);
			ShowValue(OpeningType, cfg->type);
			ShowValue(OpeningDay, cfg->day == 0 ? 8 : cfg->day - 1);
			ShowValue(OpeningTimeH, cfg->hour);
			ShowValue(OpeningTimeM, cfg->minutes);
			ShowValue(DuringHour, cfg->timeH);
			ShowValue(DuringMinute, cfg->time);
		}

		/// <summary>
		/// Shows the lock state and clock of cfg; with none (the DESFire lock reports neither) the
		/// boxes are emptied.
		/// </summary>
		unsafe void MifareStateToTab(Mifare1* cfg)
		{
			Operations.Text = LastOperation.Text = UIDLastOperation.Text = BatteryPercentValue.Text = "";
			BatteryLevel.Value = 0;
			Date.Text = Time.Text = "";
			if (cfg == null)
			{
				return;
			}
			Operations.Text = cfg->OPERATIONS.ToString();
			LastOperation.Text = OperationText(cfg->LAST_OPERATION);
			UIDLastOperation.Text = LastUidText(cfg->UID_LAST);
			BatteryLevel.Value = Math.Min((int)cfg->BATTERY, 100);
			BatteryPercentValue.Text = cfg->BATTERY + "%";
			ShowClock(&cfg->CLOCK, Date, Time);
		}

		/// <summary>
		/// The firmware version the device gives when identified, or none when it does not answer
		/// (status 1, or the Exchange error).
		/// </summary>
		static unsafe string FirmwareOf(ValtabexConnection.DeviceFamilyConnected* device, out int status)
		{
			sbyte* version = stackalloc sbyte[18];
			int family, type;
			status = Module1.Identify(device->Handle, &family, &type, version);
			return status == 1 ? new string(version) : "";
		}

		/// <summary>
		/// Programs cfg into the lock with this computer's clock (MifareWrite), reads it back into
		/// m_ReadCFGMifare and compares (MifareCompareConfig). Returns the ShowStatus case: 2 done,
		/// 11 or 8 not written, 0 not read back, 14 a field differs.
		/// </summary>
		unsafe int ProgramMifare(ValtabexConnection.DeviceFamilyConnected* device, Mifare1* cfg)
		{
			FillClock(&cfg->CLOCK, DateTime.Now);
			int status = Module1.MifareWrite(MifareLock(), cfg, device, 0);
			if (status != 0)
			{
				return status == 1 ? 11 : 8;
			}
			CardBar.Value = 50;
			Module1.ShowStatus(utility, 7, StatusComm);
			if (Module1.MifareRead(MifareLock(), m_ReadCFGMifare, device, 0) != 0)
			{
				return 0;
			}
			return Module1.MifareCompareConfig(MifareLock(), cfg, m_ReadCFGMifare) == 0 ? 14 : 2;
		}

		/// <summary>
		/// Sets the lock clock to this computer's (MifareWriteClock), reads it back into
		/// m_ReadCFGMifare and compares (MifareCompareClock). Returns the ShowStatus case: 2 done,
		/// 8 not written, 0 not read back, 15 the clock differs.
		/// </summary>
		unsafe int SetMifareClock(ValtabexConnection.DeviceFamilyConnected* device, Mifare1* cfg)
		{
			FillClock(&cfg->CLOCK, DateTime.Now);
			if (Module1.MifareWriteClock(MifareLock(), cfg, device, 0) == 0)
			{
				return 8;
			}
			if (Module1.MifareReadClock(MifareLock(), m_ReadCFGMifare, device, 0) == 0)
			{
				return 0;
			}
			return Module1.MifareCompareClock(MifareLock(), cfg, m_ReadCFGMifare) == 0 ? 15 : 2;
		}

		/// <summary>
		/// Reads the chosen lock into the tab: configuration, times, opening settings, firmware,
		/// and for the Mifare lock its state and clock.
		/// </summary>
		private unsafe void ReadButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			SetMifareConfigControlsEnabled(false);
			CardBar.Value = 0;
			Module1.ShowStatus(utility, 3, StatusComm);
			if (Module1.MifareRead(MifareLock(), m_ReadCFGMifare, device, 0) != 0)
			{
				Module1.ShowStatus(utility, 0, StatusComm);
			}
			else
			{
				*m_confMifare = *m_ReadCFGMifare;
				MifareStructToTab(m_ReadCFGMifare);
				MifareStateToTab(device->Type == 11 ? null : m_ReadCFGMifare);
				int status;
				Firmware.Text = FirmwareOf(device, out status);
				CardBar.Value = 100;
				Module1.ShowStatus(utility, 2, StatusComm);
			}
			SetMifareConfigControlsEnabled(true);
			timerMifareStates.Enabled = true;
		}

		/// <summary>
		/// Programs the tab into the lock (with the clock, which MifareWrite sets on the Mifare lock), reads
		/// it back and compares. A bad field turns red and nothing is sent.
		/// </summary>
		private unsafe void ProgramButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null || MifareTabToStruct(m_confMifare) == 0)
			{
				return;
			}
			SetMifareConfigControlsEnabled(false);
			CardBar.Value = 0;
			Module1.ShowStatus(utility, 4, StatusComm);
			int state = ProgramMifare(device, m_confMifare);
			if (state == 2)
			{
				MifareStructToTab(m_ReadCFGMifare);
				MifareStateToTab(device->Type == 11 ? null : m_ReadCFGMifare);
				CardBar.Value = 100;
			}
			Module1.ShowStatus(utility, state, StatusComm);
			SetMifareConfigControlsEnabled(true);
			timerMifareStates.Enabled = true;
		}

		/// <summary>
		/// Sets the lock clock to this computer's, reads it back and compares.
		/// </summary>
		private unsafe void SetClockButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			SetMifareConfigControlsEnabled(false);
			Module1.ShowStatus(utility, 4, StatusComm);
			int state = SetMifareClock(device, m_confMifare);
			if (state == 2)
			{
				ShowClock(&m_ReadCFGMifare->CLOCK, Date, Time);
			}
			Module1.ShowStatus(utility, state, StatusComm);
			SetMifareConfigControlsEnabled(true);
			timerMifareStates.Enabled = true;
		}

		/// <summary>
		/// Saves the tab as a .MCFG file: with the advanced settings shown, every setting and the
		/// production id (SaveConfigFile); otherwise the basic ones (SaveBasicConfigFile).
		/// </summary>
		private unsafe void SaveConfigButton_MIF_Click(object sender, EventArgs e)
		{
			if (MifareTabToStruct(m_confMifare) == 0)
			{
				return;
			}
			if (AdvancedConfigOn != 0)
			{
				Module1.SaveConfigFile(utility, m_confMifare, Firmware.Text, prod_ID.ToString());
			}
			else
			{
				Module1.SaveBasicConfigFile(utility, m_confMifare, Firmware.Text);
			}
		}

		/// <summary>
		/// Fills the tab from a .MCFG file.
		/// </summary>
		private unsafe void LoadConfigButton_MIF_Click(object sender, EventArgs e)
		{
			string file = AskSettingsFile(new OpenFileDialog(), "MCFG");
			if (file == null)
			{
				return;
			}
			int idProduct, firmware;
			sbyte* version = stackalloc sbyte[260];
			Module1.LoadConfigFile(utility, file, m_confMifare, &idProduct, &firmware, version);
			MifareStructToTab(m_confMifare);
		}

		/// <summary>
		/// Shows or hides the advanced settings: the opening offset, the tag type and the erasing of
		/// the tags, which SetMifareConfigControlsEnabled leaves alone.
		/// </summary>
		private void AdvancedButton_Click(object sender, EventArgs e)
		{
			AdvancedConfigOn = AdvancedConfigOn == 0 ? 1 : 0;
			OffsetMaxOpening.Visible = OffsetMaxOpeningLabel.Visible = OpenTagType.Visible = OpenTypeLabel.Visible = EraseTags.Visible = AdvancedConfigOn != 0;
		}

		/// <summary>
		/// The erase-tags order, the tag signal and the closed LED go into the settings being edited.
		/// </summary>
		private unsafe void EraseTags_CheckedChanged(object sender, EventArgs e)
		{
			m_confMifare->EVENT_FLASH = EraseTags.Checked ? 1 : 0;
		}

		private unsafe void AcousticSignal_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_confMifare->BUZ_LEVEL = (sbyte)AcousticSignal.SelectedIndex;
		}

		private unsafe void ClosedLED_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_confMifare->LOCK_LED = (byte)ClosedLED.SelectedIndex;
		}

		/// <summary>
		/// The sector tab's key boxes, key A then key B: those in use, or the new ones.
		/// </summary>
		TextBox[] MifareSectorKeyBoxes(bool inUse)
		{
			return inUse ? new[] { key1InUseText1, key1InUseText2, key1InUseText3, key1InUseText4, key1InUseText5, key1InUseText6,
				key2InUseText1, key2InUseText2, key2InUseText3, key2InUseText4, key2InUseText5, key2InUseText6 }
				: new[] { defKey1Text1, defKey1Text2, defKey1Text3, defKey1Text4, defKey1Text5, defKey1Text6,
				defKey2Text1, defKey2Text2, defKey2Text3, defKey2Text4, defKey2Text5, defKey2Text6 };
		}

		/// <summary>
		/// A predefined key chosen in a list fills the new key's six boxes.
		/// </summary>
		private void SectorConfigKey_selectedIndexChanged(object sender, EventArgs e)
		{
			ShowPredefinedKey((ComboBox)sender, MifareSectorKeyBoxes(false), sender != Key1DropDown);
		}

		/// <summary>
		/// A predefined key chosen in keyList fills the six boxes of key A, or of key B (the last
		/// six of boxes).
		/// </summary>
		static void ShowPredefinedKey(ComboBox keyList, TextBox[] boxes, bool keyB)
		{
			string key = keyList.SelectedItem as string;
			for (int i = 0; key != null && i < 6; i++)
			{
				boxes[(keyB ? 6 : 0) + i].Text = key.Substring(i * 2, 2);
			}
		}

		/// <summary>
		/// The twelve key boxes (key A, then key B) as bytes; a box that is not two hex digits
		/// turns red. Returns whether all were good.
		/// </summary>
		unsafe bool ReadKeyBoxes(TextBox[] boxes, byte* keys)
		{
			bool good = true;
			for (int i = 0; i < 12; i++)
			{
				byte value = 0;
				bool hex = boxes[i].Text.Length == 2 && byte.TryParse(boxes[i].Text, NumberStyles.HexNumber, null, out value);
				keys[i] = value;
				boxes[i].BackColor = hex ? OkBackColor : ErrorBackColor;
				good &= hex;
			}
			return good;
		}

		/// <summary>
		/// Reads the keys A and B that the lock uses for the chosen card sector (region 3).
		/// </summary>
		private unsafe void readAllCfgMifareSectorCfg_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			mifSectorCfgProgressBar.Value = 0;
			Module1.ShowStatus(utility, 3, statusMifSectorText);
			byte* keys = stackalloc byte[12];
			if (Module1.ReadRegion(device->Handle, 3, mifareSectorInUse * 12, keys, 12) != 1)
			{
				Module1.ShowStatus(utility, 0, statusMifSectorText);
				return;
			}
			TextBox[] boxes = MifareSectorKeyBoxes(true);
			for (int i = 0; i < 12; i++)
			{
				boxes[i].Text = keys[i].ToString("X2");
			}
			mifSectorCfgProgressBar.Value = 100;
			Module1.ShowStatus(utility, 2, statusMifSectorText);
		}

		private void updateMifSectorBtn_Click(object sender, EventArgs e)
		{
			WriteMifareSectorKeys(mifareSectorInUse, mifareSectorInUse);
		}

		private void updateAllCfgMifareSectorCfg_Click(object sender, EventArgs e)
		{
			WriteMifareSectorKeys(1, 38);
		}

		/// <summary>
		/// Writes the new keys into the lock for the sectors first to last and reads back those of
		/// the chosen sector. A box that is not two hex digits turns red and nothing is sent.
		/// </summary>
		unsafe void WriteMifareSectorKeys(int first, int last)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			byte* keys = stackalloc byte[12];
			if (!ReadKeyBoxes(MifareSectorKeyBoxes(false), keys))
			{
				return;
			}
			Module1.ShowStatus(utility, 4, statusMifSectorText);
			for (int sector = first; sector <= last; sector++)
			{
				if (Module1.WriteRegion(device->Handle, 3, sector * 12, keys, 12) != 1)
				{
					Module1.ShowStatus(utility, 1, statusMifSectorText);
					return;
				}
				mifSectorCfgProgressBar.Value = (sector - first + 1) * 100 / (last - first + 1);
			}
			readAllCfgMifareSectorCfg_Click(this, EventArgs.Empty);
		}
	}
}
