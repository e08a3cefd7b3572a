using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Where a Mifare or DESFire lock keeps its device id (ModelDeviceId's code) in region 0.
		/// </summary>
		const int DeviceIdAt = 440;

		/// <summary>
		/// Opens the production panel for the chosen lock, or closes it: a Tronic's test shows
		/// the keypad and the cycles, a Mifare or DESFire lock's the production UID tab.
		/// </summary>
		unsafe void ShowProductionPanel(bool open)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			open &= device != null;
			bool tronic = open && device->Family == 1;
			prodTestOn = open ? 1 : 0;
			if (open)
			{
				prodFilename = null;
				FirmwarePT.Text = IdentifierPT.Text = ExtraInfo.Text = ActualOperationCicle.Text = "";
				progressProdTest.Value = 0;
				Reset_Production_Test_States();
				setUpProductionPanel(true);
				foreach (TextBox box in new[] { Firm, Open, Configure, SetClock, Close, Open2, Check })
				{
					box.Text = LanguageManager.GetText("txt_" + box.Name);
				}
				labelSelector.Visible = selectLabelLabel.Visible = isLabelPrinterEnabled;
				ProductionTestPanel.BringToFront();
				tronicKeyPadPanel.BringToFront();
			}
			ProductionTestPanel.Visible = open;
			tronicKeyPadPanel.Visible = CiclesLabel.Visible = CiclesProductionTest.Visible = ActualOperationCicle.Visible = tronic;
			if (open && !tronic)
			{
				tabDeviceConfig.TabPages.Add(tabProductionUids);
			}
			else
			{
				tabDeviceConfig.TabPages.Remove(tabProductionUids);
			}
		}

		private void ProductionTestButton_Click(object sender, EventArgs e)
		{
			ShowProductionPanel(prodTestOn == 0);
		}

		private void ProductionTestButtonTronic_Click(object sender, EventArgs e)
		{
			ShowProductionPanel(prodTestOn == 0);
		}

		/// <summary>
		/// Loads a production file for the lock of the open panel: a Mifare or DESFire lock's
		/// settings go into prod_mifCfg, a Tronic's are put over the lock's own at the test; the
		/// firmware version and product id of its [Test] section are shown. Returns null when the
		/// file was loaded, or the refusal text.
		/// </summary>
		unsafe string LoadProductionFile(string file)
		{
			if (!Module1.CanOpenFile(utility, file))
			{
				return LanguageManager.GetText("mess_ProdFileMissing") + "\n" + file;
			}
			int id = 0, firmware = 0;
			sbyte* version = stackalloc sbyte[260];
			version[0] = 0;
			if (ChosenLock()->Family == 1)
			{
				Tr_Parameters test = new Tr_Parameters();
				Module1.LoadConfigFile(utility, file, &test, &id, &firmware, version);
			}
			else
			{
				*prod_mifCfg = new Mifare1();
				Module1.LoadConfigFile(utility, file, prod_mifCfg, &id, &firmware, version);
			}
			prodFilename = file;
			prod_ID = id;
			FirmwarePT.Text = new string(version);
			IdentifierPT.Text = id.ToString();
			ExtraInfo.Text = Path.GetFileName(file);
			progressProdTest.Value = 0;
			Reset_Production_Test_States();
			return null;
		}

		/// <summary>
		/// Loads the production file that a barcode names: the barcode with the lock's file
		/// extension, in the downloads folder. Returns null when it was loaded, or the refusal
		/// text. The form's thread must run it (Invoke from another one).
		/// </summary>
		public unsafe string LoadProductionBarcode(string code)
		{
			if (prodTestOn == 0)
			{
				return LanguageManager.GetText("mess_ProdPanelClosed");
			}
			return LoadProductionFile(Path.Combine(curentDoWnloadPath, code + (ChosenLock()->Family == 1 ? ".TCFG" : ".MCFG")));
		}

		private void LoadProductionFileButton_Click(object sender, EventArgs e)
		{
			if (isBarCodeOnlyEnabled)
			{
				MessageBox.Show(LanguageManager.GetText("mess_ProdBarcodeOnly"), "ERROR");
				return;
			}
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "MCFG/TCFG files (*.MCFG;*.TCFG)|*.MCFG;*.TCFG|All files (*.*)|*.*";
			dialog.InitialDirectory = curentDoWnloadPath;
			string refused = dialog.ShowDialog() == DialogResult.OK ? LoadProductionFile(dialog.FileName) : null;
			if (refused != null)
			{
				MessageBox.Show(refused, "ERROR");
			}
		}

		private void LoadProductionFileFromBarcode_Click(object sender, EventArgs e)
		{
			BarPanel = new ReadCodeBar();
			string refused = BarPanel.ShowDialog(this) == DialogResult.OK ? LoadProductionBarcode(BarPanel.Code) : null;
			if (refused != null)
			{
				MessageBox.Show(refused, "ERROR");
			}
		}

		/// <summary>
		/// Runs the production test on the chosen lock with the file loaded: every step marks its
		/// box, the first failure stops it with its report. A passed test prints the chosen label
		/// when the label printer is on.
		/// </summary>
		private unsafe void StartButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			if (prodFilename == null)
			{
				MessageBox.Show(LanguageManager.GetText("mess_ProdNoFile"), "ERROR");
				return;
			}
			Reset_Production_Test_States();
			progressProdTest.Value = 0;
			StartButton.Enabled = false;
			string firmware;
			bool passed = RunProduction(device, out firmware);
			StartButton.Enabled = true;
			if (passed && isLabelPrinterEnabled && !string.IsNullOrEmpty(lblSelected))
			{
				PrintLabel(Path.Combine(lbl_FilePath, lblSelected), firmware);
			}
		}

		/// <summary>
		/// The steps in their order, each marking its box green or red; a Tronic closes and opens
		/// again as many times as its cycles say. Returns whether every step passed, and the
		/// lock's firmware version.
		/// </summary>
		unsafe bool RunProduction(ValtabexConnection.DeviceFamilyConnected* device, out string firmware)
		{
			bool tronic = device->Family == 1;
			int cycles = tronic ? Math.Max(1, (int)CiclesProductionTest.Value) : 1;
			TextBox[] boxes = { Firm, Open, Configure, SetClock, Close, Open2, Check };
			firmware = "";
			for (int step = 0, cycle = 1; step < boxes.Length; step++)
			{
				ActualOperationCicle.Text = cycle + " / " + cycles;
				ActualOperationCicle.Refresh();
				bool done = step == 0 ? FirmwareMatches(device, out firmware) : step == 2 ? ConfigureForProduction(device, tronic)
					: step == 3 ? SetClockForProduction(device, tronic) : step == 6 ? CheckForProduction(device, tronic)
					: DoorForProduction(device, step == 4 ? 0 : 1);
				boxes[step].BackColor = done ? Color.LimeGreen : Color.Red;
				boxes[step].Refresh();
				progressProdTest.Value = (step + 1) * 100 / boxes.Length;
				if (!done)
				{
					return false;
				}
				if (step == 5 && cycle < cycles)
				{
					cycle++;
					step = 3;
				}
			}
			return true;
		}

		/// <summary>
		/// Whether the lock's firmware version is the production file's; a difference is reported.
		/// </summary>
		unsafe bool FirmwareMatches(ValtabexConnection.DeviceFamilyConnected* device, out string firmware)
		{
			int status;
			firmware = FirmwareOf(device, out status);
			if (status != 1)
			{
				Module1.ShowError(utility, status);
				return false;
			}
			if (firmware != FirmwarePT.Text)
			{
				MessageBox.Show(LanguageManager.GetText("mess_ProdFirmware") + "\n" + firmware + " / " + FirmwarePT.Text, "ERROR");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Opens (1) or closes (0) the lock's door; a failure is reported.
		/// </summary>
		unsafe bool DoorForProduction(ValtabexConnection.DeviceFamilyConnected* device, int open)
		{
			int status = Module1.Door(device->Handle, open);
			if (status != 1)
			{
				Module1.ShowError(utility, status);
			}
			return status == 1;
		}

		/// <summary>
		/// Programs the production file's settings, reads them back and compares: a Tronic gets the
		/// file's fields over its own settings, a Mifare or DESFire lock prod_mifCfg.
		/// </summary>
		unsafe bool ConfigureForProduction(ValtabexConnection.DeviceFamilyConnected* device, bool tronic)
		{
			int state;
			if (tronic)
			{
				state = 0;
				if (ReadLock(device, prod_troCfg) == 0)
				{
					Module1.TronicLoad(utility, prodFilename, prod_troCfg);
					state = ProgramLock(device, prod_troCfg, out _);
				}
			}
			else
			{
				state = ProgramMifare(device, prod_mifCfg);
			}
			Module1.ShowStatus(utility, state, tronic ? StatusCommTronic : StatusComm);
			return state == 2;
		}

		/// <summary>
		/// Sets the lock's clock to this computer's, reads it back and compares.
		/// </summary>
		unsafe bool SetClockForProduction(ValtabexConnection.DeviceFamilyConnected* device, bool tronic)
		{
			int state;
			if (tronic)
			{
				state = SetLockClock(device);
			}
			else
			{
				state = SetMifareClock(device, prod_mifCfg);
			}
			Module1.ShowStatus(utility, state, tronic ? StatusCommTronic : StatusComm);
			return state == 2;
		}

		/// <summary>
		/// Checks the lock: a Tronic's keypad first, then the lock's verification report (region
		/// 2 at 32, ErrorReport_u), whose battery error counts only with the battery check on; an
		/// error is reported with ErrorReportText.
		/// </summary>
		unsafe bool CheckForProduction(ValtabexConnection.DeviceFamilyConnected* device, bool tronic)
		{
			ErrorReport_u report;
			if (tronic && !KeypadPressed(device))
			{
				return false;
			}
			if (Module1.ReadRegion(device->Handle, 2, 32, (byte*)&report, 2) != 1)
			{
				Module1.ShowStatus(utility, 0, tronic ? StatusCommTronic : StatusComm);
				return false;
			}
			if (!isBatCheckEnabled)
			{
				report.Flags &= 0xEF;
			}
			if (report.Flags != 0 || report.Counts != 0)
			{
				MessageBox.Show(Module1.ErrorReportText(&report), "ERROR");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the keys a Tronic keeps as pressed (region 2 at 34, bit n for key n), then lights
		/// each key of the keypad as the lock reports it, until all twelve were pressed or about
		/// 20 seconds passed. A key not pressed or a lock not answering is reported.
		/// </summary>
		unsafe bool KeypadPressed(ValtabexConnection.DeviceFamilyConnected* device)
		{
			ushort keys = 0;
			bool answered = Module1.WriteRegion(device->Handle, 2, 34, (byte*)&keys, 2) == 1;
			for (TimeOutProductionTest = 0; answered && keys != 0xFFF && TimeOutProductionTest < 200; TimeOutProductionTest++)
			{
				Module1.Sleep(100u);
				answered = Module1.ReadRegion(device->Handle, 2, 34, (byte*)&keys, 2) == 1;
				for (int key = 0; key < 12; key++)
				{
					tronicKeyPadPanel.Controls["butt" + key].BackColor = (keys >> key & 1) != 0 ? Color.LimeGreen : SystemColors.GradientInactiveCaption;
					tronicKeyPadPanel.Controls["butt" + key].Refresh();
				}
			}
			if (!answered)
			{
				Module1.ShowStatus(utility, 0, StatusCommTronic);
			}
			else if (keys != 0xFFF)
			{
				MessageBox.Show(LanguageManager.GetText("mess_ProdKeypad"), "ERROR");
			}
			return answered && keys == 0xFFF;
		}

		/// <summary>
		/// Prints a label file of labels/ on the default printer, each {FIELD} replaced by the
		/// lock's value: {ID} the product id, {FW} the firmware version.
		/// </summary>
		void PrintLabel(string file, string firmware)
		{
			string text = File.ReadAllText(file).Replace("{ID}", prod_ID.ToString()).Replace("{FW}", firmware);
			PrintDocument label = new PrintDocument();
			label.DocumentName = Path.GetFileName(file);
			label.PrintPage += delegate (object sender, PrintPageEventArgs e)
			{
				e.Graphics.DrawString(text, Font, Brushes.Black, e.MarginBounds.Location);
			};
			label.Print();
		}

		/// <summary>
		/// Shows the device id the lock keeps. Mono raises Enter again on each click inside the
		/// tab, which must not undo the choice made there.
		/// </summary>
		private unsafe void tabSpecialConfigST_Enter(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			byte id;
			if (device != null && !tabSpecialConfigST.ContainsFocus && Module1.ReadRegion(device->Handle, 0, DeviceIdAt, &id, 1) == 1)
			{
				idProRButton.Checked = id == Module1.ModelDeviceId(utility, (sbyte)'P');
				idSlimRButton.Checked = id == Module1.ModelDeviceId(utility, (sbyte)'S');
			}
		}

		/// <summary>
		/// Sends the device id chosen, PRO or SLIM, to the lock.
		/// </summary>
		private unsafe void sendSpecialCfgButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null || (!idProRButton.Checked && !idSlimRButton.Checked))
			{
				return;
			}
			byte id = Module1.ModelDeviceId(utility, (sbyte)(idSlimRButton.Checked ? 'S' : 'P'));
			specialConfigProgressBar.Value = 0;
			int status = Module1.WriteRegion(device->Handle, 0, DeviceIdAt, &id, 1);
			if (status != 1)
			{
				Module1.ShowError(utility, status);
				return;
			}
			specialConfigProgressBar.Value = 100;
		}
	}
}
