/*
 * Helper methods for the main form's controls. They fill drop-downs from a folder or the language
 * texts, check user input into unsafe pointers, filter keystrokes to decimal or hex digits, and
 * enable, reset or lock groups of fields. Each CheckInputData overload colours its control with
 * ErrorBackColor or OkBackColor, returns 1 or 0 and writes the parsed value only on success. The
 * key filters work in pairs: a KeyDown handler sets the shared Character flag, and the matching
 * KeyPress handler reads it to swallow the key. InitialConfiguration must run first, because it
 * loads imageList3 and fills ButtonsPtr, which later methods read.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BelviDor
{
    public partial class MainPanel : Form
    {
        // helper methods

        void LoadFilesToComboBox(ComboBox combo, string path)
        {
            // Clearing first means a second call replaces the list instead of adding to it.
            combo.Items.Clear ();

            // A missing folder shows a message and leaves the combo empty. The method itself
            // throws nothing here.
            if(!Directory.Exists (path))
            {
                MessageBox.Show ("[ Error ] No se encuentra la ruta de etiquetas:\n\n" + path, "Error de recursos", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DirectoryInfo dir_info = new DirectoryInfo(path);
                // GetFiles lists only the top level of the folder, so files in subfolders are not
                // offered.
                FileInfo[] file_info = dir_info.GetFiles();

                foreach(FileInfo fi in file_info)
                    combo.Items.Add(Path.GetFileName(fi.FullName));
            }
        }

        unsafe int CheckInputData(TextBox textBox, int *val)
        {
            // Only an empty box is rejected. Any other text goes straight to Int32.Parse, so the
            // text must already be a whole number in range.
            if (textBox.Text == "") 
            {
                // The error colour marks the box until a later successful check or a reset sets
                // OkBackColor again. Refresh repaints it at once, before any message that may
                // follow.
                textBox.BackColor = ErrorBackColor;
                textBox.Refresh();
                *val = 0;
                return 0;
            }
            else 
            {
                textBox.BackColor = OkBackColor;
                textBox.Refresh();
                *val = Int32.Parse(textBox.Text);
                return 1;
            }
        }

        /// <summary>
        /// Unlike the int overload, an empty box leaves the target untouched here, so the caller's
        /// earlier value stays.
        /// </summary>
        unsafe int CheckInputData(TextBox textBox, short* val)
        {
            if(textBox.Text == "") 
            {
                textBox.BackColor = ErrorBackColor;
                textBox.Refresh();
                return 0;
            }
            else 
            {
                textBox.BackColor = OkBackColor;
                textBox.Refresh();
                *val = (short)Int32.Parse(textBox.Text);
                return 1;
            }
        }

        /// <summary>
        /// Writes the selected index as a signed byte. A disabled combo always passes: with
        /// SelectedIndex -1, Math.Max gives 0. For example, a disabled combo with no selection
        /// stores 0 and returns 1, while an enabled combo with no selection returns 0.
        /// </summary>
        unsafe int CheckInputData(ComboBox comboBox, sbyte * index)
        {
            // SelectedIndex is -1 when nothing is chosen, so the lower bound rejects an empty
            // selection. The upper bound rejects an index left stale after the items changed. A
            // combo turned off (the external sensor's opening day) is not required: empty, it is 0.
            if(comboBox.SelectedIndex < comboBox.Items.Count && comboBox.SelectedIndex >= 0 || !comboBox.Enabled)
            {
                *index = (sbyte)Math.Max(comboBox.SelectedIndex, 0);
                comboBox.BackColor = OkBackColor;
                comboBox.Refresh();
                return 1;
            }
            else
            {
                comboBox.BackColor = ErrorBackColor;
                comboBox.Refresh();
                return 0;
            }
        }

        /// <summary>
        /// A disabled combo gets no exemption in this overload, so an empty selection always fails.
        /// The index is stored through a signed byte pointer into the same single byte.
        /// </summary>
        unsafe int CheckInputData(ComboBox comboBox, byte * index)
        {
            if(comboBox.SelectedIndex < comboBox.Items.Count && comboBox.SelectedIndex >= 0)
            {
                *(sbyte *)index = (sbyte)comboBox.SelectedIndex;
                comboBox.BackColor = OkBackColor;
                comboBox.Refresh();
                return 1;
            }
            else
            {
                comboBox.BackColor = ErrorBackColor;
                comboBox.Refresh();
                return 0;
            }
        }

        /// <summary>
        /// Maps the selection to a flag byte: index 0 stores 0, and any other valid index stores 1.
        /// For example, index 2 stores 1. The byte is written through a byte pointer, so the bool
        /// holds exactly 0 or 1.
        /// </summary>
        unsafe int CheckInputData(ComboBox comboBox, bool *index)
        {
            if(comboBox.SelectedIndex < comboBox.Items.Count && comboBox.SelectedIndex >= 0)
            {
                *(byte *)index = (comboBox.SelectedIndex == 0) ? (byte)0 : (byte)1;
                comboBox.BackColor = OkBackColor;
                comboBox.Refresh();
                return 1;
            }
            else
            {
                comboBox.BackColor = ErrorBackColor;
                comboBox.Refresh();
                return 0;
            }
        }

        /// <summary>
        /// Parses the text as hexadecimal with no prefix. For example, "1A" gives 26 and "FF" gives
        /// 255. The value is stored through an int pointer, which keeps the same 32 bits.
        /// </summary>
        unsafe int CheckInputData(TextBox textBox, uint *val)
        {
			if (textBox.Text == "") 
			{
				textBox.BackColor = ErrorBackColor;
				textBox.Refresh();
				return 0;
			}
			else 
			{
				textBox.BackColor = OkBackColor;
				textBox.Refresh();
				*(int *)val = (int)UInt32.Parse(textBox.Text, System.Globalization.NumberStyles.HexNumber);
				return 1;
			}
		}

        /// <summary>
        /// Unlike the TextBox overloads, this one checks every character before parsing. Text with
        /// a non-digit is rejected with the error colour and never reaches Int32.Parse.
        /// </summary>
        unsafe int CheckInputData(NumericUpDown numBox, byte* val)
        {
            // A box turned off (the external sensor's opening time) is not required: empty, it is 0.
            if (numBox.Text == "" && numBox.Enabled)
            {
                numBox.BackColor = ErrorBackColor;
                numBox.Refresh();
                return 0;
            }
            else
            {
                // OK is painted first and replaced by the error colour if the digit scan below
                // stops early.
                numBox.BackColor = OkBackColor;
                numBox.Refresh();
                int pos;
                sbyte aux = 0;
                // The loop stops at the first character outside '0'..'9', so pos less than the
                // length means that some character failed. For example, "12a" stops at pos 2,
                // which is less than 3, so 0 is returned.
                for (pos = 0; pos < numBox.Text.Length; pos++)
                {
                    aux = (sbyte)numBox.Text[pos];
                    if (aux < '0' || aux > '9') //NaN
                        break;
                }
                if (pos < numBox.Text.Length)
                {
                    numBox.BackColor = ErrorBackColor;
                    numBox.Refresh();
                    return 0;
                }
                else
                {
                    *(sbyte*)val = (sbyte)(numBox.Text == "" ? 0 : Int32.Parse(numBox.Text));
                    // Reached only after the digit check passed. Empty text (possible only when
                    // the box is disabled) stores 0.
                    return 1;
                }
            }
        }

        /// <summary>
        /// Same digit scan as the NumericUpDown overload, so a minus sign is rejected even though
        /// the target is signed.
        /// </summary>
        unsafe int CheckInputData(TextBox textBox, sbyte* val)
        {
            if (textBox.Text == "")
            {
                textBox.BackColor = ErrorBackColor;
                textBox.Refresh();
                return 0;
            }
            else
            {
                textBox.BackColor = OkBackColor;
                textBox.Refresh();
                int pos;
                sbyte aux = 0;

                // The scan ends early at the first character that is not a digit.
                for (pos = 0; pos < textBox.Text.Length; pos++)
                {
                    aux = (sbyte)textBox.Text[pos];
                    if (aux < '0' || aux > '9') //NaN
                        break;
                }
                if (pos < textBox.Text.Length)
                {
                    textBox.BackColor = ErrorBackColor;
                    textBox.Refresh();
                    return 0;
                }
                else
                {
                    *val = (sbyte)Int32.Parse(textBox.Text);
                    return 1;
                }
            }
        }
            
        /// <summary>
        /// Only emptiness is checked here. There is no digit scan before Int32.Parse, and the
        /// result is stored through a signed byte view of the target.
        /// </summary>
        unsafe int CheckInputData(TextBox textBox, byte* val)
        {
            if (textBox.Text == "")
            {
                textBox.BackColor = ErrorBackColor;
                textBox.Refresh();
                return 0;
            }
            else
            {
                textBox.BackColor = OkBackColor;
                textBox.Refresh();
                *(sbyte*)val =  (sbyte)Int32.Parse(textBox.Text);
                return 1;
            }
        }

        /// <summary>
        /// KeyPress follows KeyDown for the same keystroke, so Character already holds the verdict
        /// of IsNotANumberKeyDown. Setting Handled stops the character from reaching the box.
        /// </summary>
        void IsNotANumberKeyPress(object sender, KeyPressEventArgs e)
        {
            if (Character == false)
            {
                e.Handled = true;
                MessageBox.Show(LanguageManager.GetText("mess_OnlyNumbersAllowed"), "ERROR");
            }
        }

        /// <summary>
        /// Sets Character for the KeyPress that follows. Plain top-row digits, keypad digits, Back,
        /// Delete and Enter are allowed. A digit with Shift, Ctrl or Alt is refused (for example
        /// Shift+5), and so are Ctrl+V and Ctrl+C. Any other key is refused too.
        /// </summary>
        void IsNotANumberKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.RButton)
            {
                // The right mouse button key sends Escape and counts as allowed.
                SendKeys.Send("{Esc}"); 
                Character = true;
            }
            else if ((e.KeyCode < System.Windows.Forms.Keys.D0 || e.KeyCode > System.Windows.Forms.Keys.D9) || e.Shift || e.Control || e.Alt)
            {
                // This branch also catches modified digits, because the outer test includes
                // e.Shift, e.Control and e.Alt.
                if ((e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9) && (e.Alt || e.Control || e.Shift)) 
                    Character = false;
                else if (((e.KeyCode == System.Windows.Forms.Keys.V) || (e.KeyCode == System.Windows.Forms.Keys.C)) && (e.Alt || e.Control || e.Shift))
                    Character = false;
                else if ((e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9) || (e.KeyCode == System.Windows.Forms.Keys.Back ||
                         e.KeyCode == System.Windows.Forms.Keys.Delete || e.KeyCode == System.Windows.Forms.Keys.Enter))
                    Character = true;
                else
                    Character = false;
            }
            else
                Character = true;
        }

        /// <summary>
        /// Paired with IsNotAHexKeyDown through the same Character flag, but it shows the hex-only
        /// message.
        /// </summary>
        void IsNotAnHexKeyPress(object sender, KeyPressEventArgs e)
        {
            if (Character == false)
            {
                e.Handled = true;
                MessageBox.Show(LanguageManager.GetText("mess_OnlyHexNumbersAllowed"), "ERROR");
            }
        }

        /// <summary>
        /// Works like the decimal filter, plus the letters A to F. Those letters are allowed with
        /// or without Shift but refused with Ctrl or Alt, so Ctrl+C is still blocked.
        /// </summary>
        void IsNotAHexKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode < System.Windows.Forms.Keys.D0 || e.KeyCode > System.Windows.Forms.Keys.D9) || e.Shift || e.Control || e.Alt)
            {
                // The A to F letters are tested before the modifier rules below, so Shift+A passes
                // here while Shift+digit is refused further down.
                if (((e.KeyCode == System.Windows.Forms.Keys.A) && (!e.Control && !e.Alt)) || ((e.KeyCode == System.Windows.Forms.Keys.B) && (!e.Control && !e.Alt)) || ((e.KeyCode == System.Windows.Forms.Keys.C) && (!e.Control && !e.Alt)) || ((e.KeyCode == System.Windows.Forms.Keys.D) && (!e.Control && !e.Alt)) || ((e.KeyCode == System.Windows.Forms.Keys.E) && (!e.Control && !e.Alt)) || ((e.KeyCode == System.Windows.Forms.Keys.F) && (!e.Control && !e.Alt)))
                    Character = true; // Si es una letra de la A a la F auríla añadimos correctamente
                else if ((e.KeyCode >= System.Windows.Forms.Keys.D0 && e.KeyCode <= System.Windows.Forms.Keys.D9) && (e.Alt || e.Control || e.Shift))
                    Character = false;
                else if (((e.KeyCode == System.Windows.Forms.Keys.V) || (e.KeyCode == System.Windows.Forms.Keys.C)) && (e.Alt || e.Control || e.Shift))
                    Character = false;
                else if ((e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9) || (e.KeyCode == System.Windows.Forms.Keys.Back ||
                         e.KeyCode == System.Windows.Forms.Keys.Delete || e.KeyCode == System.Windows.Forms.Keys.Enter))
                    Character = true;
                else
                    Character = false;
            }
            else 
                Character = true;
        }

        /// <summary>
        /// Adds the formatted UID to one drop-down, chosen by type: 1 for user, 3 for master and 4
        /// for management. Any other type adds nothing.
        /// </summary>
        unsafe void addItemsProductionDropDown(int type, sbyte* uid)
        {
            switch (type)         
            {
                case 1:	
                    dropUsrUID.Items.Add(Module1.UidString(utility, uid));
                    // Index 0 selects the first item in the list, which is the new UID only when
                    // the list was empty.
                    dropUsrUID.SelectedIndex = 0;
                    break;

                case 3:
                    dropMstUID.Items.Add(Module1.UidString(utility, uid));
                    dropMstUID.SelectedIndex = 0;
                    break;

                case 4: 
                    dropMngUID.Items.Add(Module1.UidString(utility, uid));
                    dropMngUID.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// true shows the test step buttons and hides the UID panel. false does the opposite. The
        /// panel is moved to the same fixed spot in both cases.
        /// </summary>
        void setUpProductionPanel(bool mode)
        {
            Firm.Visible = mode;
            Configure.Visible = mode;
            SetClock.Visible = mode;
            Close.Visible = mode;
            Open2.Visible = mode;
            Check.Visible = mode;
            productionUIDPanel.Visible = !mode;
            productionUIDPanel.Location = new Point(21, 57);
        }

        /// <summary>
        /// Adds the localised texts for the keys prefix+0 up to prefix+(count-1). For example,
        /// prefix "p" with count 3 looks up "p0", "p1" and "p2". A count of zero adds nothing.
        /// </summary>
        void FillCombo(ComboBox combo, string prefix, int count)
        {
            for(int i=0;i<count;i++)
                combo.Items.Add(LanguageManager.GetText (prefix + i));  
        }

        /// <summary>
        /// Returns 0 at the first character that ChekHexCharacter rejects, and 1 otherwise. An
        /// empty string returns 1, because the loop never runs.
        /// </summary>
        int ChekHexString(string input)
        {
            for(uint i=0;i<input.Length;i++)
            {
                if (ChekHexCharacter((sbyte)input[(int)i]) == 0)
                    return 0;
            }
            return 1;
        }

        void RemoveAllTabs()
        {
            this.tabDeviceConfig.TabPages.Clear();
        }

        /// <summary>
        /// Resources are loaded before imageList3[8] is used below. ButtonsPtr is filled before
        /// anything can call ResetDeviceButtons. The tabs are cleared so that pages are added
        /// later.
        /// </summary>
        void InitialConfiguration()
        {
            LoadResources();	
            // KeyPreview lets the form see key events before the focused control does.
            KeyPreview = true;
            // Starts the periodic scan while the label says the app is scanning.
            MainScanTimerTick.Enabled = true;

            ConnDevLab.Text = LanguageManager.GetText("butt_ScanningText");
            scanningLabel.Visible = true;
            scanningLabel.Location = new Point(500, 350);         
            scanningLabel.Text = LanguageManager.GetText("butt_ScanningText");
            HeaderImageBox.Size = new Size(1017, 90);
            ValtabexLogo.Size = new Size(129, 61);             
            ValtabexLogo.Location = new Point(881, 28);

            this.MaximumSize = new Size(PANEL_MAIN_SIZE_X, PANEL_MAIN_SIZE_Y);
            this.ButtonBGPanel.Size = new Size(BACK_PANEL_SIZE_X, BACK_PANEL_SIZE_Y);
            OpenCloseButton.Location = new Point(OPN_BUTT_POSX, OPN_BUTT_POSY);
            this.Size = this.MaximumSize;
            tabDeviceConfig.Size = new Size(TAB_MAIN_SIZE_X, TAB_MAIN_SIZE_Y);

            this.UserButtonsPanel.Visible = false;
            this.OpenCloseButton.Visible = false;
            OpenCloseButton.BackgroundImage = imageList3[8];
            OpenCloseButton.Text = LanguageManager.GetText ("butt_Open");
            // DeviceOpened is set together with the button showing the OpenSW image and the "Open"
            // text, so the flag and the button start in the same state.
            DeviceOpened = true;

            RemoveAllTabs();

            ButtonsPtr[0] = this.ButtonValtabex1;
            ButtonsPtr[1] = this.ButtonValtabex2;
            ButtonsPtr[2] = this.ButtonValtabex3;
            ButtonsPtr[3] = this.ButtonValtabex4;
            ButtonsPtr[4] = this.ButtonValtabex5;
            ButtonsPtr[5] = this.ButtonValtabex6;
            ButtonsPtr[6] = this.ButtonValtabex7;
            ButtonsPtr[7] = this.ButtonValtabex8;
            ButtonsPtr[8] = this.ButtonValtabex9;
            ButtonsPtr[9] = this.ButtonValtabex10;

            // CustomFormat is used only when Format is Custom, so each pair of lines must stay
            // together.
            ActivationDate.Format = DateTimePickerFormat.Custom;
            ActivationTime.Format = DateTimePickerFormat.Custom;
            ActivationDate.CustomFormat = "   dd-MM-yyyy";
            ActivationTime.CustomFormat = " HH:mm";

            ExpirationDate.Format = DateTimePickerFormat.Custom;
            ExpirationTime.Format = DateTimePickerFormat.Custom;
            ExpirationDate.CustomFormat = "   dd-MM-yyyy";
            ExpirationTime.CustomFormat = " HH:mm";

            this.ProductionTestButtonTronic.Image = imageList1.Images[0];
            this.ProductionTestButton.Image = imageList1.Images[0];
            tabDeviceConfig.Visible = true;
            setUpPermissionList();
            initCommandData ();
        }

        /// <summary>
        /// Inserting at row 0 keeps the newest entry at the top of the table. The type number picks
        /// the localised column text, such as "col_CardType_" followed by the type value.
        /// </summary>
        void AddTableItemData(sbyte type, string UID, int OF)
        {
            uidTableControl.Rows.Insert(0);
            this.uidTableControl.Rows[0].Cells[0].Value = LanguageManager.GetText("col_CardType_" + type);
            this.uidTableControl.Rows[0].Cells[1].Value = UID;
        }

        /// <summary>
        /// Reads a fixed record layout through raw offsets: a ushort event ID at byte 0, a short
        /// data word at byte 2 and a 32-bit timestamp at byte 4.
        /// </summary>
        unsafe void AddSystemEventLogToDataGrid(SysEventLog_s *sysEv)
        {
            int rowNum;
            rowNum = dataGridSysEvLog.Rows.Add();
            // Rows.Add returns a zero-based index, so the first row is numbered 1.
            dataGridSysEvLog.Rows[rowNum].Cells[0].Value = rowNum + 1;
            dataGridSysEvLog.Rows[rowNum].Cells[1].Value = (*(ushort *)sysEv); // Event ID
            dataGridSysEvLog.Rows[rowNum].Cells[2].Value = CsvMessageReader.GetMessage((*(ushort *)sysEv), Languages.Language); // Event description
            dataGridSysEvLog.Rows[rowNum].Cells[3].Value = *((short*)((sbyte*)sysEv + 2)); // Event data
            dataGridSysEvLog.Rows[rowNum].Cells[4].Value = RetrieveSysEvLogTimestamp((uint)(*((int *)((sbyte *)sysEv+4)))); // Event timestamp
        }

        void ClearSystemEventLogDataGrid()
        {
            dataGridSysEvLog.Rows.Clear();
        }

        /// <summary>
        /// Paths are relative to the current working directory. Image.FromFile throws if a file is
        /// missing, which would stop InitialConfiguration before any later step. The slot numbers
        /// are the indexes that other code uses, such as 8 for the open image.
        /// </summary>
        void LoadResources()
        {
            imageList3[0] = Image.FromFile("resources/flechD.png");
            imageList3[1] = Image.FromFile("resources/flechI.png");
            imageList3[2] = Image.FromFile("resources/GreyCard.png");
            imageList3[3] = Image.FromFile("resources/BlueCard.png");
            imageList3[4] = Image.FromFile("resources/MngCard.png");
            imageList3[5] = Image.FromFile("resources/MsCard.png");
            imageList3[6] = Image.FromFile("resources/ParamCard.png");
            imageList3[7] = Image.FromFile("resources/CloseSW.png");
            imageList3[8] = Image.FromFile("resources/OpenSW.png");
            imageList3[9] = Image.FromFile("resources/Elock.png");
            imageList3[10] = Image.FromFile("resources/targetes.png");
            imageList3[11] = Image.FromFile("resources/tronic_mif.png");
            imageList3[12] = Image.FromFile("resources/tronic_pro.png");
            imageList3[13] = Image.FromFile("resources/render_azul.png");
            imageList3[14] = Image.FromFile("resources/render_negro.47.png");
            imageList3[15] = Image.FromFile("resources/trslim.png");          
        }

        /// <summary>
        /// Turns the whole configuration page on or off. The automatic opening fields are the
        /// exception: they are enabled only when enable is true and OpeningType is not index 1.
        /// Because they are disabled in that case, the CheckInputData overloads for NumericUpDown
        /// and sbyte ComboBox accept them empty as 0.
        /// </summary>
        unsafe void SetMifareConfigControlsEnabled(bool enable)
        {
            ReadButton.Enabled = enable;
            ProgramButton.Enabled = enable;
            SetClockButton.Enabled = enable;
            Firmware.Enabled = enable;
            IdConfiguration.Enabled = enable;
            IDOF.Enabled = enable;
            Number.Enabled = enable;
            Mode.Enabled = enable;
            ClosedLED.Enabled = enable;
            AcousticSignal.Enabled = enable;
            TagsMode.Enabled = enable;
            ManagementTag.Enabled = enable;
            MasterTag.Enabled = enable;
            Operations.Enabled = enable;
            LastOperation.Enabled = enable;
            UIDLastOperation.Enabled = enable;
            SingleUserClose.Enabled = enable;
            Inspection.Enabled = enable;
            TagWait.Enabled = enable;
			MaxCommunications.Enabled = enable;
            MaxClosing.Enabled = enable;
            MaxOpening.Enabled = enable;
            Date.Enabled = enable;
            Time.Enabled = enable;
            TimeZone.Enabled = enable;
            AutoOpening.Enabled = enable;
            DuringMinute.Enabled = enable;
            DuringHour.Enabled = enable;
            OpeningType.Enabled = enable;
            if (enable)
            {
                if(OpeningType.SelectedIndex == 1) //External sensor --automatic opening control disabled
                {
                    OpeningTimeH.Enabled = false;
                    OpeningTimeM.Enabled = false;
                    OpeningDay.Enabled = false;
                }
                else //Internal clock --automatic opening control enabled
                {
                    OpeningTimeH.Enabled = true;
                    OpeningTimeM.Enabled = true;
                    OpeningDay.Enabled = true;
                }
            }
            else
            {
                OpeningTimeH.Enabled = false;
                OpeningTimeM.Enabled = false;
                OpeningDay.Enabled = false;
            }
            BatteryLevel.Enabled = enable;
            BatteryPercentValue.Enabled = enable;
            User.Enabled = enable;
            Master.Enabled = enable;
            Management.Enabled = enable;

            // The first byte of the Tronic configuration is passed to IsKnownModel, and only then are the
            // label printer controls changed. Otherwise their visibility is left as it was.
            if (Module1.IsKnownModel(utility, (byte)(*(sbyte *)m_confTronic)))
            {
                labelSelector.Visible = isLabelPrinterEnabled;
                selectLabelLabel.Visible = isLabelPrinterEnabled;
            }
            
            // Refresh, Update and the short sleep let the page repaint before the caller goes on
            // with a possibly long device operation.
            tabConfigPage.Refresh();
            this.Update();
            Thread.Sleep(10);
        }

        /// <summary>
        /// Depends on ButtonsPtr having been filled by InitialConfiguration. An unfilled slot would
        /// fail here.
        /// </summary>
        void ResetDeviceButtons()
        {
            for (int num = 0; num < ButtonsPtr.Length; num++)
            {
                ButtonsPtr[num].BackColor = SystemColors.GradientInactiveCaption;
            }
        }

        /// <summary>
        /// Puts every production test step back to the neutral colour, then the device buttons and
        /// each keypad key. Update paints the step colours first.
        /// </summary>
        void Reset_Production_Test_States()
        {
            this.Firm.BackColor = System.Drawing.Color.SkyBlue;
            this.Open.BackColor = System.Drawing.Color.SkyBlue;
            this.Configure.BackColor = System.Drawing.Color.SkyBlue;
            this.SetClock.BackColor = System.Drawing.Color.SkyBlue;
            this.Close.BackColor = System.Drawing.Color.SkyBlue;
            this.Open2.BackColor = System.Drawing.Color.SkyBlue;
            this.Check.BackColor = System.Drawing.Color.SkyBlue;
            this.Update();
            ResetDeviceButtons();

            foreach (Control key in tronicKeyPadPanel.Controls)
                key.BackColor = SystemColors.GradientInactiveCaption;
        }

        /// <summary>
        /// Clears values and sets each combo's SelectedIndex to -1, which the enabled-combo checks
        /// then reject until a new choice is made. Setting OkBackColor again removes any error
        /// colour left by an earlier CheckInputData call.
        /// </summary>
        void ResetUserControls()
        {
            // RESET MIFARE USER CONTROLS
            FirmwareUser.Text = "";
            IdConfigurationUser.Text = "";
            IdCustomerUser.Text = "";
            NumberUser.Text = "";
            ModeUser.SelectedIndex = -1;
            ClosedLedUser.SelectedIndex = -1;
            AcousticSignalUser.SelectedIndex = -1;
            TimeZoneUser.SelectedIndex = -1;
            AutoOpeningUser.SelectedIndex = -1;
            OpeningDayUser.SelectedIndex = -1;
            OpeningTypeUser.SelectedIndex = -1;
            OperationsUser.Text = "";
            LastOperationUser.Text = "";
            LastUIDOperationUser.Text = "";
            BatteryPercentValueUser.Text = "";
            SingleUserCloseUser.Text = "";
            InspectionTimeUser.Text = "";
            TagWaitUser.Text = "";
            DateUser.Text = "";
            TimeUser.Text = "";
            BatteryLevelBarUser.Value = 0;
            OpeningTimeClockHourUser.Text = "";
            OpeningTimeClockMinuteUser.Text = "";
            DuringMinuteUser.Text = "";
            DuringHourUser.Text = "";
            UserCodeUser.Text = "";
            MasterCodeUser.Text = "";
            BlockingUser.Text = "";
            AttemptErrorsUser.Text = "";
            SingleUserCloseUser.BackColor = OkBackColor;
            InspectionTimeUser.BackColor = OkBackColor;
            BlockingUser.BackColor = OkBackColor;
            AttemptErrorsUser.BackColor = OkBackColor;
            IdConfigurationUser.BackColor = OkBackColor;
            UserCodeUser.BackColor = OkBackColor;
            MasterCodeUser.BackColor = OkBackColor;
            OpeningTimeClockHourUser.BackColor = OkBackColor;
            OpeningTimeClockMinuteUser.BackColor = OkBackColor;
            DuringMinuteUser.BackColor = OkBackColor;
            DuringHourUser.BackColor = OkBackColor;	
			
            this.Update();
            Thread.Sleep(10);
        }

        /// <summary>
        /// Locks the user fields read-only by disabling them. ResetUserControls does not enable
        /// them again, so only other code can unlock them.
        /// </summary>
        void BlockUserControls()
        {
            IdofCustUser.Enabled = false;
            FirmwareUser.Enabled = false;
            IdConfigurationUser.Enabled = false;
            IdCustomerUser.Enabled = false;
            NumberUser.Enabled = false;
            ModeUser.Enabled = false;
            ClosedLedUser.Enabled = false;
            AcousticSignalUser.Enabled = false;
            TimeZoneUser.Enabled = false;
            AutoOpeningUser.Enabled = false;
            OpeningDayUser.Enabled = false;
            OpeningTypeUser.Enabled = false;
            OperationsUser.Enabled = false;
            LastOperationUser.Enabled = false;
            LastUIDOperationUser.Enabled = false;
            BatteryPercentValueUser.Enabled = false;
            SingleUserCloseUser.Enabled = false;
            InspectionTimeUser.Enabled = false;
            TagWaitUser.Enabled = false;
            DateUser.Enabled = false;
            TimeUser.Enabled = false;
            BatteryLevelBarUser.Enabled = false;
            OpeningTimeClockHourUser.Enabled = false;
            OpeningTimeClockMinuteUser.Enabled = false;
            DuringMinuteUser.Enabled = false;
            DuringHourUser.Enabled = false;
            UserCodeUser.Enabled = false;
            MasterCodeUser.Enabled = false;
            BlockingUser.Enabled = false;
            AttemptErrorsUser.Enabled = false;
            this.Update();
            Thread.Sleep(10);
        }

        /// <summary>
        /// Besides clearing values, this makes visible again every field that may have been hidden
        /// for a given model. It also enables the mode and length fields and hides the locker
        /// number field, so each read starts from the same layout.
        /// </summary>
        void ResetTronicConfigControls()
        {
            ModeTronic.SelectedIndex = -1;
            Entrance.SelectedIndex = -1;
            AcousticSignalTronic.SelectedIndex = -1;
            ClosedLEDTronic.SelectedIndex = -1;
            KeyType.SelectedIndex = -1;
            KeyType1.SelectedIndex = -1;
            TimeZoneTronic.SelectedIndex = -1;
            AutoOpeningTronic.SelectedIndex = -1;
            OpeningDayTronic.SelectedIndex = -1;
            OpeningTypeTronic.SelectedIndex = -1;
            FirmwareTronic.Text = "";
            Firmware1.Text = "";
            IdConfigurationTronic.Text = "";
            AttempErrors.Text = "";
            IdCustomer.Text = "";
            OpeningTime.Text = "";
            UserLength.Text = "";
            ControlLength.Text = "";
            UserLogin.Text = "";
            ChangeMode.Text = "";
            SuperMaster.Text = "";
            MasterDefCoce.Text = "";
            InspectionDefCode.Text = "";
            FactoryKey.Text = "";
            UserCode.Text = "";
            MasterCode.Text = "";
            InspectionCode.Text = "";
            OperationsTronic.Text = "";
            LastOpertionTronic.Text = "";
            Blocking.Text = "";
            KeyPadRefresh.Text = "";
            SingleUserCloseTronic.Text = "";
            InspectionTime.Text = "";
            MaxClosingTronic.Text = "";
            MaxOpeningTronic.Text = "";
            DateTronic.Text = "";
            TimeTronic.Text = "";
            BatteryLevelTronic.Value = 0;
            CardBarTronic.Value = 0;
            BatteryPercentValueTronic.Text = "";
            StatusCommTronic.Text = "";
            MaxCommunicationsTronic.Text = "";
            OpeningTimeClockHour.Text = "";
            OpeningTimeClockMinute.Text = "";
            DuringMinuteTronic.Text = "";
            DuringHourTronic.Text = "";
            OffsetMaxOpeningTronic.Text = "";
            Code1.Text = "";
            Code2.Text = "";
            Code3.Text = "";
            Code4.Text = "";
            Code5.Text = "";
            Code11.Text = "";
            Code21.Text = "";
            Code31.Text = "";
            Code41.Text = "";
            Code51.Text = "";
            STATELabelTronic.Visible = true;
            OperationsLabelTronic.Visible = true;
            OperationsTronic.Visible = true;
            LastOperationLabelTronic.Visible = true;
            LastOpertionTronic.Visible = true;
            BatteryLevelLabelTronic.Visible = true;
            BatteryPercentValueTronic.Visible = true;
            BatteryLevelTronic.Visible = true;
            AutoOpeningTronic.Visible = true;
            OpeningTypeTronic.Visible = true;
            OpeningDayTronic.Visible = true;
            OpeningTimeClockHour.Visible = true; 
            OpeningTimeClockMinute.Visible = true;
            DuringHourTronic.Visible = true;
            DuringMinuteTronic.Visible = true;
            textBox5.Visible = true;
            textBox2.Visible = true;
            AutoOpeningLabelTronic.Visible = true;
            OpeningTypeLabelTronic.Visible = true;
            OpeningDayLabelTronic.Visible = true;
            OpeningTimeClockLabel.Visible = true;
            DuringLabelTronic.Visible = true;
            OffsetMaxOpeningTronic.Visible = true;
            OffsetMaxOpeningLabelTronic.Visible = true;
            ChangeModeLabel.Visible = true;
            ChangeMode.Visible = true;
            SuperMasterLabel.Visible = true;
            SuperMaster.Visible = true;
            UserLoginLabel.Visible = true;
            UserLogin.Visible = true;
            ModeTronic.Enabled = true;
            UserLength.Enabled = true;
            ControlLength.Enabled = true;
            this.progBarReadRotCod.Value = 0;
            this.dataGridRotativeCodes.ClearSelection();
            NumLockerTronicLabel.Visible = false;
            NumLockerTronic.Visible = false;
            NumLockerTronic.Text = "";
            this.Update();
        }		

        void ResetKeysTable()
        {
            this.tableKeys.Rows.Clear();
        }

        void ResetSectorsTable()
        {
            this.SectorTable.Rows.Clear();
            progressBarSectors.Value = 0;			
            this.Update();
        }

        /// <summary>
        /// nRegisters is reset with the rows, so the counter and the table stay in step.
        /// </summary>
        void ResetRegisterTable()
        {
            this.registerTable.Rows.Clear();
            nRegisters = 0;
            RegisterProgBar.Value = 0;			
            this.Update();
        }

        /// <summary>
        /// nTags is reset together with the rows and the progress bar, so counting starts from zero
        /// on the next fill.
        /// </summary>
        void ResetTagsTable()
        {
            this.tagAssignedTable.Rows.Clear();
            nTags = 0;
            AssignedTagsProgBar.Value = 0;			
            this.Update();
        }
    } // class MainPanel
} // namespace BelviDor
