namespace BelviDor {
public partial class MainPanel : System.Windows.Forms.Form {
#region Designer generated code

void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPanel));
    this.HeaderImageBox = new System.Windows.Forms.PictureBox();
    this.ValtabexLogo = new System.Windows.Forms.PictureBox();
    this.ButtonBGPanel = new System.Windows.Forms.PictureBox();
    this.ExitButton = new System.Windows.Forms.Button();
    this.SettingsButton = new System.Windows.Forms.Button();
    this.ChangeUserButton = new System.Windows.Forms.Button();
    this.RefreshButton = new System.Windows.Forms.Button();
    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
    this.tagListButtonMIF = new System.Windows.Forms.Button();
    this.ButtonValtabex7 = new System.Windows.Forms.Button();
    this.OpenCloseButton = new System.Windows.Forms.Button();
    this.ButtonValtabex1 = new System.Windows.Forms.Button();
    this.ButtonValtabex2 = new System.Windows.Forms.Button();
    this.ButtonValtabex4 = new System.Windows.Forms.Button();
    this.ButtonValtabex3 = new System.Windows.Forms.Button();
    this.ButtonValtabex8 = new System.Windows.Forms.Button();
    this.ButtonValtabex6 = new System.Windows.Forms.Button();
    this.ButtonValtabex5 = new System.Windows.Forms.Button();
    this.ButtonValtabex9 = new System.Windows.Forms.Button();
    this.ButtonValtabex10 = new System.Windows.Forms.Button();
    this.ConnDevLab = new System.Windows.Forms.Label();
    this.pictureBox3 = new System.Windows.Forms.PictureBox();
    this.listBox1 = new System.Windows.Forms.ListBox();
    this.panel1 = new System.Windows.Forms.Panel();
    this.ASSIGNEDTAGSLabel = new System.Windows.Forms.Label();
    this.MasterLabel = new System.Windows.Forms.Label();
    this.ManagementLabel = new System.Windows.Forms.Label();
    this.UserLabel = new System.Windows.Forms.Label();
    this.Management = new System.Windows.Forms.TextBox();
    this.User = new System.Windows.Forms.ComboBox();
    this.Master = new System.Windows.Forms.ComboBox();
    this.ExtraInfoLabel = new System.Windows.Forms.Label();
    this.ExtraInfo = new System.Windows.Forms.TextBox();
    this.Check = new System.Windows.Forms.TextBox();
    this.StartButton = new System.Windows.Forms.Button();
    this.LoadProductionFileButton = new System.Windows.Forms.Button();
    this.Open2 = new System.Windows.Forms.TextBox();
    this.Close = new System.Windows.Forms.TextBox();
    this.SetClock = new System.Windows.Forms.TextBox();
    this.Configure = new System.Windows.Forms.TextBox();
    this.Firm = new System.Windows.Forms.TextBox();
    this.FirmwarePTLabel = new System.Windows.Forms.Label();
    this.IdentifierPTLabel = new System.Windows.Forms.Label();
    this.IdentifierPT = new System.Windows.Forms.TextBox();
    this.FirmwarePT = new System.Windows.Forms.TextBox();
    this.scanningLabel = new System.Windows.Forms.Label();
    this.OL = new System.Windows.Forms.TextBox();
    this.progressProdTest = new System.Windows.Forms.ProgressBar();
    this.ProductionTestPanel = new System.Windows.Forms.Panel();
    this.LoadProductionFileFromBarcode = new System.Windows.Forms.Button();
    this.selectLabelLabel = new System.Windows.Forms.Label();
    this.labelSelector = new System.Windows.Forms.ComboBox();
    this.productionUIDPanel = new System.Windows.Forms.Panel();
    this.dropUsrUID = new System.Windows.Forms.ComboBox();
    this.dropMstUID = new System.Windows.Forms.ComboBox();
    this.dropMngUID = new System.Windows.Forms.ComboBox();
    this.uidUsrLabel = new System.Windows.Forms.Label();
    this.uidMstLabel = new System.Windows.Forms.Label();
    this.uidMngLabel = new System.Windows.Forms.Label();
    this.Open = new System.Windows.Forms.TextBox();
    this.tronicKeyPadPanel = new System.Windows.Forms.Panel();
    this.butt0 = new System.Windows.Forms.Button();
    this.butt1 = new System.Windows.Forms.Button();
    this.butt2 = new System.Windows.Forms.Button();
    this.butt3 = new System.Windows.Forms.Button();
    this.butt4 = new System.Windows.Forms.Button();
    this.butt5 = new System.Windows.Forms.Button();
    this.butt6 = new System.Windows.Forms.Button();
    this.butt7 = new System.Windows.Forms.Button();
    this.butt8 = new System.Windows.Forms.Button();
    this.butt9 = new System.Windows.Forms.Button();
    this.butt10 = new System.Windows.Forms.Button();
    this.butt11 = new System.Windows.Forms.Button();
    this.pictureBox1 = new System.Windows.Forms.PictureBox();
    this.MainScanTimerTick = new System.Windows.Forms.Timer(this.components);
    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
    this.timerUserStates = new System.Windows.Forms.Timer(this.components);
    this.DevButtonsPanel = new System.Windows.Forms.Panel();
    this.SaveMainButton = new System.Windows.Forms.Button();
    this.OpenMainButton = new System.Windows.Forms.Button();
    this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
    this.timerTronicStates = new System.Windows.Forms.Timer(this.components);
    this.timerMifareStates = new System.Windows.Forms.Timer(this.components);
    this.TProg = new System.Windows.Forms.Timer(this.components);
    this.pictureUser = new System.Windows.Forms.PictureBox();
    this.usernameLabel = new System.Windows.Forms.Label();
    this.timerTronicButtTest = new System.Windows.Forms.Timer(this.components);
    this.CiclesProductionTest = new System.Windows.Forms.NumericUpDown();
    this.CiclesLabel = new System.Windows.Forms.Label();
    this.ActualOperationCicle = new System.Windows.Forms.Label();
    this.tcpStatusLabel = new System.Windows.Forms.Label();
    this.tabSysEvLogs = new System.Windows.Forms.TabPage();
    this.sysEvLogsProgressBar = new System.Windows.Forms.ProgressBar();
    this.btnReadSysEvLog = new System.Windows.Forms.Button();
    this.dataGridSysEvLog = new System.Windows.Forms.DataGridView();
    this.RowEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.eventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.eventDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.eventValStor = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.eventTmstmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.tabProductionUids = new System.Windows.Forms.TabPage();
    this.applyUIDbdd = new System.Windows.Forms.Button();
    this.OFrescueValue = new System.Windows.Forms.NumericUpDown();
    this.searchBDD = new System.Windows.Forms.Button();
    this.btn_assign_mng = new System.Windows.Forms.Button();
    this.btn_assign_mst = new System.Windows.Forms.Button();
    this.btn_assign_usr = new System.Windows.Forms.Button();
    this.uidTableControl = new System.Windows.Forms.DataGridView();
    this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.tabFirmUpdate = new System.Windows.Forms.TabPage();
    this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
    this.eepromPacketsLabel = new System.Windows.Forms.Label();
    this.flashPacketsLabel = new System.Windows.Forms.Label();
    this.EepromPercentLabel = new System.Windows.Forms.Label();
    this.FlashPercentLabel = new System.Windows.Forms.Label();
    this.EepromFileLabel = new System.Windows.Forms.Label();
    this.FlashFileLabel = new System.Windows.Forms.Label();
    this.FlashButton = new System.Windows.Forms.Button();
    this.FirmUpgdCancelButton = new System.Windows.Forms.Button();
    this.FirmUpgdProgramButton = new System.Windows.Forms.Button();
    this.FlashBar = new System.Windows.Forms.ProgressBar();
    this.EepromBar = new System.Windows.Forms.ProgressBar();
    this.EepromCheck = new System.Windows.Forms.CheckBox();
    this.EepromPath = new System.Windows.Forms.TextBox();
    this.FlashPath = new System.Windows.Forms.TextBox();
    this.FlashCheck = new System.Windows.Forms.CheckBox();
    this.EepromButton = new System.Windows.Forms.Button();
    this.tabProductionRegister = new System.Windows.Forms.TabPage();
    this.label9 = new System.Windows.Forms.Label();
    this.label8 = new System.Windows.Forms.Label();
    this.WriteTimeLabel = new System.Windows.Forms.Label();
    this.ReadTimeLabel = new System.Windows.Forms.Label();
    this.AddKeyButton = new System.Windows.Forms.Button();
    this.DeleteKeyButton = new System.Windows.Forms.Button();
    this.tableKeys = new System.Windows.Forms.DataGridView();
    this.Keys = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.statusSectors = new System.Windows.Forms.Label();
    this.progressBarSectors = new System.Windows.Forms.ProgressBar();
    this.SectorTable = new System.Windows.Forms.DataGridView();
    this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.DeleteAllSectorsButton = new System.Windows.Forms.Button();
    this.WriteSectorsButton = new System.Windows.Forms.Button();
    this.ReadSectorsButton = new System.Windows.Forms.Button();
    this.tabTagReader = new System.Windows.Forms.TabPage();
    this.tagMifSectorSelector = new System.Windows.Forms.NumericUpDown();
    this.tagMifSectorLabel = new System.Windows.Forms.Label();
    this.ActivationTime = new System.Windows.Forms.DateTimePicker();
    this.ExpirationTime = new System.Windows.Forms.DateTimePicker();
    this.LockerType = new System.Windows.Forms.ComboBox();
    this.LockerTypeLabel = new System.Windows.Forms.Label();
    this.Timed = new System.Windows.Forms.CheckBox();
    this.ExpirationDateLabel = new System.Windows.Forms.Label();
    this.ExpirationDate = new System.Windows.Forms.DateTimePicker();
    this.ActivationDateLabel = new System.Windows.Forms.Label();
    this.ActivationDate = new System.Windows.Forms.DateTimePicker();
    this.NumberLabelCard = new System.Windows.Forms.Label();
    this.NumberCard = new System.Windows.Forms.TextBox();
    this.LockState = new System.Windows.Forms.TextBox();
    this.IDOFCard = new System.Windows.Forms.TextBox();
    this.UID = new System.Windows.Forms.TextBox();
    this.BatteryLabel = new System.Windows.Forms.Label();
    this.Battery = new System.Windows.Forms.ProgressBar();
    this.Type = new System.Windows.Forms.ComboBox();
    this.TypeLabel = new System.Windows.Forms.Label();
    this.LockStateLabel = new System.Windows.Forms.Label();
    this.IDOFLabelCard = new System.Windows.Forms.Label();
    this.UIDLabel = new System.Windows.Forms.Label();
    this.cardPictureBox = new System.Windows.Forms.PictureBox();
    this.tabAutoOpen = new System.Windows.Forms.TabPage();
    this.textBox3 = new System.Windows.Forms.TextBox();
    this.textBox1 = new System.Windows.Forms.TextBox();
    this.DuringMinuteUser = new System.Windows.Forms.NumericUpDown();
    this.DuringHourUser = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeClockMinuteUser = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeClockHourUser = new System.Windows.Forms.NumericUpDown();
    this.AutoOpenPB = new System.Windows.Forms.PictureBox();
    this.OpeningTypeLabelUser = new System.Windows.Forms.Label();
    this.OpeningTypeUser = new System.Windows.Forms.ComboBox();
    this.OpeningDayLabelUser = new System.Windows.Forms.Label();
    this.DuringLabelUser = new System.Windows.Forms.Label();
    this.AutoOpeningLabelUser = new System.Windows.Forms.Label();
    this.OpeningTimeLabelUser = new System.Windows.Forms.Label();
    this.OpeningDayUser = new System.Windows.Forms.ComboBox();
    this.AutoOpeningUser = new System.Windows.Forms.ComboBox();
    this.tabConfUser = new System.Windows.Forms.TabPage();
    this.ConfigPB = new System.Windows.Forms.PictureBox();
    this.TagWaitLabelUser = new System.Windows.Forms.Label();
    this.NumberLabelUser = new System.Windows.Forms.Label();
    this.TagWaitUser = new System.Windows.Forms.TextBox();
    this.NumberUser = new System.Windows.Forms.TextBox();
    this.InspectionTimeUser = new System.Windows.Forms.TextBox();
    this.SingleUserCloseUser = new System.Windows.Forms.TextBox();
    this.BlockingUser = new System.Windows.Forms.TextBox();
    this.AttemptErrorsUser = new System.Windows.Forms.TextBox();
    this.TimeZoneUser = new System.Windows.Forms.ComboBox();
    this.TimeZoneLabelUser = new System.Windows.Forms.Label();
    this.ClosedLedLabelUser = new System.Windows.Forms.Label();
    this.ModeLabelUser = new System.Windows.Forms.Label();
    this.AttemptErrorsLabelUser = new System.Windows.Forms.Label();
    this.AcousticSignalLabelUser = new System.Windows.Forms.Label();
    this.InspectionTimeLabelUser = new System.Windows.Forms.Label();
    this.SingleUserCloseLabelUser = new System.Windows.Forms.Label();
    this.BlockingLabelUser = new System.Windows.Forms.Label();
    this.ClosedLedUser = new System.Windows.Forms.ComboBox();
    this.AcousticSignalUser = new System.Windows.Forms.ComboBox();
    this.ModeUser = new System.Windows.Forms.ComboBox();
    this.tabStateUser = new System.Windows.Forms.TabPage();
    this.statePB = new System.Windows.Forms.PictureBox();
    this.MasterCodeUser = new System.Windows.Forms.TextBox();
    this.UserCodeUser = new System.Windows.Forms.TextBox();
    this.LastUIDOperationUser = new System.Windows.Forms.TextBox();
    this.LastOperationUser = new System.Windows.Forms.TextBox();
    this.OperationsUser = new System.Windows.Forms.TextBox();
    this.TimeUser = new System.Windows.Forms.TextBox();
    this.DateUser = new System.Windows.Forms.TextBox();
    this.IdCustomerUser = new System.Windows.Forms.TextBox();
    this.IdConfigurationUser = new System.Windows.Forms.TextBox();
    this.FirmwareUser = new System.Windows.Forms.TextBox();
    this.MasterCodeLabelUser = new System.Windows.Forms.Label();
    this.UserCodeLabelUser = new System.Windows.Forms.Label();
    this.LastUIDOperationLabelUser = new System.Windows.Forms.Label();
    this.IdConfigurationLabelUser = new System.Windows.Forms.Label();
    this.IdofCustUser = new System.Windows.Forms.Label();
    this.FirmwareLabelUser = new System.Windows.Forms.Label();
    this.BatteryLevelBarUser = new System.Windows.Forms.ProgressBar();
    this.HourLabelUser = new System.Windows.Forms.Label();
    this.DateLabelUser = new System.Windows.Forms.Label();
    this.LastOperationLabelUser = new System.Windows.Forms.Label();
    this.OperationsLabelUser = new System.Windows.Forms.Label();
    this.BatteryPercentValueUser = new System.Windows.Forms.Label();
    this.BatteryLevelLabelUser = new System.Windows.Forms.Label();
    this.tabKeyMaster = new System.Windows.Forms.TabPage();
    this.keyPB = new System.Windows.Forms.PictureBox();
    this.KeyTypeLabel1 = new System.Windows.Forms.Label();
    this.UserButtonsPanel = new System.Windows.Forms.Panel();
    this.OpenCardSettingsButton = new System.Windows.Forms.Button();
    this.DeleteButton = new System.Windows.Forms.Button();
    this.LoadConfigButtonUser = new System.Windows.Forms.Button();
    this.ProgramButtonUser = new System.Windows.Forms.Button();
    this.ReadButtonUser = new System.Windows.Forms.Button();
    this.progressBarUser = new System.Windows.Forms.ProgressBar();
    this.StatusLabelUser = new System.Windows.Forms.Label();
    this.SaveConfigButtonUser = new System.Windows.Forms.Button();
    this.SetClockButtonUser = new System.Windows.Forms.Button();
    this.Code2Label1 = new System.Windows.Forms.Label();
    this.Code3Label1 = new System.Windows.Forms.Label();
    this.Code4Label1 = new System.Windows.Forms.Label();
    this.Code5Label1 = new System.Windows.Forms.Label();
    this.FirmwareLabel1 = new System.Windows.Forms.Label();
    this.Code1Label1 = new System.Windows.Forms.Label();
    this.KeyType1 = new System.Windows.Forms.ComboBox();
    this.Firmware1 = new System.Windows.Forms.TextBox();
    this.Code51 = new System.Windows.Forms.TextBox();
    this.Code41 = new System.Windows.Forms.TextBox();
    this.Code31 = new System.Windows.Forms.TextBox();
    this.Code21 = new System.Windows.Forms.TextBox();
    this.Code11 = new System.Windows.Forms.TextBox();
    this.tabDeviceTronicConf = new System.Windows.Forms.TabPage();
    this.NumLockerTronic = new System.Windows.Forms.TextBox();
    this.NumLockerTronicLabel = new System.Windows.Forms.Label();
    this.MaxCommunicationsTronic = new System.Windows.Forms.NumericUpDown();
    this.OffsetMaxOpeningTronic = new System.Windows.Forms.NumericUpDown();
    this.OffsetMaxOpeningLabelTronic = new System.Windows.Forms.Label();
    this.DuringMinuteTronic = new System.Windows.Forms.NumericUpDown();
    this.DuringHourTronic = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeClockMinute = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeClockHour = new System.Windows.Forms.NumericUpDown();
    this.LoadConfigButton_TRONIC = new System.Windows.Forms.Button();
    this.SaveConfigButton_TRONIC = new System.Windows.Forms.Button();
    this.ProductionTestButtonTronic = new System.Windows.Forms.Button();
    this.StatusCommTronic = new System.Windows.Forms.Label();
    this.CardBarTronic = new System.Windows.Forms.ProgressBar();
    this.SetClockButtonTronic = new System.Windows.Forms.Button();
    this.ReadButtonTronic = new System.Windows.Forms.Button();
    this.ProgramButtonTronic = new System.Windows.Forms.Button();
    this.BatteryLevelValue = new System.Windows.Forms.Label();
    this.ClosedLEDLabelTronic = new System.Windows.Forms.Label();
    this.IdConfigurationLabelTronic = new System.Windows.Forms.Label();
    this.KeyTypeLabel = new System.Windows.Forms.Label();
    this.ModeLabelTronic = new System.Windows.Forms.TextBox();
    this.FirmwareTronic = new System.Windows.Forms.TextBox();
    this.TimeTronic = new System.Windows.Forms.TextBox();
    this.DateTronic = new System.Windows.Forms.TextBox();
    this.MaxOpeningTronic = new System.Windows.Forms.TextBox();
    this.MaxClosingTronic = new System.Windows.Forms.TextBox();
    this.InspectionTime = new System.Windows.Forms.TextBox();
    this.SingleUserCloseTronic = new System.Windows.Forms.TextBox();
    this.KeyPadRefresh = new System.Windows.Forms.TextBox();
    this.Blocking = new System.Windows.Forms.TextBox();
    this.LastOpertionTronic = new System.Windows.Forms.TextBox();
    this.OperationsTronic = new System.Windows.Forms.TextBox();
    this.InspectionCode = new System.Windows.Forms.TextBox();
    this.MasterCode = new System.Windows.Forms.TextBox();
    this.UserCode = new System.Windows.Forms.TextBox();
    this.FactoryKey = new System.Windows.Forms.TextBox();
    this.InspectionDefCode = new System.Windows.Forms.TextBox();
    this.MasterDefCoce = new System.Windows.Forms.TextBox();
    this.SuperMaster = new System.Windows.Forms.TextBox();
    this.ChangeMode = new System.Windows.Forms.TextBox();
    this.UserLogin = new System.Windows.Forms.TextBox();
    this.ControlLength = new System.Windows.Forms.TextBox();
    this.UserLength = new System.Windows.Forms.TextBox();
    this.Code5 = new System.Windows.Forms.TextBox();
    this.Code4 = new System.Windows.Forms.TextBox();
    this.Code3 = new System.Windows.Forms.TextBox();
    this.Code2 = new System.Windows.Forms.TextBox();
    this.Code1 = new System.Windows.Forms.TextBox();
    this.OpeningTime = new System.Windows.Forms.TextBox();
    this.IdCustomer = new System.Windows.Forms.TextBox();
    this.AttempErrors = new System.Windows.Forms.TextBox();
    this.IdConfigurationTronic = new System.Windows.Forms.TextBox();
    this.textBox2 = new System.Windows.Forms.TextBox();
    this.textBox5 = new System.Windows.Forms.TextBox();
    this.Code2Label = new System.Windows.Forms.Label();
    this.AttemptErrorsLabel = new System.Windows.Forms.Label();
    this.IdCustomerLabel = new System.Windows.Forms.Label();
    this.Code3Label = new System.Windows.Forms.Label();
    this.EntranceLabel = new System.Windows.Forms.Label();
    this.Code4Label = new System.Windows.Forms.Label();
    this.AcousticSignalLabelTronic = new System.Windows.Forms.Label();
    this.Code5Label = new System.Windows.Forms.Label();
    this.FirmwareLabelTronic = new System.Windows.Forms.Label();
    this.Code1Label = new System.Windows.Forms.Label();
    this.CLOCKLabelTonic = new System.Windows.Forms.Label();
    this.TIMESLabelTronic = new System.Windows.Forms.Label();
    this.STATELabelTronic = new System.Windows.Forms.Label();
    this.UserCodesLabel = new System.Windows.Forms.Label();
    this.KeyLabel = new System.Windows.Forms.Label();
    this.DefaultCodesLabel = new System.Windows.Forms.Label();
    this.CONFIGURATIONLabelTronic = new System.Windows.Forms.Label();
    this.AutoOpeningTronic = new System.Windows.Forms.ComboBox();
    this.AutoOpeningLabelTronic = new System.Windows.Forms.Label();
    this.KeyType = new System.Windows.Forms.ComboBox();
    this.SetClockCB = new System.Windows.Forms.CheckBox();
    this.DuringLabelTronic = new System.Windows.Forms.Label();
    this.OpeningDayTronic = new System.Windows.Forms.ComboBox();
    this.OpeningDayLabelTronic = new System.Windows.Forms.Label();
    this.OpeningTimeClockLabel = new System.Windows.Forms.Label();
    this.OpeningTypeTronic = new System.Windows.Forms.ComboBox();
    this.OpeningTypeLabelTronic = new System.Windows.Forms.Label();
    this.TimeZoneTronic = new System.Windows.Forms.ComboBox();
    this.TimeZoneLabelTronic = new System.Windows.Forms.Label();
    this.TimeLabelTronic = new System.Windows.Forms.Label();
    this.DateLabelTronic = new System.Windows.Forms.Label();
    this.MaxOpeningLabelTronic = new System.Windows.Forms.Label();
    this.MaxClosingLabelTronic = new System.Windows.Forms.Label();
    this.MaxCommunicationsLabelTronic = new System.Windows.Forms.Label();
    this.InspectionTimeLabel = new System.Windows.Forms.Label();
    this.KeyPadRefreshLabel = new System.Windows.Forms.Label();
    this.BlockingLabel = new System.Windows.Forms.Label();
    this.BatteryLevelLabelTronic = new System.Windows.Forms.Label();
    this.LastOperationLabelTronic = new System.Windows.Forms.Label();
    this.OperationsLabelTronic = new System.Windows.Forms.Label();
    this.InspectionCodeLabel = new System.Windows.Forms.Label();
    this.MasterCodeLabel = new System.Windows.Forms.Label();
    this.UserCodeLabel = new System.Windows.Forms.Label();
    this.FactoryKeyLabel = new System.Windows.Forms.Label();
    this.IspectionLabel = new System.Windows.Forms.Label();
    this.label30 = new System.Windows.Forms.Label();
    this.SuperMasterLabel = new System.Windows.Forms.Label();
    this.ChangeModeLabel = new System.Windows.Forms.Label();
    this.UserLoginLabel = new System.Windows.Forms.Label();
    this.ControlLengthLabel = new System.Windows.Forms.Label();
    this.UserLengthLabel = new System.Windows.Forms.Label();
    this.ClosedLEDTronic = new System.Windows.Forms.ComboBox();
    this.AcousticSignalTronic = new System.Windows.Forms.ComboBox();
    this.Entrance = new System.Windows.Forms.ComboBox();
    this.ModeTronic = new System.Windows.Forms.ComboBox();
    this.BatteryLevelTronic = new System.Windows.Forms.ProgressBar();
    this.BatteryPercentValueTronic = new System.Windows.Forms.Label();
    this.InspectionLabelTronic = new System.Windows.Forms.Label();
    this.SingleUserCloseLabelTronic = new System.Windows.Forms.Label();
    this.tabSystemConfig = new System.Windows.Forms.TabPage();
    this.labelDownloadsPath = new System.Windows.Forms.Label();
    this.SetDownPathButton = new System.Windows.Forms.Button();
    this.OnlyLoadBarcodeCheckBox = new System.Windows.Forms.CheckBox();
    this.radioBtn_CAT = new System.Windows.Forms.RadioButton();
    this.label4 = new System.Windows.Forms.Label();
    this.specialCfgCBox = new System.Windows.Forms.CheckBox();
    this.batCheckCB = new System.Windows.Forms.CheckBox();
    this.label1 = new System.Windows.Forms.Label();
    this.enableLabelPrinterCheckBox = new System.Windows.Forms.CheckBox();
    this.btn_Install_FTDI = new System.Windows.Forms.Button();
    this.label3 = new System.Windows.Forms.Label();
    this.label2 = new System.Windows.Forms.Label();
    this.idofList = new System.Windows.Forms.ComboBox();
    this.idCustList = new System.Windows.Forms.ComboBox();
    this.tronicpro = new System.Windows.Forms.CheckBox();
    this.Tcdesfire = new System.Windows.Forms.CheckBox();
    this.de620 = new System.Windows.Forms.CheckBox();
    this.rd200 = new System.Windows.Forms.CheckBox();
    this.Key = new System.Windows.Forms.CheckBox();
    this.Tcmifare = new System.Windows.Forms.CheckBox();
    this.Elockpro = new System.Windows.Forms.CheckBox();
    this.pictureBox9 = new System.Windows.Forms.PictureBox();
    this.PERMISSIONLabel = new System.Windows.Forms.Label();
    this.LicenceLabel = new System.Windows.Forms.Label();
    this.Code = new System.Windows.Forms.TextBox();
    this.pictureBox7 = new System.Windows.Forms.PictureBox();
    this.AddInstallationButton = new System.Windows.Forms.Button();
    this.pictureBox2 = new System.Windows.Forms.PictureBox();
    this.label5 = new System.Windows.Forms.Label();
    this.btn_Install_RD200 = new System.Windows.Forms.Button();
    this.btn_Install_DE_64 = new System.Windows.Forms.Button();
    this.btn_Install_DE_32 = new System.Windows.Forms.Button();
    this.btn_Install_KC = new System.Windows.Forms.Button();
    this.labLanguage = new System.Windows.Forms.Label();
    this.radioBtn_DE = new System.Windows.Forms.RadioButton();
    this.radioBtn_FR = new System.Windows.Forms.RadioButton();
    this.radioBtn_SP = new System.Windows.Forms.RadioButton();
    this.radioBtn_GB = new System.Windows.Forms.RadioButton();
    this.tabRegister = new System.Windows.Forms.TabPage();
    this.RegisterProgBar = new System.Windows.Forms.ProgressBar();
    this.ReadRegButton = new System.Windows.Forms.Button();
    this.registerTable = new System.Windows.Forms.DataGridView();
    this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.ExportButton = new System.Windows.Forms.Button();
    this.tabTagsAssigned = new System.Windows.Forms.TabPage();
    this.AssignedTagsProgBar = new System.Windows.Forms.ProgressBar();
    this.ReadTagsAssigButton = new System.Windows.Forms.Button();
    this.ExportTagsButton = new System.Windows.Forms.Button();
    this.tagAssignedTable = new System.Windows.Forms.DataGridView();
    this.MngColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.MstColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.UsrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.tabConfigPage = new System.Windows.Forms.TabPage();
    this.MaxCommunications = new System.Windows.Forms.NumericUpDown();
    this.OffsetMaxOpening = new System.Windows.Forms.NumericUpDown();
    this.OffsetMaxOpeningLabel = new System.Windows.Forms.Label();
    this.BatteryPercentValue = new System.Windows.Forms.Label();
    this.STATELabel = new System.Windows.Forms.Label();
    this.TIMESLabel = new System.Windows.Forms.Label();
    this.InspectionLabel = new System.Windows.Forms.Label();
    this.TagWaitLabel = new System.Windows.Forms.Label();
    this.MaxCommunicationsLabel = new System.Windows.Forms.Label();
    this.MaxClosingLabel = new System.Windows.Forms.Label();
    this.MaxOpeningLabel = new System.Windows.Forms.Label();
    this.OperationsLabel = new System.Windows.Forms.Label();
    this.LastOperationLabel = new System.Windows.Forms.Label();
    this.UIDLastOperationLabel = new System.Windows.Forms.Label();
    this.BatteryLevel = new System.Windows.Forms.ProgressBar();
    this.TagWait = new System.Windows.Forms.TextBox();
    this.UIDLastOperation = new System.Windows.Forms.TextBox();
    this.MaxOpening = new System.Windows.Forms.TextBox();
    this.MaxClosing = new System.Windows.Forms.TextBox();
    this.Inspection = new System.Windows.Forms.TextBox();
    this.SingleUserClose = new System.Windows.Forms.TextBox();
    this.LastOperation = new System.Windows.Forms.TextBox();
    this.Operations = new System.Windows.Forms.TextBox();
    this.SingleUserCloseLabel = new System.Windows.Forms.Label();
    this.BatteryLevelLabel = new System.Windows.Forms.Label();
    this.DuringMinute = new System.Windows.Forms.NumericUpDown();
    this.DuringHour = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeM = new System.Windows.Forms.NumericUpDown();
    this.OpeningTimeH = new System.Windows.Forms.NumericUpDown();
    this.OpenTypeLabel = new System.Windows.Forms.Label();
    this.OpenTagType = new System.Windows.Forms.ComboBox();
    this.EraseTags = new System.Windows.Forms.CheckBox();
    this.AdvancedButton = new System.Windows.Forms.Button();
    this.SetClockMifareTag = new System.Windows.Forms.CheckBox();
    this.LoadConfigButton_MIF = new System.Windows.Forms.Button();
    this.SaveConfigButton_MIF = new System.Windows.Forms.Button();
    this.ProductionTestButton = new System.Windows.Forms.Button();
    this.StatusComm = new System.Windows.Forms.Label();
    this.CardBar = new System.Windows.Forms.ProgressBar();
    this.SetClockButton = new System.Windows.Forms.Button();
    this.ReadButton = new System.Windows.Forms.Button();
    this.ProgramButton = new System.Windows.Forms.Button();
    this.CLOCKLabel = new System.Windows.Forms.Label();
    this.Firmware = new System.Windows.Forms.TextBox();
    this.Number = new System.Windows.Forms.TextBox();
    this.IDOF = new System.Windows.Forms.TextBox();
    this.IdConfiguration = new System.Windows.Forms.TextBox();
    this.second2points = new System.Windows.Forms.TextBox();
    this.Time = new System.Windows.Forms.TextBox();
    this.Date = new System.Windows.Forms.TextBox();
    this.first2points = new System.Windows.Forms.TextBox();
    this.CONFIGURATIONLabel = new System.Windows.Forms.Label();
    this.closedLedLabel = new System.Windows.Forms.Label();
    this.FirmwareLabel = new System.Windows.Forms.Label();
    this.MasterTagLabel = new System.Windows.Forms.Label();
    this.ModeLabel = new System.Windows.Forms.Label();
    this.IDOFLabel = new System.Windows.Forms.Label();
    this.NumberLabel = new System.Windows.Forms.Label();
    this.AcousticSignalLabel = new System.Windows.Forms.Label();
    this.TagsModeLabel = new System.Windows.Forms.Label();
    this.ManagementTagLabel = new System.Windows.Forms.Label();
    this.IdConfigurationLabel = new System.Windows.Forms.Label();
    this.ManagementTag = new System.Windows.Forms.ComboBox();
    this.TagsMode = new System.Windows.Forms.ComboBox();
    this.ClosedLED = new System.Windows.Forms.ComboBox();
    this.AcousticSignal = new System.Windows.Forms.ComboBox();
    this.MasterTag = new System.Windows.Forms.ComboBox();
    this.Mode = new System.Windows.Forms.ComboBox();
    this.OpeningDayLabel = new System.Windows.Forms.Label();
    this.DuringLabel = new System.Windows.Forms.Label();
    this.TimeLabel = new System.Windows.Forms.Label();
    this.TimeZoneLabel = new System.Windows.Forms.Label();
    this.AutoOpeningLabel = new System.Windows.Forms.Label();
    this.OpeningTypeLabel = new System.Windows.Forms.Label();
    this.OpeningTimeLabel = new System.Windows.Forms.Label();
    this.DateLabel = new System.Windows.Forms.Label();
    this.OpeningType = new System.Windows.Forms.ComboBox();
    this.OpeningDay = new System.Windows.Forms.ComboBox();
    this.AutoOpening = new System.Windows.Forms.ComboBox();
    this.TimeZone = new System.Windows.Forms.ComboBox();
    this.tabDeviceConfig = new System.Windows.Forms.TabControl();
    this.tabRotativeCodes = new System.Windows.Forms.TabPage();
    this.progBarReadRotCod = new System.Windows.Forms.ProgressBar();
    this.curUsrCode = new System.Windows.Forms.TextBox();
    this.curUsrCodLabel = new System.Windows.Forms.Label();
    this.inspCode = new System.Windows.Forms.TextBox();
    this.mstCode = new System.Windows.Forms.TextBox();
    this.inspCodeLabel = new System.Windows.Forms.Label();
    this.mstCodeLabel = new System.Windows.Forms.Label();
    this.btnReadRotativeCodes = new System.Windows.Forms.Button();
    this.dataGridRotativeCodes = new System.Windows.Forms.DataGridView();
    this.Index_RotativeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.Code_RotativeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.tabMifareSectorCfg = new System.Windows.Forms.TabPage();
    this.Key2DropDown = new System.Windows.Forms.ComboBox();
    this.Key1DropDown = new System.Windows.Forms.ComboBox();
    this.statusMifSectorText = new System.Windows.Forms.Label();
    this.readAllCfgMifareSectorCfg = new System.Windows.Forms.Button();
    this.mifSectorCfgProgressBar = new System.Windows.Forms.ProgressBar();
    this.defKey2Text6 = new System.Windows.Forms.TextBox();
    this.defKey2Text5 = new System.Windows.Forms.TextBox();
    this.defKey2Text4 = new System.Windows.Forms.TextBox();
    this.defKey2Text3 = new System.Windows.Forms.TextBox();
    this.defKey2Text2 = new System.Windows.Forms.TextBox();
    this.defKey2Text1 = new System.Windows.Forms.TextBox();
    this.defKey1Text6 = new System.Windows.Forms.TextBox();
    this.defKey1Text5 = new System.Windows.Forms.TextBox();
    this.defKey1Text4 = new System.Windows.Forms.TextBox();
    this.defKey1Text3 = new System.Windows.Forms.TextBox();
    this.defKey1Text2 = new System.Windows.Forms.TextBox();
    this.defKey1Text1 = new System.Windows.Forms.TextBox();
    this.key2InUseText6 = new System.Windows.Forms.TextBox();
    this.key2InUseText5 = new System.Windows.Forms.TextBox();
    this.key2InUseText4 = new System.Windows.Forms.TextBox();
    this.key2InUseText3 = new System.Windows.Forms.TextBox();
    this.key2InUseText2 = new System.Windows.Forms.TextBox();
    this.key2InUseText1 = new System.Windows.Forms.TextBox();
    this.key1InUseText6 = new System.Windows.Forms.TextBox();
    this.key1InUseText5 = new System.Windows.Forms.TextBox();
    this.key1InUseText4 = new System.Windows.Forms.TextBox();
    this.key1InUseText3 = new System.Windows.Forms.TextBox();
    this.key1InUseText2 = new System.Windows.Forms.TextBox();
    this.updateAllCfgMifareSectorCfg = new System.Windows.Forms.Button();
    this.updateMifSectorBtn = new System.Windows.Forms.Button();
    this.updateKey2Btn = new System.Windows.Forms.Button();
    this.updateKey1Btn = new System.Windows.Forms.Button();
    this.defKey2Label = new System.Windows.Forms.Label();
    this.defKey1Label = new System.Windows.Forms.Label();
    this.key2InUseLabel = new System.Windows.Forms.Label();
    this.key1InUseLabel = new System.Windows.Forms.Label();
    this.key1InUseText1 = new System.Windows.Forms.TextBox();
    this.firmMifSectorCfgTitleLabel = new System.Windows.Forms.Label();
    this.firmMifSectorSelector = new System.Windows.Forms.NumericUpDown();
    this.firmMifSectorLabel = new System.Windows.Forms.Label();
    this.tabTagSectorKeys = new System.Windows.Forms.TabPage();
    this.tagSectorKeysSectorSelector = new System.Windows.Forms.NumericUpDown();
    this.tagSectorKeysSectorLabel = new System.Windows.Forms.Label();
    this.tagSectorKeysReadBtn = new System.Windows.Forms.Button();
    this.tagSectorKeysProgramBtn = new System.Windows.Forms.Button();
    this.tagSectorKeysStatusText = new System.Windows.Forms.Label();
    this.tagSectorKeysProgressBar = new System.Windows.Forms.ProgressBar();
    this.tagSectorKeysPredefinedKeysDropdown2 = new System.Windows.Forms.ComboBox();
    this.tagSectorKeysKey2Label = new System.Windows.Forms.Label();
    this.tagSectorKeysKey2Text6 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey2Text5 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey2Text4 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey2Text3 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey2Text2 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey2Text1 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Label = new System.Windows.Forms.Label();
    this.tagSectorKeysPredefinedKeysDropdown1 = new System.Windows.Forms.ComboBox();
    this.tagSectorKeysKey1Text6 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Text5 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Text4 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Text3 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Text2 = new System.Windows.Forms.TextBox();
    this.tagSectorKeysKey1Text1 = new System.Windows.Forms.TextBox();
    this.CardPictureBox2 = new System.Windows.Forms.PictureBox();
    this.tabSpecialConfigST = new System.Windows.Forms.TabPage();
    this.specialConfigProgressBar = new System.Windows.Forms.ProgressBar();
    this.sendSpecialCfgButton = new System.Windows.Forms.Button();
    this.devIDGroupBox = new System.Windows.Forms.GroupBox();
    this.idProRButton = new System.Windows.Forms.RadioButton();
    this.idSlimRButton = new System.Windows.Forms.RadioButton();
    this.offsetProdLabel = new System.Windows.Forms.Label();
    this.offsetProdNumericUpDown = new System.Windows.Forms.NumericUpDown();
    ((System.ComponentModel.ISupportInitialize)(this.HeaderImageBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ValtabexLogo)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ButtonBGPanel)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
    this.panel1.SuspendLayout();
    this.ProductionTestPanel.SuspendLayout();
    this.productionUIDPanel.SuspendLayout();
    this.tronicKeyPadPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
    this.DevButtonsPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureUser)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.CiclesProductionTest)).BeginInit();
    this.tabSysEvLogs.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridSysEvLog)).BeginInit();
    this.tabProductionUids.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.OFrescueValue)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.uidTableControl)).BeginInit();
    this.tabFirmUpdate.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
    this.tabProductionRegister.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tableKeys)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.SectorTable)).BeginInit();
    this.tabTagReader.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tagMifSectorSelector)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cardPictureBox)).BeginInit();
    this.tabAutoOpen.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.DuringMinuteUser)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DuringHourUser)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockMinuteUser)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockHourUser)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.AutoOpenPB)).BeginInit();
    this.tabConfUser.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.ConfigPB)).BeginInit();
    this.tabStateUser.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.statePB)).BeginInit();
    this.tabKeyMaster.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.keyPB)).BeginInit();
    this.UserButtonsPanel.SuspendLayout();
    this.tabDeviceTronicConf.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.MaxCommunicationsTronic)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OffsetMaxOpeningTronic)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DuringMinuteTronic)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DuringHourTronic)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockMinute)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeClockHour)).BeginInit();
    this.tabSystemConfig.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
    this.tabRegister.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.registerTable)).BeginInit();
    this.tabTagsAssigned.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tagAssignedTable)).BeginInit();
    this.tabConfigPage.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.MaxCommunications)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OffsetMaxOpening)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DuringMinute)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DuringHour)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeM)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.OpeningTimeH)).BeginInit();
    this.tabDeviceConfig.SuspendLayout();
    this.tabRotativeCodes.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridRotativeCodes)).BeginInit();
    this.tabMifareSectorCfg.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.firmMifSectorSelector)).BeginInit();
    this.tabTagSectorKeys.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tagSectorKeysSectorSelector)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.CardPictureBox2)).BeginInit();
    this.tabSpecialConfigST.SuspendLayout();
    this.devIDGroupBox.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.offsetProdNumericUpDown)).BeginInit();
    this.SuspendLayout();
    // 
    // HeaderImageBox
    // 
    resources.ApplyResources(this.HeaderImageBox, "HeaderImageBox");
    this.HeaderImageBox.Name = "HeaderImageBox";
    this.HeaderImageBox.TabStop = false;
    // 
    // ValtabexLogo
    // 
    resources.ApplyResources(this.ValtabexLogo, "ValtabexLogo");
    this.ValtabexLogo.Name = "ValtabexLogo";
    this.ValtabexLogo.TabStop = false;
    // 
    // ButtonBGPanel
    // 
    resources.ApplyResources(this.ButtonBGPanel, "ButtonBGPanel");
    this.ButtonBGPanel.Name = "ButtonBGPanel";
    this.ButtonBGPanel.TabStop = false;
    // 
    // ExitButton
    // 
    this.ExitButton.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.ExitButton, "ExitButton");
    this.ExitButton.FlatAppearance.BorderSize = 0;
    this.ExitButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.ExitButton.Name = "ExitButton";
    this.ExitButton.UseVisualStyleBackColor = false;
    this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
    this.ExitButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExitButton_MouseClick);
    // 
    // SettingsButton
    // 
    this.SettingsButton.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.SettingsButton, "SettingsButton");
    this.SettingsButton.FlatAppearance.BorderSize = 0;
    this.SettingsButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.SettingsButton.Name = "SettingsButton";
    this.SettingsButton.UseVisualStyleBackColor = false;
    this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
    // 
    // ChangeUserButton
    // 
    this.ChangeUserButton.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.ChangeUserButton, "ChangeUserButton");
    this.ChangeUserButton.FlatAppearance.BorderSize = 0;
    this.ChangeUserButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.ChangeUserButton.Name = "ChangeUserButton";
    this.ChangeUserButton.UseVisualStyleBackColor = false;
    this.ChangeUserButton.Click += new System.EventHandler(this.ChangeUserButton_Click);
    // 
    // RefreshButton
    // 
    this.RefreshButton.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.RefreshButton, "RefreshButton");
    this.RefreshButton.FlatAppearance.BorderSize = 0;
    this.RefreshButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.RefreshButton.Name = "RefreshButton";
    this.RefreshButton.UseVisualStyleBackColor = false;
    this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
    // 
    // tagListButtonMIF
    // 
    this.tagListButtonMIF.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.tagListButtonMIF, "tagListButtonMIF");
    this.tagListButtonMIF.FlatAppearance.BorderSize = 0;
    this.tagListButtonMIF.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.tagListButtonMIF.Name = "tagListButtonMIF";
    this.toolTip1.SetToolTip(this.tagListButtonMIF, resources.GetString("tagListButtonMIF.ToolTip"));
    this.tagListButtonMIF.UseVisualStyleBackColor = false;
    this.tagListButtonMIF.Click += new System.EventHandler(this.TagListButtonMIF_Click);
    // 
    // ButtonValtabex7
    // 
    this.ButtonValtabex7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex7, "ButtonValtabex7");
    this.ButtonValtabex7.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex7.Name = "ButtonValtabex7";
    this.toolTip1.SetToolTip(this.ButtonValtabex7, resources.GetString("ButtonValtabex7.ToolTip"));
    this.ButtonValtabex7.UseVisualStyleBackColor = false;
    this.ButtonValtabex7.Click += new System.EventHandler(this.ButtonValtabex7_Click);
    // 
    // OpenCloseButton
    // 
    this.OpenCloseButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    resources.ApplyResources(this.OpenCloseButton, "OpenCloseButton");
    this.OpenCloseButton.FlatAppearance.BorderSize = 0;
    this.OpenCloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.OpenCloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.OpenCloseButton.ForeColor = System.Drawing.Color.Transparent;
    this.OpenCloseButton.Name = "OpenCloseButton";
    this.OpenCloseButton.UseVisualStyleBackColor = false;
    this.OpenCloseButton.Click += new System.EventHandler(this.OpenCloseButton_Click);
    // 
    // ButtonValtabex1
    // 
    this.ButtonValtabex1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex1, "ButtonValtabex1");
    this.ButtonValtabex1.CausesValidation = false;
    this.ButtonValtabex1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex1.Name = "ButtonValtabex1";
    this.ButtonValtabex1.UseVisualStyleBackColor = false;
    this.ButtonValtabex1.Click += new System.EventHandler(this.ButtonValtabex1_Click);
    // 
    // ButtonValtabex2
    // 
    this.ButtonValtabex2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex2, "ButtonValtabex2");
    this.ButtonValtabex2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex2.Name = "ButtonValtabex2";
    this.ButtonValtabex2.UseVisualStyleBackColor = false;
    this.ButtonValtabex2.Click += new System.EventHandler(this.ButtonValtabex2_Click);
    // 
    // ButtonValtabex4
    // 
    this.ButtonValtabex4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex4, "ButtonValtabex4");
    this.ButtonValtabex4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex4.Name = "ButtonValtabex4";
    this.ButtonValtabex4.UseVisualStyleBackColor = false;
    this.ButtonValtabex4.Click += new System.EventHandler(this.ButtonValtabex4_Click);
    // 
    // ButtonValtabex3
    // 
    this.ButtonValtabex3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex3, "ButtonValtabex3");
    this.ButtonValtabex3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex3.Name = "ButtonValtabex3";
    this.ButtonValtabex3.UseVisualStyleBackColor = false;
    this.ButtonValtabex3.Click += new System.EventHandler(this.ButtonValtabex3_Click);
    // 
    // ButtonValtabex8
    // 
    this.ButtonValtabex8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex8, "ButtonValtabex8");
    this.ButtonValtabex8.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex8.Name = "ButtonValtabex8";
    this.ButtonValtabex8.UseVisualStyleBackColor = false;
    this.ButtonValtabex8.Click += new System.EventHandler(this.ButtonValtabex8_Click);
    // 
    // ButtonValtabex6
    // 
    this.ButtonValtabex6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex6, "ButtonValtabex6");
    this.ButtonValtabex6.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex6.Name = "ButtonValtabex6";
    this.ButtonValtabex6.UseVisualStyleBackColor = false;
    this.ButtonValtabex6.Click += new System.EventHandler(this.ButtonValtabex6_Click);
    // 
    // ButtonValtabex5
    // 
    this.ButtonValtabex5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex5, "ButtonValtabex5");
    this.ButtonValtabex5.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex5.Name = "ButtonValtabex5";
    this.ButtonValtabex5.UseVisualStyleBackColor = false;
    this.ButtonValtabex5.Click += new System.EventHandler(this.ButtonValtabex5_Click);
    // 
    // ButtonValtabex9
    // 
    this.ButtonValtabex9.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex9, "ButtonValtabex9");
    this.ButtonValtabex9.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex9.Name = "ButtonValtabex9";
    this.ButtonValtabex9.UseVisualStyleBackColor = false;
    this.ButtonValtabex9.Click += new System.EventHandler(this.ButtonValtabex9_Click);
    // 
    // ButtonValtabex10
    // 
    this.ButtonValtabex10.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    resources.ApplyResources(this.ButtonValtabex10, "ButtonValtabex10");
    this.ButtonValtabex10.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
    this.ButtonValtabex10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.ButtonValtabex10.Name = "ButtonValtabex10";
    this.ButtonValtabex10.UseVisualStyleBackColor = false;
    this.ButtonValtabex10.Click += new System.EventHandler(this.ButtonValtabex10_Click);
    // 
    // ConnDevLab
    // 
    this.ConnDevLab.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    resources.ApplyResources(this.ConnDevLab, "ConnDevLab");
    this.ConnDevLab.ForeColor = System.Drawing.SystemColors.GrayText;
    this.ConnDevLab.Name = "ConnDevLab";
    // 
    // pictureBox3
    // 
    resources.ApplyResources(this.pictureBox3, "pictureBox3");
    this.pictureBox3.Name = "pictureBox3";
    this.pictureBox3.TabStop = false;
    // 
    // listBox1
    // 
    this.listBox1.FormattingEnabled = true;
    resources.ApplyResources(this.listBox1, "listBox1");
    this.listBox1.Name = "listBox1";
    // 
    // panel1
    // 
    this.panel1.Controls.Add(this.ASSIGNEDTAGSLabel);
    this.panel1.Controls.Add(this.MasterLabel);
    this.panel1.Controls.Add(this.ManagementLabel);
    this.panel1.Controls.Add(this.UserLabel);
    this.panel1.Controls.Add(this.Management);
    this.panel1.Controls.Add(this.tagListButtonMIF);
    this.panel1.Controls.Add(this.User);
    this.panel1.Controls.Add(this.Master);
    resources.ApplyResources(this.panel1, "panel1");
    this.panel1.Name = "panel1";
    // 
    // ASSIGNEDTAGSLabel
    // 
    this.ASSIGNEDTAGSLabel.BackColor = System.Drawing.Color.RoyalBlue;
    this.ASSIGNEDTAGSLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    resources.ApplyResources(this.ASSIGNEDTAGSLabel, "ASSIGNEDTAGSLabel");
    this.ASSIGNEDTAGSLabel.ForeColor = System.Drawing.SystemColors.Window;
    this.ASSIGNEDTAGSLabel.Name = "ASSIGNEDTAGSLabel";
    // 
    // MasterLabel
    // 
    this.MasterLabel.BackColor = System.Drawing.SystemColors.Window;
    resources.ApplyResources(this.MasterLabel, "MasterLabel");
    this.MasterLabel.Name = "MasterLabel";
    // 
    // ManagementLabel
    // 
    this.ManagementLabel.BackColor = System.Drawing.SystemColors.Window;
    resources.ApplyResources(this.ManagementLabel, "ManagementLabel");
    this.ManagementLabel.Name = "ManagementLabel";
    // 
    // UserLabel
    // 
    this.UserLabel.BackColor = System.Drawing.SystemColors.Window;
    resources.ApplyResources(this.UserLabel, "UserLabel");
    this.UserLabel.Name = "UserLabel";
    // 
    // Management
    // 
    resources.ApplyResources(this.Management, "Management");
    this.Management.Name = "Management";
    this.Management.ReadOnly = true;
    // 
    // User
    // 
    this.User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    resources.ApplyResources(this.User, "User");
    this.User.FormattingEnabled = true;
    this.User.Name = "User";
    // 
    // Master
    // 
    this.Master.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    resources.ApplyResources(this.Master, "Master");
    this.Master.FormattingEnabled = true;
    this.Master.Name = "Master";
    // 
    // ExtraInfoLabel
    // 
    resources.ApplyResources(this.ExtraInfoLabel, "ExtraInfoLabel");
    this.ExtraInfoLabel.Name = "ExtraInfoLabel";
    // 
    // ExtraInfo
    // 
    resources.ApplyResources(this.ExtraInfo, "ExtraInfo");
    this.ExtraInfo.Name = "ExtraInfo";
    this.ExtraInfo.ReadOnly = true;
    // 
    // Check
    // 
    this.Check.BackColor = System.Drawing.Color.SkyBlue;
    this.Check.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.Check.Cursor = System.Windows.Forms.Cursors.IBeam;
    resources.ApplyResources(this.Check, "Check");
    this.Check.Name = "Check";
    this.Check.ReadOnly = true;
    // 
    // StartButton
    // 
    this.StartButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.StartButton.FlatAppearance.BorderSize = 0;
    resources.ApplyResources(this.StartButton, "StartButton");
    this.StartButton.Name = "StartButton";
    this.StartButton.UseVisualStyleBackColor = false;
    this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
    // 
    // LoadProductionFileButton
    // 
    this.LoadProductionFileButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.LoadProductionFileButton.FlatAppearance.BorderSize = 0;
    resources.ApplyResources(this.LoadProductionFileButton, "LoadProductionFileButton");
    this.LoadProductionFileButton.Name = "LoadProductionFileButton";
    this.LoadProductionFileButton.UseVisualStyleBackColor = false;
    this.LoadProductionFileButton.Click += new System.EventHandler(this.LoadProductionFileButton_Click);
    // 
    // Open2
    // 
    this.Open2.BackColor = System.Drawing.Color.SkyBlue;
    this.Open2.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.Open2.Cursor = System.Windows.Forms.Cursors.IBeam;
    resources.ApplyResources(this.Open2, "Open2");
    this.Open2.Name = "Open2";
    this.Open2.ReadOnly = true;
    // 
    // Close
    // 
    this.Close.BackColor = System.Drawing.Color.SkyBlue;
    this.Close.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.Close.Cursor = System.Windows.Forms.Cursors.IBeam;
    resources.ApplyResources(this.Close, "Close");
    this.Close.Name = "Close";
    this.Close.ReadOnly = true;
    // 
    // SetClock
    // 
    this.SetClock.BackColor = System.Drawing.Color.SkyBlue;
    this.SetClock.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.SetClock.Cursor = System.Windows.Forms.Cursors.IBeam;
    resources.ApplyResources(this.SetClock, "SetClock");
    this.SetClock.Name = "SetClock";
    this.SetClock.ReadOnly = true;
    this.InitializeComponentPart2();
    this.InitializeComponentPart3();
    this.InitializeComponentPart4();
    this.InitializeComponentPart5();
}
#endregion
}
}
