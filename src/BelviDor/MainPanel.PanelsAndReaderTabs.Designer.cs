using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Media;
using System.Text;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;


namespace BelviDor
{
    public partial class MainPanel : Form
    {
        #region Component Designer generated code

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.Configure.BackColor = System.Drawing.Color.SkyBlue;
            this.Configure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Configure.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.Configure, "Configure");
            this.Configure.Name = "Configure";
            this.Configure.ReadOnly = true;
            // 
            // Firm
            // 
            this.Firm.BackColor = System.Drawing.Color.SkyBlue;
            this.Firm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Firm.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.Firm, "Firm");
            this.Firm.Name = "Firm";
            this.Firm.ReadOnly = true;
            // 
            // FirmwarePTLabel
            // 
            this.FirmwarePTLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.FirmwarePTLabel, "FirmwarePTLabel");
            this.FirmwarePTLabel.Name = "FirmwarePTLabel";
            // 
            // IdentifierPTLabel
            // 
            this.IdentifierPTLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.IdentifierPTLabel, "IdentifierPTLabel");
            this.IdentifierPTLabel.Name = "IdentifierPTLabel";
            // 
            // IdentifierPT
            // 
            resources.ApplyResources(this.IdentifierPT, "IdentifierPT");
            this.IdentifierPT.Name = "IdentifierPT";
            // 
            // FirmwarePT
            // 
            resources.ApplyResources(this.FirmwarePT, "FirmwarePT");
            this.FirmwarePT.Name = "FirmwarePT";
            // 
            // scanningLabel
            // 
            resources.ApplyResources(this.scanningLabel, "scanningLabel");
            this.scanningLabel.BackColor = System.Drawing.Color.Transparent;
            this.scanningLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.scanningLabel.Name = "scanningLabel";
            // 
            // OL
            // 
            this.OL.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.OL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.OL, "OL");
            this.OL.ForeColor = System.Drawing.SystemColors.Desktop;
            this.OL.Name = "OL";
            this.OL.ReadOnly = true;
            // 
            // progressProdTest
            // 
            this.progressProdTest.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.progressProdTest, "progressProdTest");
            this.progressProdTest.MarqueeAnimationSpeed = 10;
            this.progressProdTest.Name = "progressProdTest";
            this.progressProdTest.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // ProductionTestPanel
            // 
            this.ProductionTestPanel.Controls.Add(this.LoadProductionFileFromBarcode);
            this.ProductionTestPanel.Controls.Add(this.selectLabelLabel);
            this.ProductionTestPanel.Controls.Add(this.labelSelector);
            this.ProductionTestPanel.Controls.Add(this.productionUIDPanel);
            this.ProductionTestPanel.Controls.Add(this.ExtraInfoLabel);
            this.ProductionTestPanel.Controls.Add(this.progressProdTest);
            this.ProductionTestPanel.Controls.Add(this.StartButton);
            this.ProductionTestPanel.Controls.Add(this.OL);
            this.ProductionTestPanel.Controls.Add(this.Firm);
            this.ProductionTestPanel.Controls.Add(this.FirmwarePTLabel);
            this.ProductionTestPanel.Controls.Add(this.Configure);
            this.ProductionTestPanel.Controls.Add(this.IdentifierPTLabel);
            this.ProductionTestPanel.Controls.Add(this.SetClock);
            this.ProductionTestPanel.Controls.Add(this.Close);
            this.ProductionTestPanel.Controls.Add(this.IdentifierPT);
            this.ProductionTestPanel.Controls.Add(this.Open2);
            this.ProductionTestPanel.Controls.Add(this.ExtraInfo);
            this.ProductionTestPanel.Controls.Add(this.LoadProductionFileButton);
            this.ProductionTestPanel.Controls.Add(this.FirmwarePT);
            this.ProductionTestPanel.Controls.Add(this.Check);
            this.ProductionTestPanel.Controls.Add(this.Open);
            resources.ApplyResources(this.ProductionTestPanel, "ProductionTestPanel");
            this.ProductionTestPanel.Name = "ProductionTestPanel";
            // 
            // LoadProductionFileFromBarcode
            // 
            this.LoadProductionFileFromBarcode.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.LoadProductionFileFromBarcode.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.LoadProductionFileFromBarcode, "LoadProductionFileFromBarcode");
            this.LoadProductionFileFromBarcode.Name = "LoadProductionFileFromBarcode";
            this.LoadProductionFileFromBarcode.UseVisualStyleBackColor = false;
            this.LoadProductionFileFromBarcode.Click += new System.EventHandler(this.LoadProductionFileFromBarcode_Click);
            // 
            // selectLabelLabel
            // 
            this.selectLabelLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.selectLabelLabel, "selectLabelLabel");
            this.selectLabelLabel.Name = "selectLabelLabel";
            // 
            // labelSelector
            // 
            this.labelSelector.DisplayMember = "1";
            this.labelSelector.FormattingEnabled = true;
            resources.ApplyResources(this.labelSelector, "labelSelector");
            this.labelSelector.Name = "labelSelector";
            this.labelSelector.SelectedIndexChanged += new System.EventHandler(this.labelSelector_SelectedIndexChanged);
            // 
            // productionUIDPanel
            // 
            this.productionUIDPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.productionUIDPanel.Controls.Add(this.dropUsrUID);
            this.productionUIDPanel.Controls.Add(this.dropMstUID);
            this.productionUIDPanel.Controls.Add(this.dropMngUID);
            this.productionUIDPanel.Controls.Add(this.uidUsrLabel);
            this.productionUIDPanel.Controls.Add(this.uidMstLabel);
            this.productionUIDPanel.Controls.Add(this.uidMngLabel);
            resources.ApplyResources(this.productionUIDPanel, "productionUIDPanel");
            this.productionUIDPanel.Name = "productionUIDPanel";
            // 
            // dropUsrUID
            // 
            this.dropUsrUID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dropUsrUID, "dropUsrUID");
            this.dropUsrUID.FormattingEnabled = true;
            this.dropUsrUID.Name = "dropUsrUID";
            // 
            // dropMstUID
            // 
            this.dropMstUID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dropMstUID, "dropMstUID");
            this.dropMstUID.FormattingEnabled = true;
            this.dropMstUID.Name = "dropMstUID";
            // 
            // dropMngUID
            // 
            this.dropMngUID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.dropMngUID, "dropMngUID");
            this.dropMngUID.FormattingEnabled = true;
            this.dropMngUID.Name = "dropMngUID";
            // 
            // uidUsrLabel
            // 
            resources.ApplyResources(this.uidUsrLabel, "uidUsrLabel");
            this.uidUsrLabel.Name = "uidUsrLabel";
            // 
            // uidMstLabel
            // 
            resources.ApplyResources(this.uidMstLabel, "uidMstLabel");
            this.uidMstLabel.Name = "uidMstLabel";
            // 
            // uidMngLabel
            // 
            resources.ApplyResources(this.uidMngLabel, "uidMngLabel");
            this.uidMngLabel.Name = "uidMngLabel";
            // 
            // Open
            // 
            this.Open.BackColor = System.Drawing.Color.SkyBlue;
            this.Open.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Open.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.Open, "Open");
            this.Open.Name = "Open";
            this.Open.ReadOnly = true;
            // 
            // tronicKeyPadPanel
            // 
            this.tronicKeyPadPanel.Controls.Add(this.butt0);
            this.tronicKeyPadPanel.Controls.Add(this.butt1);
            this.tronicKeyPadPanel.Controls.Add(this.butt2);
            this.tronicKeyPadPanel.Controls.Add(this.butt3);
            this.tronicKeyPadPanel.Controls.Add(this.butt4);
            this.tronicKeyPadPanel.Controls.Add(this.butt5);
            this.tronicKeyPadPanel.Controls.Add(this.butt6);
            this.tronicKeyPadPanel.Controls.Add(this.butt7);
            this.tronicKeyPadPanel.Controls.Add(this.butt8);
            this.tronicKeyPadPanel.Controls.Add(this.butt9);
            this.tronicKeyPadPanel.Controls.Add(this.butt10);
            this.tronicKeyPadPanel.Controls.Add(this.butt11);
            resources.ApplyResources(this.tronicKeyPadPanel, "tronicKeyPadPanel");
            this.tronicKeyPadPanel.Name = "tronicKeyPadPanel";
            // 
            // butt0
            // 
            this.butt0.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt0, "butt0");
            this.butt0.CausesValidation = false;
            this.butt0.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt0.Name = "butt0";
            this.butt0.UseVisualStyleBackColor = false;
            // 
            // butt1
            // 
            this.butt1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt1, "butt1");
            this.butt1.CausesValidation = false;
            this.butt1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt1.Name = "butt1";
            this.butt1.UseVisualStyleBackColor = false;
            // 
            // butt2
            // 
            this.butt2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt2, "butt2");
            this.butt2.CausesValidation = false;
            this.butt2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt2.Name = "butt2";
            this.butt2.UseVisualStyleBackColor = false;
            // 
            // butt3
            // 
            this.butt3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt3, "butt3");
            this.butt3.CausesValidation = false;
            this.butt3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt3.Name = "butt3";
            this.butt3.UseVisualStyleBackColor = false;
            // 
            // butt4
            // 
            this.butt4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt4, "butt4");
            this.butt4.CausesValidation = false;
            this.butt4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt4.Name = "butt4";
            this.butt4.UseVisualStyleBackColor = false;
            // 
            // butt5
            // 
            this.butt5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt5, "butt5");
            this.butt5.CausesValidation = false;
            this.butt5.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt5.Name = "butt5";
            this.butt5.UseVisualStyleBackColor = false;
            // 
            // butt6
            // 
            this.butt6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt6, "butt6");
            this.butt6.CausesValidation = false;
            this.butt6.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt6.Name = "butt6";
            this.butt6.UseVisualStyleBackColor = false;
            // 
            // butt7
            // 
            this.butt7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt7, "butt7");
            this.butt7.CausesValidation = false;
            this.butt7.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt7.Name = "butt7";
            this.butt7.UseVisualStyleBackColor = false;
            // 
            // butt8
            // 
            this.butt8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt8, "butt8");
            this.butt8.CausesValidation = false;
            this.butt8.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt8.Name = "butt8";
            this.butt8.UseVisualStyleBackColor = false;
            // 
            // butt9
            // 
            this.butt9.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt9, "butt9");
            this.butt9.CausesValidation = false;
            this.butt9.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt9.Name = "butt9";
            this.butt9.UseVisualStyleBackColor = false;
            // 
            // butt10
            // 
            this.butt10.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt10, "butt10");
            this.butt10.CausesValidation = false;
            this.butt10.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt10.Name = "butt10";
            this.butt10.UseVisualStyleBackColor = false;
            // 
            // butt11
            // 
            this.butt11.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.butt11, "butt11");
            this.butt11.CausesValidation = false;
            this.butt11.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.butt11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.butt11.Name = "butt11";
            this.butt11.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // MainScanTimerTick
            // 
            this.MainScanTimerTick.Interval = 500;
            this.MainScanTimerTick.Tick += new System.EventHandler(this.MainScanTimerTick_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "flechD.png");
            this.imageList1.Images.SetKeyName(1, "flechI.png");
            // 
            // timerUserStates
            // 
            this.timerUserStates.Tick += new System.EventHandler(this.TimerUserStates_Tick);
            // 
            // DevButtonsPanel
            // 
            this.DevButtonsPanel.Controls.Add(this.SaveMainButton);
            this.DevButtonsPanel.Controls.Add(this.OpenMainButton);
            this.DevButtonsPanel.Controls.Add(this.pictureBox3);
            this.DevButtonsPanel.Controls.Add(this.pictureBox1);
            this.DevButtonsPanel.Controls.Add(this.ExitButton);
            this.DevButtonsPanel.Controls.Add(this.OpenCloseButton);
            this.DevButtonsPanel.Controls.Add(this.SettingsButton);
            this.DevButtonsPanel.Controls.Add(this.RefreshButton);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex1);
            this.DevButtonsPanel.Controls.Add(this.ConnDevLab);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex2);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex10);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex3);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex9);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex4);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex5);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex8);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex6);
            this.DevButtonsPanel.Controls.Add(this.ButtonValtabex7);
            this.DevButtonsPanel.Controls.Add(this.ButtonBGPanel);
            resources.ApplyResources(this.DevButtonsPanel, "DevButtonsPanel");
            this.DevButtonsPanel.Name = "DevButtonsPanel";
            // 
            // SaveMainButton
            // 
            this.SaveMainButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.SaveMainButton, "SaveMainButton");
            this.SaveMainButton.FlatAppearance.BorderSize = 0;
            this.SaveMainButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.SaveMainButton.Name = "SaveMainButton";
            this.SaveMainButton.UseVisualStyleBackColor = false;
            this.SaveMainButton.Click += new System.EventHandler(this.SaveMainButton_Click);
            // 
            // OpenMainButton
            // 
            this.OpenMainButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.OpenMainButton, "OpenMainButton");
            this.OpenMainButton.FlatAppearance.BorderSize = 0;
            this.OpenMainButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.OpenMainButton.Name = "OpenMainButton";
            this.OpenMainButton.UseVisualStyleBackColor = false;
            this.OpenMainButton.Click += new System.EventHandler(this.OpenMainButton_Click);
            // 
            // timerTronicStates
            // 
            this.timerTronicStates.Tick += new System.EventHandler(this.TimerTronicStates_Tick);
            // 
            // timerMifareStates
            // 
            this.timerMifareStates.Tick += new System.EventHandler(this.TimerMifareStates_Tick);
            // 
            // TProg
            // 
            this.TProg.Interval = 500;
            this.TProg.Tick += new System.EventHandler(this.TProg_Tick);
            // 
            // pictureUser
            // 
            resources.ApplyResources(this.pictureUser, "pictureUser");
            this.pictureUser.Name = "pictureUser";
            this.pictureUser.TabStop = false;
            // 
            // usernameLabel
            // 
            this.usernameLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.usernameLabel, "usernameLabel");
            this.usernameLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.usernameLabel.Name = "usernameLabel";
            // 
            // CiclesProductionTest
            // 
            resources.ApplyResources(this.CiclesProductionTest, "CiclesProductionTest");
            this.CiclesProductionTest.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.CiclesProductionTest.Name = "CiclesProductionTest";
            // 
            // CiclesLabel
            // 
            resources.ApplyResources(this.CiclesLabel, "CiclesLabel");
            this.CiclesLabel.Name = "CiclesLabel";
            // 
            // ActualOperationCicle
            // 
            resources.ApplyResources(this.ActualOperationCicle, "ActualOperationCicle");
            this.ActualOperationCicle.Name = "ActualOperationCicle";
            // 
            // tcpStatusLabel
            // 
            this.tcpStatusLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tcpStatusLabel, "tcpStatusLabel");
            this.tcpStatusLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tcpStatusLabel.Name = "tcpStatusLabel";
            // 
            // tabSysEvLogs
            // 
            this.tabSysEvLogs.Controls.Add(this.sysEvLogsProgressBar);
            this.tabSysEvLogs.Controls.Add(this.btnReadSysEvLog);
            this.tabSysEvLogs.Controls.Add(this.dataGridSysEvLog);
            resources.ApplyResources(this.tabSysEvLogs, "tabSysEvLogs");
            this.tabSysEvLogs.Name = "tabSysEvLogs";
            this.tabSysEvLogs.UseVisualStyleBackColor = true;
            // 
            // sysEvLogsProgressBar
            // 
            this.sysEvLogsProgressBar.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.sysEvLogsProgressBar, "sysEvLogsProgressBar");
            this.sysEvLogsProgressBar.MarqueeAnimationSpeed = 10;
            this.sysEvLogsProgressBar.Name = "sysEvLogsProgressBar";
            this.sysEvLogsProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // btnReadSysEvLog
            // 
            this.btnReadSysEvLog.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnReadSysEvLog.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnReadSysEvLog, "btnReadSysEvLog");
            this.btnReadSysEvLog.Name = "btnReadSysEvLog";
            this.btnReadSysEvLog.TabStop = false;
            this.btnReadSysEvLog.UseVisualStyleBackColor = false;
            this.btnReadSysEvLog.Click += new System.EventHandler(this.btnReadSysEvLog_Click);
            // 
            // dataGridSysEvLog
            //
            this.dataGridSysEvLog.AllowUserToAddRows = false;
            this.dataGridSysEvLog.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridSysEvLog, "dataGridSysEvLog");
            this.dataGridSysEvLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridSysEvLog.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridSysEvLog.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridSysEvLog.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridSysEvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSysEvLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            RowEvent,
            eventID,
            eventDesc,
            eventValStor,
            eventTmstmp});
            this.dataGridSysEvLog.Name = "dataGridSysEvLog";
            this.dataGridSysEvLog.ReadOnly = true;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Bahnschrift Light", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridSysEvLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSysEvLog.RowsDefaultCellStyle = dataGridViewCellStyle3;
            // 
            // RowEvent
            //
            this.RowEvent.FillWeight = 60F;
            resources.ApplyResources(this.RowEvent, "RowEvent");
            this.RowEvent.Name = "RowEvent";
            this.RowEvent.ReadOnly = true;
            // 
            // eventID
            //
            this.eventID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.eventID.FillWeight = 110F;
            resources.ApplyResources(this.eventID, "eventID");
            this.eventID.Name = "eventID";
            this.eventID.ReadOnly = true;
            // 
            // eventDesc
            //
            this.eventDesc.FillWeight = 300F;
            resources.ApplyResources(this.eventDesc, "eventDesc");
            this.eventDesc.Name = "eventDesc";
            this.eventDesc.ReadOnly = true;
            // 
            // eventValStor
            //
            resources.ApplyResources(this.eventValStor, "eventValStor");
            this.eventValStor.Name = "eventValStor";
            this.eventValStor.ReadOnly = true;
            // 
            // eventTmstmp
            //
            resources.ApplyResources(this.eventTmstmp, "eventTmstmp");
            this.eventTmstmp.Name = "eventTmstmp";
            this.eventTmstmp.ReadOnly = true;
            // 
            // tabProductionUids
            // 
            this.tabProductionUids.Controls.Add(this.applyUIDbdd);
            this.tabProductionUids.Controls.Add(this.OFrescueValue);
            this.tabProductionUids.Controls.Add(this.searchBDD);
            this.tabProductionUids.Controls.Add(this.btn_assign_mng);
            this.tabProductionUids.Controls.Add(this.btn_assign_mst);
            this.tabProductionUids.Controls.Add(this.btn_assign_usr);
            this.tabProductionUids.Controls.Add(this.uidTableControl);
            resources.ApplyResources(this.tabProductionUids, "tabProductionUids");
            this.tabProductionUids.Name = "tabProductionUids";
            this.tabProductionUids.UseVisualStyleBackColor = true;
            // 
            // applyUIDbdd
            //
            this.applyUIDbdd.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.applyUIDbdd.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.applyUIDbdd, "applyUIDbdd");
            this.applyUIDbdd.Name = "applyUIDbdd";
            this.applyUIDbdd.TabStop = false;
            this.applyUIDbdd.UseVisualStyleBackColor = false;
            this.applyUIDbdd.Click += new System.EventHandler(this.applyUIDbdd_Click);
            // 
            // OFrescueValue
            //
            resources.ApplyResources(this.OFrescueValue, "OFrescueValue");
            this.OFrescueValue.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.OFrescueValue.Name = "OFrescueValue";
            this.OFrescueValue.KeyDown += new KeyEventHandler(OFrescueValue_KeyDown);
            // 
            // searchBDD
            //
            this.searchBDD.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.searchBDD.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.searchBDD, "searchBDD");
            this.searchBDD.Name = "searchBDD";
            this.searchBDD.TabStop = false;
            this.searchBDD.UseVisualStyleBackColor = false;
            this.searchBDD.Click += new System.EventHandler(this.searchBDD_Click);
            // 
            // btn_assign_mng
            //
            this.btn_assign_mng.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_assign_mng.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_assign_mng, "btn_assign_mng");
            this.btn_assign_mng.Name = "btn_assign_mng";
            this.btn_assign_mng.TabStop = false;
            this.btn_assign_mng.UseVisualStyleBackColor = false;
            this.btn_assign_mng.Click += new System.EventHandler(this.btn_assign_mng_Click);
            // 
            // btn_assign_mst
            //
            this.btn_assign_mst.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_assign_mst.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_assign_mst, "btn_assign_mst");
            this.btn_assign_mst.Name = "btn_assign_mst";
            this.btn_assign_mst.TabStop = false;
            this.btn_assign_mst.UseVisualStyleBackColor = false;
            this.btn_assign_mst.Click += new System.EventHandler(this.btn_assign_mst_Click);
            // 
            // btn_assign_usr
            //
            this.btn_assign_usr.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btn_assign_usr.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btn_assign_usr, "btn_assign_usr");
            this.btn_assign_usr.Name = "btn_assign_usr";
            this.btn_assign_usr.TabStop = false;
            this.btn_assign_usr.UseVisualStyleBackColor = false;
            this.btn_assign_usr.Click += new System.EventHandler(this.btn_assign_usr_Click);
            // 
            // uidTableControl
            //
            this.uidTableControl.AllowUserToAddRows = true;
            this.uidTableControl.AllowUserToResizeColumns = false;
            this.uidTableControl.AllowUserToResizeRows = false;
            this.uidTableControl.BackgroundColor = System.Drawing.SystemColors.Window;
            this.uidTableControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.uidTableControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            resources.ApplyResources(this.uidTableControl, "uidTableControl");
            this.uidTableControl.Name = "uidTableControl";
            this.uidTableControl.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.uidTableControl_UserDeletedRow);
            this.uidTableControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uidTableControl_KeyDown);
            // 
            // dataGridViewTextBoxColumn4
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn5
            //
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tabFirmUpdate
            // 
            this.tabFirmUpdate.Controls.Add(this.chart1);
            this.tabFirmUpdate.Controls.Add(this.eepromPacketsLabel);
            this.tabFirmUpdate.Controls.Add(this.flashPacketsLabel);
            this.tabFirmUpdate.Controls.Add(this.EepromPercentLabel);
            this.tabFirmUpdate.Controls.Add(this.FlashPercentLabel);
            this.tabFirmUpdate.Controls.Add(this.EepromFileLabel);
            this.tabFirmUpdate.Controls.Add(this.FlashFileLabel);
            this.tabFirmUpdate.Controls.Add(this.FlashButton);
            this.tabFirmUpdate.Controls.Add(this.FirmUpgdCancelButton);
            this.tabFirmUpdate.Controls.Add(this.FirmUpgdProgramButton);
            this.tabFirmUpdate.Controls.Add(this.FlashBar);
            this.tabFirmUpdate.Controls.Add(this.EepromBar);
            this.tabFirmUpdate.Controls.Add(this.EepromCheck);
            this.tabFirmUpdate.Controls.Add(this.EepromPath);
            this.tabFirmUpdate.Controls.Add(this.FlashPath);
            this.tabFirmUpdate.Controls.Add(this.FlashCheck);
            this.tabFirmUpdate.Controls.Add(this.EepromButton);
            resources.ApplyResources(this.tabFirmUpdate, "tabFirmUpdate");
            this.tabFirmUpdate.Name = "tabFirmUpdate";
            this.tabFirmUpdate.UseVisualStyleBackColor = true;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsVisibleInLegend = false;
            series1.Name = "times";
            this.chart1.Series.Add(series1);
            // 
            // eepromPacketsLabel
            // 
            resources.ApplyResources(this.eepromPacketsLabel, "eepromPacketsLabel");
            this.eepromPacketsLabel.Name = "eepromPacketsLabel";
            // 
            // flashPacketsLabel
            // 
            resources.ApplyResources(this.flashPacketsLabel, "flashPacketsLabel");
            this.flashPacketsLabel.Name = "flashPacketsLabel";
            // 
            // EepromPercentLabel
            // 
            resources.ApplyResources(this.EepromPercentLabel, "EepromPercentLabel");
            this.EepromPercentLabel.Name = "EepromPercentLabel";
            // 
            // FlashPercentLabel
            // 
            resources.ApplyResources(this.FlashPercentLabel, "FlashPercentLabel");
            this.FlashPercentLabel.Name = "FlashPercentLabel";
            // 
            // EepromFileLabel
            // 
            resources.ApplyResources(this.EepromFileLabel, "EepromFileLabel");
            this.EepromFileLabel.Name = "EepromFileLabel";
            // 
            // FlashFileLabel
            // 
            resources.ApplyResources(this.FlashFileLabel, "FlashFileLabel");
            this.FlashFileLabel.Name = "FlashFileLabel";
            // 
            // FlashButton
            // 
            this.FlashButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.FlashButton, "FlashButton");
            this.FlashButton.FlatAppearance.BorderSize = 0;
            this.FlashButton.Name = "FlashButton";
            this.FlashButton.UseVisualStyleBackColor = false;
            this.FlashButton.Click += new System.EventHandler(this.FlashButton_Click);
            // 
            // FirmUpgdCancelButton
            // 
            this.FirmUpgdCancelButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.FirmUpgdCancelButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.FirmUpgdCancelButton, "FirmUpgdCancelButton");
            this.FirmUpgdCancelButton.Name = "FirmUpgdCancelButton";
            this.FirmUpgdCancelButton.TabStop = false;
            this.FirmUpgdCancelButton.UseVisualStyleBackColor = false;
            this.FirmUpgdCancelButton.Click += new System.EventHandler(this.FirmUpgdCancelButton_Click);
            // 
            // FirmUpgdProgramButton
            // 
            this.FirmUpgdProgramButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.FirmUpgdProgramButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.FirmUpgdProgramButton, "FirmUpgdProgramButton");
            this.FirmUpgdProgramButton.Name = "FirmUpgdProgramButton";
            this.FirmUpgdProgramButton.TabStop = false;
            this.FirmUpgdProgramButton.UseVisualStyleBackColor = false;
            this.FirmUpgdProgramButton.Click += new System.EventHandler(this.FirmUpgdProgramButton_Click);
            // 
            // FlashBar
            // 
            resources.ApplyResources(this.FlashBar, "FlashBar");
            this.FlashBar.Name = "FlashBar";
            // 
            // EepromBar
            // 
            resources.ApplyResources(this.EepromBar, "EepromBar");
            this.EepromBar.Name = "EepromBar";
            // 
            // EepromCheck
            // 
            resources.ApplyResources(this.EepromCheck, "EepromCheck");
            this.EepromCheck.Name = "EepromCheck";
            this.EepromCheck.UseVisualStyleBackColor = true;
            // 
            // EepromPath
            // 
            resources.ApplyResources(this.EepromPath, "EepromPath");
            this.EepromPath.Name = "EepromPath";
            // 
            // FlashPath
            // 
            resources.ApplyResources(this.FlashPath, "FlashPath");
            this.FlashPath.Name = "FlashPath";
            // 
            // FlashCheck
            // 
            resources.ApplyResources(this.FlashCheck, "FlashCheck");
            this.FlashCheck.Name = "FlashCheck";
            this.FlashCheck.UseVisualStyleBackColor = true;
            // 
            // EepromButton
            // 
            this.EepromButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.EepromButton, "EepromButton");
            this.EepromButton.FlatAppearance.BorderSize = 0;
            this.EepromButton.Name = "EepromButton";
            this.EepromButton.UseVisualStyleBackColor = false;
            this.EepromButton.Click += new System.EventHandler(this.EepromButton_Click);
            // 
            // tabProductionRegister
            // 
            this.tabProductionRegister.Controls.Add(this.label9);
            this.tabProductionRegister.Controls.Add(this.label8);
            this.tabProductionRegister.Controls.Add(this.WriteTimeLabel);
            this.tabProductionRegister.Controls.Add(this.ReadTimeLabel);
            this.tabProductionRegister.Controls.Add(this.AddKeyButton);
            this.tabProductionRegister.Controls.Add(this.DeleteKeyButton);
            this.tabProductionRegister.Controls.Add(this.tableKeys);
            this.tabProductionRegister.Controls.Add(this.statusSectors);
            this.tabProductionRegister.Controls.Add(this.progressBarSectors);
            this.tabProductionRegister.Controls.Add(this.SectorTable);
            this.tabProductionRegister.Controls.Add(this.DeleteAllSectorsButton);
            this.tabProductionRegister.Controls.Add(this.WriteSectorsButton);
            this.tabProductionRegister.Controls.Add(this.ReadSectorsButton);
            resources.ApplyResources(this.tabProductionRegister, "tabProductionRegister");
            this.tabProductionRegister.Name = "tabProductionRegister";
            this.tabProductionRegister.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // WriteTimeLabel
            // 
            resources.ApplyResources(this.WriteTimeLabel, "WriteTimeLabel");
            this.WriteTimeLabel.Name = "WriteTimeLabel";
            // 
            // ReadTimeLabel
            // 
            resources.ApplyResources(this.ReadTimeLabel, "ReadTimeLabel");
            this.ReadTimeLabel.Name = "ReadTimeLabel";
            // 
            // AddKeyButton
            // 
            this.AddKeyButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.AddKeyButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.AddKeyButton, "AddKeyButton");
            this.AddKeyButton.Name = "AddKeyButton";
            this.AddKeyButton.TabStop = false;
            this.AddKeyButton.UseVisualStyleBackColor = false;
            this.AddKeyButton.Click += new System.EventHandler(this.AddKeyButton_Click);
            // 
            // DeleteKeyButton
            // 
            this.DeleteKeyButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.DeleteKeyButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.DeleteKeyButton, "DeleteKeyButton");
            this.DeleteKeyButton.Name = "DeleteKeyButton";
            this.DeleteKeyButton.TabStop = false;
            this.DeleteKeyButton.UseVisualStyleBackColor = false;
            this.DeleteKeyButton.Click += new System.EventHandler(this.DeleteKeyButton_Click);
            // 
            // tableKeys
            //
            this.tableKeys.AllowUserToAddRows = false;
            this.tableKeys.AllowUserToDeleteRows = false;
            this.tableKeys.BackgroundColor = System.Drawing.SystemColors.Window;
            this.tableKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Keys});
            resources.ApplyResources(this.tableKeys, "tableKeys");
            this.tableKeys.MultiSelect = false;
            this.tableKeys.Name = "tableKeys";
            this.tableKeys.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.TableKeys_CellEndEdit);
            // 
            // Keys
            //
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Keys.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Keys, "Keys");
            this.Keys.MaxInputLength = 12;
            this.Keys.Name = "Keys";
            // 
            // statusSectors
            // 
            resources.ApplyResources(this.statusSectors, "statusSectors");
            this.statusSectors.Name = "statusSectors";
            // 
            // progressBarSectors
            //
            resources.ApplyResources(this.progressBarSectors, "progressBarSectors");
            this.progressBarSectors.Name = "progressBarSectors";
            // 
            // SectorTable
            // 
            this.SectorTable.AllowUserToAddRows = false;
            this.SectorTable.AllowUserToDeleteRows = false;
            this.SectorTable.BackgroundColor = System.Drawing.SystemColors.Window;
            this.SectorTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SectorTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            resources.ApplyResources(this.SectorTable, "SectorTable");
            this.SectorTable.Name = "SectorTable";
            this.SectorTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            //
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // DeleteAllSectorsButton
            // 
            this.DeleteAllSectorsButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.DeleteAllSectorsButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.DeleteAllSectorsButton, "DeleteAllSectorsButton");
            this.DeleteAllSectorsButton.Name = "DeleteAllSectorsButton";
            this.DeleteAllSectorsButton.TabStop = false;
            this.DeleteAllSectorsButton.UseVisualStyleBackColor = false;
            this.DeleteAllSectorsButton.Click += new System.EventHandler(this.DeleteAllSectorsButton_Click);
            // 
            // WriteSectorsButton
            // 
            this.WriteSectorsButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.WriteSectorsButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.WriteSectorsButton, "WriteSectorsButton");
            this.WriteSectorsButton.Name = "WriteSectorsButton";
            this.WriteSectorsButton.TabStop = false;
            this.WriteSectorsButton.UseVisualStyleBackColor = false;
            this.WriteSectorsButton.Click += new System.EventHandler(this.WriteSectorsButton_Click);
            // 
            // ReadSectorsButton
            // 
            this.ReadSectorsButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ReadSectorsButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ReadSectorsButton, "ReadSectorsButton");
            this.ReadSectorsButton.Name = "ReadSectorsButton";
            this.ReadSectorsButton.TabStop = false;
            this.ReadSectorsButton.UseVisualStyleBackColor = false;
            this.ReadSectorsButton.Click += new System.EventHandler(this.ReadSectorsButton_Click);
            // 
            // tabTagReader
            // 
            this.tabTagReader.Controls.Add(this.tagMifSectorSelector);
            this.tabTagReader.Controls.Add(this.tagMifSectorLabel);
            this.tabTagReader.Controls.Add(this.ActivationTime);
            this.tabTagReader.Controls.Add(this.ExpirationTime);
            this.tabTagReader.Controls.Add(this.LockerType);
            this.tabTagReader.Controls.Add(this.LockerTypeLabel);
            this.tabTagReader.Controls.Add(this.Timed);
            this.tabTagReader.Controls.Add(this.ExpirationDateLabel);
            this.tabTagReader.Controls.Add(this.ExpirationDate);
            this.tabTagReader.Controls.Add(this.ActivationDateLabel);
            this.tabTagReader.Controls.Add(this.ActivationDate);
            this.tabTagReader.Controls.Add(this.NumberLabelCard);
            this.tabTagReader.Controls.Add(this.NumberCard);
            this.tabTagReader.Controls.Add(this.LockState);
            this.tabTagReader.Controls.Add(this.IDOFCard);
            this.tabTagReader.Controls.Add(this.UID);
            this.tabTagReader.Controls.Add(this.BatteryLabel);
            this.tabTagReader.Controls.Add(this.Battery);
            this.tabTagReader.Controls.Add(this.Type);
            this.tabTagReader.Controls.Add(this.TypeLabel);
            this.tabTagReader.Controls.Add(this.LockStateLabel);
            this.tabTagReader.Controls.Add(this.IDOFLabelCard);
            this.tabTagReader.Controls.Add(this.UIDLabel);
            this.tabTagReader.Controls.Add(this.cardPictureBox);
            resources.ApplyResources(this.tabTagReader, "tabTagReader");
            this.tabTagReader.Name = "tabTagReader";
            this.tabTagReader.UseVisualStyleBackColor = true;
            // 
            // tagMifSectorSelector
            // 
            resources.ApplyResources(this.tagMifSectorSelector, "tagMifSectorSelector");
            this.tagMifSectorSelector.Name = "tagMifSectorSelector";
            this.tagMifSectorSelector.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.tagMifSectorSelector.ValueChanged += new System.EventHandler(this.mifareSectorSelector_ValueChanged);
            // 
            // tagMifSectorLabel
            // 
            resources.ApplyResources(this.tagMifSectorLabel, "tagMifSectorLabel");
            this.tagMifSectorLabel.Name = "tagMifSectorLabel";
            // 
            // ActivationTime
            // 
            resources.ApplyResources(this.ActivationTime, "ActivationTime");
            this.ActivationTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ActivationTime.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.ActivationTime.Name = "ActivationTime";
            this.ActivationTime.ShowUpDown = true;
            // 
            // ExpirationTime
            // 
            resources.ApplyResources(this.ExpirationTime, "ExpirationTime");
            this.ExpirationTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ExpirationTime.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.ExpirationTime.Name = "ExpirationTime";
            this.ExpirationTime.ShowUpDown = true;
            // 
            // LockerType
            // 
            this.LockerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.LockerType, "LockerType");
            this.LockerType.FormattingEnabled = true;
            this.LockerType.Name = "LockerType";
            // 
            // LockerTypeLabel
            // 
            resources.ApplyResources(this.LockerTypeLabel, "LockerTypeLabel");
            this.LockerTypeLabel.Name = "LockerTypeLabel";
            // 
            // Timed
            // 
            resources.ApplyResources(this.Timed, "Timed");
            this.Timed.Name = "Timed";
            this.Timed.UseVisualStyleBackColor = true;
            this.Timed.CheckedChanged += new System.EventHandler(this.Timed_CheckedChanged);
            // 
            // ExpirationDateLabel
            // 
            resources.ApplyResources(this.ExpirationDateLabel, "ExpirationDateLabel");
            this.ExpirationDateLabel.Name = "ExpirationDateLabel";
            // 
            // ExpirationDate
            // 
            resources.ApplyResources(this.ExpirationDate, "ExpirationDate");
            this.ExpirationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ExpirationDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.ExpirationDate.Name = "ExpirationDate";
            // 
            // ActivationDateLabel
            // 
            resources.ApplyResources(this.ActivationDateLabel, "ActivationDateLabel");
            this.ActivationDateLabel.Name = "ActivationDateLabel";
            // 
            // ActivationDate
            // 
            resources.ApplyResources(this.ActivationDate, "ActivationDate");
            this.ActivationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ActivationDate.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.ActivationDate.Name = "ActivationDate";
            // 
            // NumberLabelCard
            // 
            this.NumberLabelCard.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.NumberLabelCard, "NumberLabelCard");
            this.NumberLabelCard.Name = "NumberLabelCard";
            // 
            // NumberCard
            // 
            this.NumberCard.BackColor = System.Drawing.SystemColors.Control;
            this.NumberCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.NumberCard, "NumberCard");
            this.NumberCard.Name = "NumberCard";
            this.NumberCard.ReadOnly = true;
            // 
            // LockState
            // 
            this.LockState.BackColor = System.Drawing.SystemColors.Control;
            this.LockState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LockState.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.LockState, "LockState");
            this.LockState.Name = "LockState";
            this.LockState.ReadOnly = true;
            // 
            // IDOFCard
            // 
            this.IDOFCard.BackColor = System.Drawing.SystemColors.Control;
            this.IDOFCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.IDOFCard, "IDOFCard");
            this.IDOFCard.Name = "IDOFCard";
            this.IDOFCard.KeyDown += new KeyEventHandler(IDOFCard_KeyDown);
            this.IDOFCard.KeyPress += new KeyPressEventHandler(IDOFCard_KeyPress);
            // 
            // UID
            // 
            this.UID.BackColor = System.Drawing.SystemColors.Control;
            this.UID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UID.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.UID, "UID");
            this.UID.Name = "UID";
            this.UID.ReadOnly = true;
            // 
            // BatteryLabel
            // 
            this.BatteryLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.BatteryLabel, "BatteryLabel");
            this.BatteryLabel.Name = "BatteryLabel";
            // 
            // Battery
            // 
            resources.ApplyResources(this.Battery, "Battery");
            this.Battery.MarqueeAnimationSpeed = 10;
            this.Battery.Name = "Battery";
            // 
            // Type
            //
            this.Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Type, "Type");
            this.Type.FormattingEnabled = true;
            this.Type.Name = "Type";
            this.Type.SelectedIndexChanged += new System.EventHandler(this.Type_SelectedIndexChanged);
            // 
            // TypeLabel
            // 
            resources.ApplyResources(this.TypeLabel, "TypeLabel");
            this.TypeLabel.Name = "TypeLabel";
            // 
            // LockStateLabel
            // 
            this.LockStateLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.LockStateLabel, "LockStateLabel");
            this.LockStateLabel.Name = "LockStateLabel";
            // 
            // IDOFLabelCard
            // 
            this.IDOFLabelCard.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.IDOFLabelCard, "IDOFLabelCard");
            this.IDOFLabelCard.Name = "IDOFLabelCard";
            // 
            // UIDLabel
            // 
            this.UIDLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.UIDLabel, "UIDLabel");
            this.UIDLabel.Name = "UIDLabel";
            // 
            // cardPictureBox
            // 
            resources.ApplyResources(this.cardPictureBox, "cardPictureBox");
            this.cardPictureBox.Name = "cardPictureBox";
            this.cardPictureBox.TabStop = false;
            // 
            // tabAutoOpen
            // 
            this.tabAutoOpen.BackColor = System.Drawing.Color.White;
            this.tabAutoOpen.Controls.Add(this.textBox3);
            this.tabAutoOpen.Controls.Add(this.textBox1);
            this.tabAutoOpen.Controls.Add(this.DuringMinuteUser);
            this.tabAutoOpen.Controls.Add(this.DuringHourUser);
            this.tabAutoOpen.Controls.Add(this.OpeningTimeClockMinuteUser);
            this.tabAutoOpen.Controls.Add(this.OpeningTimeClockHourUser);
            this.tabAutoOpen.Controls.Add(this.AutoOpenPB);
            this.tabAutoOpen.Controls.Add(this.OpeningTypeLabelUser);
            this.tabAutoOpen.Controls.Add(this.OpeningTypeUser);
            this.tabAutoOpen.Controls.Add(this.OpeningDayLabelUser);
            this.tabAutoOpen.Controls.Add(this.DuringLabelUser);
            this.tabAutoOpen.Controls.Add(this.AutoOpeningLabelUser);
            this.tabAutoOpen.Controls.Add(this.OpeningTimeLabelUser);
            this.tabAutoOpen.Controls.Add(this.OpeningDayUser);
            this.tabAutoOpen.Controls.Add(this.AutoOpeningUser);
            resources.ApplyResources(this.tabAutoOpen, "tabAutoOpen");
            this.tabAutoOpen.Name = "tabAutoOpen";
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // DuringMinuteUser
            // 
            resources.ApplyResources(this.DuringMinuteUser, "DuringMinuteUser");
            this.DuringMinuteUser.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.DuringMinuteUser.Name = "DuringMinuteUser";
            // 
            // DuringHourUser
            // 
            resources.ApplyResources(this.DuringHourUser, "DuringHourUser");
            this.DuringHourUser.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.DuringHourUser.Name = "DuringHourUser";
            this.DuringHourUser.ValueChanged += new System.EventHandler(this.DuringHourUser_ValueChanged);
            // 
            // OpeningTimeClockMinuteUser
            // 
            resources.ApplyResources(this.OpeningTimeClockMinuteUser, "OpeningTimeClockMinuteUser");
            this.OpeningTimeClockMinuteUser.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.OpeningTimeClockMinuteUser.Name = "OpeningTimeClockMinuteUser";
            // 
            // OpeningTimeClockHourUser
            // 
            resources.ApplyResources(this.OpeningTimeClockHourUser, "OpeningTimeClockHourUser");
            this.OpeningTimeClockHourUser.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.OpeningTimeClockHourUser.Name = "OpeningTimeClockHourUser";
            // 
            // AutoOpenPB
            // 
            resources.ApplyResources(this.AutoOpenPB, "AutoOpenPB");
            this.AutoOpenPB.Name = "AutoOpenPB";
            this.AutoOpenPB.TabStop = false;
            // 
            // OpeningTypeLabelUser
            // 
            this.OpeningTypeLabelUser.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningTypeLabelUser, "OpeningTypeLabelUser");
            this.OpeningTypeLabelUser.Name = "OpeningTypeLabelUser";
            // 
            // OpeningTypeUser
            // 
            this.OpeningTypeUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.OpeningTypeUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.OpeningTypeUser, "OpeningTypeUser");
            this.OpeningTypeUser.FormattingEnabled = true;
            this.OpeningTypeUser.Items.AddRange(new object[] {
            resources.GetString("OpeningTypeUser.Items"),
            resources.GetString("OpeningTypeUser.Items1")});
            this.OpeningTypeUser.Name = "OpeningTypeUser";
            this.OpeningTypeUser.SelectedIndexChanged += new System.EventHandler(this.OpeningType_SelectedIndexChanged);
            // 
            // OpeningDayLabelUser
            // 
            this.OpeningDayLabelUser.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.OpeningDayLabelUser, "OpeningDayLabelUser");
            this.OpeningDayLabelUser.Name = "OpeningDayLabelUser";
            // 
            // DuringLabelUser
            // 
            this.DuringLabelUser.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DuringLabelUser, "DuringLabelUser");
            this.DuringLabelUser.Name = "DuringLabelUser";
        }

        #endregion
    }
}
