using System;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : Form
	{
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
