using System;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The chosen device's entry in the connection table, or null while none is chosen.
		/// </summary>
		unsafe ValtabexConnection.DeviceFamilyConnected* ChosenLock()
		{
			return devType == -1 ? null : (ValtabexConnection.DeviceFamilyConnected*)DeviceOfButton(indexActiveButton);
		}

		/// <summary>
		/// The Tronic object that DeviceObjectsInit built for the form.
		/// </summary>
		unsafe TRONICCLASS* TronicObject
		{
			get { return (TRONICCLASS*)Conf->Objects.Tronic; }
		}

		/// <summary>
		/// Puts the Tronic tab's settings into conf, each field checked by CheckInputData (every bad
		/// one turns red); the model, firmware version, clock and state stay as they are. Returns 1
		/// when every field is good.
		/// </summary>
		unsafe int TronicTabToConf(Valtabex1* conf)
		{
			byte* time = stackalloc byte[4];
			int good = CheckInputData(IdConfigurationTronic, &conf->IdConfiguration) & CheckInputData(IdCustomer, &conf->IdCustomer)
				& CheckInputData(ModeTronic, &conf->Mode) & CheckInputData(Entrance, &conf->Entrance)
				& CheckInputData(AcousticSignalTronic, &conf->AcousticSignal) & CheckInputData(ClosedLEDTronic, &conf->ClosedLED)
				& CheckInputData(KeyType, &conf->KeyType) & CheckInputData(AttempErrors, &conf->AttemptErrors)
				& CheckInputData(Blocking, &conf->Blocking) & CheckInputData(KeyPadRefresh, &conf->KeyPadRefresh)
				& CheckInputData(MasterDefCoce, &conf->MasterDefCode) & CheckInputData(InspectionDefCode, &conf->InspectionDefCode)
				& CheckInputData(FactoryKey, (uint*)&conf->FactoryKey) & CheckInputData(OpeningTime, &conf->UnlockTime)
				& CheckInputData(InspectionTime, &conf->InspectionTime) & CheckInputData(SingleUserCloseTronic, &conf->SingleUserClose)
				& CheckInputData(MaxOpeningTronic, &conf->MaxOpening) & CheckInputData(MaxClosingTronic, &conf->MaxClosing)
				& CheckInputData(MaxCommunicationsTronic, &conf->MaxCommunications) & CheckInputData(OffsetMaxOpeningTronic, &conf->OffsetMaxOpening)
				& CheckInputData(UserLength, &conf->UserLength) & CheckInputData(ControlLength, &conf->ControlLength)
				& CheckInputData(UserLogin, &conf->UserLogin) & CheckInputData(ChangeMode, &conf->ChangeMode)
				& CheckInputData(SuperMaster, &conf->SuperMaster) & CheckInputData(UserCode, &conf->UserCode)
				& CheckInputData(MasterCode, &conf->MasterCode) & CheckInputData(InspectionCode, &conf->InspectionCode)
				& CheckInputData(TimeZoneTronic, &conf->TimeZone) & CheckInputData(AutoOpeningTronic, &conf->AutoOpening)
				& CheckInputData(OpeningTypeTronic, &conf->OpeningType) & CheckInputData(OpeningDayTronic, &conf->OpeningDay)
				& CheckInputData(OpeningTimeClockHour, time) & CheckInputData(OpeningTimeClockMinute, time + 1)
				& CheckInputData(DuringHourTronic, time + 2) & CheckInputData(DuringMinuteTronic, time + 3);
			conf->OpeningTime = (ushort)(time[0] * 60 + time[1]);
			conf->During = (ushort)(time[2] * 60 + time[3]);
			CodeKey((uint*)conf->Codes);
			return good;
		}

		/// <summary>
		/// Selects a combo's item by a value read, or none when the combo has no such item.
		/// </summary>
		static void ShowValue(ComboBox combo, int index)
		{
			combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : -1;
		}

		/// <summary>
		/// Shows a value read in a number box, brought within the box's range.
		/// </summary>
		static void ShowValue(NumericUpDown box, int value)
		{
			box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
			box.Text = box.Value.ToString();
		}

		/// <summary>
		/// Shows conf on the Tronic tab: settings, codes, state and clock.
		/// </summary>
		unsafe void TronicConfToTab(Valtabex1* conf)
		{
			FirmwareTronic.Text = conf->Version.ToString();
			IdConfigurationTronic.Text = ((byte)conf->IdConfiguration).ToString();
			IdCustomer.Text = conf->IdCustomer.ToString();
			ShowValue(ModeTronic, (byte)conf->Mode);
			ShowValue(Entrance, (byte)conf->Entrance);
			ShowValue(AcousticSignalTronic, (byte)conf->AcousticSignal);
			ShowValue(ClosedLEDTronic, conf->ClosedLED);
			ShowValue(KeyType, (byte)conf->KeyType);
			AttempErrors.Text = ((byte)conf->AttemptErrors).ToString();
			Blocking.Text = ((byte)conf->Blocking).ToString();
			KeyPadRefresh.Text = ((byte)conf->KeyPadRefresh).ToString();
			MasterDefCoce.Text = conf->MasterDefCode.ToString();
			InspectionDefCode.Text = conf->InspectionDefCode.ToString();
			FactoryKey.Text = ((uint)conf->FactoryKey).ToString("X");
			OpeningTime.Text = conf->UnlockTime.ToString();
			InspectionTime.Text = conf->InspectionTime.ToString();
			SingleUserCloseTronic.Text = conf->SingleUserClose.ToString();
			MaxOpeningTronic.Text = conf->MaxOpening.ToString();
			MaxClosingTronic.Text = conf->MaxClosing.ToString();
			MaxCommunicationsTronic.Text = conf->MaxCommunications.ToString();
			OffsetMaxOpeningTronic.Text = conf->OffsetMaxOpening.ToString();
			ControlLength.Text = ((byte)conf->ControlLength).ToString();
			UserLength.Text = ((byte)conf->UserLength).ToString();
			UserLogin.Text = conf->UserLogin.ToString();
			ChangeMode.Text = conf->ChangeMode.ToString();
			SuperMaster.Text = conf->SuperMaster.ToString();
			UserCode.Text = conf->UserCode.ToString();
			MasterCode.Text = conf->MasterCode.ToString();
			InspectionCode.Text = conf->InspectionCode.ToString();
			Code1.Text = ((uint)conf->Codes[0]).ToString("X");
			Code2.Text = ((uint)conf->Codes[1]).ToString("X");
			Code3.Text = ((uint)conf->Codes[2]).ToString("X");
			Code4.Text = ((uint)conf->Codes[3]).ToString("X");
			Code5.Text = ((uint)conf->Codes[4]).ToString("X");
			OperationsTronic.Text = conf->State.Operations.ToString();
			LastOpertionTronic.Text = OperationText(conf->State.LastOperation);
			BatteryLevelTronic.Value = Math.Min(conf->State.Battery, BatteryLevelTronic.Maximum);
			BatteryPercentValueTronic.Text = conf->State.Battery + "%";
			ShowClock(&conf->Clock, DateTronic, TimeTronic);
			ShowValue(TimeZoneTronic, (byte)conf->TimeZone);
			ShowValue(AutoOpeningTronic, (byte)conf->AutoOpening);
			ShowValue(OpeningTypeTronic, (byte)conf->OpeningType);
			ShowValue(OpeningDayTronic, (byte)conf->OpeningDay);
			OpeningTimeClockHour.Text = (conf->OpeningTime / 60).ToString();
			OpeningTimeClockMinute.Text = (conf->OpeningTime % 60).ToString();
			DuringHourTronic.Text = (conf->During / 60).ToString();
			DuringMinuteTronic.Text = (conf->During % 60).ToString();
		}

		/// <summary>
		/// The text of a lock's last operation or door state: 1 opened, 2 closed, else none.
		/// </summary>
		static string OperationText(int operation)
		{
			return operation == 1 ? LanguageManager.GetText("butt_Open") : operation == 2 ? LanguageManager.GetText("butt_Close") : "";
		}

		/// <summary>
		/// The UID of the card of a lock's last operation (8 bytes) as hex text, none when it is 0.
		/// </summary>
		static unsafe string LastUidText(byte* uid)
		{
			string text = "";
			for (int i = 0; i < 8; i++)
			{
				text += uid[i].ToString("X2");
			}
			return text.Trim('0') == "" ? "" : text;
		}

		/// <summary>
		/// Shows a clock in a date box and a time box.
		/// </summary>
		static unsafe void ShowClock(RTC1* rtc, TextBox date, TextBox time)
		{
			date.Text = rtc->Day.ToString("00") + "/" + rtc->Month.ToString("00") + "/" + rtc->Year;
			time.Text = rtc->Hour.ToString("00") + ":" + rtc->Minute.ToString("00") + ":" + rtc->Second.ToString("00");
		}

		/// <summary>
		/// Puts a date and time into a clock.
		/// </summary>
		static unsafe void FillClock(RTC1* rtc, DateTime value)
		{
			rtc->Second = (sbyte)value.Second;
			rtc->Minute = (sbyte)value.Minute;
			rtc->Hour = (sbyte)value.Hour;
			rtc->Day = (sbyte)value.Day;
			rtc->WeekDay = (sbyte)value.DayOfWeek;
			rtc->Month = (sbyte)value.Month;
			rtc->Year = (short)value.Year;
		}

		/// <summary>
		/// Reads the chosen lock into conf with its family's steps. Returns 0, or the step that
		/// failed.
		/// </summary>
		unsafe int ReadLock(ValtabexConnection.DeviceFamilyConnected* device, Valtabex1* conf)
		{
			return devType == 2 ? Module1.ElockRead(ElockObject, conf, device, 0) : Module1.TronicReadLock(TronicObject, conf, device, 0);
		}

		/// <summary>
		/// Writes conf to the chosen lock with its family's steps (a Tronic PRO and an Elock all
		/// three parts, a SLIM the configuration and codes), reads it back and compares (an Elock
		/// by the model it reads back). Returns the ShowStatus case: 2 done, 1 refused, 11 to 13 a part
		/// not written, 0 not read back, 14 a field differs (field is its compare code).
		/// </summary>
		unsafe int ProgramLock(ValtabexConnection.DeviceFamilyConnected* device, Valtabex1* conf, out int field)
		{
			bool pro = devType == 1;
			bool elock = devType == 2;
			field = 0;
			int step = elock ? Module1.ElockWrite(ElockObject, conf, device, 0) : pro ? Module1.TronicWritePro(TronicObject, conf, device, 0) : Module1.TronicWriteSlim(TronicObject, conf, device, 0);
			if (step != 0)
			{
				return step == 1 ? 1 : step + 9;
			}
			Module1.ShowStatus(utility, 7, StatusCommTronic);
			if ((elock ? Module1.ElockRead(ElockObject, m_ReadCFGTronic, device, 0) : Module1.TronicReadSettings(TronicObject, m_ReadCFGTronic, device, 0)) != 0)
			{
				return 0;
			}
			field = elock ? Module1.ElockCompare(ElockObject, m_ReadCFGTronic->Model, conf, m_ReadCFGTronic)
				: pro ? Module1.TronicComparePro(TronicObject, conf, m_ReadCFGTronic) : Module1.TronicCompareSlim(TronicObject, conf, m_ReadCFGTronic);
			return field == 0 ? 2 : 14;
		}

		/// <summary>
		/// Sets the chosen lock's clock to the PC's time, reads it back and shows it. Returns the
		/// ShowStatus case: 2 done, 8 not written or not read back, 15 the clock read differs
		/// (TronicCompareClock).
		/// </summary>
		unsafe int SetLockClock(ValtabexConnection.DeviceFamilyConnected* device)
		{
			RTC1 written;
			RTC1* read = &m_ReadCFGTronic->Clock;
			FillClock(&written, DateTime.Now);
			if (Module1.WriteRegion(device->Handle, 1, 0, (byte*)&written, sizeof(RTC1)) != 1
				|| (devType == 2 ? Module1.ElockReadClock(ElockObject, m_ReadCFGTronic, device, 0) : Module1.TronicReadRtc(TronicObject, read, device, 0)) == 0)
			{
				return 8;
			}
			ShowClock(read, DateTronic, TimeTronic);
			return Module1.TronicCompareClock(TronicObject, &written, read) == 1 ? 2 : 15;
		}

		private unsafe void ReadButtonTronic_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			ResetTronicConfigControls();
			Module1.ShowStatus(utility, 3, StatusCommTronic);
			CardBarTronic.Value = 50;
			int step = ReadLock(device, m_confTronic);
			if (step == 0)
			{
				TronicConfToTab(m_confTronic);
			}
			CardBarTronic.Value = step == 0 ? 100 : 0;
			Module1.ShowStatus(utility, step == 0 ? 2 : 0, StatusCommTronic);
			if (step != 0)
			{
				StatusCommTronic.Text += " (" + step + ")";
			}
			timerTronicStates.Enabled = true;
		}

		/// <summary>
		/// Programs the tab's settings when every field is good, with the clock when "Set clock
		/// when programming" is checked; a field read back different shows its compare code.
		/// </summary>
		private unsafe void ProgramButtonTronic_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null || TronicTabToConf(m_confTronic) == 0)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusCommTronic);
			CardBarTronic.Value = 30;
			int field;
			int state = ProgramLock(device, m_confTronic, out field);
			if (state == 2 && SetClockCB.Checked)
			{
				state = SetLockClock(device);
			}
			CardBarTronic.Value = state == 2 ? 100 : 0;
			Module1.ShowStatus(utility, state, StatusCommTronic);
			if (field != 0)
			{
				StatusCommTronic.Text += " (" + field + ")";
			}
			timerTronicStates.Enabled = true;
		}

		private unsafe void SetClockButtonTronic_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusCommTronic);
			Module1.ShowStatus(utility, SetLockClock(device), StatusCommTronic);
			timerTronicStates.Enabled = true;
		}

		/// <summary>
		/// Asks for a settings file of the given extension (TCFG, MCFG); returns its name, or null
		/// when the user cancels.
		/// </summary>
		static string AskSettingsFile(FileDialog dialog, string extension)
		{
			dialog.Filter = extension + " files (*." + extension + ")|*." + extension + "|All files (*.*)|*.*";
			dialog.RestoreDirectory = true;
			return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
		}

		/// <summary>
		/// Saves the tab's settings to a file when every field is good.
		/// </summary>
		unsafe void SaveTronicConfig(string fileName)
		{
			if (TronicTabToConf(m_confTronic) == 1)
			{
				Module1.TronicSave(utility, m_confTronic, fileName);
				MessageBox.Show(LanguageManager.GetText("mess_CreatedConfigurationFile"), "SUCCESS");
			}
		}

		/// <summary>
		/// Fills the tab from a settings file.
		/// </summary>
		unsafe void LoadTronicConfig(string fileName)
		{
			Module1.TronicLoad(utility, fileName, m_confTronic);
			TronicConfToTab(m_confTronic);
		}

		private void SaveConfigButton_TRONIC_Click(object sender, EventArgs e)
		{
			string file = AskSettingsFile(new SaveFileDialog(), "TCFG");
			if (file != null)
			{
				SaveTronicConfig(file);
			}
		}

		private void LoadConfigButton_TRONIC_Click(object sender, EventArgs e)
		{
			string file = AskSettingsFile(new OpenFileDialog(), "TCFG");
			if (file != null)
			{
				LoadTronicConfig(file);
			}
		}

		/// <summary>
		/// Reads the chosen Tronic's rotating codes and lists them, with its current user, master
		/// and inspection codes.
		/// </summary>
		private unsafe void btnReadRotativeCodes_Click_1(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			dataGridRotativeCodes.Rows.Clear();
			curUsrCode.Text = mstCode.Text = inspCode.Text = "";
			progBarReadRotCod.Value = 50;
			TPro_RotCod codes = new TPro_RotCod();
			if (Module1.TronicReadRotatingCodes(TronicObject, &codes, device, 0) != 0)
			{
				progBarReadRotCod.Value = 0;
				MessageBox.Show(LanguageManager.GetText("mess_ReadFailure"), "ERROR");
				return;
			}
			for (int i = 0; i < codes.Cfg.Count && i < 100; i++)
			{
				dataGridRotativeCodes.Rows.Add(i + 1, codes.Cdg.Codes[i]);
			}
			curUsrCode.Text = codes.Open.UserCode.ToString();
			mstCode.Text = codes.Open.MasterCode.ToString();
			inspCode.Text = codes.Open.InspectionCode.ToString();
			progBarReadRotCod.Value = 100;
		}

		/// <summary>
		/// Choosing a value clears the red that CheckInputData left on the control.
		/// </summary>
		private void AcousticSignalTronic_SelectedIndexChanged(object sender, EventArgs e)
		{
			((Control)sender).BackColor = OkBackColor;
		}

		private void ClosedLEDTronic_SelectedIndexChanged(object sender, EventArgs e)
		{
			((Control)sender).BackColor = OkBackColor;
		}

		private void DuringHourTronic_ValueChanged(object sender, EventArgs e)
		{
			((Control)sender).BackColor = OkBackColor;
		}

		/// <summary>
		/// One handler for the opening type and auto opening combos of the Mifare, RD200 and Tronic
		/// tabs: the opening time and day of the sender's tab are enabled unless its opening type
		/// is the external sensor (index 1).
		/// </summary>
		private void OpeningType_SelectedIndexChanged(object sender, EventArgs e)
		{
			Control[] tab = sender == OpeningType || sender == AutoOpening ? new Control[] { OpeningType, OpeningTimeH, OpeningTimeM, OpeningDay }
				: sender == OpeningTypeUser || sender == AutoOpeningUser ? new Control[] { OpeningTypeUser, OpeningTimeClockHourUser, OpeningTimeClockMinuteUser, OpeningDayUser }
				: new Control[] { OpeningTypeTronic, OpeningTimeClockHour, OpeningTimeClockMinute, OpeningDayTronic };
			for (int i = 1; i < tab.Length; i++)
			{
				tab[i].Enabled = ((ComboBox)tab[0]).SelectedIndex != 1;
			}
		}
	}
}
