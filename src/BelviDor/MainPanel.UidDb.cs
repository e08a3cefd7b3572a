using System;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists the UIDs stored for the OF typed, newest first, or says that none were found.
		/// </summary>
		private unsafe void searchBDD_Click(object sender, EventArgs e)
		{
			uidTableControl.Rows.Clear();
			int of;
			if (!int.TryParse(OFrescueValue.Text, out of) || !Module1.FindTagsByOf(sqlOper, dir, of, null))
			{
				MessageBox.Show(LanguageManager.GetText("mess_NoUidsFound"), "ERROR");
				return;
			}
			int count;
			TagsProp* tags = Module1.TagTable(sqlOper, &count);
			for (int i = 0; i < count; i++)
			{
				AddTableItemData(tags[i].Type, Module1.UidString(utility, tags[i].Uid), of);
			}
		}

		/// <summary>
		/// The table's rows, typed in or found, become the UIDs stored for the OF typed; the
		/// bottom row is stored first, so a search shows them in the same order.
		/// </summary>
		private unsafe void applyUIDbdd_Click(object sender, EventArgs e)
		{
			int of;
			if (!int.TryParse(OFrescueValue.Text, out of))
			{
				return;
			}
			Module1.tagCount = 0;
			for (int i = uidTableControl.Rows.Count - 1; i >= 0 && Module1.tagCount < 500; i--)
			{
				if (!uidTableControl.Rows[i].IsNewRow && RowToTag(uidTableControl.Rows[i], Module1.tags + Module1.tagCount))
				{
					Module1.tagCount++;
				}
			}
			Module1.StoreTags(sqlOper, dir, of);
		}

		private void btn_assign_mng_Click(object sender, EventArgs e)
		{
			AssignSelectedUid(4);
		}

		private void btn_assign_mst_Click(object sender, EventArgs e)
		{
			AssignSelectedUid(3);
		}

		private void btn_assign_usr_Click(object sender, EventArgs e)
		{
			AssignSelectedUid(1);
		}

		/// <summary>
		/// A row the user deletes is removed from the UIDs stored for the OF typed.
		/// </summary>
		private unsafe void uidTableControl_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			int of;
			TagsProp tag;
			if (int.TryParse(OFrescueValue.Text, out of) && RowToTag(e.Row, &tag))
			{
				Module1.DeleteTag(sqlOper, dir, of, &tag);
			}
		}

		/// <summary>
		/// Mono's grid deletes the selected rows on the Delete key without raising UserDeletedRow:
		/// the rows are deleted here, each then through uidTableControl_UserDeletedRow, as .NET does.
		/// </summary>
		private void uidTableControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != System.Windows.Forms.Keys.Delete)
			{
				return;
			}
			DataGridViewRow[] rows = new DataGridViewRow[uidTableControl.SelectedRows.Count];
			uidTableControl.SelectedRows.CopyTo(rows, 0);
			foreach (DataGridViewRow row in rows)
			{
				if (!row.IsNewRow)
				{
					uidTableControl.Rows.Remove(row);
					uidTableControl_UserDeletedRow(uidTableControl, new DataGridViewRowEventArgs(row));
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// The UID of the table's selected row goes into the production drop-down of type (1 user,
		/// 3 master, 4 management).
		/// </summary>
		unsafe void AssignSelectedUid(int type)
		{
			DataGridViewRow row = uidTableControl.CurrentRow;
			TagsProp tag;
			if (row != null && !row.IsNewRow && RowToTag(row, &tag))
			{
				addItemsProductionDropDown(type, tag.Uid);
			}
		}

		/// <summary>
		/// A row of the UID table as a tag: its card type text back to the type (0 for a text of no
		/// type), its UID text. False when the row has no UID.
		/// </summary>
		unsafe bool RowToTag(DataGridViewRow row, TagsProp* tag)
		{
			string uid = "" + row.Cells[1].Value;
			tag->Type = 0;
			for (sbyte type = 1; type <= 4; type++)
			{
				if (string.Equals("" + row.Cells[0].Value, LanguageManager.GetText("col_CardType_" + type), StringComparison.OrdinalIgnoreCase))
				{
					tag->Type = type;
				}
			}
			Module1.CopyText(tag->Uid, 32, uid);
			return uid != "";
		}
	}
}
