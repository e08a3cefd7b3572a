using System;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : Form
	{
		private void AcousticSignalTronic_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [tronic]
		}

		private void ClosedLEDTronic_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [tronic]
		}

		private void DuringHourTronic_ValueChanged(object sender, EventArgs e)
		{
			// [tronic]
		}

		private void LoadConfigButton_TRONIC_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void OpeningType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [tronic]
		}

		private void ProgramButtonTronic_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void ReadButtonTronic_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void SaveConfigButton_TRONIC_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void SetClockButtonTronic_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void btnReadRotativeCodes_Click_1(object sender, EventArgs e)
		{
			throw new NotImplementedException("[tronic]");
		}

		private void KeyType1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [elock-key]
		}

		private void AcousticSignal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [mifare-lock]
		}

		private void AdvancedButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void ClosedLED_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [mifare-lock]
		}

		private void EraseTags_CheckedChanged(object sender, EventArgs e)
		{
			// [mifare-lock]
		}

		private void LoadConfigButton_MIF_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void ProgramButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void ReadButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void SaveConfigButton_MIF_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void SectorConfigKey_selectedIndexChanged(object sender, EventArgs e)
		{
			// [mifare-lock]
		}

		private void SetClockButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void readAllCfgMifareSectorCfg_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void updateAllCfgMifareSectorCfg_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void updateMifSectorBtn_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[mifare-lock]");
		}

		private void AddKeyButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void DeleteAllSectorsButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void DeleteKeyButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void OpenMainButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void ReadSectorsButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void SaveMainButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void TagSectorKeys_selectedIndexChanged(object sender, EventArgs e)
		{
			// [de620-sectors]
		}

		private void WriteSectorsButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void tagSectorKeysProgramBtn_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void tagSectorKeysReadBtn_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void ExportTagsButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void ReadRegButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void ReadTagsAssigButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void TagListButtonMIF_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void btnReadSysEvLog_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[logs]");
		}

		private void EepromButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[firmware]");
		}

		private void FirmUpgdCancelButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[firmware]");
		}

		private void FirmUpgdProgramButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[firmware]");
		}

		private void FlashButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[firmware]");
		}

		private void TProg_Tick(object sender, EventArgs e)
		{
			// [firmware]
		}

		private void LoadProductionFileButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void LoadProductionFileFromBarcode_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void ProductionTestButtonTronic_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void ProductionTestButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void StartButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void sendSpecialCfgButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[production]");
		}

		private void tabSpecialConfigST_Enter(object sender, EventArgs e)
		{
			// [production]
		}

		private void applyUIDbdd_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		private void btn_assign_mng_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		private void btn_assign_mst_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		private void btn_assign_usr_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		private void searchBDD_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		private void uidTableControl_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			throw new NotImplementedException("[uid-db]");
		}

		string RetrieveSysEvLogTimestamp(uint timestamp)
		{
			throw new NotImplementedException("[logs]");
		}

		int ChekHexCharacter(sbyte character)
		{
			throw new NotImplementedException("[de620-sectors]");
		}

		void UpdateKeyFile()
		{
			throw new NotImplementedException("[de620-sectors]");
		}
	}
}
