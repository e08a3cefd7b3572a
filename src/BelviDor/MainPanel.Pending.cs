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
	}
}
