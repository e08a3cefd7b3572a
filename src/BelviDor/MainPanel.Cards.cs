using System;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The RD200 reader object that DeviceObjectsInit built.
		/// </summary>
		unsafe RD200MIFARECLASS* Reader
		{
			get { return (RD200MIFARECLASS*)Conf->Objects.Rd200; }
		}

		/// <summary>
		/// Fills the card type and locker type combos once, in the current language.
		/// </summary>
		void FillCardCombos()
		{
			if (Type.Items.Count == 0)
			{
				FillCombo(Type, "cmb_Type_", 5);
				FillCombo(LockerType, "cmb_LockerType_", 2);
			}
		}

		/// <summary>
		/// Puts a date and time, to the minute, into a card's date (laid out as RTC1).
		/// </summary>
		static unsafe void SetCardDate(R* date, DateTime value)
		{
			FillClock((RTC1*)date, value);
			date->Second = 0;
		}

		/// <summary>
		/// Shows a card's date in its date and time pickers when IsValidDate finds it valid.
		/// </summary>
		static unsafe void ShowCardDate(R* date, DateTimePicker day, DateTimePicker time)
		{
			if (Module1.IsValidDate(date))
			{
				day.Value = time.Value = new DateTime(date->Year, date->Month, date->Day, date->Hour, date->Minute, 0);
			}
		}

		/// <summary>
		/// Shows a card in the card tab.
		/// </summary>
		unsafe void ShowCard(T2* card)
		{
			UID.Text = new string(card->Uid);
			ShowValue(Type, card->Type);
			IDOFCard.Text = card->Idof.ToString();
			NumberCard.Text = card->Number.ToString();
			LockState.Text = OperationText(card->LockState);
			ShowValue(LockerType, card->LockerType);
			Battery.Value = Math.Min(card->Battery, Battery.Maximum);
			Timed.Checked = (card->Flags & 32) != 0;
			Timed_CheckedChanged(Timed, EventArgs.Empty);
			if (Timed.Checked)
			{
				ShowCardDate(&card->ExpirationDate, ExpirationDate, ExpirationTime);
				ShowCardDate(&card->ActivationDate, ActivationDate, ActivationTime);
			}
		}

		/// <summary>
		/// Checks the card tab with CheckInputData (a bad field turns red) and moves it into card;
		/// the dates only for a timed card. Returns 1 when all were good.
		/// </summary>
		unsafe int TabsToCard(T2* card)
		{
			sbyte type;
			int good = CheckInputData(Type, &type) & CheckInputData(IDOFCard, &card->Idof) & CheckInputData(NumberCard, &card->Number);
			card->Type = type;
			card->LockerType = Math.Max(LockerType.SelectedIndex, 0);
			card->Flags = (sbyte)(Timed.Checked ? card->Flags | 32 : card->Flags & ~32);
			card->ExpirationDate = new R();
			card->ActivationDate = new R();
			if (Timed.Checked)
			{
				SetCardDate(&card->ExpirationDate, ExpirationDate.Value.Date + ExpirationTime.Value.TimeOfDay);
				SetCardDate(&card->ActivationDate, ActivationDate.Value.Date + ActivationTime.Value.TimeOfDay);
			}
			return good;
		}

		/// <summary>
		/// Shows a parameter card's configuration in the configuration, automatic opening and state
		/// tabs (its installation in the card tab).
		/// </summary>
		unsafe void ShowParams(Tr_Parameters* p)
		{
			IdConfigurationUser.Text = p->KEY_A.ToString();
			IdCustomerUser.Text = p->ID_CUSTOMER.ToString();
			IDOFCard.Text = p->IDOF.ToString();
			NumberUser.Text = p->NCLOCK.ToString();
			ShowValue(ModeUser, p->KEY_AB != 0 ? 1 : 0);
			ShowValue(ClosedLedUser, p->LOCK_LED != 0 ? 1 : 0);
			ShowValue(AcousticSignalUser, p->BUZ_LEVEL);
			ShowValue(TimeZoneUser, p->CH);
			TagWaitUser.Text = p->WAIT_TAG_TIME.ToString();
			InspectionTimeUser.Text = p->INSPECT_TIME.ToString();
			SingleUserCloseUser.Text = p->LOCK_AB_TIME.ToString();
			BlockingUser.Text = p->BLOCKING.ToString();
			AttemptErrorsUser.Text = p->ATTEMPT_ERRORS.ToString();
			UserCodeUser.Text = p->USER_CODE.ToString();
			MasterCodeUser.Text = p->MASTER_CODE.ToString();
			ShowValue(AutoOpeningUser, p->mode);
			ShowValue(OpeningTypeUser, p->type);
			ShowValue(OpeningDayUser, p->day == 0 ? 8 : p->day - 1);
			ShowValue(OpeningTimeClockHourUser, p->hour);
			ShowValue(OpeningTimeClockMinuteUser, p->minutes);
			ShowValue(DuringHourUser, p->timeH);
			ShowValue(DuringMinuteUser, p->time);
		}

		/// <summary>
		/// Checks the parameter tabs with CheckInputData and moves them into p, the day as the
		/// .MCFG files keep it (from 1, 0 for every day). Returns 1 when all were good.
		/// </summary>
		unsafe int TabsToParams(Tr_Parameters* p)
		{
			sbyte day;
			int good = CheckInputData(IDOFCard, &p->IDOF) & CheckInputData(NumberUser, &p->NCLOCK)
				& CheckInputData(ModeUser, &p->KEY_AB) & CheckInputData(ClosedLedUser, &p->LOCK_LED)
				& CheckInputData(AcousticSignalUser, &p->BUZ_LEVEL) & CheckInputData(TimeZoneUser, &p->CH)
				& CheckInputData(TagWaitUser, &p->WAIT_TAG_TIME) & CheckInputData(InspectionTimeUser, &p->INSPECT_TIME)
				& CheckInputData(SingleUserCloseUser, &p->LOCK_AB_TIME) & CheckInputData(BlockingUser, &p->BLOCKING)
				& CheckInputData(AttemptErrorsUser, &p->ATTEMPT_ERRORS) & CheckInputData(UserCodeUser, &p->USER_CODE)
				& CheckInputData(MasterCodeUser, &p->MASTER_CODE) & CheckInputData(AutoOpeningUser, &p->mode)
				& CheckInputData(OpeningTypeUser, &p->type) & CheckInputData(OpeningDayUser, &day)
				& CheckInputData(OpeningTimeClockHourUser, &p->hour) & CheckInputData(OpeningTimeClockMinuteUser, &p->minutes)
				& CheckInputData(DuringHourUser, (byte*)&p->timeH) & CheckInputData(DuringMinuteUser, &p->time);
			p->day = (sbyte)(day == 8 ? 0 : day + 1);
			return good;
		}

		/// <summary>
		/// Shows the lock state a parameter card carries: clock, operations, last operation and its
		/// card, battery.
		/// </summary>
		unsafe void ShowCardState(Tr_Parameters* p)
		{
			ShowClock(&p->CLOCK, DateUser, TimeUser);
			OperationsUser.Text = p->OPERATIONS.ToString();
			LastOperationUser.Text = OperationText(p->LAST_OPERATION);
			LastUIDOperationUser.Text = LastUidText(p->UID_LAST);
			BatteryLevelBarUser.Value = Math.Min(p->BATTERY, BatteryLevelBarUser.Maximum);
			BatteryPercentValueUser.Text = p->BATTERY + "%";
			SetShowStatus_BatteryVisualElements_User(true);
		}

		/// <summary>
		/// Undoes BlockUserControls: the parameter tabs can be edited again.
		/// </summary>
		void EnableUserControls()
		{
			foreach (TabPage page in new TabPage[] { tabStateUser, tabConfUser, tabAutoOpen })
			{
				foreach (Control control in page.Controls)
				{
					control.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Shows the card read into m_CardInfo; a parameter card fills the parameter tabs, any other
		/// card leaves them empty and blocked.
		/// </summary>
		unsafe void ShowReadCard()
		{
			ShowCard(m_CardInfo);
			ResetUserControls();
			if (m_CardInfo->Type == 2)
			{
				EnableUserControls();
				ShowParams(m_ParamMifare);
				ShowCardState(m_ParamMifare);
			}
			else
			{
				BlockUserControls();
			}
		}

		/// <summary>
		/// Reports a card step's status with ShowError (no card, card refused, serial errors).
		/// </summary>
		unsafe void CardError(int status)
		{
			Module1.ShowError(utility, status);
			Module1.ShowStatus(utility, 6, StatusLabelUser);
			progressBarUser.Value = 0;
		}

		/// <summary>
		/// Reads the card on the reader into the tabs, a parameter card with its parameters.
		/// </summary>
		unsafe void ReadCardOnReader(ValtabexConnection.DeviceFamilyConnected* device)
		{
			Module1.ShowStatus(utility, 3, StatusLabelUser);
			progressBarUser.Value = 30;
			int status = Module1.ReadCard(Reader, m_CardInfo, device, 0);
			if (status == 0 && m_CardInfo->Type == 2)
			{
				status = Module1.MoveParams(Reader, m_ParamMifare, 0, sizeof(Tr_Parameters), device, 0);
			}
			if (status < 0)
			{
				CardError(status);
				return;
			}
			ShowReadCard();
			progressBarUser.Value = 100;
			Module1.ShowStatus(utility, 2, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Writes the card of the tabs (a parameter card with its parameters) to the card on the
		/// reader, reads it back and compares: the card with Rd200CompareCard, the parameters with
		/// Rd200CompareParams and Rd200CompareOpeningParams.
		/// </summary>
		unsafe void ProgramCardOnReader(ValtabexConnection.DeviceFamilyConnected* device)
		{
			T2 written = *m_CardInfo;
			if ((TabsToCard(&written) & (written.Type == 2 ? TabsToParams(m_ParamMifare) : 1)) == 0)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusLabelUser);
			progressBarUser.Value = 30;
			int status = Module1.Rd200WriteCard(Reader, &written, &written.ExpirationDate, &written.ActivationDate, device, 0);
			if (status == 0 && written.Type == 2)
			{
				status = Module1.MoveParams(Reader, m_ParamMifare, 0, sizeof(Tr_Parameters), device, 0);
			}
			Tr_Parameters read;
			if (status == 0)
			{
				Module1.ShowStatus(utility, 7, StatusLabelUser);
				progressBarUser.Value = 60;
				status = Module1.ReadCard(Reader, m_CardInfo, device, 0);
			}
			if (status == 0 && written.Type == 2)
			{
				status = Module1.MoveParams(Reader, &read, 0, sizeof(Tr_Parameters), device, 0);
			}
			if (status < 0)
			{
				CardError(status);
				return;
			}
			ShowCard(m_CardInfo);
			int state = Module1.Rd200CompareCard(Reader, &written, &written.ExpirationDate, &written.ActivationDate, m_CardInfo, &m_CardInfo->ExpirationDate, &m_CardInfo->ActivationDate) == 0 ? 16
				: written.Type == 2 && (Module1.Rd200CompareParams(Reader, m_ParamMifare, &read) == 0 || Module1.Rd200CompareOpeningParams(Reader, m_ParamMifare, &read) == 0) ? 14 : 2;
			progressBarUser.Value = state == 2 ? 100 : 0;
			Module1.ShowStatus(utility, state, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Reads the card on the chosen reader into the tabs, or the chosen key into the key tab.
		/// </summary>
		private unsafe void ReadButtonUser_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			switch (device->Family)
			{
				case 3:
					ReadKey(device);
					break;
				case 6:
					ReadCardOnReader(device);
					break;
				case 7:
					ReadCardOnDE620(device);
					break;
			}
		}

		/// <summary>
		/// Programs the tabs onto the card on the chosen reader, or the key tab onto the chosen key.
		/// </summary>
		private unsafe void ProgramButtonUser_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			switch (device->Family)
			{
				case 3:
					ProgramKey(device);
					break;
				case 6:
					ProgramCardOnReader(device);
					break;
				case 7:
					ProgramCardOnDE620(device);
					break;
			}
		}

		/// <summary>
		/// Writes a clock card: the PC's time into the clock of the parameters on the card, read back
		/// and compared.
		/// </summary>
		private unsafe void SetClockButtonUser_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusLabelUser);
			FillClock(&m_ParamMifare->CLOCK, DateTime.Now);
			if (device->Family == 7)
			{
				RewriteCardOnDE620(device, false);
				return;
			}
			Tr_Parameters read;
			int status = Module1.ReadCard(Reader, m_CardInfo, device, 0);
			if (status == 0)
			{
				Module1.Rd200SetDirection(Reader, m_CardInfo, 3, 0, device, 0);
				status = Module1.MoveParams(Reader, m_ParamMifare, 448, 456, device, 0);
				Module1.Rd200SetDirection(Reader, m_CardInfo, 3, 1, device, 0);
			}
			if (status == 0)
			{
				status = Module1.MoveParams(Reader, &read, 448, 456, device, 0);
			}
			if (status < 0)
			{
				CardError(status);
				return;
			}
			ShowClock(&read.CLOCK, DateUser, TimeUser);
			Module1.ShowStatus(utility, Module1.MifareCompareClock(null, (Mifare1*)m_ParamMifare, (Mifare1*)&read) == 1 ? 2 : 15, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Empties the card on the reader and shows it read back.
		/// </summary>
		private unsafe void DeleteButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusLabelUser);
			if (device->Family == 7)
			{
				RewriteCardOnDE620(device, true);
				return;
			}
			T2 empty = new T2();
			int status = Module1.Rd200WriteCard(Reader, &empty, &empty.ExpirationDate, &empty.ActivationDate, device, 0);
			if (status == 0)
			{
				status = Module1.ReadCard(Reader, m_CardInfo, device, 0);
			}
			if (status < 0)
			{
				CardError(status);
				return;
			}
			ShowReadCard();
			Module1.ShowStatus(utility, 2, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Shows the parameter card's tabs, open for editing.
		/// </summary>
		private void OpenCardSettingsButton_Click(object sender, EventArgs e)
		{
			EnableUserControls();
			tabDeviceConfig.SelectedTab = tabConfUser;
		}

		/// <summary>
		/// Loads a parameter card's file (.MCFG, LoadConfigFile) into the tabs as a parameter card.
		/// </summary>
		private unsafe void LoadConfigButtonUser_Click(object sender, EventArgs e)
		{
			string file = AskSettingsFile(new OpenFileDialog(), "MCFG");
			if (file == null)
			{
				return;
			}
			int idProd;
			int firmware;
			sbyte* version = stackalloc sbyte[260];
			version[0] = 0;
			Module1.LoadConfigFile(utility, file, m_ParamMifare, &idProd, &firmware, version);
			ResetUserControls();
			EnableUserControls();
			SetShowStatus_BatteryVisualElements_User(false);
			ShowParams(m_ParamMifare);
			FirmwareUser.Text = new string(version);
			ShowValue(Type, 2);
		}

		/// <summary>
		/// Saves the parameter tabs to a parameter card's file (.MCFG, SaveParamsConfigFile).
		/// </summary>
		private unsafe void SaveConfigButtonUser_Click(object sender, EventArgs e)
		{
			if (TabsToParams(m_ParamMifare) != 0)
			{
				Module1.SaveParamsConfigFile(utility, m_ParamMifare, FirmwareUser.Text);
			}
		}

		/// <summary>
		/// Shows the card type's picture; only a user card's number (its locker) is typed, and a
		/// parameter card opens the parameter tabs.
		/// </summary>
		private void Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			cardPictureBox.Image = Type.SelectedIndex < 0 ? null : imageList3[new int[] { 2, 3, 6, 5, 4 }[Type.SelectedIndex]];
			NumberCard.ReadOnly = Type.SelectedIndex != 1;
			if (Type.SelectedIndex == 2)
			{
				EnableUserControls();
			}
		}

		/// <summary>
		/// Only a timed card has activation and expiration dates.
		/// </summary>
		private void Timed_CheckedChanged(object sender, EventArgs e)
		{
			ActivationDate.Enabled = ActivationTime.Enabled = ExpirationDate.Enabled = ExpirationTime.Enabled = Timed.Checked;
		}

		private void AcousticSignalUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			AcousticSignalUser.BackColor = OkBackColor;
		}

		private void ClosedLedUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			ClosedLedUser.BackColor = OkBackColor;
		}

		private void DuringHourUser_ValueChanged(object sender, EventArgs e)
		{
			DuringHourUser.BackColor = OkBackColor;
		}

		private void InspectionTimeUser_KeyDown(object sender, KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void InspectionTimeUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void SingleUserCloseUser_KeyDown(object sender, KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void SingleUserCloseUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}
	}
}
