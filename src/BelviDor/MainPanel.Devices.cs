using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The command codes of the frame protocol (Module1.Protocol.cs), handed to the native
		/// layer.
		/// </summary>
		unsafe void initCommandData()
		{
			cmd->Identify = 0x01;
			cmd->ReadRegion = 0x02;
			cmd->WriteRegion = 0x03;
			cmd->Door = 0x04;
			cmd->FirmwarePacket = 0x05;
			cmd->FirmwareEnd = 0x06;
			cmd->CardRequest = 0x10;
			cmd->CardSelect = 0x11;
			cmd->CardAuthenticate = 0x12;
			cmd->CardRead = 0x13;
			cmd->CardWrite = 0x14;
			cmd->Application = 0x20;
			cmd->ReadData = 0x21;
			cmd->WriteData = 0x22;
			Module1.commands = cmd;
		}

		/// <summary>
		/// Every second the listener drops the devices that stopped answering (MarkGoneDevices) and
		/// looks for new ones; the scan timer shows what changed.
		/// </summary>
		void CreateComListenerThread()
		{
			Thread listener = new Thread(new ThreadStart(ComListener));
			listener.IsBackground = true;
			listener.Start();
		}

		unsafe void ComListener()
		{
			while (!IsDisposed)
			{
				Module1.Sleep(1000u);
				lock (Module1.lineLock)
				{
					if (Module1.connection != null)
					{
						Module1.MarkGoneDevices(Conn, (ValtabexConnection.Connection*)Conn);
						Module1.ScanPorts(Conn);
					}
				}
			}
		}

		/// <summary>
		/// The device behind a button: the locks and keys first, then the readers.
		/// </summary>
		unsafe ValtabexConnection.DefinitionDevice* DeviceOfButton(int button)
		{
			ValtabexConnection.Connection* connection = (ValtabexConnection.Connection*)Conn;
			if (button < connection->SerialCount)
			{
				return (ValtabexConnection.DefinitionDevice*)connection->SerialDevices + button;
			}
			button -= connection->SerialCount;
			if (button < connection->ReaderCount)
			{
				return (ValtabexConnection.DefinitionDevice*)connection->ReaderDevices + button;
			}
			return null;
		}

		private unsafe void MainScanTimerTick_Tick(object sender, EventArgs e)
		{
			lock (Module1.lineLock)
			{
				if (Conn->Conn.Changed == 0)
				{
					return;
				}
				Conn->Conn.Changed = 0;
				ShowDevices();
			}
		}

		/// <summary>
		/// One button a device, with its family's image and its port; the chosen device stays
		/// chosen while it answers, and its tabs go when it has gone.
		/// </summary>
		unsafe void ShowDevices()
		{
			string active = devType != -1 ? (string)ButtonsPtr[indexActiveButton].Tag : null;
			int found = -1;
			int count = 0;
			for (int button = 0; button < ButtonsPtr.Length; button++)
			{
				ValtabexConnection.DefinitionDevice* device = DeviceOfButton(button);
				ButtonsPtr[button].Visible = device != null;
				if (device == null)
				{
					continue;
				}
				count++;
				int image = device->Family == 1 ? (device->Type == 17 || device->Type == 12 || device->Type == 8 ? 15 : 12)
					: device->Family == 2 ? 9 : device->Family == 3 ? 13 : device->Family == 4 ? 11 : device->Family == 5 ? 14 : 10;
				ButtonsPtr[button].Image = imageList3[image];
				ButtonsPtr[button].Tag = new string((sbyte*)Conn + device->Port * 26).Replace("/dev/", "");
				ButtonsPtr[button].Text = LanguageManager.GetText("butt_Device_" + device->Family) + " (" + ButtonsPtr[button].Tag + ")";
				if ((string)ButtonsPtr[button].Tag == active)
				{
					found = button;
				}
			}
			ConnDevLab.Text = count == 0 ? LanguageManager.GetText("butt_ScanningText") : LanguageManager.GetText("lab_ConnectedDevices") + " " + count;
			if (active != null)
			{
				if (found < 0)
				{
					DeselectDevice();
				}
				else
				{
					indexActiveButton = found;
					ResetDeviceButtons();
					ButtonsPtr[found].BackColor = SystemColors.GradientActiveCaption;
				}
			}
			scanningLabel.Visible = count == 0 && tabDeviceConfig.TabPages.Count == 0;
		}

		void DeselectDevice()
		{
			devType = -1;
			RemoveAllTabs();
			ShowProductionPanel(false);
			ResetDeviceButtons();
			OpenCloseButton.Visible = false;
			TabDeviceConfig_SelectedIndexChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Chooses the device of a button: its type goes through checkType (a user of low
		/// permission is refused the types from 7 up), then its family's tabs show, with the
		/// open/close button for the locks and the reader buttons for the RD200 and the DE620 (for a
		/// key, Read and Program alone).
		/// </summary>
		unsafe void SelectDevice(int button)
		{
			ValtabexConnection.DefinitionDevice* device = DeviceOfButton(button);
			if (device == null)
			{
				return;
			}
			int type = checkType(device->Type, Security->Level);
			if (type == 0)
			{
				return;
			}
			device->Type = type;
			devType = type;
			indexActiveButton = button;
			ResetDeviceButtons();
			ButtonsPtr[button].BackColor = SystemColors.GradientActiveCaption;
			RemoveAllTabs();
			ShowProductionPanel(false);
			scanningLabel.Visible = false;
			OpenCloseButton.Visible = false;
			tabConfigAdded = false;
			tabKeyConfigAdded = false;
			tabRegisterAdded = false;
			tabAssignedTagsAdded_MIF = false;
			tabMifarePapamsAdded = false;
			DeviceOpened = true;
			OpenCloseButton.BackgroundImage = imageList3[8];
			OpenCloseButton.Text = LanguageManager.GetText("butt_Open");
			foreach (Button readerButton in new Button[] { SetClockButtonUser, LoadConfigButtonUser, SaveConfigButtonUser, DeleteButton, OpenCardSettingsButton })
			{
				readerButton.Visible = device->Family >= 6;
			}
			switch (device->Family)
			{
				case 1:
				case 2:
					tabDeviceConfig.TabPages.Add(tabDeviceTronicConf);
					tabConfigAdded = true;
					if (device->Family == 1)
					{
						tabDeviceConfig.TabPages.Add(tabRotativeCodes);
						tabDeviceConfig.TabPages.Add(tabSysEvLogs);
					}
					tabDeviceConfig.TabPages.Add(tabFirmUpdate);
					OpenCloseButton.Visible = true;
					break;
				case 3:
					tabDeviceConfig.TabPages.Add(tabKeyMaster);
					tabKeyConfigAdded = true;
					break;
				case 4:
				case 5:
					tabDeviceConfig.TabPages.Add(tabConfigPage);
					tabConfigAdded = true;
					tabDeviceConfig.TabPages.Add(tabTagsAssigned);
					tabAssignedTagsAdded_MIF = true;
					tabDeviceConfig.TabPages.Add(tabRegister);
					tabRegisterAdded = true;
					if (device->Family == 4)
					{
						tabDeviceConfig.TabPages.Add(tabMifareSectorCfg);
					}
					tabDeviceConfig.TabPages.Add(tabSysEvLogs);
					tabDeviceConfig.TabPages.Add(tabFirmUpdate);
					if (isSpecialCfgSTEnabled)
					{
						tabDeviceConfig.TabPages.Add(tabSpecialConfigST);
					}
					OpenCloseButton.Visible = true;
					break;
				case 7:
					tabDeviceConfig.TabPages.Add(tabProductionRegister);
					tabDeviceConfig.TabPages.Add(tabTagSectorKeys);
					goto case 6;
				case 6:
					tabDeviceConfig.TabPages.Add(tabTagReader);
					tabMifarePapamsAdded = true;
					tabDeviceConfig.TabPages.Add(tabStateUser);
					tabDeviceConfig.TabPages.Add(tabConfUser);
					tabDeviceConfig.TabPages.Add(tabAutoOpen);
					FillCardCombos();
					break;
			}
			TabDeviceConfig_SelectedIndexChanged(this, EventArgs.Empty);
		}

		private void ButtonValtabex1_Click(object sender, EventArgs e)
		{
			SelectDevice(0);
		}

		private void ButtonValtabex2_Click(object sender, EventArgs e)
		{
			SelectDevice(1);
		}

		private void ButtonValtabex3_Click(object sender, EventArgs e)
		{
			SelectDevice(2);
		}

		private void ButtonValtabex4_Click(object sender, EventArgs e)
		{
			SelectDevice(3);
		}

		private void ButtonValtabex5_Click(object sender, EventArgs e)
		{
			SelectDevice(4);
		}

		private void ButtonValtabex6_Click(object sender, EventArgs e)
		{
			SelectDevice(5);
		}

		private void ButtonValtabex7_Click(object sender, EventArgs e)
		{
			SelectDevice(6);
		}

		private void ButtonValtabex8_Click(object sender, EventArgs e)
		{
			SelectDevice(7);
		}

		private void ButtonValtabex9_Click(object sender, EventArgs e)
		{
			SelectDevice(8);
		}

		private void ButtonValtabex10_Click(object sender, EventArgs e)
		{
			SelectDevice(9);
		}

		/// <summary>
		/// The Tronic configuration tab needs the taller window; every other tab uses the main
		/// size. The map buttons show with the sector table, the reader buttons with the card tabs
		/// and the key tab. While the production panel is open, the production UID tab shows its UID
		/// drop-downs in place of the test steps.
		/// </summary>
		private void TabDeviceConfig_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (prodTestOn != 0)
			{
				setUpProductionPanel(tabDeviceConfig.SelectedTab != tabProductionUids);
			}
			if (tabDeviceConfig.SelectedTab == tabDeviceTronicConf)
			{
				this.MaximumSize = new Size(PANEL_TRONIC_SIZE_X, PANEL_TRONIC_SIZE_Y);
				this.Size = this.MaximumSize;
				tabDeviceConfig.Size = new Size(TAB_TRONIC_SIZE_X, TAB_TRONIC_SIZE_Y);
				ButtonBGPanel.Size = new Size(BACK_PANEL_TRONIC_SIZE_X, BACK_PANEL_TRONIC_SIZE_Y);
				OpenCloseButton.Location = new Point(OPN_BUTT_TRONIC_POSX, OPN_BUTT_TRONIC_POSY);
			}
			else
			{
				this.MaximumSize = new Size(PANEL_MAIN_SIZE_X, PANEL_MAIN_SIZE_Y);
				this.Size = this.MaximumSize;
				tabDeviceConfig.Size = new Size(TAB_MAIN_SIZE_X, TAB_MAIN_SIZE_Y);
				ButtonBGPanel.Size = new Size(BACK_PANEL_SIZE_X, BACK_PANEL_SIZE_Y);
				OpenCloseButton.Location = new Point(OPN_BUTT_POSX, OPN_BUTT_POSY);
			}
			OpenMainButton.Visible = SaveMainButton.Visible = tabDeviceConfig.SelectedTab == tabProductionRegister;
			UserButtonsPanel.Visible = (tabDeviceConfig.TabPages.Contains(tabTagReader) || tabDeviceConfig.TabPages.Contains(tabKeyMaster)) && !OpenMainButton.Visible && tabDeviceConfig.SelectedTab != tabTagSectorKeys;
		}

		/// <summary>
		/// Forgets every device and port and scans again.
		/// </summary>
		private unsafe void RefreshButton_Click(object sender, EventArgs e)
		{
			lock (Module1.lineLock)
			{
				for (int i = 0; i < 5; i++)
				{
					Module1.SerialClose((Belvidor.SerialPort*)(Conn->Conn.SerialLines + i * 24));
					Module1.SerialClose((Belvidor.SerialPort*)(Conn->Conn.ReaderLines + i * 24));
				}
				Module1.ConnectionInit(Conn);
				Module1.ScanPorts(Conn);
			}
			DeselectDevice();
			MainScanTimerTick_Tick(sender, e);
		}

		/// <summary>
		/// Opens the chosen lock, or closes it when it was opened here; the button then offers the
		/// other action.
		/// </summary>
		private unsafe void OpenCloseButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			int status = Module1.Door(device->Handle, DeviceOpened ? 1 : 0);
			if (status < 0)
			{
				Module1.ShowError(utility, status);
				return;
			}
			DeviceOpened = !DeviceOpened;
			OpenCloseButton.BackgroundImage = imageList3[DeviceOpened ? 8 : 7];
			OpenCloseButton.Text = LanguageManager.GetText(DeviceOpened ? "butt_Open" : "butt_Close");
		}
	}
}
