namespace BelviDor
{
    public partial class MainPanel : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            this.Code1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckCodes);
            this.Code1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckCodes);
            // 
            // OpeningTime
            // 
            resources.ApplyResources(this.OpeningTime, "OpeningTime");
            this.OpeningTime.Name = "OpeningTime";
            this.OpeningTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckTronicPanel);
            this.OpeningTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckTronicPanel);
            // 
            // IdCustomer
            // 
            resources.ApplyResources(this.IdCustomer, "IdCustomer");
            this.IdCustomer.Name = "IdCustomer";
            this.IdCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckTronicPanel);
            this.IdCustomer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckTronicPanel);
            // 
            // AttempErrors
            // 
            resources.ApplyResources(this.AttempErrors, "AttempErrors");
            this.AttempErrors.Name = "AttempErrors";
            this.AttempErrors.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckTronicPanel);
            this.AttempErrors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckTronicPanel);
            // 
            // IdConfigurationTronic
            // 
            this.IdConfigurationTronic.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.IdConfigurationTronic, "IdConfigurationTronic");
            this.IdConfigurationTronic.Name = "IdConfigurationTronic";
            this.IdConfigurationTronic.ReadOnly = true;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.SystemColors.Window;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            // 
            // Code2Label
            // 
            this.Code2Label.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Code2Label, "Code2Label");
            this.Code2Label.Name = "Code2Label";
            // 
            // AttemptErrorsLabel
            // 
            this.AttemptErrorsLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AttemptErrorsLabel, "AttemptErrorsLabel");
            this.AttemptErrorsLabel.Name = "AttemptErrorsLabel";
            // 
            // IdCustomerLabel
            // 
            this.IdCustomerLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.IdCustomerLabel, "IdCustomerLabel");
            this.IdCustomerLabel.Name = "IdCustomerLabel";
            // 
            // Code3Label
            // 
            this.Code3Label.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Code3Label, "Code3Label");
            this.Code3Label.Name = "Code3Label";
            // 
            // EntranceLabel
            // 
            this.EntranceLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.EntranceLabel, "EntranceLabel");
            this.EntranceLabel.Name = "EntranceLabel";
            // 
            // Code4Label
            // 
            this.Code4Label.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Code4Label, "Code4Label");
            this.Code4Label.Name = "Code4Label";
            // 
            // AcousticSignalLabelTronic
            // 
            this.AcousticSignalLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AcousticSignalLabelTronic, "AcousticSignalLabelTronic");
            this.AcousticSignalLabelTronic.Name = "AcousticSignalLabelTronic";
            // 
            // Code5Label
            // 
            this.Code5Label.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Code5Label, "Code5Label");
            this.Code5Label.Name = "Code5Label";
            // 
            // FirmwareLabelTronic
            // 
            this.FirmwareLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.FirmwareLabelTronic, "FirmwareLabelTronic");
            this.FirmwareLabelTronic.Name = "FirmwareLabelTronic";
            // 
            // Code1Label
            // 
            this.Code1Label.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.Code1Label, "Code1Label");
            this.Code1Label.Name = "Code1Label";
            // 
            // CLOCKLabelTonic
            // 
            this.CLOCKLabelTonic.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.CLOCKLabelTonic, "CLOCKLabelTonic");
            this.CLOCKLabelTonic.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CLOCKLabelTonic.Name = "CLOCKLabelTonic";
            // 
            // TIMESLabelTronic
            // 
            this.TIMESLabelTronic.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.TIMESLabelTronic, "TIMESLabelTronic");
            this.TIMESLabelTronic.ForeColor = System.Drawing.SystemColors.InfoText;
            this.TIMESLabelTronic.Name = "TIMESLabelTronic";
            // 
            // STATELabelTronic
            // 
            this.STATELabelTronic.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.STATELabelTronic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.STATELabelTronic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            resources.ApplyResources(this.STATELabelTronic, "STATELabelTronic");
            this.STATELabelTronic.ForeColor = System.Drawing.SystemColors.MenuText;
            this.STATELabelTronic.Name = "STATELabelTronic";
            // 
            // UserCodesLabel
            // 
            this.UserCodesLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.UserCodesLabel, "UserCodesLabel");
            this.UserCodesLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.UserCodesLabel.Name = "UserCodesLabel";
            // 
            // KeyLabel
            // 
            this.KeyLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.KeyLabel, "KeyLabel");
            this.KeyLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.KeyLabel.Name = "KeyLabel";
            // 
            // DefaultCodesLabel
            // 
            this.DefaultCodesLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.DefaultCodesLabel, "DefaultCodesLabel");
            this.DefaultCodesLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.DefaultCodesLabel.Name = "DefaultCodesLabel";
            // 
            // CONFIGURATIONLabelTronic
            // 
            this.CONFIGURATIONLabelTronic.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.CONFIGURATIONLabelTronic, "CONFIGURATIONLabelTronic");
            this.CONFIGURATIONLabelTronic.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CONFIGURATIONLabelTronic.Name = "CONFIGURATIONLabelTronic";
            // 
            // AutoOpeningTronic
            // 
            this.AutoOpeningTronic.BackColor = System.Drawing.SystemColors.Window;
            this.AutoOpeningTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AutoOpeningTronic, "AutoOpeningTronic");
            this.AutoOpeningTronic.FormattingEnabled = true;
            this.AutoOpeningTronic.Items.AddRange(new object[] {
            resources.GetString("AutoOpeningTronic.Items"),
            resources.GetString("AutoOpeningTronic.Items1")});
            this.AutoOpeningTronic.Name = "AutoOpeningTronic";
            this.AutoOpeningTronic.SelectedIndexChanged += new System.EventHandler(this.OpeningType_SelectedIndexChanged);
            // 
            // AutoOpeningLabelTronic
            // 
            this.AutoOpeningLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AutoOpeningLabelTronic, "AutoOpeningLabelTronic");
            this.AutoOpeningLabelTronic.Name = "AutoOpeningLabelTronic";
            // 
            // KeyType
            // 
            this.KeyType.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("KeyType.AutoCompleteCustomSource"),
            resources.GetString("KeyType.AutoCompleteCustomSource1"),
            resources.GetString("KeyType.AutoCompleteCustomSource2"),
            resources.GetString("KeyType.AutoCompleteCustomSource3"),
            resources.GetString("KeyType.AutoCompleteCustomSource4"),
            resources.GetString("KeyType.AutoCompleteCustomSource5")});
            this.KeyType.BackColor = System.Drawing.SystemColors.Window;
            this.KeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.KeyType, "KeyType");
            this.KeyType.FormattingEnabled = true;
            this.KeyType.Items.AddRange(new object[] {
            resources.GetString("KeyType.Items"),
            resources.GetString("KeyType.Items1"),
            resources.GetString("KeyType.Items2"),
            resources.GetString("KeyType.Items3"),
            resources.GetString("KeyType.Items4")});
            this.KeyType.Name = "KeyType";
            // 
            // SetClockCB
            // 
            resources.ApplyResources(this.SetClockCB, "SetClockCB");
            this.SetClockCB.Name = "SetClockCB";
            this.SetClockCB.UseVisualStyleBackColor = true;
            // 
            // DuringLabelTronic
            // 
            this.DuringLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DuringLabelTronic, "DuringLabelTronic");
            this.DuringLabelTronic.Name = "DuringLabelTronic";
            // 
            // OpeningDayTronic
            // 
            this.OpeningDayTronic.BackColor = System.Drawing.SystemColors.Window;
            this.OpeningDayTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpeningDayTronic, "OpeningDayTronic");
            this.OpeningDayTronic.FormattingEnabled = true;
            this.OpeningDayTronic.Items.AddRange(new object[] {
            resources.GetString("OpeningDayTronic.Items"),
            resources.GetString("OpeningDayTronic.Items1"),
            resources.GetString("OpeningDayTronic.Items2"),
            resources.GetString("OpeningDayTronic.Items3"),
            resources.GetString("OpeningDayTronic.Items4"),
            resources.GetString("OpeningDayTronic.Items5"),
            resources.GetString("OpeningDayTronic.Items6"),
            resources.GetString("OpeningDayTronic.Items7"),
            resources.GetString("OpeningDayTronic.Items8")});
            this.OpeningDayTronic.Name = "OpeningDayTronic";
            // 
            // OpeningDayLabelTronic
            // 
            this.OpeningDayLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningDayLabelTronic, "OpeningDayLabelTronic");
            this.OpeningDayLabelTronic.Name = "OpeningDayLabelTronic";
            // 
            // OpeningTimeClockLabel
            // 
            this.OpeningTimeClockLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningTimeClockLabel, "OpeningTimeClockLabel");
            this.OpeningTimeClockLabel.Name = "OpeningTimeClockLabel";
            // 
            // OpeningTypeTronic
            // 
            this.OpeningTypeTronic.BackColor = System.Drawing.SystemColors.Window;
            this.OpeningTypeTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpeningTypeTronic, "OpeningTypeTronic");
            this.OpeningTypeTronic.FormattingEnabled = true;
            this.OpeningTypeTronic.Items.AddRange(new object[] {
            resources.GetString("OpeningTypeTronic.Items"),
            resources.GetString("OpeningTypeTronic.Items1")});
            this.OpeningTypeTronic.Name = "OpeningTypeTronic";
            this.OpeningTypeTronic.SelectedIndexChanged += new System.EventHandler(this.OpeningType_SelectedIndexChanged);
            // 
            // OpeningTypeLabelTronic
            // 
            this.OpeningTypeLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningTypeLabelTronic, "OpeningTypeLabelTronic");
            this.OpeningTypeLabelTronic.Name = "OpeningTypeLabelTronic";
            // 
            // TimeZoneTronic
            // 
            this.TimeZoneTronic.BackColor = System.Drawing.SystemColors.Window;
            this.TimeZoneTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TimeZoneTronic, "TimeZoneTronic");
            this.TimeZoneTronic.FormattingEnabled = true;
            this.TimeZoneTronic.Items.AddRange(new object[] {
            resources.GetString("TimeZoneTronic.Items"),
            resources.GetString("TimeZoneTronic.Items1"),
            resources.GetString("TimeZoneTronic.Items2"),
            resources.GetString("TimeZoneTronic.Items3"),
            resources.GetString("TimeZoneTronic.Items4"),
            resources.GetString("TimeZoneTronic.Items5")});
            this.TimeZoneTronic.Name = "TimeZoneTronic";
            // 
            // TimeZoneLabelTronic
            // 
            this.TimeZoneLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TimeZoneLabelTronic, "TimeZoneLabelTronic");
            this.TimeZoneLabelTronic.Name = "TimeZoneLabelTronic";
            // 
            // TimeLabelTronic
            // 
            this.TimeLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TimeLabelTronic, "TimeLabelTronic");
            this.TimeLabelTronic.Name = "TimeLabelTronic";
            // 
            // DateLabelTronic
            // 
            this.DateLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DateLabelTronic, "DateLabelTronic");
            this.DateLabelTronic.Name = "DateLabelTronic";
            // 
            // MaxOpeningLabelTronic
            // 
            this.MaxOpeningLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxOpeningLabelTronic, "MaxOpeningLabelTronic");
            this.MaxOpeningLabelTronic.Name = "MaxOpeningLabelTronic";
            // 
            // MaxClosingLabelTronic
            // 
            this.MaxClosingLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxClosingLabelTronic, "MaxClosingLabelTronic");
            this.MaxClosingLabelTronic.Name = "MaxClosingLabelTronic";
            // 
            // MaxCommunicationsLabelTronic
            // 
            this.MaxCommunicationsLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxCommunicationsLabelTronic, "MaxCommunicationsLabelTronic");
            this.MaxCommunicationsLabelTronic.Name = "MaxCommunicationsLabelTronic";
            // 
            // InspectionTimeLabel
            // 
            this.InspectionTimeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InspectionTimeLabel, "InspectionTimeLabel");
            this.InspectionTimeLabel.Name = "InspectionTimeLabel";
            // 
            // KeyPadRefreshLabel
            // 
            this.KeyPadRefreshLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.KeyPadRefreshLabel, "KeyPadRefreshLabel");
            this.KeyPadRefreshLabel.Name = "KeyPadRefreshLabel";
            // 
            // BlockingLabel
            // 
            this.BlockingLabel.BackColor = System.Drawing.SystemColors.Window;
            this.BlockingLabel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.BlockingLabel, "BlockingLabel");
            this.BlockingLabel.Name = "BlockingLabel";
            // 
            // BatteryLevelLabelTronic
            // 
            this.BatteryLevelLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.BatteryLevelLabelTronic, "BatteryLevelLabelTronic");
            this.BatteryLevelLabelTronic.Name = "BatteryLevelLabelTronic";
            // 
            // LastOperationLabelTronic
            // 
            this.LastOperationLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.LastOperationLabelTronic, "LastOperationLabelTronic");
            this.LastOperationLabelTronic.Name = "LastOperationLabelTronic";
            // 
            // OperationsLabelTronic
            // 
            this.OperationsLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OperationsLabelTronic, "OperationsLabelTronic");
            this.OperationsLabelTronic.Name = "OperationsLabelTronic";
            // 
            // InspectionCodeLabel
            // 
            this.InspectionCodeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InspectionCodeLabel, "InspectionCodeLabel");
            this.InspectionCodeLabel.Name = "InspectionCodeLabel";
            // 
            // MasterCodeLabel
            // 
            this.MasterCodeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MasterCodeLabel, "MasterCodeLabel");
            this.MasterCodeLabel.Name = "MasterCodeLabel";
            // 
            // UserCodeLabel
            // 
            this.UserCodeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.UserCodeLabel, "UserCodeLabel");
            this.UserCodeLabel.Name = "UserCodeLabel";
            // 
            // FactoryKeyLabel
            // 
            this.FactoryKeyLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.FactoryKeyLabel, "FactoryKeyLabel");
            this.FactoryKeyLabel.Name = "FactoryKeyLabel";
            // 
            // IspectionLabel
            // 
            this.IspectionLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.IspectionLabel, "IspectionLabel");
            this.IspectionLabel.Name = "IspectionLabel";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // SuperMasterLabel
            // 
            this.SuperMasterLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SuperMasterLabel, "SuperMasterLabel");
            this.SuperMasterLabel.Name = "SuperMasterLabel";
            // 
            // ChangeModeLabel
            // 
            this.ChangeModeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ChangeModeLabel, "ChangeModeLabel");
            this.ChangeModeLabel.Name = "ChangeModeLabel";
            // 
            // UserLoginLabel
            // 
            this.UserLoginLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.UserLoginLabel, "UserLoginLabel");
            this.UserLoginLabel.Name = "UserLoginLabel";
            // 
            // ControlLengthLabel
            // 
            this.ControlLengthLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ControlLengthLabel, "ControlLengthLabel");
            this.ControlLengthLabel.Name = "ControlLengthLabel";
            // 
            // UserLengthLabel
            // 
            this.UserLengthLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.UserLengthLabel, "UserLengthLabel");
            this.UserLengthLabel.Name = "UserLengthLabel";
            // 
            // ClosedLEDTronic
            // 
            this.ClosedLEDTronic.BackColor = System.Drawing.SystemColors.Window;
            this.ClosedLEDTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ClosedLEDTronic, "ClosedLEDTronic");
            this.ClosedLEDTronic.FormattingEnabled = true;
            this.ClosedLEDTronic.Items.AddRange(new object[] {
            resources.GetString("ClosedLEDTronic.Items"),
            resources.GetString("ClosedLEDTronic.Items1")});
            this.ClosedLEDTronic.Name = "ClosedLEDTronic";
            this.ClosedLEDTronic.SelectedIndexChanged += new System.EventHandler(this.ClosedLEDTronic_SelectedIndexChanged);
            // 
            // AcousticSignalTronic
            // 
            this.AcousticSignalTronic.BackColor = System.Drawing.SystemColors.Window;
            this.AcousticSignalTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AcousticSignalTronic, "AcousticSignalTronic");
            this.AcousticSignalTronic.FormattingEnabled = true;
            this.AcousticSignalTronic.Items.AddRange(new object[] {
            resources.GetString("AcousticSignalTronic.Items"),
            resources.GetString("AcousticSignalTronic.Items1"),
            resources.GetString("AcousticSignalTronic.Items2")});
            this.AcousticSignalTronic.Name = "AcousticSignalTronic";
            this.AcousticSignalTronic.SelectedIndexChanged += new System.EventHandler(this.AcousticSignalTronic_SelectedIndexChanged);
            // 
            // Entrance
            // 
            this.Entrance.BackColor = System.Drawing.SystemColors.Window;
            this.Entrance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Entrance, "Entrance");
            this.Entrance.FormattingEnabled = true;
            this.Entrance.Items.AddRange(new object[] {
            resources.GetString("Entrance.Items"),
            resources.GetString("Entrance.Items1")});
            this.Entrance.Name = "Entrance";
            // 
            // ModeTronic
            // 
            this.ModeTronic.BackColor = System.Drawing.SystemColors.Window;
            this.ModeTronic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ModeTronic, "ModeTronic");
            this.ModeTronic.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ModeTronic.FormattingEnabled = true;
            this.ModeTronic.Items.AddRange(new object[] {
            resources.GetString("ModeTronic.Items"),
            resources.GetString("ModeTronic.Items1")});
            this.ModeTronic.Name = "ModeTronic";
            // 
            // BatteryLevelTronic
            // 
            this.BatteryLevelTronic.BackColor = System.Drawing.SystemColors.ButtonShadow;
            resources.ApplyResources(this.BatteryLevelTronic, "BatteryLevelTronic");
            this.BatteryLevelTronic.MarqueeAnimationSpeed = 10;
            this.BatteryLevelTronic.Name = "BatteryLevelTronic";
            // 
            // BatteryPercentValueTronic
            // 
            resources.ApplyResources(this.BatteryPercentValueTronic, "BatteryPercentValueTronic");
            this.BatteryPercentValueTronic.BackColor = System.Drawing.Color.Transparent;
            this.BatteryPercentValueTronic.Name = "BatteryPercentValueTronic";
            // 
            // InspectionLabelTronic
            // 
            this.InspectionLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InspectionLabelTronic, "InspectionLabelTronic");
            this.InspectionLabelTronic.Name = "InspectionLabelTronic";
            // 
            // SingleUserCloseLabelTronic
            // 
            this.SingleUserCloseLabelTronic.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SingleUserCloseLabelTronic, "SingleUserCloseLabelTronic");
            this.SingleUserCloseLabelTronic.Name = "SingleUserCloseLabelTronic";
            // 
            // tabSystemConfig
            // 
            this.tabSystemConfig.Controls.Add(this.labelDownloadsPath);
            this.tabSystemConfig.Controls.Add(this.SetDownPathButton);
            this.tabSystemConfig.Controls.Add(this.OnlyLoadBarcodeCheckBox);
            this.tabSystemConfig.Controls.Add(this.radioBtn_CAT);
            this.tabSystemConfig.Controls.Add(this.label4);
            this.tabSystemConfig.Controls.Add(this.specialCfgCBox);
            this.tabSystemConfig.Controls.Add(this.batCheckCB);
            this.tabSystemConfig.Controls.Add(this.label1);
            this.tabSystemConfig.Controls.Add(this.enableLabelPrinterCheckBox);
            this.tabSystemConfig.Controls.Add(this.btn_Install_FTDI);
            this.tabSystemConfig.Controls.Add(this.label3);
            this.tabSystemConfig.Controls.Add(this.label2);
            this.tabSystemConfig.Controls.Add(this.idofList);
            this.tabSystemConfig.Controls.Add(this.idCustList);
            this.tabSystemConfig.Controls.Add(this.tronicpro);
            this.tabSystemConfig.Controls.Add(this.Tcdesfire);
            this.tabSystemConfig.Controls.Add(this.de620);
            this.tabSystemConfig.Controls.Add(this.rd200);
            this.tabSystemConfig.Controls.Add(this.Key);
            this.tabSystemConfig.Controls.Add(this.Tcmifare);
            this.tabSystemConfig.Controls.Add(this.Elockpro);
            this.tabSystemConfig.Controls.Add(this.pictureBox9);
            this.tabSystemConfig.Controls.Add(this.PERMISSIONLabel);
            this.tabSystemConfig.Controls.Add(this.LicenceLabel);
            this.tabSystemConfig.Controls.Add(this.Code);
            this.tabSystemConfig.Controls.Add(this.pictureBox7);
            this.tabSystemConfig.Controls.Add(this.AddInstallationButton);
            this.tabSystemConfig.Controls.Add(this.pictureBox2);
            this.tabSystemConfig.Controls.Add(this.label5);
            this.tabSystemConfig.Controls.Add(this.btn_Install_RD200);
            this.tabSystemConfig.Controls.Add(this.btn_Install_DE_64);
            this.tabSystemConfig.Controls.Add(this.btn_Install_DE_32);
            this.tabSystemConfig.Controls.Add(this.btn_Install_KC);
            this.tabSystemConfig.Controls.Add(this.labLanguage);
            this.tabSystemConfig.Controls.Add(this.radioBtn_DE);
            this.tabSystemConfig.Controls.Add(this.radioBtn_FR);
            this.tabSystemConfig.Controls.Add(this.radioBtn_SP);
            this.tabSystemConfig.Controls.Add(this.radioBtn_GB);
            resources.ApplyResources(this.tabSystemConfig, "tabSystemConfig");
            this.tabSystemConfig.Name = "tabSystemConfig";
            this.tabSystemConfig.UseVisualStyleBackColor = true;
            // 
            // labelDownloadsPath
            // 
            resources.ApplyResources(this.labelDownloadsPath, "labelDownloadsPath");
            this.labelDownloadsPath.Name = "labelDownloadsPath";
            // 
            // SetDownPathButton
            // 
            this.SetDownPathButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.SetDownPathButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.SetDownPathButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.SetDownPathButton, "SetDownPathButton");
            this.SetDownPathButton.Name = "SetDownPathButton";
            this.SetDownPathButton.UseVisualStyleBackColor = false;
            this.SetDownPathButton.Click += new System.EventHandler(this.SetDownPathButton_Click);
            // 
            // OnlyLoadBarcodeCheckBox
            // 
            resources.ApplyResources(this.OnlyLoadBarcodeCheckBox, "OnlyLoadBarcodeCheckBox");
            this.OnlyLoadBarcodeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnlyLoadBarcodeCheckBox.Name = "OnlyLoadBarcodeCheckBox";
            this.OnlyLoadBarcodeCheckBox.UseVisualStyleBackColor = true;
            this.OnlyLoadBarcodeCheckBox.CheckedChanged += new System.EventHandler(this.OnlyLoadBarcodeCheckBox_CheckedChanged);
            // 
            // radioBtn_CAT
            // 
            resources.ApplyResources(this.radioBtn_CAT, "radioBtn_CAT");
            this.radioBtn_CAT.Name = "radioBtn_CAT";
            this.radioBtn_CAT.UseVisualStyleBackColor = true;
            this.radioBtn_CAT.CheckedChanged += new System.EventHandler(this.radioBtn_CAT_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label4.Name = "label4";
            // 
            // specialCfgCBox
            // 
            resources.ApplyResources(this.specialCfgCBox, "specialCfgCBox");
            this.specialCfgCBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.specialCfgCBox.Name = "specialCfgCBox";
            this.specialCfgCBox.UseVisualStyleBackColor = true;
            this.specialCfgCBox.CheckedChanged += new System.EventHandler(this.specialCfgCBox_CheckedChanged);
            // 
            // batCheckCB
            // 
            resources.ApplyResources(this.batCheckCB, "batCheckCB");
            this.batCheckCB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.batCheckCB.Name = "batCheckCB";
            this.batCheckCB.UseVisualStyleBackColor = true;
            this.batCheckCB.CheckedChanged += new System.EventHandler(this.batCheckCB_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Name = "label1";
            // 
            // enableLabelPrinterCheckBox
            // 
            resources.ApplyResources(this.enableLabelPrinterCheckBox, "enableLabelPrinterCheckBox");
            this.enableLabelPrinterCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.enableLabelPrinterCheckBox.Name = "enableLabelPrinterCheckBox";
            this.enableLabelPrinterCheckBox.UseVisualStyleBackColor = true;
            this.enableLabelPrinterCheckBox.CheckedChanged += new System.EventHandler(this.enableLabelPrinterCheckBox_CheckedChanged);
            // 
            // btn_Install_FTDI
            // 
            this.btn_Install_FTDI.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_Install_FTDI.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Install_FTDI.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_Install_FTDI, "btn_Install_FTDI");
            this.btn_Install_FTDI.Name = "btn_Install_FTDI";
            this.btn_Install_FTDI.UseVisualStyleBackColor = false;
            this.btn_Install_FTDI.Click += new System.EventHandler(this.Btn_Install_FTDI_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // idofList
            // 
            this.idofList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.idofList, "idofList");
            this.idofList.FormattingEnabled = true;
            this.idofList.Name = "idofList";
            this.idofList.SelectedIndexChanged += new System.EventHandler(this.IdofList_SelectedIndexChanged);
            // 
            // idCustList
            // 
            this.idCustList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.idCustList, "idCustList");
            this.idCustList.FormattingEnabled = true;
            this.idCustList.Name = "idCustList";
            this.idCustList.SelectedIndexChanged += new System.EventHandler(this.IdCustList_SelectedIndexChanged);
            // 
            // tronicpro
            // 
            resources.ApplyResources(this.tronicpro, "tronicpro");
            this.tronicpro.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tronicpro.Name = "tronicpro";
            this.tronicpro.UseVisualStyleBackColor = false;
            // 
            // Tcdesfire
            // 
            resources.ApplyResources(this.Tcdesfire, "Tcdesfire");
            this.Tcdesfire.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Tcdesfire.Name = "Tcdesfire";
            this.Tcdesfire.UseVisualStyleBackColor = false;
            // 
            // de620
            // 
            resources.ApplyResources(this.de620, "de620");
            this.de620.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.de620.Name = "de620";
            this.de620.UseVisualStyleBackColor = false;
            // 
            // rd200
            // 
            resources.ApplyResources(this.rd200, "rd200");
            this.rd200.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.rd200.Name = "rd200";
            this.rd200.UseVisualStyleBackColor = false;
            // 
            // Key
            // 
            resources.ApplyResources(this.Key, "Key");
            this.Key.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Key.Name = "Key";
            this.Key.UseVisualStyleBackColor = false;
            // 
            // Tcmifare
            // 
            resources.ApplyResources(this.Tcmifare, "Tcmifare");
            this.Tcmifare.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Tcmifare.Name = "Tcmifare";
            this.Tcmifare.UseVisualStyleBackColor = false;
            // 
            // Elockpro
            // 
            resources.ApplyResources(this.Elockpro, "Elockpro");
            this.Elockpro.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Elockpro.Name = "Elockpro";
            this.Elockpro.UseVisualStyleBackColor = false;
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // PERMISSIONLabel
            // 
            this.PERMISSIONLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.PERMISSIONLabel, "PERMISSIONLabel");
            this.PERMISSIONLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.PERMISSIONLabel.Name = "PERMISSIONLabel";
            // 
            // LicenceLabel
            // 
            this.LicenceLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.LicenceLabel, "LicenceLabel");
            this.LicenceLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.LicenceLabel.Name = "LicenceLabel";
            // 
            // Code
            // 
            this.Code.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Code.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.Code, "Code");
            this.Code.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Code.Name = "Code";
            this.Code.Enter += new System.EventHandler(this.Code_Enter);
            this.Code.Leave += new System.EventHandler(this.Code_Leave);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // AddInstallationButton
            // 
            this.AddInstallationButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.AddInstallationButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.AddInstallationButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.AddInstallationButton, "AddInstallationButton");
            this.AddInstallationButton.Name = "AddInstallationButton";
            this.AddInstallationButton.UseVisualStyleBackColor = false;
            this.AddInstallationButton.Click += new System.EventHandler(this.AddInstallationButton_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label5.Name = "label5";
            // 
            // btn_Install_RD200
            // 
            this.btn_Install_RD200.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_Install_RD200.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Install_RD200.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_Install_RD200, "btn_Install_RD200");
            this.btn_Install_RD200.Name = "btn_Install_RD200";
            this.btn_Install_RD200.UseVisualStyleBackColor = false;
            this.btn_Install_RD200.Click += new System.EventHandler(this.Btn_Install_RD200_Click);
            // 
            // btn_Install_DE_64
            // 
            this.btn_Install_DE_64.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_Install_DE_64.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Install_DE_64.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_Install_DE_64, "btn_Install_DE_64");
            this.btn_Install_DE_64.Name = "btn_Install_DE_64";
            this.btn_Install_DE_64.UseVisualStyleBackColor = false;
            this.btn_Install_DE_64.Click += new System.EventHandler(this.Btn_Install_DE_64_Click);
            // 
            // btn_Install_DE_32
            // 
            this.btn_Install_DE_32.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_Install_DE_32.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Install_DE_32.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_Install_DE_32, "btn_Install_DE_32");
            this.btn_Install_DE_32.Name = "btn_Install_DE_32";
            this.btn_Install_DE_32.UseVisualStyleBackColor = false;
            this.btn_Install_DE_32.Click += new System.EventHandler(this.Btn_Install_DE_32_Click);
            // 
            // btn_Install_KC
            // 
            this.btn_Install_KC.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_Install_KC.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Install_KC.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_Install_KC, "btn_Install_KC");
            this.btn_Install_KC.Name = "btn_Install_KC";
            this.btn_Install_KC.UseVisualStyleBackColor = false;
            this.btn_Install_KC.Click += new System.EventHandler(this.Btn_Install_KC_Click);
            // 
            // labLanguage
            // 
            this.labLanguage.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.labLanguage, "labLanguage");
            this.labLanguage.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labLanguage.Name = "labLanguage";
            // 
            // radioBtn_DE
            // 
            resources.ApplyResources(this.radioBtn_DE, "radioBtn_DE");
            this.radioBtn_DE.Name = "radioBtn_DE";
            this.radioBtn_DE.UseVisualStyleBackColor = true;
            this.radioBtn_DE.CheckedChanged += new System.EventHandler(this.RadioBtn_DE_CheckedChanged);
            // 
            // radioBtn_FR
            // 
            resources.ApplyResources(this.radioBtn_FR, "radioBtn_FR");
            this.radioBtn_FR.Name = "radioBtn_FR";
            this.radioBtn_FR.UseVisualStyleBackColor = true;
            this.radioBtn_FR.CheckedChanged += new System.EventHandler(this.RadioBtn_FR_CheckedChanged);
            // 
            // radioBtn_SP
            // 
            resources.ApplyResources(this.radioBtn_SP, "radioBtn_SP");
            this.radioBtn_SP.Name = "radioBtn_SP";
            this.radioBtn_SP.UseVisualStyleBackColor = true;
            this.radioBtn_SP.CheckedChanged += new System.EventHandler(this.RadioBtn_SP_CheckedChanged);
            // 
            // radioBtn_GB
            // 
            this.radioBtn_GB.Checked = true;
            resources.ApplyResources(this.radioBtn_GB, "radioBtn_GB");
            this.radioBtn_GB.Name = "radioBtn_GB";
            this.radioBtn_GB.TabStop = true;
            this.radioBtn_GB.UseVisualStyleBackColor = true;
            this.radioBtn_GB.CheckedChanged += new System.EventHandler(this.RadioBtn_GB_CheckedChanged);
            // 
            // tabRegister
            // 
            this.tabRegister.Controls.Add(this.RegisterProgBar);
            this.tabRegister.Controls.Add(this.ReadRegButton);
            this.tabRegister.Controls.Add(this.registerTable);
            this.tabRegister.Controls.Add(this.ExportButton);
            resources.ApplyResources(this.tabRegister, "tabRegister");
            this.tabRegister.Name = "tabRegister";
            this.tabRegister.UseVisualStyleBackColor = true;
            // 
            // RegisterProgBar
            // 
            resources.ApplyResources(this.RegisterProgBar, "RegisterProgBar");
            this.RegisterProgBar.Name = "RegisterProgBar";
            // 
            // ReadRegButton
            // 
            this.ReadRegButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadRegButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadRegButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ReadRegButton, "ReadRegButton");
            this.ReadRegButton.Name = "ReadRegButton";
            this.ReadRegButton.UseVisualStyleBackColor = false;
            this.ReadRegButton.Click += new System.EventHandler(this.ReadRegButton_Click);
            // 
            // registerTable
            // 
            this.registerTable.AllowUserToAddRows = false;
            this.registerTable.AllowUserToDeleteRows = false;
            this.registerTable.BackgroundColor = System.Drawing.SystemColors.Window;
            this.registerTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.registerTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            resources.ApplyResources(this.registerTable, "registerTable");
            this.registerTable.Name = "registerTable";
            this.registerTable.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // ExportButton
            // 
            this.ExportButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ExportButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ExportButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ExportButton, "ExportButton");
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.UseVisualStyleBackColor = false;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // tabTagsAssigned
            // 
            this.tabTagsAssigned.Controls.Add(this.AssignedTagsProgBar);
            this.tabTagsAssigned.Controls.Add(this.ReadTagsAssigButton);
            this.tabTagsAssigned.Controls.Add(this.ExportTagsButton);
            this.tabTagsAssigned.Controls.Add(this.tagAssignedTable);
            resources.ApplyResources(this.tabTagsAssigned, "tabTagsAssigned");
            this.tabTagsAssigned.Name = "tabTagsAssigned";
            this.tabTagsAssigned.UseVisualStyleBackColor = true;
            // 
            // AssignedTagsProgBar
            // 
            resources.ApplyResources(this.AssignedTagsProgBar, "AssignedTagsProgBar");
            this.AssignedTagsProgBar.Name = "AssignedTagsProgBar";
            // 
            // ReadTagsAssigButton
            // 
            this.ReadTagsAssigButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadTagsAssigButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadTagsAssigButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ReadTagsAssigButton, "ReadTagsAssigButton");
            this.ReadTagsAssigButton.Name = "ReadTagsAssigButton";
            this.ReadTagsAssigButton.UseVisualStyleBackColor = false;
            this.ReadTagsAssigButton.Click += new System.EventHandler(this.ReadTagsAssigButton_Click);
            // 
            // ExportTagsButton
            // 
            this.ExportTagsButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ExportTagsButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ExportTagsButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ExportTagsButton, "ExportTagsButton");
            this.ExportTagsButton.Name = "ExportTagsButton";
            this.ExportTagsButton.UseVisualStyleBackColor = false;
            this.ExportTagsButton.Click += new System.EventHandler(this.ExportTagsButton_Click);
            // 
            // tagAssignedTable
            // 
            this.tagAssignedTable.AllowUserToAddRows = false;
            this.tagAssignedTable.AllowUserToDeleteRows = false;
            this.tagAssignedTable.BackgroundColor = System.Drawing.SystemColors.Window;
            this.tagAssignedTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tagAssignedTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MngColumn,
            this.MstColumn,
            this.UsrColumn});
            resources.ApplyResources(this.tagAssignedTable, "tagAssignedTable");
            this.tagAssignedTable.Name = "tagAssignedTable";
            this.tagAssignedTable.ReadOnly = true;
            // 
            // MngColumn
            // 
            resources.ApplyResources(this.MngColumn, "MngColumn");
            this.MngColumn.Name = "MngColumn";
            this.MngColumn.ReadOnly = true;
            // 
            // MstColumn
            // 
            resources.ApplyResources(this.MstColumn, "MstColumn");
            this.MstColumn.Name = "MstColumn";
            this.MstColumn.ReadOnly = true;
            // 
            // UsrColumn
            // 
            resources.ApplyResources(this.UsrColumn, "UsrColumn");
            this.UsrColumn.Name = "UsrColumn";
            this.UsrColumn.ReadOnly = true;
            // 
            // tabConfigPage
            // 
            this.tabConfigPage.BackColor = System.Drawing.Color.White;
            this.tabConfigPage.Controls.Add(this.MaxCommunications);
            this.tabConfigPage.Controls.Add(this.OffsetMaxOpening);
            this.tabConfigPage.Controls.Add(this.OffsetMaxOpeningLabel);
            this.tabConfigPage.Controls.Add(this.BatteryPercentValue);
            this.tabConfigPage.Controls.Add(this.STATELabel);
            this.tabConfigPage.Controls.Add(this.TIMESLabel);
            this.tabConfigPage.Controls.Add(this.InspectionLabel);
            this.tabConfigPage.Controls.Add(this.TagWaitLabel);
            this.tabConfigPage.Controls.Add(this.MaxCommunicationsLabel);
            this.tabConfigPage.Controls.Add(this.MaxClosingLabel);
            this.tabConfigPage.Controls.Add(this.MaxOpeningLabel);
            this.tabConfigPage.Controls.Add(this.OperationsLabel);
            this.tabConfigPage.Controls.Add(this.LastOperationLabel);
            this.tabConfigPage.Controls.Add(this.UIDLastOperationLabel);
            this.tabConfigPage.Controls.Add(this.BatteryLevel);
            this.tabConfigPage.Controls.Add(this.TagWait);
            this.tabConfigPage.Controls.Add(this.UIDLastOperation);
            this.tabConfigPage.Controls.Add(this.MaxOpening);
            this.tabConfigPage.Controls.Add(this.MaxClosing);
            this.tabConfigPage.Controls.Add(this.Inspection);
            this.tabConfigPage.Controls.Add(this.SingleUserClose);
            this.tabConfigPage.Controls.Add(this.LastOperation);
            this.tabConfigPage.Controls.Add(this.Operations);
            this.tabConfigPage.Controls.Add(this.SingleUserCloseLabel);
            this.tabConfigPage.Controls.Add(this.BatteryLevelLabel);
            this.tabConfigPage.Controls.Add(this.DuringMinute);
            this.tabConfigPage.Controls.Add(this.DuringHour);
            this.tabConfigPage.Controls.Add(this.OpeningTimeM);
            this.tabConfigPage.Controls.Add(this.OpeningTimeH);
            this.tabConfigPage.Controls.Add(this.OpenTypeLabel);
            this.tabConfigPage.Controls.Add(this.OpenTagType);
            this.tabConfigPage.Controls.Add(this.EraseTags);
            this.tabConfigPage.Controls.Add(this.AdvancedButton);
            this.tabConfigPage.Controls.Add(this.SetClockMifareTag);
            this.tabConfigPage.Controls.Add(this.LoadConfigButton_MIF);
            this.tabConfigPage.Controls.Add(this.SaveConfigButton_MIF);
            this.tabConfigPage.Controls.Add(this.ProductionTestButton);
            this.tabConfigPage.Controls.Add(this.StatusComm);
            this.tabConfigPage.Controls.Add(this.CardBar);
            this.tabConfigPage.Controls.Add(this.SetClockButton);
            this.tabConfigPage.Controls.Add(this.ReadButton);
            this.tabConfigPage.Controls.Add(this.ProgramButton);
            this.tabConfigPage.Controls.Add(this.CLOCKLabel);
            this.tabConfigPage.Controls.Add(this.Firmware);
            this.tabConfigPage.Controls.Add(this.Number);
            this.tabConfigPage.Controls.Add(this.IDOF);
            this.tabConfigPage.Controls.Add(this.IdConfiguration);
            this.tabConfigPage.Controls.Add(this.second2points);
            this.tabConfigPage.Controls.Add(this.Time);
            this.tabConfigPage.Controls.Add(this.Date);
            this.tabConfigPage.Controls.Add(this.first2points);
            this.tabConfigPage.Controls.Add(this.CONFIGURATIONLabel);
            this.tabConfigPage.Controls.Add(this.closedLedLabel);
            this.tabConfigPage.Controls.Add(this.FirmwareLabel);
            this.tabConfigPage.Controls.Add(this.MasterTagLabel);
            this.tabConfigPage.Controls.Add(this.ModeLabel);
            this.tabConfigPage.Controls.Add(this.IDOFLabel);
            this.tabConfigPage.Controls.Add(this.NumberLabel);
            this.tabConfigPage.Controls.Add(this.AcousticSignalLabel);
            this.tabConfigPage.Controls.Add(this.TagsModeLabel);
            this.tabConfigPage.Controls.Add(this.ManagementTagLabel);
            this.tabConfigPage.Controls.Add(this.IdConfigurationLabel);
            this.tabConfigPage.Controls.Add(this.ManagementTag);
            this.tabConfigPage.Controls.Add(this.TagsMode);
            this.tabConfigPage.Controls.Add(this.ClosedLED);
            this.tabConfigPage.Controls.Add(this.AcousticSignal);
            this.tabConfigPage.Controls.Add(this.MasterTag);
            this.tabConfigPage.Controls.Add(this.Mode);
            this.tabConfigPage.Controls.Add(this.OpeningDayLabel);
            this.tabConfigPage.Controls.Add(this.DuringLabel);
            this.tabConfigPage.Controls.Add(this.TimeLabel);
            this.tabConfigPage.Controls.Add(this.TimeZoneLabel);
            this.tabConfigPage.Controls.Add(this.AutoOpeningLabel);
            this.tabConfigPage.Controls.Add(this.OpeningTypeLabel);
            this.tabConfigPage.Controls.Add(this.OpeningTimeLabel);
            this.tabConfigPage.Controls.Add(this.DateLabel);
            this.tabConfigPage.Controls.Add(this.OpeningType);
            this.tabConfigPage.Controls.Add(this.OpeningDay);
            this.tabConfigPage.Controls.Add(this.AutoOpening);
            this.tabConfigPage.Controls.Add(this.TimeZone);
            resources.ApplyResources(this.tabConfigPage, "tabConfigPage");
            this.tabConfigPage.Name = "tabConfigPage";
            // 
            // MaxCommunications
            // 
            resources.ApplyResources(this.MaxCommunications, "MaxCommunications");
            this.MaxCommunications.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.MaxCommunications.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.MaxCommunications.Name = "MaxCommunications";
            this.MaxCommunications.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // OffsetMaxOpening
            // 
            resources.ApplyResources(this.OffsetMaxOpening, "OffsetMaxOpening");
            this.OffsetMaxOpening.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.OffsetMaxOpening.Name = "OffsetMaxOpening";
            // 
            // OffsetMaxOpeningLabel
            // 
            this.OffsetMaxOpeningLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OffsetMaxOpeningLabel, "OffsetMaxOpeningLabel");
            this.OffsetMaxOpeningLabel.Name = "OffsetMaxOpeningLabel";
            // 
            // BatteryPercentValue
            // 
            resources.ApplyResources(this.BatteryPercentValue, "BatteryPercentValue");
            this.BatteryPercentValue.BackColor = System.Drawing.SystemColors.Window;
            this.BatteryPercentValue.Name = "BatteryPercentValue";
            // 
            // STATELabel
            // 
            this.STATELabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.STATELabel, "STATELabel");
            this.STATELabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.STATELabel.Name = "STATELabel";
            // 
            // TIMESLabel
            // 
            this.TIMESLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.TIMESLabel, "TIMESLabel");
            this.TIMESLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.TIMESLabel.Name = "TIMESLabel";
            // 
            // InspectionLabel
            // 
            this.InspectionLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.InspectionLabel, "InspectionLabel");
            this.InspectionLabel.Name = "InspectionLabel";
            // 
            // TagWaitLabel
            // 
            this.TagWaitLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TagWaitLabel, "TagWaitLabel");
            this.TagWaitLabel.Name = "TagWaitLabel";
            // 
            // MaxCommunicationsLabel
            // 
            this.MaxCommunicationsLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxCommunicationsLabel, "MaxCommunicationsLabel");
            this.MaxCommunicationsLabel.Name = "MaxCommunicationsLabel";
            // 
            // MaxClosingLabel
            // 
            this.MaxClosingLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxClosingLabel, "MaxClosingLabel");
            this.MaxClosingLabel.Name = "MaxClosingLabel";
            // 
            // MaxOpeningLabel
            // 
            this.MaxOpeningLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MaxOpeningLabel, "MaxOpeningLabel");
            this.MaxOpeningLabel.Name = "MaxOpeningLabel";
            // 
            // OperationsLabel
            // 
            this.OperationsLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OperationsLabel, "OperationsLabel");
            this.OperationsLabel.Name = "OperationsLabel";
            // 
            // LastOperationLabel
            // 
            this.LastOperationLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.LastOperationLabel, "LastOperationLabel");
            this.LastOperationLabel.Name = "LastOperationLabel";
            // 
            // UIDLastOperationLabel
            // 
            this.UIDLastOperationLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.UIDLastOperationLabel, "UIDLastOperationLabel");
            this.UIDLastOperationLabel.Name = "UIDLastOperationLabel";
            // 
            // BatteryLevel
            // 
            resources.ApplyResources(this.BatteryLevel, "BatteryLevel");
            this.BatteryLevel.MarqueeAnimationSpeed = 10;
            this.BatteryLevel.Name = "BatteryLevel";
            this.BatteryLevel.Step = 20;
            this.BatteryLevel.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // TagWait
            // 
            resources.ApplyResources(this.TagWait, "TagWait");
            this.TagWait.Name = "TagWait";
            // 
            // UIDLastOperation
            // 
            resources.ApplyResources(this.UIDLastOperation, "UIDLastOperation");
            this.UIDLastOperation.Name = "UIDLastOperation";
            this.UIDLastOperation.ReadOnly = true;
            // 
            // MaxOpening
            // 
            resources.ApplyResources(this.MaxOpening, "MaxOpening");
            this.MaxOpening.Name = "MaxOpening";
            // 
            // MaxClosing
            // 
            resources.ApplyResources(this.MaxClosing, "MaxClosing");
            this.MaxClosing.Name = "MaxClosing";
            // 
            // Inspection
            // 
            resources.ApplyResources(this.Inspection, "Inspection");
            this.Inspection.Name = "Inspection";
            // 
            // SingleUserClose
            // 
            resources.ApplyResources(this.SingleUserClose, "SingleUserClose");
        }
    }
}
