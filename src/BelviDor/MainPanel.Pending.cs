using System;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : Form
	{
		private void KeyType1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [elock-key]
		}

		private void AcousticSignalUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [rd200-cards]
		}

		private void ClosedLedUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [rd200-cards]
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void DuringHourUser_ValueChanged(object sender, EventArgs e)
		{
			// [rd200-cards]
		}

		private void InspectionTimeUser_KeyDown(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void InspectionTimeUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void LoadConfigButtonUser_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void OpenCardSettingsButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void ProgramButtonUser_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void ReadButtonUser_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void SetClockButtonUser_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void SingleUserCloseUser_KeyDown(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void SingleUserCloseUser_KeyPress(object sender, KeyPressEventArgs e)
		{
			throw new NotImplementedException("[rd200-cards]");
		}

		private void Timed_CheckedChanged(object sender, EventArgs e)
		{
			// [rd200-cards]
		}

		private void Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			// [rd200-cards]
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
