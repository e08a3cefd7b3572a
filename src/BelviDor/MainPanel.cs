/*
 * Declares the fields of the program's main Windows Forms window. Most of them are controls for a
 * set of tab pages: text boxes, combo boxes, grids, progress bars, timers and a background worker.
 * The rest are unmanaged pointers to connection, configuration, command and thread-parameter
 * structures, plus file names, a user name, a password and feature flags. Before any constructor
 * body runs, every field holds its default: null for references and pointers, zero or false for
 * value types. The download path is the only field with an initializer. Because pointer fields are
 * marked unsafe, the assembly must be compiled with unsafe code allowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using Belvidor;

namespace BelviDor
{
    public partial class MainPanel : Form
    {
        /// <summary>
        /// Public, so other types can reach it through the form. It stays null until something
        /// assigns it, so any code that goes through it has to run after that assignment.
        /// </summary>
        public ReadCodeBar BarPanel;

        /// <summary>
        /// A raw pointer, not a managed reference. The garbage collector neither tracks nor frees
        /// what it points to, so that memory has to stay valid for as long as the form reads
        /// through this field. Members are reached with -&gt; instead of a dot.
        /// </summary>
        public unsafe ValtabexConnection* Conn;
        /// <summary>
        /// Like the connection pointer, this starts as null. Copying the pointer into another
        /// variable shares the same memory rather than duplicating the structure.
        /// </summary>
        public unsafe ProgClass* Prog;

        /// <summary>
        /// A TabPage shows its child controls only while it is the selected page of its TabControl.
        /// Its children still exist and keep their values while hidden, so code can fill or read
        /// them before the page is shown.
        /// </summary>
        private System.Windows.Forms.TabPage tabSysEvLogs;
        private System.Windows.Forms.TabPage tabProductionUids;
        /// <summary>
        /// NumericUpDown.Value is a decimal. Setting it outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, while a typed value out of range is clamped on validation.
        /// A cast to an integer type drops any fractional part.
        /// </summary>
        private System.Windows.Forms.NumericUpDown OFrescueValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.TabPage tabFirmUpdate;
        private System.Windows.Forms.TabPage tabProductionRegister;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label WriteTimeLabel;
        private System.Windows.Forms.Label ReadTimeLabel;
        /// <summary>
        /// Setting ProgressBar.Value outside Minimum..Maximum (0 and 100 by default) throws
        /// ArgumentOutOfRangeException. Any value fed to a bar therefore has to be clamped to its
        /// range first.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarSectors;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage tabTagReader;
        /// <summary>
        /// A CheckBox only raises CheckedChanged when toggled. Any field meant to mirror it has to
        /// be copied in a handler.
        /// </summary>
        private System.Windows.Forms.CheckBox Timed;
        /// <summary>
        /// Each DateTimePicker.Value is a full DateTime, even when only the date or only the time
        /// is shown. Joining a date picker with a time picker means taking .Date from one and
        /// .TimeOfDay from the other, e.g. 5 March 00:00 plus 14:30 gives 5 March 14:30. Setting
        /// Value outside MinDate..MaxDate throws.
        /// </summary>
        private System.Windows.Forms.DateTimePicker ExpirationDate;
        private System.Windows.Forms.DateTimePicker ActivationDate;
        private System.Windows.Forms.Label NumberLabelCard;
        private System.Windows.Forms.PictureBox cardPictureBox;
        private System.Windows.Forms.TabPage tabAutoOpen;
        private System.Windows.Forms.NumericUpDown DuringMinuteUser;
        private System.Windows.Forms.NumericUpDown DuringHourUser;
        private System.Windows.Forms.NumericUpDown OpeningTimeClockMinuteUser;
        private System.Windows.Forms.NumericUpDown OpeningTimeClockHourUser;
        private System.Windows.Forms.PictureBox AutoOpenPB;
        private System.Windows.Forms.TabPage tabConfUser;
        private System.Windows.Forms.PictureBox ConfigPB;
        private System.Windows.Forms.TabPage tabStateUser;
        private System.Windows.Forms.PictureBox statePB;
        private System.Windows.Forms.TextBox MasterCodeUser;
        private System.Windows.Forms.TextBox UserCodeUser;
        private System.Windows.Forms.TextBox LastUIDOperationUser;
        private System.Windows.Forms.TextBox LastOperationUser;
        private System.Windows.Forms.TextBox OperationsUser;
        private System.Windows.Forms.TextBox TimeUser;
        private System.Windows.Forms.TextBox DateUser;
        private System.Windows.Forms.TextBox IdCustomerUser;
        private System.Windows.Forms.TextBox IdConfigurationUser;
        private System.Windows.Forms.TextBox FirmwareUser;
        private System.Windows.Forms.Label MasterCodeLabelUser;
        private System.Windows.Forms.Label UserCodeLabelUser;
        private System.Windows.Forms.Label LastUIDOperationLabelUser;
        private System.Windows.Forms.Label IdConfigurationLabelUser;
        private System.Windows.Forms.Label IdofCustUser;
        private System.Windows.Forms.Label FirmwareLabelUser;
        private System.Windows.Forms.ProgressBar BatteryLevelBarUser;
        private System.Windows.Forms.Label HourLabelUser;
        private System.Windows.Forms.Label DateLabelUser;
        private System.Windows.Forms.Label LastOperationLabelUser;
        private System.Windows.Forms.Label OperationsLabelUser;
        private System.Windows.Forms.Label BatteryPercentValueUser;
        private System.Windows.Forms.Label BatteryLevelLabelUser;
        private System.Windows.Forms.TabPage tabKeyMaster;
        private System.Windows.Forms.PictureBox keyPB;
        private System.Windows.Forms.TabPage tabDeviceTronicConf;
        private System.Windows.Forms.NumericUpDown MaxCommunicationsTronic;
        private System.Windows.Forms.NumericUpDown OffsetMaxOpeningTronic;
        private System.Windows.Forms.NumericUpDown DuringMinuteTronic;
        private System.Windows.Forms.NumericUpDown DuringHourTronic;
        private System.Windows.Forms.NumericUpDown OpeningTimeClockMinute;
        private System.Windows.Forms.NumericUpDown OpeningTimeClockHour;
        private System.Windows.Forms.Label BatteryLevelValue;
        private System.Windows.Forms.TabPage tabSystemConfig;
        private System.Windows.Forms.Button btn_Install_FTDI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// When nothing is chosen, ComboBox.SelectedIndex is -1 and SelectedItem is null. Code
        /// indexing a table by SelectedIndex has to check for -1 first. With the DropDown style,
        /// Text can also hold typed text that matches no item.
        /// </summary>
        private System.Windows.Forms.ComboBox idofList;
        private System.Windows.Forms.ComboBox idCustList;
        private System.Windows.Forms.CheckBox tronicpro;
        private System.Windows.Forms.CheckBox Tcdesfire;
        private System.Windows.Forms.CheckBox de620;
        private System.Windows.Forms.CheckBox rd200;
        private System.Windows.Forms.CheckBox Key;
        private System.Windows.Forms.CheckBox Tcmifare;
        private System.Windows.Forms.CheckBox Elockpro;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btn_Install_RD200;
        private System.Windows.Forms.Button btn_Install_DE_64;
        private System.Windows.Forms.Button btn_Install_DE_32;
        private System.Windows.Forms.Button btn_Install_KC;
        /// <summary>
        /// Radio buttons that share a container and keep AutoCheck on clear each other when one is
        /// checked. The language choice therefore depends on which of these buttons sit in the same
        /// parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioBtn_DE;
        private System.Windows.Forms.RadioButton radioBtn_FR;
        private System.Windows.Forms.RadioButton radioBtn_SP;
        private System.Windows.Forms.RadioButton radioBtn_GB;
        /// <summary>
        /// A DataGridView cell's Value is an object and is null for cells never set. When
        /// AllowUserToAddRows is true, the grid also shows an extra empty row (IsNewRow), which
        /// loops over Rows should skip.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.TabPage tabTagsAssigned;
        private System.Windows.Forms.DataGridViewTextBoxColumn MngColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MstColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsrColumn;
        private System.Windows.Forms.TabPage tabConfigPage;
        private System.Windows.Forms.NumericUpDown DuringMinute;
        private System.Windows.Forms.NumericUpDown DuringHour;
        private System.Windows.Forms.NumericUpDown OpeningTimeM;
        private System.Windows.Forms.NumericUpDown OpeningTimeH;
        /// <summary>
        /// The single TabControl field in the form. Changing its selected page raises Selecting,
        /// which a handler can cancel, before Selected. Code that forces a page switch should
        /// expect it to be refused.
        /// </summary>
        private System.Windows.Forms.TabControl tabDeviceConfig;
        private System.Windows.Forms.TabPage tabRotativeCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index_RotativeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_RotativeCode;
        private System.Windows.Forms.DateTimePicker ExpirationTime;
        private System.Windows.Forms.DateTimePicker ActivationTime;
        private System.Windows.Forms.NumericUpDown tagMifSectorSelector;
        private System.Windows.Forms.TabPage tabMifareSectorCfg;
        private System.Windows.Forms.NumericUpDown firmMifSectorSelector;
        /// <summary>
        /// The key text boxes come in groups of six, numbered 1 to 6. Here Text1 is declared apart
        /// from Text2 to Text6, so only the number suffix, not declaration order, ties a group
        /// together.
        /// </summary>
        private System.Windows.Forms.TextBox key1InUseText1;
        private System.Windows.Forms.Button updateKey2Btn;
        private System.Windows.Forms.Button updateKey1Btn;
        private System.Windows.Forms.Button updateMifSectorBtn;
        private System.Windows.Forms.TextBox defKey2Text6;
        private System.Windows.Forms.TextBox defKey2Text5;
        private System.Windows.Forms.TextBox defKey2Text4;
        private System.Windows.Forms.TextBox defKey2Text3;
        private System.Windows.Forms.TextBox defKey2Text2;
        private System.Windows.Forms.TextBox defKey2Text1;
        private System.Windows.Forms.TextBox defKey1Text6;
        private System.Windows.Forms.TextBox defKey1Text5;
        private System.Windows.Forms.TextBox defKey1Text4;
        private System.Windows.Forms.TextBox defKey1Text3;
        private System.Windows.Forms.TextBox defKey1Text2;
        private System.Windows.Forms.TextBox defKey1Text1;
        private System.Windows.Forms.TextBox key2InUseText6;
        private System.Windows.Forms.TextBox key2InUseText5;
        private System.Windows.Forms.TextBox key2InUseText4;
        private System.Windows.Forms.TextBox key2InUseText3;
        private System.Windows.Forms.TextBox key2InUseText2;
        private System.Windows.Forms.TextBox key2InUseText1;
        private System.Windows.Forms.TextBox key1InUseText6;
        private System.Windows.Forms.TextBox key1InUseText5;
        private System.Windows.Forms.TextBox key1InUseText4;
        private System.Windows.Forms.TextBox key1InUseText3;
        private System.Windows.Forms.TextBox key1InUseText2;
        private System.Windows.Forms.Panel productionUIDPanel;
        private System.Windows.Forms.Label uidUsrLabel;
        private System.Windows.Forms.Label uidMstLabel;
        private System.Windows.Forms.Label uidMngLabel;
        private System.Windows.Forms.Label tcpStatusLabel;
        private System.Windows.Forms.NumericUpDown CiclesProductionTest;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly. A slow handler blocks the window, and the next tick waits until the
        /// current one returns.
        /// </summary>
        private System.Windows.Forms.Timer timerTronicButtTest;
        private System.Windows.Forms.Panel tronicKeyPadPanel;
        private System.Windows.Forms.Button butt0;
        private System.Windows.Forms.Button butt1;
        private System.Windows.Forms.Button butt2;
        private System.Windows.Forms.Button butt3;
        private System.Windows.Forms.Button butt4;
        private System.Windows.Forms.Button butt5;
        private System.Windows.Forms.Button butt6;
        private System.Windows.Forms.Button butt7;
        private System.Windows.Forms.Button butt8;
        private System.Windows.Forms.Button butt9;
        private System.Windows.Forms.Button butt10;
        private System.Windows.Forms.Button butt11;
        private System.Windows.Forms.PictureBox pictureUser;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Button SaveMainButton;
        private System.Windows.Forms.Button OpenMainButton;
        /// <summary>
        /// A Windows Forms Timer does nothing until Start is called or Enabled is set to true.
        /// Setting Interval below 1 throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer TProg;
        private System.Windows.Forms.Panel DevButtonsPanel;
        /// <summary>
        /// DoWork runs on a thread-pool thread and must not touch controls. ProgressChanged and
        /// RunWorkerCompleted come back on the creating thread's synchronization context. Calling
        /// RunWorkerAsync while IsBusy is true throws InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timerTronicStates;
        private System.Windows.Forms.Timer timerMifareStates;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button OpenCloseButton;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Images in an ImageList are reached by index or key. An index beyond Images.Count - 1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel ProductionTestPanel;
        private System.Windows.Forms.Button tagListButtonMIF;
        private System.Windows.Forms.Label scanningLabel;
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// This is a Timer instance, not an event handler, and follows the same UI-thread tick
        /// rules as the other timers.
        /// </summary>
        private System.Windows.Forms.Timer MainScanTimerTick;
        private System.Windows.Forms.Button ButtonValtabex9;
        private System.Windows.Forms.Button ButtonValtabex10;
        private System.Windows.Forms.PictureBox HeaderImageBox;
        private System.Windows.Forms.PictureBox ValtabexLogo;
        private System.Windows.Forms.PictureBox ButtonBGPanel;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SettingsButton;
        private System.Windows.Forms.Button ChangeUserButton;
        private System.Windows.Forms.Button RefreshButton;
        /// <summary>
        /// One ToolTip instance serves many controls: each control's text is attached with
        /// SetToolTip(control, text).
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button ButtonValtabex1;
        private System.Windows.Forms.Label ConnDevLab;
        private System.Windows.Forms.Button ButtonValtabex2;
        private System.Windows.Forms.Button ButtonValtabex4;
        private System.Windows.Forms.Button ButtonValtabex3;
        private System.Windows.Forms.Button ButtonValtabex8;
        private System.Windows.Forms.Button ButtonValtabex7;
        private System.Windows.Forms.Button ButtonValtabex6;
        private System.Windows.Forms.Button ButtonValtabex5;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// IContainer is the type the Timer, ToolTip and ImageList constructors accept so that
        /// those components can be registered and disposed together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// From here most controls are public, so other types holding the form can change them
        /// directly. A Windows Forms control may only be touched from the thread that created its
        /// handle. Callers on worker threads, such as the TCP thread or a DoWork handler, have to
        /// go through Invoke or BeginInvoke.
        /// </summary>
        public System.Windows.Forms.Button btnReadSysEvLog;
        public System.Windows.Forms.DataGridView dataGridSysEvLog;
        public System.Windows.Forms.Button applyUIDbdd;
        public System.Windows.Forms.Button searchBDD;
        public System.Windows.Forms.Button btn_assign_mng;
        public System.Windows.Forms.Button btn_assign_mst;
        public System.Windows.Forms.Button btn_assign_usr;
        public System.Windows.Forms.DataGridView uidTableControl;
        /// <summary>
        /// The Chart type lives in the System.Windows.Forms.DataVisualization assembly, which the
        /// project has to reference for this field to compile.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        public System.Windows.Forms.Label eepromPacketsLabel;
        public System.Windows.Forms.Label flashPacketsLabel;
        public System.Windows.Forms.Label EepromPercentLabel;
        public System.Windows.Forms.Label FlashPercentLabel;
        public System.Windows.Forms.Label EepromFileLabel;
        public System.Windows.Forms.Label FlashFileLabel;
        public System.Windows.Forms.Button FlashButton;
        public System.Windows.Forms.Button FirmUpgdCancelButton;
        public System.Windows.Forms.Button FirmUpgdProgramButton;
        public System.Windows.Forms.ProgressBar FlashBar;
        public System.Windows.Forms.ProgressBar EepromBar;
        public System.Windows.Forms.CheckBox EepromCheck;
        public System.Windows.Forms.TextBox EepromPath;
        public System.Windows.Forms.TextBox FlashPath;
        public System.Windows.Forms.CheckBox FlashCheck;
        public System.Windows.Forms.Button EepromButton;
        public System.Windows.Forms.Button AddKeyButton;
        public System.Windows.Forms.Button DeleteKeyButton;
        public System.Windows.Forms.DataGridView tableKeys;
        public System.Windows.Forms.Label statusSectors;
        public System.Windows.Forms.DataGridView SectorTable;
        public System.Windows.Forms.Button DeleteAllSectorsButton;
        public System.Windows.Forms.Button WriteSectorsButton;
        public System.Windows.Forms.Button ReadSectorsButton;
        public System.Windows.Forms.ComboBox LockerType;
        public System.Windows.Forms.Label LockerTypeLabel;
        public System.Windows.Forms.Label ExpirationDateLabel;
        public System.Windows.Forms.Label ActivationDateLabel;
        public System.Windows.Forms.TextBox NumberCard;
        public System.Windows.Forms.TextBox LockState;
        public System.Windows.Forms.TextBox IDOFCard;
        public System.Windows.Forms.TextBox UID;
        public System.Windows.Forms.Label BatteryLabel;
        public System.Windows.Forms.ProgressBar Battery;
        public System.Windows.Forms.ComboBox Type;
        public System.Windows.Forms.Label TypeLabel;
        public System.Windows.Forms.Label LockStateLabel;
        public System.Windows.Forms.Label IDOFLabelCard;
        public System.Windows.Forms.Label UIDLabel;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Label OpeningTypeLabelUser;
        public System.Windows.Forms.ComboBox OpeningTypeUser;
        public System.Windows.Forms.Label OpeningDayLabelUser;
        public System.Windows.Forms.Label DuringLabelUser;
        public System.Windows.Forms.Label AutoOpeningLabelUser;
        public System.Windows.Forms.Label OpeningTimeLabelUser;
        public System.Windows.Forms.ComboBox OpeningDayUser;
        public System.Windows.Forms.ComboBox AutoOpeningUser;
        public System.Windows.Forms.Label TagWaitLabelUser;
        public System.Windows.Forms.Label NumberLabelUser;
        public System.Windows.Forms.TextBox TagWaitUser;
        public System.Windows.Forms.TextBox NumberUser;
        public System.Windows.Forms.TextBox InspectionTimeUser;
        public System.Windows.Forms.TextBox SingleUserCloseUser;
        public System.Windows.Forms.TextBox BlockingUser;
        public System.Windows.Forms.TextBox AttemptErrorsUser;
        public System.Windows.Forms.ComboBox TimeZoneUser;
        public System.Windows.Forms.Label TimeZoneLabelUser;
        public System.Windows.Forms.Label ClosedLedLabelUser;
        public System.Windows.Forms.Label ModeLabelUser;
        public System.Windows.Forms.Label AttemptErrorsLabelUser;
        public System.Windows.Forms.Label AcousticSignalLabelUser;
        public System.Windows.Forms.Label InspectionTimeLabelUser;
        public System.Windows.Forms.Label SingleUserCloseLabelUser;
        public System.Windows.Forms.Label BlockingLabelUser;
        public System.Windows.Forms.ComboBox ClosedLedUser;
        public System.Windows.Forms.ComboBox AcousticSignalUser;
        public System.Windows.Forms.ComboBox ModeUser;
        public System.Windows.Forms.Label KeyTypeLabel1;
        public System.Windows.Forms.Label Code2Label1;
        public System.Windows.Forms.Label Code3Label1;
        public System.Windows.Forms.Label Code4Label1;
        public System.Windows.Forms.Label Code5Label1;
        public System.Windows.Forms.Label FirmwareLabel1;
        public System.Windows.Forms.Label Code1Label1;
        public System.Windows.Forms.ComboBox KeyType1;
        public System.Windows.Forms.TextBox Firmware1;
        public System.Windows.Forms.TextBox Code51;
        public System.Windows.Forms.TextBox Code41;
        public System.Windows.Forms.TextBox Code31;
        public System.Windows.Forms.TextBox Code21;
        public System.Windows.Forms.TextBox Code11;
        public System.Windows.Forms.Label OffsetMaxOpeningLabelTronic;
        public System.Windows.Forms.Button LoadConfigButton_TRONIC;
        public System.Windows.Forms.Button SaveConfigButton_TRONIC;
        public System.Windows.Forms.Button ProductionTestButtonTronic;
        public System.Windows.Forms.Label StatusCommTronic;
        public System.Windows.Forms.ProgressBar CardBarTronic;
        public System.Windows.Forms.Button SetClockButtonTronic;
        public System.Windows.Forms.Button ReadButtonTronic;
        public System.Windows.Forms.Button ProgramButtonTronic;
        public System.Windows.Forms.Label ClosedLEDLabelTronic;
        public System.Windows.Forms.Label IdConfigurationLabelTronic;
        public System.Windows.Forms.Label KeyTypeLabel;
        public System.Windows.Forms.TextBox ModeLabelTronic;
        public System.Windows.Forms.TextBox FirmwareTronic;
        public System.Windows.Forms.TextBox TimeTronic;
        public System.Windows.Forms.TextBox DateTronic;
        public System.Windows.Forms.TextBox MaxOpeningTronic;
        public System.Windows.Forms.TextBox MaxClosingTronic;
        public System.Windows.Forms.TextBox InspectionTime;
        public System.Windows.Forms.TextBox SingleUserCloseTronic;
        public System.Windows.Forms.TextBox KeyPadRefresh;
        public System.Windows.Forms.TextBox Blocking;
        public System.Windows.Forms.TextBox LastOpertionTronic;
        public System.Windows.Forms.TextBox OperationsTronic;
        public System.Windows.Forms.TextBox InspectionCode;
        public System.Windows.Forms.TextBox MasterCode;
        public System.Windows.Forms.TextBox UserCode;
        public System.Windows.Forms.TextBox FactoryKey;
        public System.Windows.Forms.TextBox InspectionDefCode;
        public System.Windows.Forms.TextBox MasterDefCoce;
        public System.Windows.Forms.TextBox SuperMaster;
        public System.Windows.Forms.TextBox ChangeMode;
        public System.Windows.Forms.TextBox UserLogin;
        public System.Windows.Forms.TextBox ControlLength;
        public System.Windows.Forms.TextBox UserLength;
        public System.Windows.Forms.TextBox Code5;
        public System.Windows.Forms.TextBox Code4;
        public System.Windows.Forms.TextBox Code3;
        public System.Windows.Forms.TextBox Code2;
        public System.Windows.Forms.TextBox Code1;
        public System.Windows.Forms.TextBox OpeningTime;
        public System.Windows.Forms.TextBox IdCustomer;
        public System.Windows.Forms.TextBox AttempErrors;
        public System.Windows.Forms.TextBox IdConfigurationTronic;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.Label Code2Label;
        public System.Windows.Forms.Label AttemptErrorsLabel;
        public System.Windows.Forms.Label IdCustomerLabel;
        public System.Windows.Forms.Label Code3Label;
        public System.Windows.Forms.Label EntranceLabel;
        public System.Windows.Forms.Label Code4Label;
        public System.Windows.Forms.Label AcousticSignalLabelTronic;
        public System.Windows.Forms.Label Code5Label;
        public System.Windows.Forms.Label FirmwareLabelTronic;
        public System.Windows.Forms.Label Code1Label;
        public System.Windows.Forms.Label CLOCKLabelTonic;
        public System.Windows.Forms.Label TIMESLabelTronic;
        public System.Windows.Forms.Label STATELabelTronic;
        public System.Windows.Forms.Label UserCodesLabel;
        public System.Windows.Forms.Label KeyLabel;
        public System.Windows.Forms.Label DefaultCodesLabel;
        public System.Windows.Forms.Label CONFIGURATIONLabelTronic;
        public System.Windows.Forms.ComboBox AutoOpeningTronic;
        public System.Windows.Forms.Label AutoOpeningLabelTronic;
        public System.Windows.Forms.ComboBox KeyType;
        public System.Windows.Forms.CheckBox SetClockCB;
        public System.Windows.Forms.Label DuringLabelTronic;
        public System.Windows.Forms.ComboBox OpeningDayTronic;
        public System.Windows.Forms.Label OpeningDayLabelTronic;
        public System.Windows.Forms.Label OpeningTimeClockLabel;
        public System.Windows.Forms.ComboBox OpeningTypeTronic;
        public System.Windows.Forms.Label OpeningTypeLabelTronic;
        public System.Windows.Forms.ComboBox TimeZoneTronic;
        public System.Windows.Forms.Label TimeZoneLabelTronic;
        public System.Windows.Forms.Label TimeLabelTronic;
        public System.Windows.Forms.Label DateLabelTronic;
        public System.Windows.Forms.Label MaxOpeningLabelTronic;
        public System.Windows.Forms.Label MaxClosingLabelTronic;
        public System.Windows.Forms.Label MaxCommunicationsLabelTronic;
        public System.Windows.Forms.Label InspectionTimeLabel;
        public System.Windows.Forms.Label KeyPadRefreshLabel;
        public System.Windows.Forms.Label BlockingLabel;
        public System.Windows.Forms.Label BatteryLevelLabelTronic;
        public System.Windows.Forms.Label LastOperationLabelTronic;
        public System.Windows.Forms.Label OperationsLabelTronic;
        public System.Windows.Forms.Label InspectionCodeLabel;
        public System.Windows.Forms.Label MasterCodeLabel;
        public System.Windows.Forms.Label UserCodeLabel;
        public System.Windows.Forms.Label FactoryKeyLabel;
        public System.Windows.Forms.Label IspectionLabel;
        public System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label SuperMasterLabel;
        public System.Windows.Forms.Label ChangeModeLabel;
        public System.Windows.Forms.Label UserLoginLabel;
        public System.Windows.Forms.Label ControlLengthLabel;
        public System.Windows.Forms.Label UserLengthLabel;
        public System.Windows.Forms.ComboBox ClosedLEDTronic;
        public System.Windows.Forms.ComboBox AcousticSignalTronic;
        public System.Windows.Forms.ComboBox Entrance;
        public System.Windows.Forms.ComboBox ModeTronic;
        public System.Windows.Forms.ProgressBar BatteryLevelTronic;
        public System.Windows.Forms.Label BatteryPercentValueTronic;
        public System.Windows.Forms.Label InspectionLabelTronic;
        public System.Windows.Forms.Label SingleUserCloseLabelTronic;
        public System.Windows.Forms.Label PERMISSIONLabel;
        public System.Windows.Forms.Label LicenceLabel;
        public System.Windows.Forms.TextBox Code;
        public System.Windows.Forms.Button AddInstallationButton;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label labLanguage;
        public System.Windows.Forms.TabPage tabRegister;
        public System.Windows.Forms.ProgressBar RegisterProgBar;
        public System.Windows.Forms.Button ReadRegButton;
        public System.Windows.Forms.DataGridView registerTable;
        public System.Windows.Forms.Button ExportButton;
        public System.Windows.Forms.ProgressBar AssignedTagsProgBar;
        public System.Windows.Forms.Button ReadTagsAssigButton;
        public System.Windows.Forms.Button ExportTagsButton;
        public System.Windows.Forms.DataGridView tagAssignedTable;
        public System.Windows.Forms.Label OpenTypeLabel;
        public System.Windows.Forms.ComboBox OpenTagType;
        public System.Windows.Forms.CheckBox EraseTags;
        public System.Windows.Forms.Button AdvancedButton;
        public System.Windows.Forms.CheckBox SetClockMifareTag;
        public System.Windows.Forms.Button LoadConfigButton_MIF;
        public System.Windows.Forms.Button SaveConfigButton_MIF;
        public System.Windows.Forms.Button ProductionTestButton;
        public System.Windows.Forms.Label StatusComm;
        public System.Windows.Forms.ProgressBar CardBar;
        public System.Windows.Forms.Button SetClockButton;
        public System.Windows.Forms.Button ReadButton;
        public System.Windows.Forms.Button ProgramButton;
        public System.Windows.Forms.Label CLOCKLabel;
        public System.Windows.Forms.TextBox Firmware;
        public System.Windows.Forms.TextBox Number;
        public System.Windows.Forms.TextBox IDOF;
        public System.Windows.Forms.TextBox IdConfiguration;
        public System.Windows.Forms.TextBox second2points;
        public System.Windows.Forms.TextBox Time;
        public System.Windows.Forms.TextBox Date;
        public System.Windows.Forms.TextBox first2points;
        public System.Windows.Forms.Label CONFIGURATIONLabel;
        public System.Windows.Forms.Label closedLedLabel;
        public System.Windows.Forms.Label FirmwareLabel;
        public System.Windows.Forms.Label MasterTagLabel;
        public System.Windows.Forms.Label ModeLabel;
        public System.Windows.Forms.Label IDOFLabel;
        public System.Windows.Forms.Label NumberLabel;
        public System.Windows.Forms.Label AcousticSignalLabel;
        public System.Windows.Forms.Label TagsModeLabel;
        public System.Windows.Forms.Label ManagementTagLabel;
        public System.Windows.Forms.Label IdConfigurationLabel;
        public System.Windows.Forms.ComboBox ManagementTag;
        public System.Windows.Forms.ComboBox TagsMode;
        public System.Windows.Forms.ComboBox ClosedLED;
        public System.Windows.Forms.ComboBox AcousticSignal;
        public System.Windows.Forms.ComboBox MasterTag;
        public System.Windows.Forms.ComboBox Mode;
        public System.Windows.Forms.Label OpeningDayLabel;
        public System.Windows.Forms.Label DuringLabel;
        public System.Windows.Forms.Label TimeLabel;
        public System.Windows.Forms.Label TimeZoneLabel;
        public System.Windows.Forms.Label AutoOpeningLabel;
        public System.Windows.Forms.Label OpeningTypeLabel;
        public System.Windows.Forms.Label OpeningTimeLabel;
        public System.Windows.Forms.Label DateLabel;
        public System.Windows.Forms.ComboBox OpeningType;
        public System.Windows.Forms.ComboBox OpeningDay;
        public System.Windows.Forms.ComboBox AutoOpening;
        public System.Windows.Forms.ComboBox TimeZone;
        public System.Windows.Forms.TextBox curUsrCode;
        public System.Windows.Forms.Label curUsrCodLabel;
        public System.Windows.Forms.TextBox inspCode;
        public System.Windows.Forms.TextBox mstCode;
        public System.Windows.Forms.Label inspCodeLabel;
        public System.Windows.Forms.Label mstCodeLabel;
        public System.Windows.Forms.Button btnReadRotativeCodes;
        public System.Windows.Forms.DataGridView dataGridRotativeCodes;
        public System.Windows.Forms.TextBox NumLockerTronic;
        public System.Windows.Forms.Label NumLockerTronicLabel;
        public System.Windows.Forms.ProgressBar progBarReadRotCod;
        public System.Windows.Forms.Label tagMifSectorLabel;
        public System.Windows.Forms.Label firmMifSectorCfgTitleLabel;
        public System.Windows.Forms.Label firmMifSectorLabel;
        public System.Windows.Forms.Label key1InUseLabel;
        public System.Windows.Forms.Label key2InUseLabel;
        public System.Windows.Forms.Label defKey1Label;
        public System.Windows.Forms.Label defKey2Label;
        public System.Windows.Forms.Button updateAllCfgMifareSectorCfg;
        public System.Windows.Forms.Button readAllCfgMifareSectorCfg;
        public System.Windows.Forms.Label statusMifSectorText;
        public System.Windows.Forms.ProgressBar mifSectorCfgProgressBar;
        public System.Windows.Forms.ProgressBar commonBar;
        public System.Windows.Forms.ProgressBar progressProdTest;
        public System.Windows.Forms.TextBox OL;
        public System.Windows.Forms.Label ExtraInfoLabel;
        public System.Windows.Forms.TextBox ExtraInfo;
        public System.Windows.Forms.TextBox Check;
        public System.Windows.Forms.Button StartButton;
        public System.Windows.Forms.Button LoadProductionFileButton;
        public System.Windows.Forms.TextBox Open2;
        public System.Windows.Forms.TextBox Close;
        public System.Windows.Forms.TextBox SetClock;
        public System.Windows.Forms.TextBox Configure;
        public System.Windows.Forms.TextBox Firm;
        public System.Windows.Forms.Label ASSIGNEDTAGSLabel;
        public System.Windows.Forms.Label UserLabel;
        public System.Windows.Forms.Label ManagementLabel;
        public System.Windows.Forms.Label MasterLabel;
        public System.Windows.Forms.ComboBox Master;
        public System.Windows.Forms.ComboBox User;
        public System.Windows.Forms.TextBox Management;
        public System.Windows.Forms.Label FirmwarePTLabel;
        public System.Windows.Forms.Label IdentifierPTLabel;
        public System.Windows.Forms.TextBox IdentifierPT;
        public System.Windows.Forms.TextBox FirmwarePT;
        public System.Windows.Forms.ComboBox dropUsrUID;
        public System.Windows.Forms.ComboBox dropMstUID;
        public System.Windows.Forms.ComboBox dropMngUID;
        public System.Windows.Forms.Label CiclesLabel;
        public System.Windows.Forms.Label ActualOperationCicle;
        /// <summary>
        /// Unlike the other timers, this one is public, so other types can start or stop it.
        /// Calling Stop and then Start begins a full Interval again.
        /// </summary>
        public System.Windows.Forms.Timer timerUserStates;
        public System.Windows.Forms.ComboBox Key1DropDown;
        public System.Windows.Forms.ComboBox Key2DropDown;
        private System.Windows.Forms.TabPage tabTagSectorKeys;
        public System.Windows.Forms.Button tagSectorKeysReadBtn;
        public System.Windows.Forms.Button tagSectorKeysProgramBtn;
        public System.Windows.Forms.Label tagSectorKeysStatusText;
        public System.Windows.Forms.ProgressBar tagSectorKeysProgressBar;
        public System.Windows.Forms.ComboBox tagSectorKeysPredefinedKeysDropdown2;
        public System.Windows.Forms.Label tagSectorKeysKey2Label;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text6;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text5;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text4;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text3;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text2;
        private System.Windows.Forms.TextBox tagSectorKeysKey2Text1;
        public System.Windows.Forms.Label tagSectorKeysKey1Label;
        public System.Windows.Forms.ComboBox tagSectorKeysPredefinedKeysDropdown1;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text6;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text5;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text4;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text3;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text2;
        private System.Windows.Forms.TextBox tagSectorKeysKey1Text1;
        private System.Windows.Forms.PictureBox CardPictureBox2;
        /// <summary>
        /// Sector selectors are NumericUpDown controls. Their decimal Value has to be cast before
        /// use as an index, and it is already held inside Minimum..Maximum by the control.
        /// </summary>
        private System.Windows.Forms.NumericUpDown tagSectorKeysSectorSelector;
        public System.Windows.Forms.Label tagSectorKeysSectorLabel;
        private System.Windows.Forms.NumericUpDown MaxCommunications;
        private System.Windows.Forms.NumericUpDown OffsetMaxOpening;
        public System.Windows.Forms.Label OffsetMaxOpeningLabel;
        public System.Windows.Forms.Label BatteryPercentValue;
        public System.Windows.Forms.Label STATELabel;
        public System.Windows.Forms.Label TIMESLabel;
        public System.Windows.Forms.Label InspectionLabel;
        public System.Windows.Forms.Label TagWaitLabel;
        public System.Windows.Forms.Label MaxCommunicationsLabel;
        public System.Windows.Forms.Label MaxClosingLabel;
        public System.Windows.Forms.Label MaxOpeningLabel;
        public System.Windows.Forms.Label OperationsLabel;
        public System.Windows.Forms.Label LastOperationLabel;
        public System.Windows.Forms.Label UIDLastOperationLabel;
        public System.Windows.Forms.ProgressBar BatteryLevel;
        public System.Windows.Forms.TextBox TagWait;
        public System.Windows.Forms.TextBox UIDLastOperation;
        public System.Windows.Forms.TextBox MaxOpening;
        public System.Windows.Forms.TextBox MaxClosing;
        public System.Windows.Forms.TextBox Inspection;
        public System.Windows.Forms.TextBox SingleUserClose;
        public System.Windows.Forms.TextBox LastOperation;
        public System.Windows.Forms.TextBox Operations;
        public System.Windows.Forms.Label SingleUserCloseLabel;
        public System.Windows.Forms.Label BatteryLevelLabel;
        private System.Windows.Forms.Panel UserButtonsPanel;
        public System.Windows.Forms.Button OpenCardSettingsButton;
        public System.Windows.Forms.Button DeleteButton;
        public System.Windows.Forms.Button LoadConfigButtonUser;
        public System.Windows.Forms.Button ProgramButtonUser;
        public System.Windows.Forms.Button ReadButtonUser;
        public System.Windows.Forms.ProgressBar progressBarUser;
        public System.Windows.Forms.Label StatusLabelUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Keys;
        public System.Windows.Forms.Button SaveConfigButtonUser;
        public System.Windows.Forms.Button SetClockButtonUser;
        public System.Windows.Forms.Label offsetProdLabel;
        private System.Windows.Forms.ComboBox labelSelector;
        public System.Windows.Forms.Label selectLabelLabel;
        private System.Windows.Forms.CheckBox enableLabelPrinterCheckBox;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox batCheckCB;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventID;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventValStor;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventTmstmp;
        public System.Windows.Forms.ProgressBar sysEvLogsProgressBar;
        private System.Windows.Forms.NumericUpDown offsetProdNumericUpDown;
        private System.Windows.Forms.TabPage tabSpecialConfigST;
        /// <summary>
        /// A GroupBox is a container of its own. Radio buttons placed inside it clear only each
        /// other, not buttons in other containers such as the language choices.
        /// </summary>
        private System.Windows.Forms.GroupBox devIDGroupBox;
        private System.Windows.Forms.RadioButton idProRButton;
        private System.Windows.Forms.RadioButton idSlimRButton;
        public System.Windows.Forms.Button sendSpecialCfgButton;
        public System.Windows.Forms.ProgressBar specialConfigProgressBar;
        private System.Windows.Forms.CheckBox specialCfgCBox;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox Open;
        private System.Windows.Forms.RadioButton radioBtn_CAT;
        public System.Windows.Forms.Button LoadProductionFileFromBarcode;
        public System.Windows.Forms.Button SetDownPathButton;
        private System.Windows.Forms.CheckBox OnlyLoadBarcodeCheckBox;
        private System.Windows.Forms.Label labelDownloadsPath; 

        /// <summary>
        /// Null until assigned. Dereferencing with *Conf copies the whole structure by value, while
        /// assigning the pointer itself only shares the memory.
        /// </summary>
        public unsafe FormConf* Conf;
        /// <summary>
        /// Null until a list is created. Callers have to allocate it before adding port names, and
        /// an empty list and a null list are different cases to check.
        /// </summary>
        public List<string> ports;

        /// <summary>
        /// These three helper fields are pointers rather than object references. Calls go through
        /// -&gt; and need an unsafe context, and assigning one pointer to another makes both
        /// address the same memory.
        /// </summary>
        public unsafe FILE_OP* fileOperations;
        public unsafe UTILITIY* utility;
        public unsafe SQLite_OP* sqlOper;

        /// <summary>
        /// StreamWriter buffers text. Nothing is guaranteed to reach the file until Flush, Close or
        /// Dispose is called, and disposing it also closes the underlying stream.
        /// </summary>
        public StreamWriter ConfFileWrite;
        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms. FileName should be used
        /// only after checking that result.
        /// </summary>
        public SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Has the same type as the configuration pointer above, so the two can address separate
        /// blocks, for example one read back and one being built. A statement like *Conf =
        /// *ReadConf copies every field of one into the other.
        /// </summary>
        public unsafe FormConf* ReadConf;

        /// <summary>
        /// DataGridViewCellStyle is a class. Whether changes to this instance show up in a grid
        /// depends on how it is handed to that grid.
        /// </summary>
        public DataGridViewCellStyle columnHeaderStyle;

        /// <summary>
        /// Configuration pointers come in pairs of the same type, plus a production pointer for two
        /// of those types. Blocks with the same layout can then be held side by side and copied
        /// with *dest = *src.
        /// </summary>
        public unsafe Tr_Parameters* m_ParamMifare;
        public unsafe T2* m_CardInfo;
        public unsafe Mifare1* m_confMifare;
        public unsafe Mifare1* m_ReadCFGMifare;
        public unsafe Valtabex1* m_ReadCFGTronic;
        public unsafe Valtabex1* m_confTronic;
        /// <summary>
        /// Null until it is pointed at allocated memory. Reading or writing through it earlier has
        /// no valid target.
        /// </summary>
        public unsafe Sectors* m_Sectors;
        public unsafe Mifare1* prod_mifCfg;
        public unsafe Valtabex1* prod_troCfg;
        /// <summary>
        /// An int that starts at 0 before any assignment, so 0 cannot be told apart from an
        /// identifier never set.
        /// </summary>
        public int prod_ID;

        public unsafe SecurityPermissions* Security;// Garantiza los niveles de seguridad de usuario.

        /// <summary>
        /// Both arrays are null until created. Their length then fixes how many buttons can be
        /// stored, and indexing past it throws IndexOutOfRangeException.
        /// </summary>
        public Button[] ButtonsPtr;
        public Button[] ButtonsReaders;

        /// <summary>
        /// Pointer fields like this need an unsafe context at every use, including in event
        /// handlers that call through them.
        /// </summary>
        public unsafe Commands* cmd;

        /// <summary>
        /// Color is a struct whose default is Color.Empty. Until these two are assigned, using them
        /// as back colours passes Color.Empty.
        /// </summary>
        public Color ErrorBackColor;
        public Color OkBackColor;

        public unsafe THREAD_PARAMS* @params;
        public unsafe THREAD_PARAMS* loadParams;

        public TCP_PARAMS tcpParams; //parameters for TCP connection.

        /// <summary>
        /// Null until a Thread is created. A Thread can be started only once, since a second Start
        /// throws ThreadStateException, so running it again needs a new Thread object.
        /// </summary>
        public Thread ThreadTCP;

        /// <summary>
        /// Static, so one value is shared by every MainPanel instance and can be read without an
        /// instance. Reads and writes of a 32-bit int are atomic, so another thread never sees a
        /// half-written value.
        /// </summary>
        public static int commonPercentValue;

        /// <summary>
        /// sbyte* addresses raw signed bytes, not .NET strings, and carries no length. A reader has
        /// to find the end by other means, such as a terminating zero byte.
        /// </summary>
        public unsafe sbyte* dir;
        public unsafe sbyte* dirBackup;
        /// <summary>
        /// These string fields are null until assigned. Path or file calls that receive null throw
        /// ArgumentNullException, and an empty string is a separate case from null.
        /// </summary>
        public String licFileName;
        public String configFileName;

        public String printerCfgFile;
        public String valtabexCfgFile;

        public String lbl_FilePath;///Register of barcode labels.
        public String lblSelected;
        public String username;
        public String password;

        public String prodFilename;///file settings for production.
        public String confFilename;//file configuration.

        /// <summary>
        /// A plain array of Image objects, separate from the ImageList control. Each Image is
        /// IDisposable and is not freed just because the array is replaced.
        /// </summary>
        public Image[] imageList3;
        /// <summary>
        /// An int that starts at 0 before any assignment.
        /// </summary>
        public int chk;

        /// <summary>
        /// A verbatim @ literal, so the backslashes are kept as written. The initializer runs
        /// before any constructor body, so a value assigned later replaces it.
        /// </summary>
        public string curentDoWnloadPath = @"C:\Users\Public\Downloads";
        /// <summary>
        /// These flags start false. No binding ties them to the check boxes with matching purpose,
        /// so a flag changes only when code copies Checked into it, and until then the two can
        /// differ.
        /// </summary>
        public bool isBarCodeOnlyEnabled;
        public bool isLabelPrinterEnabled;
        public bool isBatCheckEnabled;
        public bool isSpecialCfgSTEnabled;
    }
}
