using System;

namespace BelviDor
{
    public partial class MainPanel : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            //
            // SingleUserClose
            //
            this.SingleUserClose.Name = "SingleUserClose";
            // 
            // LastOperation
            // 
            resources.ApplyResources(this.LastOperation, "LastOperation");
            this.LastOperation.Name = "LastOperation";
            this.LastOperation.ReadOnly = true;
            // 
            // Operations
            // 
            resources.ApplyResources(this.Operations, "Operations");
            this.Operations.Name = "Operations";
            this.Operations.ReadOnly = true;
            // 
            // SingleUserCloseLabel
            // 
            this.SingleUserCloseLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SingleUserCloseLabel, "SingleUserCloseLabel");
            this.SingleUserCloseLabel.Name = "SingleUserCloseLabel";
            // 
            // BatteryLevelLabel
            // 
            this.BatteryLevelLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.BatteryLevelLabel, "BatteryLevelLabel");
            this.BatteryLevelLabel.Name = "BatteryLevelLabel";
            // 
            // DuringMinute
            // 
            resources.ApplyResources(this.DuringMinute, "DuringMinute");
            this.DuringMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.DuringMinute.Name = "DuringMinute";
            // 
            // DuringHour
            // 
            resources.ApplyResources(this.DuringHour, "DuringHour");
            this.DuringHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.DuringHour.Name = "DuringHour";
            // 
            // OpeningTimeM
            // 
            resources.ApplyResources(this.OpeningTimeM, "OpeningTimeM");
            this.OpeningTimeM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.OpeningTimeM.Name = "OpeningTimeM";
            // 
            // OpeningTimeH
            // 
            resources.ApplyResources(this.OpeningTimeH, "OpeningTimeH");
            this.OpeningTimeH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.OpeningTimeH.Name = "OpeningTimeH";
            // 
            // OpenTypeLabel
            // 
            this.OpenTypeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpenTypeLabel, "OpenTypeLabel");
            this.OpenTypeLabel.Name = "OpenTypeLabel";
            // 
            // OpenTagType
            // 
            this.OpenTagType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpenTagType, "OpenTagType");
            this.OpenTagType.FormattingEnabled = true;
            this.OpenTagType.Items.AddRange(new object[] {
            resources.GetString("OpenTagType.Items"),
            resources.GetString("OpenTagType.Items1")});
            this.OpenTagType.Name = "OpenTagType";
            // 
            // EraseTags
            // 
            resources.ApplyResources(this.EraseTags, "EraseTags");
            this.EraseTags.Name = "EraseTags";
            this.EraseTags.UseVisualStyleBackColor = true;
            this.EraseTags.CheckedChanged += new System.EventHandler(this.EraseTags_CheckedChanged);
            // 
            // AdvancedButton
            // 
            this.AdvancedButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.AdvancedButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.AdvancedButton, "AdvancedButton");
            this.AdvancedButton.Name = "AdvancedButton";
            this.AdvancedButton.UseVisualStyleBackColor = false;
            this.AdvancedButton.Click += new System.EventHandler(this.AdvancedButton_Click);
            // 
            // SetClockMifareTag
            // 
            resources.ApplyResources(this.SetClockMifareTag, "SetClockMifareTag");
            this.SetClockMifareTag.Name = "SetClockMifareTag";
            this.SetClockMifareTag.UseVisualStyleBackColor = true;
            // 
            // LoadConfigButton_MIF
            // 
            this.LoadConfigButton_MIF.BackColor = System.Drawing.SystemColors.Window;
            this.LoadConfigButton_MIF.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.LoadConfigButton_MIF, "LoadConfigButton_MIF");
            this.LoadConfigButton_MIF.Name = "LoadConfigButton_MIF";
            this.LoadConfigButton_MIF.UseVisualStyleBackColor = false;
            this.LoadConfigButton_MIF.Click += new System.EventHandler(this.LoadConfigButton_MIF_Click);
            // 
            // SaveConfigButton_MIF
            // 
            this.SaveConfigButton_MIF.BackColor = System.Drawing.SystemColors.Window;
            this.SaveConfigButton_MIF.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.SaveConfigButton_MIF, "SaveConfigButton_MIF");
            this.SaveConfigButton_MIF.Name = "SaveConfigButton_MIF";
            this.SaveConfigButton_MIF.UseVisualStyleBackColor = false;
            this.SaveConfigButton_MIF.Click += new System.EventHandler(this.SaveConfigButton_MIF_Click);
            // 
            // ProductionTestButton
            // 
            this.ProductionTestButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ProductionTestButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ProductionTestButton, "ProductionTestButton");
            this.ProductionTestButton.Name = "ProductionTestButton";
            this.ProductionTestButton.UseVisualStyleBackColor = false;
            this.ProductionTestButton.Click += new System.EventHandler(this.ProductionTestButton_Click);
            // 
            // StatusComm
            // 
            resources.ApplyResources(this.StatusComm, "StatusComm");
            this.StatusComm.Name = "StatusComm";
            // 
            // CardBar
            // 
            resources.ApplyResources(this.CardBar, "CardBar");
            this.CardBar.MarqueeAnimationSpeed = 10;
            this.CardBar.Name = "CardBar";
            this.CardBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // SetClockButton
            // 
            this.SetClockButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.SetClockButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.SetClockButton, "SetClockButton");
            this.SetClockButton.Name = "SetClockButton";
            this.SetClockButton.UseVisualStyleBackColor = false;
            this.SetClockButton.Click += new System.EventHandler(this.SetClockButton_Click);
            // 
            // ReadButton
            // 
            this.ReadButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ReadButton, "ReadButton");
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ProgramButton
            // 
            this.ProgramButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ProgramButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ProgramButton, "ProgramButton");
            this.ProgramButton.Name = "ProgramButton";
            this.ProgramButton.UseVisualStyleBackColor = false;
            this.ProgramButton.Click += new System.EventHandler(this.ProgramButton_Click);
            // 
            // CLOCKLabel
            // 
            this.CLOCKLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.CLOCKLabel, "CLOCKLabel");
            this.CLOCKLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CLOCKLabel.Name = "CLOCKLabel";
            // 
            // Firmware
            // 
            this.Firmware.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.Firmware, "Firmware");
            this.Firmware.Name = "Firmware";
            this.Firmware.ReadOnly = true;
            // 
            // Number
            // 
            resources.ApplyResources(this.Number, "Number");
            this.Number.Name = "Number";
            this.Number.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckMifarePanel);
            this.Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckMifarePanel);
            // 
            // IDOF
            // 
            resources.ApplyResources(this.IDOF, "IDOF");
            this.IDOF.Name = "IDOF";
            this.IDOF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownCheckMifarePanel);
            this.IDOF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressCheckMifarePanel);
            // 
            // IdConfiguration
            // 
            this.IdConfiguration.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.IdConfiguration, "IdConfiguration");
            this.IdConfiguration.Name = "IdConfiguration";
            this.IdConfiguration.ReadOnly = true;
            // 
            // second2points
            // 
            this.second2points.BackColor = System.Drawing.SystemColors.Window;
            this.second2points.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.second2points, "second2points");
            this.second2points.Name = "second2points";
            this.second2points.ReadOnly = true;
            // 
            // Time
            // 
            resources.ApplyResources(this.Time, "Time");
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // Date
            // 
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // first2points
            // 
            this.first2points.BackColor = System.Drawing.SystemColors.Window;
            this.first2points.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.first2points, "first2points");
            this.first2points.Name = "first2points";
            this.first2points.ReadOnly = true;
            // 
            // CONFIGURATIONLabel
            // 
            this.CONFIGURATIONLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.CONFIGURATIONLabel, "CONFIGURATIONLabel");
            this.CONFIGURATIONLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CONFIGURATIONLabel.Name = "CONFIGURATIONLabel";
            // 
            // closedLedLabel
            // 
            this.closedLedLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.closedLedLabel, "closedLedLabel");
            this.closedLedLabel.Name = "closedLedLabel";
            // 
            // FirmwareLabel
            // 
            this.FirmwareLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.FirmwareLabel, "FirmwareLabel");
            this.FirmwareLabel.Name = "FirmwareLabel";
            // 
            // MasterTagLabel
            // 
            this.MasterTagLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.MasterTagLabel, "MasterTagLabel");
            this.MasterTagLabel.Name = "MasterTagLabel";
            // 
            // ModeLabel
            // 
            this.ModeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ModeLabel, "ModeLabel");
            this.ModeLabel.Name = "ModeLabel";
            // 
            // IDOFLabel
            // 
            this.IDOFLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.IDOFLabel, "IDOFLabel");
            this.IDOFLabel.Name = "IDOFLabel";
            // 
            // NumberLabel
            // 
            this.NumberLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // AcousticSignalLabel
            // 
            this.AcousticSignalLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AcousticSignalLabel, "AcousticSignalLabel");
            this.AcousticSignalLabel.Name = "AcousticSignalLabel";
            // 
            // TagsModeLabel
            // 
            this.TagsModeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TagsModeLabel, "TagsModeLabel");
            this.TagsModeLabel.Name = "TagsModeLabel";
            // 
            // ManagementTagLabel
            // 
            this.ManagementTagLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ManagementTagLabel, "ManagementTagLabel");
            this.ManagementTagLabel.Name = "ManagementTagLabel";
            // 
            // IdConfigurationLabel
            // 
            this.IdConfigurationLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.IdConfigurationLabel, "IdConfigurationLabel");
            this.IdConfigurationLabel.Name = "IdConfigurationLabel";
            // 
            // ManagementTag
            // 
            this.ManagementTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ManagementTag, "ManagementTag");
            this.ManagementTag.FormattingEnabled = true;
            this.ManagementTag.Items.AddRange(new object[] {
            resources.GetString("ManagementTag.Items"),
            resources.GetString("ManagementTag.Items1")});
            this.ManagementTag.Name = "ManagementTag";
            // 
            // TagsMode
            // 
            this.TagsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TagsMode, "TagsMode");
            this.TagsMode.FormattingEnabled = true;
            this.TagsMode.Items.AddRange(new object[] {
            resources.GetString("TagsMode.Items"),
            resources.GetString("TagsMode.Items1")});
            this.TagsMode.Name = "TagsMode";
            // 
            // ClosedLED
            // 
            this.ClosedLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ClosedLED, "ClosedLED");
            this.ClosedLED.FormattingEnabled = true;
            this.ClosedLED.Items.AddRange(new object[] {
            resources.GetString("ClosedLED.Items"),
            resources.GetString("ClosedLED.Items1")});
            this.ClosedLED.Name = "ClosedLED";
            this.ClosedLED.SelectedIndexChanged += new System.EventHandler(this.ClosedLED_SelectedIndexChanged);
            // 
            // AcousticSignal
            // 
            this.AcousticSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AcousticSignal, "AcousticSignal");
            this.AcousticSignal.FormattingEnabled = true;
            this.AcousticSignal.Items.AddRange(new object[] {
            resources.GetString("AcousticSignal.Items"),
            resources.GetString("AcousticSignal.Items1"),
            resources.GetString("AcousticSignal.Items2")});
            this.AcousticSignal.Name = "AcousticSignal";
            this.AcousticSignal.SelectedIndexChanged += new System.EventHandler(this.AcousticSignal_SelectedIndexChanged);
            // 
            // MasterTag
            // 
            this.MasterTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.MasterTag, "MasterTag");
            this.MasterTag.FormattingEnabled = true;
            this.MasterTag.Items.AddRange(new object[] {
            resources.GetString("MasterTag.Items"),
            resources.GetString("MasterTag.Items1")});
            this.MasterTag.Name = "MasterTag";
            // 
            // Mode
            // 
            this.Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Mode, "Mode");
            this.Mode.FormattingEnabled = true;
            this.Mode.Items.AddRange(new object[] {
            resources.GetString("Mode.Items"),
            resources.GetString("Mode.Items1")});
            this.Mode.Name = "Mode";
            // 
            // OpeningDayLabel
            // 
            this.OpeningDayLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningDayLabel, "OpeningDayLabel");
            this.OpeningDayLabel.Name = "OpeningDayLabel";
            // 
            // DuringLabel
            // 
            this.DuringLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DuringLabel, "DuringLabel");
            this.DuringLabel.Name = "DuringLabel";
            // 
            // TimeLabel
            // 
            this.TimeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TimeLabel, "TimeLabel");
            this.TimeLabel.Name = "TimeLabel";
            // 
            // TimeZoneLabel
            // 
            this.TimeZoneLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.TimeZoneLabel, "TimeZoneLabel");
            this.TimeZoneLabel.Name = "TimeZoneLabel";
            // 
            // AutoOpeningLabel
            // 
            this.AutoOpeningLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.AutoOpeningLabel, "AutoOpeningLabel");
            this.AutoOpeningLabel.Name = "AutoOpeningLabel";
            // 
            // OpeningTypeLabel
            // 
            this.OpeningTypeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningTypeLabel, "OpeningTypeLabel");
            this.OpeningTypeLabel.Name = "OpeningTypeLabel";
            // 
            // OpeningTimeLabel
            // 
            this.OpeningTimeLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningTimeLabel, "OpeningTimeLabel");
            this.OpeningTimeLabel.Name = "OpeningTimeLabel";
            // 
            // DateLabel
            // 
            this.DateLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DateLabel, "DateLabel");
            this.DateLabel.Name = "DateLabel";
            // 
            // OpeningType
            // 
            this.OpeningType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpeningType, "OpeningType");
            this.OpeningType.FormattingEnabled = true;
            this.OpeningType.Items.AddRange(new object[] {
            resources.GetString("OpeningType.Items"),
            resources.GetString("OpeningType.Items1")});
            this.OpeningType.Name = "OpeningType";
            this.OpeningType.SelectedIndexChanged += new System.EventHandler(this.OpeningType_SelectedIndexChanged);
            // 
            // OpeningDay
            // 
            this.OpeningDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpeningDay, "OpeningDay");
            this.OpeningDay.FormattingEnabled = true;
            this.OpeningDay.Items.AddRange(new object[] {
            resources.GetString("OpeningDay.Items"),
            resources.GetString("OpeningDay.Items1"),
            resources.GetString("OpeningDay.Items2"),
            resources.GetString("OpeningDay.Items3"),
            resources.GetString("OpeningDay.Items4"),
            resources.GetString("OpeningDay.Items5"),
            resources.GetString("OpeningDay.Items6"),
            resources.GetString("OpeningDay.Items7"),
            resources.GetString("OpeningDay.Items8")});
            this.OpeningDay.Name = "OpeningDay";
            // 
            // AutoOpening
            // 
            this.AutoOpening.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AutoOpening, "AutoOpening");
            this.AutoOpening.FormattingEnabled = true;
            this.AutoOpening.Items.AddRange(new object[] {
            resources.GetString("AutoOpening.Items"),
            resources.GetString("AutoOpening.Items1")});
            this.AutoOpening.Name = "AutoOpening";
            this.AutoOpening.SelectedIndexChanged += new System.EventHandler(this.OpeningType_SelectedIndexChanged);
            // 
            // TimeZone
            // 
            this.TimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TimeZone, "TimeZone");
            this.TimeZone.FormattingEnabled = true;
            this.TimeZone.Items.AddRange(new object[] {
            resources.GetString("TimeZone.Items"),
            resources.GetString("TimeZone.Items1"),
            resources.GetString("TimeZone.Items2"),
            resources.GetString("TimeZone.Items3"),
            resources.GetString("TimeZone.Items4")});
            this.TimeZone.Name = "TimeZone";
            // 
            // tabDeviceConfig
            // 
            this.tabDeviceConfig.Controls.Add(this.tabConfigPage);
            this.tabDeviceConfig.Controls.Add(this.tabTagsAssigned);
            this.tabDeviceConfig.Controls.Add(this.tabRegister);
            this.tabDeviceConfig.Controls.Add(this.tabSystemConfig);
            this.tabDeviceConfig.Controls.Add(this.tabDeviceTronicConf);
            this.tabDeviceConfig.Controls.Add(this.tabKeyMaster);
            this.tabDeviceConfig.Controls.Add(this.tabStateUser);
            this.tabDeviceConfig.Controls.Add(this.tabConfUser);
            this.tabDeviceConfig.Controls.Add(this.tabAutoOpen);
            this.tabDeviceConfig.Controls.Add(this.tabTagReader);
            this.tabDeviceConfig.Controls.Add(this.tabProductionRegister);
            this.tabDeviceConfig.Controls.Add(this.tabFirmUpdate);
            this.tabDeviceConfig.Controls.Add(this.tabProductionUids);
            this.tabDeviceConfig.Controls.Add(this.tabSysEvLogs);
            this.tabDeviceConfig.Controls.Add(this.tabRotativeCodes);
            this.tabDeviceConfig.Controls.Add(this.tabMifareSectorCfg);
            this.tabDeviceConfig.Controls.Add(this.tabTagSectorKeys);
            this.tabDeviceConfig.Controls.Add(this.tabSpecialConfigST);
            resources.ApplyResources(this.tabDeviceConfig, "tabDeviceConfig");
            this.tabDeviceConfig.Multiline = true;
            this.tabDeviceConfig.Name = "tabDeviceConfig";
            this.tabDeviceConfig.SelectedIndex = 0;
            this.tabDeviceConfig.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabDeviceConfig.SelectedIndexChanged += new System.EventHandler(this.TabDeviceConfig_SelectedIndexChanged);
            // 
            // tabRotativeCodes
            // 
            this.tabRotativeCodes.Controls.Add(this.progBarReadRotCod);
            this.tabRotativeCodes.Controls.Add(this.curUsrCode);
            this.tabRotativeCodes.Controls.Add(this.curUsrCodLabel);
            this.tabRotativeCodes.Controls.Add(this.inspCode);
            this.tabRotativeCodes.Controls.Add(this.mstCode);
            this.tabRotativeCodes.Controls.Add(this.inspCodeLabel);
            this.tabRotativeCodes.Controls.Add(this.mstCodeLabel);
            this.tabRotativeCodes.Controls.Add(this.btnReadRotativeCodes);
            this.tabRotativeCodes.Controls.Add(this.dataGridRotativeCodes);
            resources.ApplyResources(this.tabRotativeCodes, "tabRotativeCodes");
            this.tabRotativeCodes.Name = "tabRotativeCodes";
            this.tabRotativeCodes.UseVisualStyleBackColor = true;
            // 
            // progBarReadRotCod
            // 
            resources.ApplyResources(this.progBarReadRotCod, "progBarReadRotCod");
            this.progBarReadRotCod.Name = "progBarReadRotCod";
            // 
            // curUsrCode
            // 
            resources.ApplyResources(this.curUsrCode, "curUsrCode");
            this.curUsrCode.Name = "curUsrCode";
            this.curUsrCode.ReadOnly = true;
            // 
            // curUsrCodLabel
            // 
            this.curUsrCodLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.curUsrCodLabel, "curUsrCodLabel");
            this.curUsrCodLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.curUsrCodLabel.Name = "curUsrCodLabel";
            // 
            // inspCode
            // 
            resources.ApplyResources(this.inspCode, "inspCode");
            this.inspCode.Name = "inspCode";
            this.inspCode.ReadOnly = true;
            // 
            // mstCode
            // 
            resources.ApplyResources(this.mstCode, "mstCode");
            this.mstCode.Name = "mstCode";
            this.mstCode.ReadOnly = true;
            // 
            // inspCodeLabel
            // 
            this.inspCodeLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.inspCodeLabel, "inspCodeLabel");
            this.inspCodeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.inspCodeLabel.Name = "inspCodeLabel";
            // 
            // mstCodeLabel
            // 
            this.mstCodeLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.mstCodeLabel, "mstCodeLabel");
            this.mstCodeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.mstCodeLabel.Name = "mstCodeLabel";
            // 
            // btnReadRotativeCodes
            // 
            this.btnReadRotativeCodes.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnReadRotativeCodes.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnReadRotativeCodes, "btnReadRotativeCodes");
            this.btnReadRotativeCodes.Name = "btnReadRotativeCodes";
            this.btnReadRotativeCodes.TabStop = false;
            this.btnReadRotativeCodes.UseVisualStyleBackColor = false;
            this.btnReadRotativeCodes.Click += new System.EventHandler(this.btnReadRotativeCodes_Click_1);
            // 
            // dataGridRotativeCodes
            // 
            this.dataGridRotativeCodes.AllowUserToAddRows = false;
            this.dataGridRotativeCodes.AllowUserToResizeColumns = false;
            this.dataGridRotativeCodes.AllowUserToResizeRows = false;
            this.dataGridRotativeCodes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridRotativeCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRotativeCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index_RotativeCode,
            this.Code_RotativeCode});
            resources.ApplyResources(this.dataGridRotativeCodes, "dataGridRotativeCodes");
            this.dataGridRotativeCodes.Name = "dataGridRotativeCodes";
            // 
            // Index_RotativeCode
            // 
            this.Index_RotativeCode.FillWeight = 60F;
            resources.ApplyResources(this.Index_RotativeCode, "Index_RotativeCode");
            this.Index_RotativeCode.Name = "Index_RotativeCode";
            this.Index_RotativeCode.ReadOnly = true;
            // 
            // Code_RotativeCode
            // 
            resources.ApplyResources(this.Code_RotativeCode, "Code_RotativeCode");
            this.Code_RotativeCode.MaxInputLength = 9999;
            this.Code_RotativeCode.Name = "Code_RotativeCode";
            this.Code_RotativeCode.ReadOnly = true;
            // 
            // tabMifareSectorCfg
            // 
            this.tabMifareSectorCfg.Controls.Add(this.Key2DropDown);
            this.tabMifareSectorCfg.Controls.Add(this.Key1DropDown);
            this.tabMifareSectorCfg.Controls.Add(this.statusMifSectorText);
            this.tabMifareSectorCfg.Controls.Add(this.readAllCfgMifareSectorCfg);
            this.tabMifareSectorCfg.Controls.Add(this.mifSectorCfgProgressBar);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text6);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text5);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text4);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text3);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text2);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Text1);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text6);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text5);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text4);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text3);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text2);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Text1);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText6);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText5);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText4);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText3);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText2);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseText1);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText6);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText5);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText4);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText3);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText2);
            this.tabMifareSectorCfg.Controls.Add(this.updateAllCfgMifareSectorCfg);
            this.tabMifareSectorCfg.Controls.Add(this.updateMifSectorBtn);
            this.tabMifareSectorCfg.Controls.Add(this.updateKey2Btn);
            this.tabMifareSectorCfg.Controls.Add(this.updateKey1Btn);
            this.tabMifareSectorCfg.Controls.Add(this.defKey2Label);
            this.tabMifareSectorCfg.Controls.Add(this.defKey1Label);
            this.tabMifareSectorCfg.Controls.Add(this.key2InUseLabel);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseLabel);
            this.tabMifareSectorCfg.Controls.Add(this.key1InUseText1);
            this.tabMifareSectorCfg.Controls.Add(this.firmMifSectorCfgTitleLabel);
            this.tabMifareSectorCfg.Controls.Add(this.firmMifSectorSelector);
            this.tabMifareSectorCfg.Controls.Add(this.firmMifSectorLabel);
            resources.ApplyResources(this.tabMifareSectorCfg, "tabMifareSectorCfg");
            this.tabMifareSectorCfg.Name = "tabMifareSectorCfg";
            this.tabMifareSectorCfg.UseVisualStyleBackColor = true;
            // 
            // Key2DropDown
            // 
            this.Key2DropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Key2DropDown, "Key2DropDown");
            this.Key2DropDown.FormattingEnabled = true;
            this.Key2DropDown.Items.AddRange(new object[] {
            resources.GetString("Key2DropDown.Items"),
            resources.GetString("Key2DropDown.Items1"),
            resources.GetString("Key2DropDown.Items2"),
            resources.GetString("Key2DropDown.Items3"),
            resources.GetString("Key2DropDown.Items4")});
            this.Key2DropDown.Name = "Key2DropDown";
            this.Key2DropDown.SelectedIndexChanged += new System.EventHandler(this.SectorConfigKey_selectedIndexChanged);
            // 
            // Key1DropDown
            // 
            this.Key1DropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Key1DropDown, "Key1DropDown");
            this.Key1DropDown.FormattingEnabled = true;
            this.Key1DropDown.Items.AddRange(new object[] {
            resources.GetString("Key1DropDown.Items"),
            resources.GetString("Key1DropDown.Items1"),
            resources.GetString("Key1DropDown.Items2"),
            resources.GetString("Key1DropDown.Items3"),
            resources.GetString("Key1DropDown.Items4")});
            this.Key1DropDown.Name = "Key1DropDown";
            this.Key1DropDown.SelectedIndexChanged += new System.EventHandler(this.SectorConfigKey_selectedIndexChanged);
            // 
            // statusMifSectorText
            // 
            resources.ApplyResources(this.statusMifSectorText, "statusMifSectorText");
            this.statusMifSectorText.Name = "statusMifSectorText";
            // 
            // readAllCfgMifareSectorCfg
            // 
            this.readAllCfgMifareSectorCfg.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.readAllCfgMifareSectorCfg.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.readAllCfgMifareSectorCfg, "readAllCfgMifareSectorCfg");
            this.readAllCfgMifareSectorCfg.Name = "readAllCfgMifareSectorCfg";
            this.readAllCfgMifareSectorCfg.TabStop = false;
            this.readAllCfgMifareSectorCfg.UseVisualStyleBackColor = false;
            this.readAllCfgMifareSectorCfg.Click += new System.EventHandler(this.readAllCfgMifareSectorCfg_Click);
            // 
            // mifSectorCfgProgressBar
            // 
            resources.ApplyResources(this.mifSectorCfgProgressBar, "mifSectorCfgProgressBar");
            this.mifSectorCfgProgressBar.Name = "mifSectorCfgProgressBar";
            // 
            // defKey2Text6
            // 
            resources.ApplyResources(this.defKey2Text6, "defKey2Text6");
            this.defKey2Text6.Name = "defKey2Text6";
            // 
            // defKey2Text5
            // 
            resources.ApplyResources(this.defKey2Text5, "defKey2Text5");
            this.defKey2Text5.Name = "defKey2Text5";
            // 
            // defKey2Text4
            // 
            resources.ApplyResources(this.defKey2Text4, "defKey2Text4");
            this.defKey2Text4.Name = "defKey2Text4";
            // 
            // defKey2Text3
            // 
            resources.ApplyResources(this.defKey2Text3, "defKey2Text3");
            this.defKey2Text3.Name = "defKey2Text3";
            // 
            // defKey2Text2
            // 
            resources.ApplyResources(this.defKey2Text2, "defKey2Text2");
            this.defKey2Text2.Name = "defKey2Text2";
            // 
            // defKey2Text1
            // 
            resources.ApplyResources(this.defKey2Text1, "defKey2Text1");
            this.defKey2Text1.Name = "defKey2Text1";
            // 
            // defKey1Text6
            // 
            resources.ApplyResources(this.defKey1Text6, "defKey1Text6");
            this.defKey1Text6.Name = "defKey1Text6";
            // 
            // defKey1Text5
            // 
            resources.ApplyResources(this.defKey1Text5, "defKey1Text5");
            this.defKey1Text5.Name = "defKey1Text5";
            // 
            // defKey1Text4
            // 
            resources.ApplyResources(this.defKey1Text4, "defKey1Text4");
            this.defKey1Text4.Name = "defKey1Text4";
            // 
            // defKey1Text3
            // 
            resources.ApplyResources(this.defKey1Text3, "defKey1Text3");
            this.defKey1Text3.Name = "defKey1Text3";
            // 
            // defKey1Text2
            // 
            resources.ApplyResources(this.defKey1Text2, "defKey1Text2");
            this.defKey1Text2.Name = "defKey1Text2";
            // 
            // defKey1Text1
            // 
            resources.ApplyResources(this.defKey1Text1, "defKey1Text1");
            this.defKey1Text1.Name = "defKey1Text1";
            // 
            // key2InUseText6
            // 
            resources.ApplyResources(this.key2InUseText6, "key2InUseText6");
            this.key2InUseText6.Name = "key2InUseText6";
            // 
            // key2InUseText5
            // 
            resources.ApplyResources(this.key2InUseText5, "key2InUseText5");
            this.key2InUseText5.Name = "key2InUseText5";
            // 
            // key2InUseText4
            // 
            resources.ApplyResources(this.key2InUseText4, "key2InUseText4");
            this.key2InUseText4.Name = "key2InUseText4";
            // 
            // key2InUseText3
            // 
            resources.ApplyResources(this.key2InUseText3, "key2InUseText3");
            this.key2InUseText3.Name = "key2InUseText3";
            // 
            // key2InUseText2
            // 
            resources.ApplyResources(this.key2InUseText2, "key2InUseText2");
            this.key2InUseText2.Name = "key2InUseText2";
            // 
            // key2InUseText1
            // 
            resources.ApplyResources(this.key2InUseText1, "key2InUseText1");
            this.key2InUseText1.Name = "key2InUseText1";
            // 
            // key1InUseText6
            // 
            resources.ApplyResources(this.key1InUseText6, "key1InUseText6");
            this.key1InUseText6.Name = "key1InUseText6";
            // 
            // key1InUseText5
            // 
            resources.ApplyResources(this.key1InUseText5, "key1InUseText5");
            this.key1InUseText5.Name = "key1InUseText5";
            // 
            // key1InUseText4
            // 
            resources.ApplyResources(this.key1InUseText4, "key1InUseText4");
            this.key1InUseText4.Name = "key1InUseText4";
            // 
            // key1InUseText3
            // 
            resources.ApplyResources(this.key1InUseText3, "key1InUseText3");
            this.key1InUseText3.Name = "key1InUseText3";
            // 
            // key1InUseText2
            // 
            resources.ApplyResources(this.key1InUseText2, "key1InUseText2");
            this.key1InUseText2.Name = "key1InUseText2";
            // 
            // updateAllCfgMifareSectorCfg
            // 
            this.updateAllCfgMifareSectorCfg.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.updateAllCfgMifareSectorCfg.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.updateAllCfgMifareSectorCfg, "updateAllCfgMifareSectorCfg");
            this.updateAllCfgMifareSectorCfg.Name = "updateAllCfgMifareSectorCfg";
            this.updateAllCfgMifareSectorCfg.TabStop = false;
            this.updateAllCfgMifareSectorCfg.UseVisualStyleBackColor = false;
            this.updateAllCfgMifareSectorCfg.Click += new System.EventHandler(this.updateAllCfgMifareSectorCfg_Click);
            // 
            // updateMifSectorBtn
            // 
            this.updateMifSectorBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.updateMifSectorBtn, "updateMifSectorBtn");
            this.updateMifSectorBtn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.updateMifSectorBtn.Name = "updateMifSectorBtn";
            this.updateMifSectorBtn.UseVisualStyleBackColor = false;
            this.updateMifSectorBtn.Click += new System.EventHandler(this.updateMifSectorBtn_Click);
            // 
            // updateKey2Btn
            // 
            this.updateKey2Btn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.updateKey2Btn, "updateKey2Btn");
            this.updateKey2Btn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.updateKey2Btn.Name = "updateKey2Btn";
            this.updateKey2Btn.UseVisualStyleBackColor = false;
            // 
            // updateKey1Btn
            // 
            this.updateKey1Btn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.updateKey1Btn, "updateKey1Btn");
            this.updateKey1Btn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.updateKey1Btn.Name = "updateKey1Btn";
            this.updateKey1Btn.UseVisualStyleBackColor = false;
            // 
            // defKey2Label
            // 
            resources.ApplyResources(this.defKey2Label, "defKey2Label");
            this.defKey2Label.Name = "defKey2Label";
            // 
            // defKey1Label
            // 
            resources.ApplyResources(this.defKey1Label, "defKey1Label");
            this.defKey1Label.Name = "defKey1Label";
            // 
            // key2InUseLabel
            // 
            resources.ApplyResources(this.key2InUseLabel, "key2InUseLabel");
            this.key2InUseLabel.Name = "key2InUseLabel";
            // 
            // key1InUseLabel
            // 
            resources.ApplyResources(this.key1InUseLabel, "key1InUseLabel");
            this.key1InUseLabel.Name = "key1InUseLabel";
            // 
            // key1InUseText1
            // 
            resources.ApplyResources(this.key1InUseText1, "key1InUseText1");
            this.key1InUseText1.Name = "key1InUseText1";
            // 
            // firmMifSectorCfgTitleLabel
            // 
            this.firmMifSectorCfgTitleLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.firmMifSectorCfgTitleLabel, "firmMifSectorCfgTitleLabel");
            this.firmMifSectorCfgTitleLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.firmMifSectorCfgTitleLabel.Name = "firmMifSectorCfgTitleLabel";
            // 
            // firmMifSectorSelector
            // 
            resources.ApplyResources(this.firmMifSectorSelector, "firmMifSectorSelector");
            this.firmMifSectorSelector.Name = "firmMifSectorSelector";
            this.firmMifSectorSelector.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.firmMifSectorSelector.ValueChanged += new System.EventHandler(this.mifareSectorSelector_ValueChanged);
            // 
            // firmMifSectorLabel
            // 
            resources.ApplyResources(this.firmMifSectorLabel, "firmMifSectorLabel");
            this.firmMifSectorLabel.Name = "firmMifSectorLabel";
            // 
            // tabTagSectorKeys
            // 
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysSectorSelector);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysSectorLabel);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysReadBtn);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysProgramBtn);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysStatusText);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysProgressBar);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysPredefinedKeysDropdown2);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Label);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text6);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text5);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text4);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text3);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text2);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey2Text1);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Label);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysPredefinedKeysDropdown1);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text6);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text5);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text4);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text3);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text2);
            this.tabTagSectorKeys.Controls.Add(this.tagSectorKeysKey1Text1);
            this.tabTagSectorKeys.Controls.Add(this.CardPictureBox2);
            resources.ApplyResources(this.tabTagSectorKeys, "tabTagSectorKeys");
            this.tabTagSectorKeys.Name = "tabTagSectorKeys";
            this.tabTagSectorKeys.UseVisualStyleBackColor = true;
            // 
            // tagSectorKeysSectorSelector
            // 
            resources.ApplyResources(this.tagSectorKeysSectorSelector, "tagSectorKeysSectorSelector");
            this.tagSectorKeysSectorSelector.Name = "tagSectorKeysSectorSelector";
            this.tagSectorKeysSectorSelector.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.tagSectorKeysSectorSelector.ValueChanged += new System.EventHandler(this.mifareSectorSelector_ValueChanged);
            // 
            // tagSectorKeysSectorLabel
            // 
            resources.ApplyResources(this.tagSectorKeysSectorLabel, "tagSectorKeysSectorLabel");
            this.tagSectorKeysSectorLabel.Name = "tagSectorKeysSectorLabel";
            // 
            // tagSectorKeysReadBtn
            // 
            this.tagSectorKeysReadBtn.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tagSectorKeysReadBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.tagSectorKeysReadBtn, "tagSectorKeysReadBtn");
            this.tagSectorKeysReadBtn.Name = "tagSectorKeysReadBtn";
            this.tagSectorKeysReadBtn.TabStop = false;
            this.tagSectorKeysReadBtn.UseVisualStyleBackColor = false;
            this.tagSectorKeysReadBtn.Click += new System.EventHandler(this.tagSectorKeysReadBtn_Click);
            // 
            // tagSectorKeysProgramBtn
            // 
            this.tagSectorKeysProgramBtn.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tagSectorKeysProgramBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.tagSectorKeysProgramBtn, "tagSectorKeysProgramBtn");
            this.tagSectorKeysProgramBtn.Name = "tagSectorKeysProgramBtn";
            this.tagSectorKeysProgramBtn.TabStop = false;
            this.tagSectorKeysProgramBtn.UseVisualStyleBackColor = false;
            this.tagSectorKeysProgramBtn.Click += new System.EventHandler(this.tagSectorKeysProgramBtn_Click);
            // 
            // tagSectorKeysStatusText
            // 
            resources.ApplyResources(this.tagSectorKeysStatusText, "tagSectorKeysStatusText");
            this.tagSectorKeysStatusText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tagSectorKeysStatusText.Name = "tagSectorKeysStatusText";
            // 
            // tagSectorKeysProgressBar
            // 
            resources.ApplyResources(this.tagSectorKeysProgressBar, "tagSectorKeysProgressBar");
            this.tagSectorKeysProgressBar.Name = "tagSectorKeysProgressBar";
            // 
            // tagSectorKeysPredefinedKeysDropdown2
            // 
            this.tagSectorKeysPredefinedKeysDropdown2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tagSectorKeysPredefinedKeysDropdown2, "tagSectorKeysPredefinedKeysDropdown2");
            this.tagSectorKeysPredefinedKeysDropdown2.FormattingEnabled = true;
            this.tagSectorKeysPredefinedKeysDropdown2.Items.AddRange(new object[] {
            resources.GetString("tagSectorKeysPredefinedKeysDropdown2.Items"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown2.Items1"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown2.Items2"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown2.Items3"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown2.Items4")});
            this.tagSectorKeysPredefinedKeysDropdown2.Name = "tagSectorKeysPredefinedKeysDropdown2";
            this.tagSectorKeysPredefinedKeysDropdown2.SelectedIndexChanged += new System.EventHandler(this.TagSectorKeys_selectedIndexChanged);
            // 
            // tagSectorKeysKey2Label
            // 
            this.tagSectorKeysKey2Label.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tagSectorKeysKey2Label, "tagSectorKeysKey2Label");
            this.tagSectorKeysKey2Label.Name = "tagSectorKeysKey2Label";
            // 
            // tagSectorKeysKey2Text6
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text6, "tagSectorKeysKey2Text6");
            this.tagSectorKeysKey2Text6.Name = "tagSectorKeysKey2Text6";
            // 
            // tagSectorKeysKey2Text5
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text5, "tagSectorKeysKey2Text5");
            this.tagSectorKeysKey2Text5.Name = "tagSectorKeysKey2Text5";
            // 
            // tagSectorKeysKey2Text4
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text4, "tagSectorKeysKey2Text4");
            this.tagSectorKeysKey2Text4.Name = "tagSectorKeysKey2Text4";
            // 
            // tagSectorKeysKey2Text3
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text3, "tagSectorKeysKey2Text3");
            this.tagSectorKeysKey2Text3.Name = "tagSectorKeysKey2Text3";
            // 
            // tagSectorKeysKey2Text2
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text2, "tagSectorKeysKey2Text2");
            this.tagSectorKeysKey2Text2.Name = "tagSectorKeysKey2Text2";
            // 
            // tagSectorKeysKey2Text1
            // 
            resources.ApplyResources(this.tagSectorKeysKey2Text1, "tagSectorKeysKey2Text1");
            this.tagSectorKeysKey2Text1.Name = "tagSectorKeysKey2Text1";
            // 
            // tagSectorKeysKey1Label
            // 
            this.tagSectorKeysKey1Label.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tagSectorKeysKey1Label, "tagSectorKeysKey1Label");
            this.tagSectorKeysKey1Label.Name = "tagSectorKeysKey1Label";
            // 
            // tagSectorKeysPredefinedKeysDropdown1
            // 
            this.tagSectorKeysPredefinedKeysDropdown1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tagSectorKeysPredefinedKeysDropdown1, "tagSectorKeysPredefinedKeysDropdown1");
            this.tagSectorKeysPredefinedKeysDropdown1.FormattingEnabled = true;
            this.tagSectorKeysPredefinedKeysDropdown1.Items.AddRange(new object[] {
            resources.GetString("tagSectorKeysPredefinedKeysDropdown1.Items"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown1.Items1"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown1.Items2"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown1.Items3"),
            resources.GetString("tagSectorKeysPredefinedKeysDropdown1.Items4")});
            this.tagSectorKeysPredefinedKeysDropdown1.Name = "tagSectorKeysPredefinedKeysDropdown1";
            this.tagSectorKeysPredefinedKeysDropdown1.SelectedIndexChanged += new System.EventHandler(this.TagSectorKeys_selectedIndexChanged);
            // 
            // tagSectorKeysKey1Text6
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text6, "tagSectorKeysKey1Text6");
            this.tagSectorKeysKey1Text6.Name = "tagSectorKeysKey1Text6";
            // 
            // tagSectorKeysKey1Text5
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text5, "tagSectorKeysKey1Text5");
            this.tagSectorKeysKey1Text5.Name = "tagSectorKeysKey1Text5";
            // 
            // tagSectorKeysKey1Text4
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text4, "tagSectorKeysKey1Text4");
            this.tagSectorKeysKey1Text4.Name = "tagSectorKeysKey1Text4";
            // 
            // tagSectorKeysKey1Text3
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text3, "tagSectorKeysKey1Text3");
            this.tagSectorKeysKey1Text3.Name = "tagSectorKeysKey1Text3";
            // 
            // tagSectorKeysKey1Text2
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text2, "tagSectorKeysKey1Text2");
            this.tagSectorKeysKey1Text2.Name = "tagSectorKeysKey1Text2";
            // 
            // tagSectorKeysKey1Text1
            // 
            resources.ApplyResources(this.tagSectorKeysKey1Text1, "tagSectorKeysKey1Text1");
            this.tagSectorKeysKey1Text1.Name = "tagSectorKeysKey1Text1";
            // 
            // CardPictureBox2
            // 
            resources.ApplyResources(this.CardPictureBox2, "CardPictureBox2");
            this.CardPictureBox2.Name = "CardPictureBox2";
            this.CardPictureBox2.TabStop = false;
            // 
            // tabSpecialConfigST
            // 
            this.tabSpecialConfigST.Controls.Add(this.specialConfigProgressBar);
            this.tabSpecialConfigST.Controls.Add(this.sendSpecialCfgButton);
            this.tabSpecialConfigST.Controls.Add(this.devIDGroupBox);
            resources.ApplyResources(this.tabSpecialConfigST, "tabSpecialConfigST");
            this.tabSpecialConfigST.Name = "tabSpecialConfigST";
            this.tabSpecialConfigST.UseVisualStyleBackColor = true;
            this.tabSpecialConfigST.Enter += new System.EventHandler(this.tabSpecialConfigST_Enter);
            // 
            // specialConfigProgressBar
            // 
            resources.ApplyResources(this.specialConfigProgressBar, "specialConfigProgressBar");
            this.specialConfigProgressBar.Name = "specialConfigProgressBar";
            // 
            // sendSpecialCfgButton
            // 
            this.sendSpecialCfgButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sendSpecialCfgButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.sendSpecialCfgButton, "sendSpecialCfgButton");
            this.sendSpecialCfgButton.Name = "sendSpecialCfgButton";
            this.sendSpecialCfgButton.TabStop = false;
            this.sendSpecialCfgButton.UseVisualStyleBackColor = false;
            this.sendSpecialCfgButton.Click += new System.EventHandler(this.sendSpecialCfgButton_Click);
            // 
            // devIDGroupBox
            // 
            this.devIDGroupBox.Controls.Add(this.idProRButton);
            this.devIDGroupBox.Controls.Add(this.idSlimRButton);
            resources.ApplyResources(this.devIDGroupBox, "devIDGroupBox");
            this.devIDGroupBox.Name = "devIDGroupBox";
            this.devIDGroupBox.TabStop = false;
            // 
            // idProRButton
            // 
            resources.ApplyResources(this.idProRButton, "idProRButton");
            this.idProRButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.idProRButton.Name = "idProRButton";
            this.idProRButton.TabStop = true;
            this.idProRButton.UseVisualStyleBackColor = true;
            // 
            // idSlimRButton
            // 
            resources.ApplyResources(this.idSlimRButton, "idSlimRButton");
            this.idSlimRButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.idSlimRButton.Name = "idSlimRButton";
            this.idSlimRButton.TabStop = true;
            this.idSlimRButton.UseVisualStyleBackColor = true;
            // 
            // offsetProdLabel
            // 
            resources.ApplyResources(this.offsetProdLabel, "offsetProdLabel");
            this.offsetProdLabel.Name = "offsetProdLabel";
            // 
            // offsetProdNumericUpDown
            // 
            resources.ApplyResources(this.offsetProdNumericUpDown, "offsetProdNumericUpDown");
            this.offsetProdNumericUpDown.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.offsetProdNumericUpDown.Name = "offsetProdNumericUpDown";
            this.offsetProdNumericUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // MainPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.offsetProdNumericUpDown);
            this.Controls.Add(this.offsetProdLabel);
            this.Controls.Add(this.UserButtonsPanel);
            this.Controls.Add(this.tcpStatusLabel);
            this.Controls.Add(this.ActualOperationCicle);
            this.Controls.Add(this.CiclesLabel);
            this.Controls.Add(this.CiclesProductionTest);
            this.Controls.Add(this.tronicKeyPadPanel);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this.pictureUser);
            this.Controls.Add(this.DevButtonsPanel);
            this.Controls.Add(this.scanningLabel);
            this.Controls.Add(this.tabDeviceConfig);
            this.Controls.Add(this.ChangeUserButton);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.ValtabexLogo);
            this.Controls.Add(this.HeaderImageBox);
            this.Controls.Add(this.ProductionTestPanel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainPanel";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainPanel_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainPanel_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValtabexLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonBGPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ProductionTestPanel.ResumeLayout(false);
            this.ProductionTestPanel.PerformLayout();
            this.productionUIDPanel.ResumeLayout(false);
            this.tronicKeyPadPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.DevButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CiclesProductionTest)).EndInit();
            this.tabSysEvLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSysEvLog)).EndInit();
            this.tabProductionUids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OFrescueValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uidTableControl)).EndInit();
            this.tabFirmUpdate.ResumeLayout(false);
            this.tabFirmUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabProductionRegister.ResumeLayout(false);
            this.tabProductionRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SectorTable)).EndInit();
            this.tabTagReader.ResumeLayout(false);
            this.tabTagReader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tagMifSectorSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardPictureBox)).EndInit();
            this.tabAutoOpen.ResumeLayout(false);
            this.tabAutoOpen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DuringMinuteUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuringHourUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockMinuteUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockHourUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOpenPB)).EndInit();
            this.tabConfUser.ResumeLayout(false);
            this.tabConfUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigPB)).EndInit();
            this.tabStateUser.ResumeLayout(false);
            this.tabStateUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statePB)).EndInit();
            this.tabKeyMaster.ResumeLayout(false);
            this.tabKeyMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keyPB)).EndInit();
            this.UserButtonsPanel.ResumeLayout(false);
            this.UserButtonsPanel.PerformLayout();
            this.tabDeviceTronicConf.ResumeLayout(false);
            this.tabDeviceTronicConf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCommunicationsTronic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetMaxOpeningTronic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuringMinuteTronic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuringHourTronic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockHour)).EndInit();
            this.tabSystemConfig.ResumeLayout(false);
            this.tabSystemConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabRegister.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.registerTable)).EndInit();
            this.tabTagsAssigned.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tagAssignedTable)).EndInit();
            this.tabConfigPage.ResumeLayout(false);
            this.tabConfigPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCommunications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetMaxOpening)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuringMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DuringHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeH)).EndInit();
            this.tabDeviceConfig.ResumeLayout(false);
            this.tabRotativeCodes.ResumeLayout(false);
            this.tabRotativeCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRotativeCodes)).EndInit();
            this.tabMifareSectorCfg.ResumeLayout(false);
            this.tabMifareSectorCfg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firmMifSectorSelector)).EndInit();
            this.tabTagSectorKeys.ResumeLayout(false);
            this.tabTagSectorKeys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tagSectorKeysSectorSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardPictureBox2)).EndInit();
            this.tabSpecialConfigST.ResumeLayout(false);
            this.devIDGroupBox.ResumeLayout(false);
            this.devIDGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetProdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
