/*
 * Holds the form's shared static state and many of its event handlers. Public static fields carry
 * layout sizes, counters and flags read across the partial class. Many text boxes pass their
 * KeyDown and KeyPress events to shared number or hex filter methods. Three status timers count
 * ticks in one shared field before clearing their progress bar and status label. Settings
 * checkboxes update a matching flag, write it to a config file through Module1, and in some cases
 * change which controls are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelviDor
{
	public partial class MainPanel : System.Windows.Forms.Form
	{
		#region Constants

		/// <summary>
		/// Pixel positions and sizes for buttons, tabs and panels. Most have a separate TRONIC
		/// value, and the two sets differ: for example, the main panel is 680 high and the Tronic
		/// panel 765.
		/// </summary>
		public static int OPN_BUTT_POSX=55;
		public static int OPN_BUTT_POSY=470;

		public static int OPN_BUTT_TRONIC_POSX=55;
		public static int OPN_BUTT_TRONIC_POSY=595;

		public static int TAB_MAIN_SIZE_X		   =784;
		public static int TAB_MAIN_SIZE_Y		   =546;
		/// <summary>
		/// Static initializers run in textual order, so these copy 784 and 546 from the fields
		/// above. They are separate fields, so a later change to TAB_MAIN_SIZE_X or TAB_MAIN_SIZE_Y
		/// does not carry over to them.
		/// </summary>
		public static int USER_TAB_MAIN_SIZE_X	   =TAB_MAIN_SIZE_X;
		public static int USER_TAB_MAIN_SIZE_Y	   =TAB_MAIN_SIZE_Y;

		public static int TAB_TRONIC_SIZE_X	       =780;
		public static int TAB_TRONIC_SIZE_Y	       =640;

		public static int PANEL_TRONIC_SIZE_X	   =1020;
		public static int PANEL_TRONIC_SIZE_Y	   =765;

		public static int PANEL_MAIN_SIZE_X		  =1024;
		public static int PANEL_MAIN_SIZE_Y		  =680;
        /// <summary>
        /// Copies 1024 and 680 at type initialization, in the same way as the USER_TAB values.
        /// </summary>
        public static int USER_PANEL_MAIN_SIZE_X = PANEL_MAIN_SIZE_X;
        public static int USER_PANEL_MAIN_SIZE_Y = PANEL_MAIN_SIZE_Y;

		public static int BACK_PANEL_SIZE_X		 =210;
		public static int BACK_PANEL_SIZE_Y		 =485;
		public static int BACK_PANEL_TRONIC_SIZE_X=210;
		public static int BACK_PANEL_TRONIC_SIZE_Y=600;

		public static int tronicButtonCouner = 0;
		public static int TimeOutProductionTest = 0;
		public static int TimeOutUser = 0;


		public static sbyte m_TagType =0;
	    public static int m_LockerNumber=0;
		public static int nTags = 0;

        public static int nRegisters = 0;
		/// <summary>
		/// One tick counter shared by TimerUserStates_Tick, TimerTronicStates_Tick and
		/// TimerMifareStates_Tick. Whichever of them sees 35 first resets it to 0 for all three.
		/// </summary>
		public static int tEnabled=0;
		public static int indexActiveButton= 0;
		public static int prodTestOn = 0;
		public static int AdvancedConfigOn=0;
        public static int devType = -1;

		public static int MifareNumber = 0;
		public static int TronicNumber = 0;

		public static bool ShiftKeyPressed = false;
		public static bool firstConnection = true;

		public static bool tabAssignedTagsAdded_MIF = false;
		public static bool tabKeyConfigAdded = false;
		public static bool tabConfigAdded = false;
		public static bool tabRegisterAdded = false;
		public static bool tabMifarePapamsAdded =false;

		public static bool DeviceOpened = false;

		public static bool _inClickMethod = false;
		public static bool Character = true;

		public static bool flashFlag = false;
		public static bool eepromFlag = false;
		public static bool enterPressed = false;

		public static int scanningTime=0;
		/// <summary>
		/// Starts at 2 and is kept within 1 to 38 by mifareSectorSelector_ValueChanged.
		/// </summary>
		public static int mifareSectorInUse=2;

		private static bool mover=false;
		#endregion

		#region Functions


		/// <summary>
		/// Each KeyDown and KeyPress pair below hands the event to IsNotANumberKeyDown and
		/// IsNotANumberKeyPress, so the input rule for each of these boxes lives in those two
		/// methods.
		/// </summary>
		private void TagWaitUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void TagWaitUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void NumberUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void NumberUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void BlockingUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void BlockingUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void AttemptErrorsUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void AttemptErrorsUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void UserCodeUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void UserCodeUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private unsafe void MasterCodeUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only lets IsNotANumberKeyDown filter keys while the master code box is shorter than
			// the signed byte at offset 7 of m_confTronic. Once the text reaches that length, no
			// filtering is applied.
			if (MasterCodeUser.Text.Length < *((sbyte*)m_confTronic + 7))
			{
				IsNotANumberKeyDown(sender, e);
			}
		}

		private unsafe void MasterCodeUser_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Reads the same byte as the KeyDown handler, so both filters stop applying at the
			// same text length.
			if (this.MasterCodeUser.Text.Length < *((sbyte*)m_confTronic + 7))
			{
				IsNotANumberKeyPress(sender, e);
			}
		}


		private void TimerUserStates_Tick(object sender, System.EventArgs e)
		{
			// Each tick adds one. Once the count is already 35, the next tick clears the bar and
			// label and stops the timer. Starting from 0, that is the 36th tick, or sooner if
			// another status timer has already raised the shared count.
			if (tEnabled==35)
			{
				this.progressBarUser.Value = 0;
				this.StatusLabelUser.Text = "";
				tEnabled = 0;
				this.timerUserStates.Enabled = false;
			}
			else 
			{
				tEnabled++;
			}			
		}

		private void TimerTronicStates_Tick(object sender, System.EventArgs e)
		{
			// Same 35-tick countdown as the user timer, here clearing the Tronic bar and status
			// label.
			if (tEnabled==35)
			{
				this.CardBarTronic.Value = 0;
				this.StatusCommTronic.Text = "";
				tEnabled = 0;
				this.timerTronicStates.Enabled = false;
			}
			else 
			{
				tEnabled++;
			}
		}

		private void TimerMifareStates_Tick(object sender, System.EventArgs e)
		{
			// Same 35-tick countdown, here clearing the Mifare card bar and status label.
			if (tEnabled==35)
			{
				this.CardBar.Value = 0;
				this.StatusComm.Text = "";
				tEnabled = 0;
				this.timerMifareStates.Enabled = false;
			}
			else 
			{
				tEnabled++;
			}						
		}

		#endregion

		private void IDOFCard_KeyDown(object sender, KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void IDOFCard_KeyPress(object sender, KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void ExitButton_MouseClick(object sender, MouseEventArgs e)
		{
			Application.Exit();
		}

		private void KeyDownCheckTronicPanel(object sender, System.Windows.Forms.KeyEventArgs e)
		{			
            IsNotANumberKeyDown(sender, e);
        }

		private void KeyPressCheckTronicPanel(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void KeyDownCheckMifarePanel(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotANumberKeyDown(sender, e);
		}

		private void KeyPressCheckMifarePanel(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotANumberKeyPress(sender, e);
		}

		private void Code_Enter(object sender, System.EventArgs e)
		{
			// Clears the text only while it still equals the localized lab_CodeInput prompt, so a
			// code the user typed is kept when the box gets focus again.
			if (Code.Text == LanguageManager.GetText("lab_CodeInput"))
			{
				Code.Text = "";
			}
		}

		private void Code_Leave(object sender, System.EventArgs e)
		{
			// Puts the prompt back when the box is left empty. With Code_Enter, this keeps the
			// prompt and a typed code from mixing.
			if (Code.Text.Length == 0)
			{
				Code.Text = LanguageManager.GetText("lab_CodeInput");
			}
		}
 
		private void MainPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any mouse movement over the form sets TimeOutUser back to zero.
			TimeOutUser = 0;
		}

		private void TableKeys_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Rewrites the key file after each committed cell edit, so every change is saved right
			// away.
			UpdateKeyFile();
		}

		/// <summary>
		/// The code boxes use the hex filters IsNotAHexKeyDown and IsNotAnHexKeyPress instead of
		/// the number filters.
		/// </summary>
		private void KeyDownCheckCodes(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			IsNotAHexKeyDown(sender,e);
		}

		private void KeyPressCheckCodes(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			IsNotAnHexKeyPress(sender, e);
		}

		private void OFrescueValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter runs the same search as the search button by calling its Click handler
			// directly, passing the KeyEventArgs as its EventArgs.
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				searchBDD_Click(sender, e);
			}
		}

		private void mifareSectorSelector_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown selectedSectorNumeric = sender as NumericUpDown;
			// Values outside 1 to 38 are clamped to the nearest limit and reported; for example,
			// 40 becomes 38. Writing the clamped value back raises ValueChanged again, and that
			// second call takes the else branch because the value is now in range.
			if(selectedSectorNumeric.Value < 1)
			{
				mifareSectorInUse = 1;
				selectedSectorNumeric.Value = mifareSectorInUse;
				MessageBox.Show("SECTOR NO ADMITIDO", "ERROR");
			}
			else if (selectedSectorNumeric.Value > 38)
			{
				mifareSectorInUse = 38;
				selectedSectorNumeric.Value = mifareSectorInUse;
				MessageBox.Show("SECTOR NO ADMITIDO", "ERROR");
			}
			else
				mifareSectorInUse = (int)selectedSectorNumeric.Value;
		}

		private void MaxCodeLength_TextChanged(object sender, System.EventArgs e)
		{
			TextBox fieldTextBox = sender as TextBox;
			int maxleg;

			// Blank or whitespace-only text is ignored. The sender's Name decides which limit
			// applies, so one handler serves both length boxes.
			if (fieldTextBox.Text.Trim() != "")
			{
				maxleg = int.Parse(fieldTextBox.Text.Trim());

				if (fieldTextBox.Name.Equals("UserLength"))
				{
					int control;
					byte DEFAULT_CONTROL_POS=5;
					// An empty control length counts as 5. With UserLength 6 and ControlLength
					// empty, the checks pass and UserLogin and UserCode accept 6 characters.
					// UserLength 5 would instead show err_same_length_ctrl.
					if (ControlLength.Text != "")
						control = int.Parse(ControlLength.Text);
					else
						control = DEFAULT_CONTROL_POS;

					// User length must be 4 to 8 and differ from the control length. On any error,
					// the existing MaxLength values are left unchanged.
					if(maxleg<4)
						MessageBox.Show(LanguageManager.GetText("err_length_4"), "ERROR");
					else if(maxleg>8)
						MessageBox.Show(LanguageManager.GetText("err_length_8"), "ERROR");
					else if(maxleg==control)
						MessageBox.Show(LanguageManager.GetText("err_same_length_ctrl"), "ERROR");

					else
					{
						UserLogin.MaxLength = maxleg;
						UserCode.MaxLength = maxleg;
					}
				}
				else if (fieldTextBox.Name.Equals("ControlLength"))
				{
					int user;
					byte DEFAULT_USER_POS=4;

					// An empty user length counts as 4. The control length must be 5 to 9 and
					// differ from it; for example, 7 with UserLength 6 passes and sets all six
					// code boxes to a MaxLength of 7.
					if (UserLength.Text != "")
						user = int.Parse(UserLength.Text);
					else
						user = DEFAULT_USER_POS;

					if(maxleg<5)
						MessageBox.Show(LanguageManager.GetText("err_length_5"), "ERROR");
					else if(maxleg>9)
						MessageBox.Show(LanguageManager.GetText("err_length_9"), "ERROR");
					else if(maxleg==user)
						MessageBox.Show(LanguageManager.GetText("err_same_length_user"), "ERROR");

					else
					{
						MasterCode.MaxLength = maxleg;
						InspectionCode.MaxLength = maxleg;
						ChangeMode.MaxLength = maxleg;
						SuperMaster.MaxLength = maxleg;
						MasterDefCoce.MaxLength = maxleg;
						InspectionDefCode.MaxLength = maxleg;
					}
				}

			}
		}

		private unsafe void labelSelector_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the chosen label name in lblSelected and turns the combo green to show that a
			// selection was made.
			lblSelected = ((ComboBox)sender).Text;
			labelSelector.BackColor = Color.LimeGreen;
		}

		private unsafe void enableLabelPrinterCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			byte EnabledLabelPrinterByte = (byte)((enableLabelPrinterCheckBox.Checked) ? 1 : 0);
			isLabelPrinterEnabled = EnabledLabelPrinterByte != 0;
			
			// The label combo is filled from lbl_FilePath only while printing is enabled, and
			// emptied when it is turned off. The state is then passed to Module1.SavePrinterEnabled with
			// printerCfgFile either way.
			if (EnabledLabelPrinterByte != 0)
				LoadFilesToComboBox(labelSelector, lbl_FilePath);
			else
				labelSelector.Items.Clear();

			Module1.SavePrinterEnabled(utility, isLabelPrinterEnabled, printerCfgFile);
		}

		private unsafe void batCheckCB_CheckedChanged(object sender, EventArgs e)
		{
			byte EnabledBATCheck = (byte)((batCheckCB.Checked) ? 1 : 0);
			isBatCheckEnabled = EnabledBATCheck != 0;

			string batCheckIniValue;
			if (EnabledBATCheck != 0)
				batCheckIniValue = "1";
			else
				batCheckIniValue = "0";

			// Saved as "1" or "0" under the BAT_CHECK key in valtabexCfgFile.
			Module1.SaveSetting(utility, valtabexCfgFile, "BAT_CHECK", batCheckIniValue);
		}

		private unsafe void specialCfgCBox_CheckedChanged(object sender, EventArgs e)
		{
			byte EnabledSCfgST = (byte)((specialCfgCBox.Checked) ? 1 : 0);
			isSpecialCfgSTEnabled = EnabledSCfgST != 0;

			// Unchecking removes the special config page from tabDeviceConfig; checking does not
			// add the page back in this handler. The setting is saved as 1 or 0 in either case.
			if (EnabledSCfgST == 0)
				tabDeviceConfig.TabPages.Remove(tabSpecialConfigST);

			string SCfgTIniValue;
			if (isSpecialCfgSTEnabled)
				SCfgTIniValue = "1";
			else
				SCfgTIniValue = "0";
			Module1.SaveSetting(utility, valtabexCfgFile, "SPECIAL_CFG_ST_TAB", SCfgTIniValue);
		}

		private void SetDownPathButton_Click(object sender, EventArgs e)
		{
			FindDownloadsFolder();
		}

		private unsafe void OnlyLoadBarcodeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			byte EnabledBarcodeOnly = (byte)((OnlyLoadBarcodeCheckBox.Checked) ? 1 : 0);
			isBarCodeOnlyEnabled = EnabledBarcodeOnly != 0;

			string barCodeOnlyIniValue;
			if (EnabledBarcodeOnly != 0)
				barCodeOnlyIniValue = "1";
			else
				barCodeOnlyIniValue = "0";

			Module1.SaveSetting(utility, valtabexCfgFile, "USE_BARCODE_ONLY", barCodeOnlyIniValue);
            // Exactly one of the two load buttons is shown and enabled: the barcode button while
            // the option is on, the plain file button otherwise.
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

        protected unsafe override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ReleaseResources runs only when disposing from code. The finally block makes sure
                // base.Dispose still runs if ReleaseResources throws.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // On the finalizer path, only the base disposal runs and ReleaseResources is
                // skipped.
                base.Dispose(disposing);
            }

        }
	}
}
