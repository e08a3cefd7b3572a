using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Belvidor;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// The native objects are allocated before InitializeComponent, because handlers that the
		/// designer code can raise already reach them through the pointer fields.
		/// </summary>
		public unsafe MainPanel()
		{
			// Every native block is sized by sizeof of its own type, and Conf and ReadConf get
			// their Objects and Perms set up at once, before any other block is allocated.
			Conf = (FormConf*)Module1.@new((uint)sizeof(FormConf));
			Module1.DeviceObjectsInit(&Conf->Objects);
			Module1.bal(&Conf->Perms);
			ReadConf = (FormConf*)Module1.@new((uint)sizeof(FormConf));
			Module1.DeviceObjectsInit(&ReadConf->Objects);
			Module1.bal(&ReadConf->Perms);
			utility = (UTILITIY*)Module1.@new((uint)sizeof(UTILITIY));
			fileOperations = (FILE_OP*)Module1.@new((uint)sizeof(FILE_OP));
			sqlOper = (SQLite_OP*)Module1.@new((uint)sizeof(SQLite_OP));
			m_ParamMifare = (Tr_Parameters*)Module1.@new((uint)sizeof(Tr_Parameters));
			m_CardInfo = (T2*)Module1.@new((uint)sizeof(T2));
			m_confMifare = (Mifare1*)Module1.@new((uint)sizeof(Mifare1));
			m_ReadCFGMifare = (Mifare1*)Module1.@new((uint)sizeof(Mifare1));
			m_confTronic = (Valtabex1*)Module1.@new((uint)sizeof(Valtabex1));
			m_ReadCFGTronic = (Valtabex1*)Module1.@new((uint)sizeof(Valtabex1));
			m_Sectors = (Sectors*)Module1.@new((uint)sizeof(Sectors));
			prod_mifCfg = (Mifare1*)Module1.@new((uint)sizeof(Mifare1));
			prod_troCfg = (Valtabex1*)Module1.@new((uint)sizeof(Valtabex1));
			Security = (SecurityPermissions*)Module1.@new((uint)sizeof(SecurityPermissions));
			cmd = (Commands*)Module1.@new((uint)sizeof(Commands));
			@params = (THREAD_PARAMS*)Module1.@new((uint)sizeof(THREAD_PARAMS));
			loadParams = (THREAD_PARAMS*)Module1.@new((uint)sizeof(THREAD_PARAMS));
			Conn = (ValtabexConnection*)Module1.@new((uint)sizeof(ValtabexConnection));
			Prog = (ProgClass*)Module1.@new((uint)sizeof(ProgClass));
			// Both path buffers are fixed at 260 bytes, so anything copied into them must fit that
			// length including its terminator.
			dir = (sbyte*)Module1.@new(260u);
			dirBackup = (sbyte*)Module1.@new(260u);

			// The image array holds 16 slots and the button array 10; code that indexes them must
			// stay below those counts.
			imageList3 = new Image[16];
			ButtonsPtr = new Button[10];
			ErrorBackColor = Color.LightCoral;
			OkBackColor = SystemColors.Window;

			// These are bare file names with no folder part.
			licFileName = "user.lic";
			configFileName = "config.cfg";
			printerCfgFile = "printer.cfg";
			valtabexCfgFile = "settings.cfg";
			lbl_FilePath = "labels";

			// Everything from here runs inside the constructor, so it finishes before
			// Application.Run shows the form.
			InitializeComponent();
			startMainThread();
			RestoreLanguage();
			RestoreSettings();
			LoadUser();
			LoadKeyFile();
		}

		void SetTile_MainPanel()
		{
			this.Text = LanguageManager.GetText("title_MainPanel");
		}

		/// <summary>
		/// Re-texts every control, tab page and grid column that has a text in the current
		/// language: the key is a prefix for its kind followed by its field name. Combo boxes are
		/// filled again through FillCombo, keeping the selection.
		/// </summary>
		void ChangeTabConfigLanguage()
		{
			// Non-public instance fields are included so that every designer-created control field
			// is visited.
			foreach (FieldInfo field in typeof(MainPanel).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				object member = field.GetValue(this);
				string key;
				if (member is ComboBox)
				{
					ComboBox combo = (ComboBox)member;
					string prefix = "cmb_" + field.Name + "_";
					// A text equal to its own key counts as missing; a combo box is refilled only
					// when it has items and the probe key, such as "cmb_cmbMode_0", has a text.
					if (combo.Items.Count > 0 && LanguageManager.GetText(prefix + 0) != prefix + 0)
					{
						int selected = combo.SelectedIndex;
						int count = combo.Items.Count;
						combo.Items.Clear();
						FillCombo(combo, prefix, count);
						// The old index, which is -1 when nothing was selected, is put back, so
						// FillCombo must add at least as many items as before.
						combo.SelectedIndex = selected;
					}
					continue;
				}
				else if (member is DataGridViewColumn)
				{
					key = "col_" + field.Name;
				}
				else if (member is TabPage)
				{
					key = "tab_" + field.Name;
				}
				else if (member is Label || member is GroupBox)
				{
					key = "lab_" + field.Name;
				}
				else if (member is ButtonBase)
				{
					key = "butt_" + field.Name;
				}
				else
				{
					continue;
				}
				string text = LanguageManager.GetText(key);
				if (text == key)
				{
					continue;
				}
				// A grid column is not a Control, so its text goes into HeaderText.
				if (member is DataGridViewColumn)
				{
					((DataGridViewColumn)member).HeaderText = text;
				}
				else
				{
					((Control)member).Text = text;
				}
			}
		}

		private void ExitButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void MainPanel_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the main form ends the whole application.
			Application.Exit();
		}

		/// <summary>
		/// Shows the system configuration tab alone, in place of the device tabs.
		/// </summary>
		private void SettingsButton_Click(object sender, EventArgs e)
		{
			// The existing tabs are removed first so the system tab is shown alone.
			RemoveAllTabs();
			scanningLabel.Visible = false;
			tabDeviceConfig.TabPages.Add(tabSystemConfig);
			tabDeviceConfig.Visible = true;
		}
	}
}
