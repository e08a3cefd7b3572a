using System;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The start of the locks' clock count: their timestamps are seconds since then.
		/// </summary>
		static readonly DateTime LockEpoch = new DateTime(2000, 1, 1);

		/// <summary>
		/// Reads a log region of the chosen lock into records (4096 bytes), bar following. Returns
		/// the count; an error, or none read, is told with ShowError (emptyCode for none).
		/// </summary>
		unsafe int ReadLockLog(byte region, byte* records, ProgressBar bar, int emptyCode)
		{
			ValtabexConnection.DeviceFamilyConnected* device = ChosenLock();
			if (device == null)
			{
				return 0;
			}
			int count = Module1.ReadLog(device, 0, region, records, bar);
			if (count <= 0)
			{
				Module1.ShowError(utility, count == 0 ? emptyCode : count);
			}
			return count;
		}

		/// <summary>
		/// A card's UID in hex, without the zero bytes that pad it to 8 (down to 4); empty when
		/// there is no card.
		/// </summary>
		static unsafe string CardUid(byte* uid)
		{
			int length = 8;
			while (length > 4 && uid[length - 1] == 0)
			{
				length--;
			}
			string text = "";
			for (int i = 0; i < length; i++)
			{
				text += uid[i].ToString("X2");
			}
			return text == "00000000" ? "" : text;
		}

		/// <summary>
		/// Lists the lock's register: each opening or closing, when, and the card that did it.
		/// </summary>
		private unsafe void ReadRegButton_Click(object sender, EventArgs e)
		{
			ResetRegisterTable();
			byte* records = stackalloc byte[4096];
			int count = ReadLockLog(4, records, RegisterProgBar, -16);
			for (int i = 0; i < count; i++)
			{
				byte* record = records + i * 16;
				DateTime time = LockEpoch.AddSeconds(*(uint*)(record + 4));
				nRegisters++;
				registerTable.Rows.Add(nRegisters, time.ToString("dd-MM-yyyy"), time.ToString("HH:mm:ss"), LanguageManager.GetText("col_Operation_" + *(ushort*)record), CardUid(record + 8), *(short*)(record + 2));
			}
		}

		private unsafe void ExportButton_Click(object sender, EventArgs e)
		{
			if (registerTable.RowCount == 0)
			{
				Module1.ShowError(utility, -16);
				return;
			}
			Module1.ExportRegister(utility, registerTable);
		}

		/// <summary>
		/// Lists the tags the lock accepts, each kind in its column: management, master, user.
		/// </summary>
		private unsafe void ReadTagsAssigButton_Click(object sender, EventArgs e)
		{
			ResetTagsTable();
			byte* records = stackalloc byte[4096];
			int count = ReadLockLog(5, records, AssignedTagsProgBar, -15);
			int[] rows = new int[3];
			for (int i = 0; i < count; i++)
			{
				byte* record = records + i * 16;
				int column = *(ushort*)record == 4 ? 0 : *(ushort*)record == 3 ? 1 : 2;
				if (rows[column] == tagAssignedTable.Rows.Count)
				{
					tagAssignedTable.Rows.Add();
				}
				tagAssignedTable.Rows[rows[column]++].Cells[column].Value = CardUid(record + 8);
				nTags++;
			}
		}

		private unsafe void ExportTagsButton_Click(object sender, EventArgs e)
		{
			if (tagAssignedTable.RowCount == 0)
			{
				Module1.ShowError(utility, -16);
				return;
			}
			Module1.ExportAssignedTags(utility, tagAssignedTable);
		}

		/// <summary>
		/// Shows the chosen lock's assigned tags tab and reads its tags.
		/// </summary>
		private void TagListButtonMIF_Click(object sender, EventArgs e)
		{
			if (tabAssignedTagsAdded_MIF)
			{
				tabDeviceConfig.SelectedTab = tabTagsAssigned;
				ReadTagsAssigButton_Click(sender, e);
			}
		}

		/// <summary>
		/// Lists the lock's system events with their texts in the current language.
		/// </summary>
		private unsafe void btnReadSysEvLog_Click(object sender, EventArgs e)
		{
			ClearSystemEventLogDataGrid();
			sysEvLogsProgressBar.Value = 0;
			byte* records = stackalloc byte[4096];
			int count = ReadLockLog(6, records, sysEvLogsProgressBar, -16);
			for (int i = 0; i < count; i++)
			{
				AddSystemEventLogToDataGrid((SysEventLog_s*)records + i);
			}
		}

		/// <summary>
		/// The date and time of a lock's timestamp, its seconds since 2000-01-01.
		/// </summary>
		string RetrieveSysEvLogTimestamp(uint timestamp)
		{
			return LockEpoch.AddSeconds(timestamp).ToString("dd-MM-yyyy HH:mm:ss");
		}
	}
}
