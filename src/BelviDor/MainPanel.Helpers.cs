/*
 * These are helper methods of the main form, covering user and permission checks, startup, the TCP
 * listener, key entry, sector data and settings files. The startup method sets up the form and
 * then starts the COM and TCP listener threads, the connection and the UID database. The TCP
 * thread reference and its shared parameter object are created by one method and torn down by
 * another. Resource release tears them down before disposing components. Hex text from text boxes
 * and the sector grid is packed into unmanaged structures, and each settings file is read as
 * semicolon-separated lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Belvidor;


namespace BelviDor
{
	public partial class MainPanel : Form
	{
		public unsafe FormConf* TakeConfPointer()
		{
			return Conf;
		}

		/// <summary>
		/// Besides storing the credentials, this puts the name in usernameLabel, whose text
		/// checkType later searches for its name rule.
		/// </summary>
		public void SaveUserPass(string username, string password)
		{
			this.username = username;
			this.password = password;
			usernameLabel.Text = username;
		}

		/// <summary>
		/// Users with perm 0 or 1 may only use types below 7; for them 0 is returned after the
		/// message. A user whose name contains "NORVOFEN" gets types 16 and 17 mapped to 7 and 8
		/// before that check. For all others, types of 16 and up drop by 5, so 16 becomes 11.
		/// </summary>
		public int checkType(int type, int perm)
		{
			if (perm == 0 || perm == 1)
			{
				// This mapping returns before the type >= 7 check, so types 16 and 17 pass for
				// that user even though they would otherwise be refused.
				if (usernameLabel.Text.Contains("NORVOFEN"))
				{
					if (type == 16)
					{
						return 7;
					}
					if (type == 17)
					{
						return 8;
					}
				}
				if (type >= 7)
				{
					MessageBox.Show(LanguageManager.GetText("mess_NoPermissions"), "ERROR");
					return 0;
				}
			}
			// Users with perm 0 or 1 only get here with a type below 7, so this shift applies only
			// to other permission levels.
			if (type >= 16)
			{
				return type - 5;
			}
			return type;
		}

		/// <summary>
		/// Shows or hides the user tab's operation and battery controls together, so they never
		/// show partly.
		/// </summary>
		public void SetShowStatus_BatteryVisualElements_User(bool state)
		{
			OperationsLabelUser.Visible = state;
			OperationsUser.Visible = state;
			LastOperationLabelUser.Visible = state;
			LastOperationUser.Visible = state;
			BatteryLevelBarUser.Visible = state;
			BatteryPercentValueUser.Visible = state;
			BatteryLevelLabelUser.Visible = state;
		}

		public void RefreshDeviceButtons()
		{
			tabDeviceConfig.Refresh();
			ButtonValtabex1.Refresh();
			ButtonValtabex2.Refresh();
			ButtonValtabex3.Refresh();
			ButtonValtabex4.Refresh();
			ButtonValtabex5.Refresh();
			ButtonValtabex6.Refresh();
			ButtonValtabex7.Refresh();
			ButtonValtabex8.Refresh();
			ButtonValtabex9.Refresh();
			ButtonValtabex10.Refresh();
			// The pause comes after the synchronous repaint of the config tab and all ten device
			// buttons.
			Module1.Sleep(5u);
		}

		public unsafe void startMainThread()
		{
			// The form is set up first (configuration, language, title), then the listener threads
			// start, then the connection and database. The UID database is initialised before its
			// table is created.
			InitialConfiguration();
			ChangeTabConfigLanguage();
			SetTile_MainPanel();
			CreateComListenerThread();
			CreateTCPListenerThread();
			Module1.ConnectionInit(Conn);
			Module1.UidDbInit(sqlOper, dir);
			Module1.UidDbCreateTable(sqlOper, dir);
			Module1.InitialScan();
		}

		public void CreateTCPListenerThread()
		{
			// The parameter object is created once and reused, so later restarts keep the same
			// form reference.
			if (tcpParams == null)
			{
				tcpParams = new TCP_PARAMS();
				tcpParams.form = this;
			}
			Thread currentThread = ThreadTCP;
			// A new thread starts only when none exists or the last one has ended, so repeated
			// calls never run two listeners.
			if (currentThread == null || !currentThread.IsAlive)
			{
				tcpParams.serverEnabled = true;
				Thread newThread = new Thread(new ParameterizedThreadStart(TCPThread.tcpThreadFun));
				ThreadTCP = newThread;
				newThread.IsBackground = true;
				ThreadTCP.Start(tcpParams);
				// The label takes whatever localIpAddress holds after this 100-unit pause. The
				// pause gives the new thread time to run before the read.
				Module1.Sleep(100u);
				tcpStatusLabel.Text = tcpParams.localIpAddress;
			}
		}

		public void StopTCPListenerThread()
		{
			DebugUtils.Trace("[TCP] Solicitando parada del servidor...\n");
			TCP_PARAMS parameters = tcpParams;
			if (parameters != null)
			{
				// Clearing serverEnabled asks the thread loop to stop. Abort is used only if Join
				// gives no exit within 1500 ms.
				parameters.serverEnabled = false;
			}
			Thread currentThread = ThreadTCP;
			if (currentThread != null && currentThread.IsAlive && !ThreadTCP.Join(1500))
			{
				DebugUtils.Trace("[TCP] WRN: El hilo no cerrÃ³ a tiempo. Forzando terminaciÃ³n.\n");
				try
				{
					ThreadTCP.Abort();
				}
				catch (Exception ex)
				{
					DebugUtils.Trace(string.Concat(string.Concat("[TCP] ERR al abortar: ", ex.Message), "\n"));
				}
			}
			TCP_PARAMS currentParameters = tcpParams;
			if (currentParameters != null)
			{
				currentParameters.connectionStatus = false;
			}
			// Clearing the reference lets CreateTCPListenerThread start a fresh thread next time.
			ThreadTCP = null;
			DebugUtils.Trace("[TCP] Proceso de parada completado.\n");
		}

		public unsafe void FindDownloadsFolder()
		{
			string downloadsPath = Module1.DownloadsFolder(utility);
			// The path is saved under DOWNLOADS_PATH, the key CheckDbgCfgFile reads back into
			// curentDoWnloadPath at load.
			Module1.SaveSetting(utility, valtabexCfgFile, "DOWNLOADS_PATH", downloadsPath);
			curentDoWnloadPath = downloadsPath;
			labelDownloadsPath.Text = downloadsPath;
		}

		public unsafe void CodeKey(uint* Keys)
		{
			// Fills five 32-bit slots at byte offsets 0, 4, 8, 12 and 16. An empty box gives 0.
			// Other text is parsed as hex, so "FFFFFFFF" is stored as that bit pattern, and text
			// that isn't hex makes uint.Parse throw.
			if (Code1.Text == "")
			{
				*(int*)Keys = 0;
			}
			else
			{
				*(int*)Keys = (int)uint.Parse(Code1.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code2.Text == "")
			{
				*(int*)((nint)Keys + 4) = 0;
			}
			else
			{
				*(int*)((nint)Keys + 4) = (int)uint.Parse(Code2.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code3.Text == "")
			{
				*(int*)((nint)Keys + 8) = 0;
			}
			else
			{
				*(int*)((nint)Keys + 8) = (int)uint.Parse(Code3.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code4.Text == "")
			{
				*(int*)((nint)Keys + 12) = 0;
			}
			else
			{
				*(int*)((nint)Keys + 12) = (int)uint.Parse(Code4.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code5.Text == "")
			{
				*(int*)((nint)Keys + 16) = 0;
			}
			else
			{
				*(int*)((nint)Keys + 16) = (int)uint.Parse(Code5.Text, System.Globalization.NumberStyles.HexNumber);
			}
		}

		public unsafe void CodeKey2(Valtabex1* Obj)
		{
			// Same rule as CodeKey, but the five values go to byte offsets 120 to 136 inside the
			// object.
			if (Code11.Text == "")
			{
				*(int*)((nint)Obj + 120) = 0;
			}
			else
			{
				*(int*)((nint)Obj + 120) = (int)uint.Parse(Code11.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code21.Text == "")
			{
				*(int*)((nint)Obj + 124) = 0;
			}
			else
			{
				*(int*)((nint)Obj + 124) = (int)uint.Parse(Code21.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code31.Text == "")
			{
				*(int*)((nint)Obj + 128) = 0;
			}
			else
			{
				*(int*)((nint)Obj + 128) = (int)uint.Parse(Code31.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code41.Text == "")
			{
				*(int*)((nint)Obj + 132) = 0;
			}
			else
			{
				*(int*)((nint)Obj + 132) = (int)uint.Parse(Code41.Text, System.Globalization.NumberStyles.HexNumber);
			}
			if (Code51.Text == "")
			{
				*(int*)((nint)Obj + 136) = 0;
			}
			else
			{
				*(int*)((nint)Obj + 136) = (int)uint.Parse(Code51.Text, System.Globalization.NumberStyles.HexNumber);
			}
		}

		public unsafe int SaveSectorDataFromTable(Sectors* sectors)
		{
			// The int at offset 0 is a running block count. Each block takes 16 bytes starting at
			// offset 4 + count * 16.
			int rowCount = SectorTable.RowCount;
			*(int*)sectors = 0;
			for (int row = 0; row < rowCount; row++)
			{
				string rowData = SectorTable.Rows[row].Cells[1].Value.ToString();
				// Rows 0 to 31 hold 4 blocks each and later rows hold 16. Each block's text starts
				// at 2 + block * 34, which is 32 hex characters plus a 2-character gap.
				uint blocksInSector = (row < 32) ? 4u : 16u;
				for (uint block = 0u; block < blocksInSector; block++)
				{
					int position = 2 + (int)block * 34;
					for (uint byteIndex = 0u; byteIndex < 16u; byteIndex++)
					{
						sbyte high = (sbyte)rowData[position];
						sbyte low = (sbyte)rowData[position + 1];
						if (ChekHexCharacter(high) == 0)
						{
							// Returns at the first bad character. The count then covers only the
							// blocks already finished. An empty table returns 1 with a count of 0.
							return 0;
						}
						if (ChekHexCharacter(low) == 0)
						{
							return 0;
						}
						// Letters drop by 7 so the nibble falls out of the low 4 bits. For "A3",
						// 'A' (65) becomes 58, and (58 << 4) | 3 = 0x3A3, whose low byte stored is
						// 0xA3.
						if (high > 57)
						{
							high = (sbyte)(high - 7);
						}
						if (low > 57)
						{
							low = (sbyte)(low - 7);
						}
						*((sbyte*)sectors + 4 + *(int*)sectors * 16 + (int)byteIndex) = (sbyte)(low & 0xF | (high << 4));
						position += 2;
					}
					*(int*)sectors = *(int*)sectors + 1;
				}
			}
			return 1;
		}

		public unsafe void SaveCardDataMap()
		{
			Sectors* sectors = m_Sectors;
			// A map file is written only when the block count at offset 0 is positive.
			if (*(int*)sectors > 0)
			{
				Module1.SaveMapFile(utility, sectors);
			}
		}

		public bool checkLastPrinterCfg()
		{
			string[] fields = null;
			// OpenOrCreate makes an empty file if none exists. Its first line is then null, which
			// gives false.
			StreamReader streamReader = new StreamReader(new FileStream(printerCfgFile, FileMode.OpenOrCreate));
			string line = streamReader.ReadLine();
			if (line != null)
			{
				fields = line.Split(";".ToCharArray());
			}
			streamReader.Close();
			if (fields == null)
			{
				return false;
			}
			// Only the first line is used. Its second field is read as a number, so "X;1" gives
			// true and "X;0" gives false.
			return Convert.ToInt16(fields[1]) != 0;
		}

		public bool checkLastDbgCfg()
		{
			string[] fields = null;
			// Reads the first line of the settings file the same way checkLastPrinterCfg reads the
			// printer file.
			StreamReader streamReader = new StreamReader(new FileStream(valtabexCfgFile, FileMode.OpenOrCreate));
			string line = streamReader.ReadLine();
			if (line != null)
			{
				fields = line.Split(";".ToCharArray());
			}
			streamReader.Close();
			if (fields == null)
			{
				return false;
			}
			return Convert.ToInt16(fields[1]) != 0;
		}

		public string GetStringConfig(Dictionary<string, string> data, string key, string defaultValue)
		{
			string value;
			if (data.TryGetValue(key, out value))
			{
				return value;
			}
			return defaultValue;
		}

		public bool GetBoolConfig(Dictionary<string, string> data, string key, bool defaultValue)
		{
			string value;
			if (data.TryGetValue(key, out value))
			{
				// Only the exact text "1" counts as true, so "true" or "yes" gives false.
				return value == "1";
			}
			return defaultValue;
		}

		public void CheckDbgCfgFile()
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			if (File.Exists(valtabexCfgFile))
			{
				string[] lines = File.ReadAllLines(valtabexCfgFile);
				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i];
					if (line.Contains(";"))
					{
						string[] parts = line.Split(new char[1] { ';' });
						if (parts.Length >= 2)
						{
							// Each line is key;value. A later duplicate key overwrites an earlier
							// one. Lines with no semicolon are skipped, and a missing file leaves
							// every default.
							settings[parts[0]] = parts[1];
						}
					}
				}
			}
			isBatCheckEnabled = GetBoolConfig(settings, "BAT_CHECK", defaultValue: true);
			isSpecialCfgSTEnabled = GetBoolConfig(settings, "SPECIAL_CFG_ST_TAB", defaultValue: false);
			isBarCodeOnlyEnabled = GetBoolConfig(settings, "USE_BARCODE_ONLY", defaultValue: true);
			curentDoWnloadPath = GetStringConfig(settings, "DOWNLOADS_PATH", "tria path Downloads!");
			// Exactly one of the two load buttons ends up visible and enabled.
			if (isBarCodeOnlyEnabled)
			{
				LoadProductionFileFromBarcode.Visible = true;
				LoadProductionFileFromBarcode.Enabled = true;
				LoadProductionFileButton.Visible = false;
				LoadProductionFileButton.Enabled = false;
			}
			else
			{
				LoadProductionFileFromBarcode.Visible = false;
				LoadProductionFileFromBarcode.Enabled = false;
				LoadProductionFileButton.Visible = true;
				LoadProductionFileButton.Enabled = true;
			}
		}

		private void ReleaseResources()
		{
			// The listener is stopped before components are disposed, while the form its
			// parameters refer to still exists.
			StopTCPListenerThread();
			IContainer container = components;
			if (container != null)
			{
				container.Dispose();
			}
		}
	}
}
