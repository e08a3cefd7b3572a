using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The keys of tableKeys, one a line, kept for the next start.
		/// </summary>
		const string KeysFile = "resources/keys.cfg";

		/// <summary>
		/// The DE620 reader object that DeviceObjectsInit built.
		/// </summary>
		unsafe DE620MIFDESCLASS* De620
		{
			get { return (DE620MIFDESCLASS*)Conf->Objects.De620; }
		}

		int ChekHexCharacter(sbyte character)
		{
			return (character >= '0' && character <= '9') || (character >= 'A' && character <= 'F') || (character >= 'a' && character <= 'f') ? 1 : 0;
		}

		/// <summary>
		/// Fills tableKeys from the keys file, its rows tall enough for their font.
		/// </summary>
		void LoadKeyFile()
		{
			tableKeys.RowTemplate.Height = Keys.DefaultCellStyle.Font.Height + 8;
			foreach (string key in File.Exists(KeysFile) ? File.ReadAllLines(KeysFile) : new string[0])
			{
				if (key.Trim() != "")
				{
					tableKeys.Rows.Add(key.Trim());
				}
			}
		}

		static string KeyOfRow(DataGridViewRow row)
		{
			return row.Cells[0].Value == null ? "" : row.Cells[0].Value.ToString();
		}

		/// <summary>
		/// Keeps the keys of tableKeys in the keys file; a key that is not 12 hex digits turns red
		/// and is not kept.
		/// </summary>
		void UpdateKeyFile()
		{
			List<string> kept = new List<string>();
			foreach (DataGridViewRow row in tableKeys.Rows)
			{
				bool good = KeyOfRow(row).Length == 12 && ChekHexString(KeyOfRow(row)) != 0;
				row.Cells[0].Style.BackColor = good ? OkBackColor : ErrorBackColor;
				if (good)
				{
					kept.Add(KeyOfRow(row).ToUpper());
				}
			}
			File.WriteAllLines(KeysFile, kept);
		}

		/// <summary>
		/// The good keys of tableKeys, in their order, at most 100.
		/// </summary>
		unsafe void TableToKeys(KeyDic* keys)
		{
			keys->Count = 0;
			foreach (DataGridViewRow row in tableKeys.Rows)
			{
				string key = KeyOfRow(row);
				if (key.Length != 12 || ChekHexString(key) == 0 || keys->Count == 100)
				{
					continue;
				}
				for (int i = 0; i < 6; i++)
				{
					keys->Keys[keys->Count * 6 + i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
				}
				keys->Count++;
			}
		}

		private void AddKeyButton_Click(object sender, EventArgs e)
		{
			tableKeys.Rows.Add("");
			tableKeys.CurrentCell = tableKeys.Rows[tableKeys.RowCount - 1].Cells[0];
			tableKeys.BeginEdit(true);
		}

		private void DeleteKeyButton_Click(object sender, EventArgs e)
		{
			tableKeys.EndEdit();
			if (tableKeys.CurrentRow != null)
			{
				tableKeys.Rows.Remove(tableKeys.CurrentRow);
				UpdateKeyFile();
			}
		}

		/// <summary>
		/// Shows count blocks in the sector table, a sector a row (its blocks in hex digits, each on
		/// a line of its own, as SaveSectorDataFromTable reads them); with keys, a sector that none
		/// of them opened shows that no key was valid.
		/// </summary>
		unsafe void ShowSectors(sbyte* blocks, int count, KeyDic* keys)
		{
			SectorTable.Rows.Clear();
			for (int sector = 0, first = 0; first < count; first += Module1.BlockCount(sector++))
			{
				string text = "";
				for (int block = first; block < first + Module1.BlockCount(sector) && block < count; block++)
				{
					text += "\r\n";
					for (int i = 0; i < 16; i++)
					{
						text += ((byte)blocks[block * 16 + i]).ToString("X2");
					}
				}
				int row = SectorTable.Rows.Add(sector, keys != null && keys->Sector[sector] < 0 ? LanguageManager.GetText("mess_No_valid_key") : text);
				SectorTable.Rows[row].Height = TextRenderer.MeasureText(text, dataGridViewTextBoxColumn2.DefaultCellStyle.Font).Height + 8;
			}
		}

		/// <summary>
		/// Whether a sector of the first blocks was left: none of the keys opened it. It is reported
		/// as no valid key.
		/// </summary>
		unsafe bool SectorLeft(KeyDic* keys, int blocks)
		{
			bool left = false;
			for (int sector = 0, first = 0; sector < 40 && first < blocks; first += Module1.BlockCount(sector++))
			{
				left |= keys->Sector[sector] < 0;
			}
			if (left)
			{
				Module1.ShowError(utility, -17);
			}
			return left;
		}

		/// <summary>
		/// Reads the card on the DE620 into the sector table, each sector opened with the keys of
		/// tableKeys: a Mifare card's sectors, a DESFire card's application data.
		/// </summary>
		private unsafe void ReadSectorsButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			KeyDic keys = new KeyDic();
			DesfireApp desfire;
			TableToKeys(&keys);
			ResetSectorsTable();
			Module1.ShowStatus(utility, 3, statusSectors);
			Stopwatch watch = Stopwatch.StartNew();
			int type = Module1.De620ReadCard(De620, m_Sectors, &desfire, device, 0, progressBarSectors, &keys);
			ReadTimeLabel.Text = watch.Elapsed.TotalSeconds.ToString("0.00") + " s";
			if (type < 0)
			{
				Module1.ShowError(utility, type);
				Module1.ShowStatus(utility, 6, statusSectors);
				return;
			}
			if (type == 65)
			{
				ShowSectors(desfire.Data, desfire.Size / 16, null);
			}
			else
			{
				ShowSectors(m_Sectors->bytes, m_Sectors->count, &keys);
			}
			Module1.ShowStatus(utility, type != 65 && SectorLeft(&keys, m_Sectors->count) ? 6 : 2, statusSectors);
		}

		/// <summary>
		/// Writes the sector table back to the card on the DE620, each sector opened with the keys of
		/// tableKeys; a cell that is not hex refuses the whole write.
		/// </summary>
		private unsafe void WriteSectorsButton_Click(object sender, EventArgs e)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			if (SaveSectorDataFromTable(m_Sectors) == 0)
			{
				Module1.ShowStatus(utility, 1, statusSectors);
				return;
			}
			KeyDic keys = new KeyDic();
			TableToKeys(&keys);
			Module1.ShowStatus(utility, 4, statusSectors);
			Stopwatch watch = Stopwatch.StartNew();
			int type = Module1.WriteCard(De620, m_Sectors, device, 0, progressBarSectors, &keys);
			WriteTimeLabel.Text = watch.Elapsed.TotalSeconds.ToString("0.00") + " s";
			if (type < 0)
			{
				Module1.ShowError(utility, type);
				Module1.ShowStatus(utility, 6, statusSectors);
				return;
			}
			Module1.ShowStatus(utility, type != 65 && SectorLeft(&keys, m_Sectors->count) ? 6 : 2, statusSectors);
		}

		private void DeleteAllSectorsButton_Click(object sender, EventArgs e)
		{
			ResetSectorsTable();
		}

		/// <summary>
		/// Loads a map file (.MAP, LoadMapFile) into the sector table.
		/// </summary>
		private unsafe void OpenMainButton_Click(object sender, EventArgs e)
		{
			if (Module1.LoadMapFile(utility, m_Sectors) == 1)
			{
				ShowSectors(m_Sectors->bytes, m_Sectors->count, null);
			}
		}

		/// <summary>
		/// Saves the sector table to a map file (.MAP, SaveMapFile); a cell that is not hex refuses it.
		/// </summary>
		private unsafe void SaveMainButton_Click(object sender, EventArgs e)
		{
			if (SaveSectorDataFromTable(m_Sectors) == 0)
			{
				Module1.ShowStatus(utility, 1, statusSectors);
				return;
			}
			SaveCardDataMap();
		}

		/// <summary>
		/// The tag sector keys tab's boxes, key A then key B.
		/// </summary>
		TextBox[] TagSectorKeyBoxes()
		{
			return new[] { tagSectorKeysKey1Text1, tagSectorKeysKey1Text2, tagSectorKeysKey1Text3, tagSectorKeysKey1Text4, tagSectorKeysKey1Text5, tagSectorKeysKey1Text6,
				tagSectorKeysKey2Text1, tagSectorKeysKey2Text2, tagSectorKeysKey2Text3, tagSectorKeysKey2Text4, tagSectorKeysKey2Text5, tagSectorKeysKey2Text6 };
		}

		/// <summary>
		/// A predefined key chosen in a list fills its key's six boxes.
		/// </summary>
		private void TagSectorKeys_selectedIndexChanged(object sender, EventArgs e)
		{
			ShowPredefinedKey((ComboBox)sender, TagSectorKeyBoxes(), sender != tagSectorKeysPredefinedKeysDropdown1);
		}

		private void tagSectorKeysReadBtn_Click(object sender, EventArgs e)
		{
			SectorKeysOnDE620(false);
		}

		private void tagSectorKeysProgramBtn_Click(object sender, EventArgs e)
		{
			SectorKeysOnDE620(true);
		}

		/// <summary>
		/// Reads the chosen sector's keys A and B from the card on the DE620 into the boxes, the sector
		/// opened with the keys of tableKeys. Programming first writes the boxes' keys into the sector
		/// (a box that is not two hex digits turns red and nothing is sent) and compares what reads
		/// back.
		/// </summary>
		unsafe void SectorKeysOnDE620(bool program)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return;
			}
			TextBox[] boxes = TagSectorKeyBoxes();
			byte* newKeys = stackalloc byte[12];
			if (program && !ReadKeyBoxes(boxes, newKeys))
			{
				return;
			}
			KeyDic keys = new KeyDic();
			TableToKeys(&keys);
			byte* trailer = stackalloc byte[16];
			tagSectorKeysProgressBar.Value = 0;
			Module1.ShowStatus(utility, program ? 4 : 3, tagSectorKeysStatusText);
			int status = Module1.SectorKeys(De620, device, 0, &keys, (int)tagSectorKeysSectorSelector.Value, program ? newKeys : null, trailer);
			if (status < 0)
			{
				Module1.ShowError(utility, status);
				Module1.ShowStatus(utility, 6, tagSectorKeysStatusText);
				return;
			}
			bool same = true;
			for (int i = 0; i < 12; i++)
			{
				same &= !program || trailer[i < 6 ? i : i + 4] == newKeys[i];
				boxes[i].Text = trailer[i < 6 ? i : i + 4].ToString("X2");
			}
			tagSectorKeysProgressBar.Value = 100;
			Module1.ShowStatus(utility, same ? 2 : 5, tagSectorKeysStatusText);
		}

		/// <summary>
		/// Reads the card on the DE620 into the card tabs, a parameter card with its parameters.
		/// </summary>
		unsafe void ReadCardOnDE620(ValtabexConnection.DeviceFamilyConnected* device)
		{
			Module1.ShowStatus(utility, 3, StatusLabelUser);
			progressBarUser.Value = 30;
			int status = Module1.FindCard(De620, device, 0);
			if (status < 0)
			{
				CardError(status);
				return;
			}
			if (Module1.De620ReadParamCard(De620, m_ParamMifare, m_CardInfo, device, 0) == 0)
			{
				Module1.ShowStatus(utility, 0, StatusLabelUser);
				progressBarUser.Value = 0;
				return;
			}
			ShowReadCard();
			progressBarUser.Value = 100;
			Module1.ShowStatus(utility, 2, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Writes the card of the card tabs and the parameters to the card on the DE620
		/// (De620WriteParamCard), reads them back (De620ReadParamCard) and compares the parameters
		/// of a parameter card: De620CompareMifareParams on a Mifare card,
		/// De620CompareDesfireParams on a DESFire card.
		/// </summary>
		unsafe void ProgramCardOnDE620(ValtabexConnection.DeviceFamilyConnected* device)
		{
			T2 written = *m_CardInfo;
			if ((TabsToCard(&written) & (written.Type == 2 ? TabsToParams(m_ParamMifare) : 1)) == 0)
			{
				return;
			}
			Module1.ShowStatus(utility, 4, StatusLabelUser);
			progressBarUser.Value = 30;
			int status = Module1.FindCard(De620, device, 0);
			if (status < 0)
			{
				CardError(status);
				return;
			}
			Tr_Parameters read;
			int state = Module1.De620WriteParamCard(De620, m_ParamMifare, &written, device, 0) == 0 ? 1 : Module1.De620ReadParamCard(De620, &read, m_CardInfo, device, 0) == 0 ? 0 : 2;
			if (state == 2)
			{
				ShowCard(m_CardInfo);
				state = written.Type == 2 && (De620->CardType == 65 ? Module1.De620CompareDesfireParams(De620, m_ParamMifare, &read) : Module1.De620CompareMifareParams(De620, m_ParamMifare, &read)) == 0 ? 14 : 2;
			}
			progressBarUser.Value = state == 2 ? 100 : 0;
			Module1.ShowStatus(utility, state, StatusLabelUser);
			timerUserStates.Enabled = true;
		}

		/// <summary>
		/// Set clock and Delete on the DE620, with a Mifare or a DESFire card: reads the card
		/// (De620ReadParamCard), puts m_ParamMifare's clock into its parameters or, with empty,
		/// empties its card part, writes it (De620WriteParamCard) and reads it back, then shows the
		/// clock compared with MifareCompareClock, or the card.
		/// </summary>
		unsafe void RewriteCardOnDE620(ValtabexConnection.DeviceFamilyConnected* device, bool empty)
		{
			int status = Module1.FindCard(De620, device, 0);
			if (status < 0)
			{
				CardError(status);
				return;
			}
			T2 card;
			Tr_Parameters read;
			if (Module1.De620ReadParamCard(De620, &read, &card, device, 0) == 0)
			{
				Module1.ShowStatus(utility, 0, StatusLabelUser);
				return;
			}
			if (empty)
			{
				card = new T2();
			}
			else
			{
				read.CLOCK = m_ParamMifare->CLOCK;
			}
			int state = Module1.De620WriteParamCard(De620, &read, &card, device, 0) == 0 ? 1 : Module1.De620ReadParamCard(De620, &read, m_CardInfo, device, 0) == 0 ? 0 : 2;
			if (state == 2 && empty)
			{
				ShowReadCard();
			}
			else if (state == 2)
			{
				ShowClock(&read.CLOCK, DateUser, TimeUser);
				state = Module1.MifareCompareClock(null, (Mifare1*)m_ParamMifare, (Mifare1*)&read) == 1 ? 2 : 15;
			}
			Module1.ShowStatus(utility, state, StatusLabelUser);
			timerUserStates.Enabled = true;
		}
	}
}
