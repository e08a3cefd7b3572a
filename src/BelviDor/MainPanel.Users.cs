using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The user of the user file (licFileName): its first line is the user, its second the
		/// password, valid when baa accepts them. Without one, no user shows.
		/// </summary>
		unsafe void LoadUser()
		{
			string user = Module1.bae(fileOperations, licFileName);
			string pswd = Module1.baf(fileOperations, licFileName);
			if (user == null || pswd == null)
			{
				return;
			}
			sbyte* userBytes = stackalloc sbyte[user.Length + 1];
			sbyte* pswdBytes = stackalloc sbyte[pswd.Length + 1];
			if (Module1.baa(fileOperations, licFileName, userBytes, pswdBytes) != 0)
			{
				SaveUserPass(user, pswd);
			}
		}

		/// <summary>
		/// The user sets a new password through PasswordForm; it is kept in the user file with the
		/// user, the file's other lines stay. There must be a user the file accepts.
		/// </summary>
		private void ChangeUserButton_Click(object sender, EventArgs e)
		{
			if (username == null || username.Length < 8)
			{
				MessageBox.Show(LanguageManager.GetText("mess_NoUser"), "ERROR");
				return;
			}
			using (PasswordForm passwordForm = new PasswordForm())
			{
				if (passwordForm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				List<string> lines = new List<string>(File.Exists(licFileName) ? File.ReadAllLines(licFileName) : new string[0]);
				while (lines.Count < 2)
				{
					lines.Add("");
				}
				lines[0] = username;
				lines[1] = passwordForm.PasswordBox.Text;
				File.WriteAllLines(licFileName, lines.ToArray());
				SaveUserPass(username, passwordForm.PasswordBox.Text);
			}
		}

		unsafe FormConf.IdofPerm* Installation(int index)
		{
			return (FormConf.IdofPerm*)Conf->Perms.List + index;
		}

		/// <summary>
		/// The customers of the installations the user may configure; choosing one lists its
		/// installations (IDOF), choosing one of those shows the device families it allows.
		/// </summary>
		unsafe void setUpPermissionList()
		{
			idCustList.Items.Clear();
			idofList.Items.Clear();
			for (int i = 0; i < Conf->Perms.Count; i++)
			{
				if (!idCustList.Items.Contains(Installation(i)->IdCustomer))
				{
					idCustList.Items.Add(Installation(i)->IdCustomer);
				}
			}
			Code.Text = LanguageManager.GetText("lab_CodeInput");
			if (idCustList.Items.Count > 0)
			{
				idCustList.SelectedIndex = 0;
			}
			else
			{
				ShowInstallation(null);
			}
		}

		private unsafe void IdCustList_SelectedIndexChanged(object sender, EventArgs e)
		{
			idofList.Items.Clear();
			for (int i = 0; i < Conf->Perms.Count; i++)
			{
				if (Installation(i)->IdCustomer.Equals(idCustList.SelectedItem))
				{
					idofList.Items.Add(Installation(i)->Idof);
				}
			}
			idofList.SelectedIndex = 0;
		}

		private unsafe void IdofList_SelectedIndexChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < Conf->Perms.Count; i++)
			{
				if (Installation(i)->IdCustomer.Equals(idCustList.SelectedItem) && Installation(i)->Idof.Equals(idofList.SelectedItem))
				{
					Conf->Perms.Current = *Installation(i);
					ShowInstallation(Installation(i));
				}
			}
		}

		/// <summary>
		/// The chosen installation's level becomes the user's, and its device families show in
		/// the check boxes; without one the level is 0.
		/// </summary>
		unsafe void ShowInstallation(FormConf.IdofPerm* installation)
		{
			Security->Level = installation != null ? installation->Level : 0;
			tronicpro.Checked = installation != null && installation->Tronic != 0;
			Elockpro.Checked = installation != null && installation->Elock != 0;
			Key.Checked = installation != null && installation->Key != 0;
			Tcmifare.Checked = installation != null && installation->Mifare != 0;
			Tcdesfire.Checked = installation != null && installation->Desfire != 0;
			rd200.Checked = installation != null && installation->Rd200 != 0;
			de620.Checked = installation != null && installation->De620 != 0;
		}

		/// <summary>
		/// An installation code is a licence issued with a key this program does not hold, so no
		/// code can be verified here: each one is refused.
		/// </summary>
		private void AddInstallationButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show(LanguageManager.GetText("mess_InstallationCodeRefused"), "ERROR");
		}
	}
}
