/*
 * Declares part of the main Windows Forms window class. It holds the fixed values the rest of the
 * class relies on: short command codes, A/D scaling figures, mode numbers, sensor counts, memory
 * addresses for presettings and names for saved data. It also declares the fields that keep the
 * menus, controls, ZedGraph charts, timers, dialogs, measurement lists and other state that the
 * form's handlers share. Reference fields start as null, and numeric and boolean fields start at
 * zero or false, until some code assigns them. The Dispose override is the only method here: it
 * releases the component container and any owned forms, then hands off to the base Form.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;

using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace IMPServer {
	public partial class IMPServerForm : System.Windows.Forms.Form {
        #region defines

        /// <summary>
        /// Private compile-time constants, visible only inside this class; MaxRecentFileCount is 9
        /// and NumberOfUserPresettings is 11, and any bound built from them changes with them.
        /// </summary>
        private const int MaxRecentFileCount = 9;
		private const int NumberOfUserPresettings = 11;
		public const string Key = "PLACEHOLDER_KEY";

        private const string CompanyStr = "Selnovik";
		private const string ProgramStr = "IMP-Server";
		#endregion

		#region Declarations

		/// <summary>
		/// Public constants are copied into every assembly that reads them at compile time, so a
		/// change to STUETZSTELLEN, URef, AufloesungAD or g only reaches code that is rebuilt.
		/// </summary>
		public const int STUETZSTELLEN= 1000;		// Anzahl der möglichen Messwerten
		/// <summary>
		/// Together with AufloesungAD, one A/D step works out to 2.56 / 1024 = 0.0025 V, so a raw
		/// count of 400 corresponds to 1.0 V and the top count of 1023 to just under the 2.56 V
		/// reference.
		/// </summary>
		public const double URef = 2.56; // 2.56 V Referenz
		public const double AufloesungAD = 1024.0; // 1024
		public const double g = 9.81; //m/s^2 Erdbeschleunigung nach DIN 1305

        public const double DistanceUnit = 0.001;			// <0.001 m> 1 mm Abbildung auf dem Display = 1000 m real
      	/// <summary>
      	/// No two command codes are equal, so each code names one command. Every Report or Read
      	/// code begins with R. Every Set code, including the firmware preparation code, begins with
      	/// S. The start and reset actions begin with A. PrepareIMPToFlashFirmware is the only code
      	/// four characters long.
      	/// </summary>
      	private const string ReportIMPBootstrapVersion =	"RBV";
		private const string ReportIMPApplicationVersion =	"RFV";

		private const string ReportIMPSerialNumber =	    "RSN";
		private const string ReportIMPCalibrationMark =	    "RCM";
		private const string SetIMPSerialNumber = 		 	"SFV";
		private const string SetIMPCalibrationMark = 		"SCM";
		private const string SetShortComment =				"SSC";
		private const string ReportShortComment = 			"RSC";

		private const string SetMeasurementHeader =			"SMH";
		private const string ReportMeasurementHeader =		"RMH";
        private const string ReportMeasurementData =		"RMD";
        private const string ReportShakerData =				"RSD";

		private const string SetRealtimeClock =				"SRC";
		private const string ReadRealtimeClock =			"RRC";

		private const string ReportActualTempValue =		"RAT";
		/// <summary>
		/// ReportADValue and the four acceleration offset codes are public, so other classes can
		/// refer to them; every other code is private to this class.
		/// </summary>
		public  const string ReportADValue =				"RAD";

		private const string StartMeasurement =				"AMS";
		private const string ResetTemperatureMemory =		"AEM";

        private const string ReportActualValues =			"RAQ";

        /// <summary>
        /// In this group each Set code has a Report partner that differs only in its first letter:
        /// SAO with RAO and SAS with RAS.
        /// </summary>
        public const string SetAccelerationOffsetLow =      "SAO";
        public const string ReportAccelerationOffsetLow  =  "RAO";

        public const string SetAccelerationOffsetHigh =     "SAS";
        public const string ReportAccelerationOffsetHigh =  "RAS";
        private const string PrepareIMPToFlashFirmware =    "SRS1";

		/// <summary>
		/// The three mode values 0, 1 and 2 are distinct, so a single int can tell the modes apart;
		/// only EvaluationMode is visible outside the class.
		/// </summary>
		private 	 const int	ConfigurationMode = 1;
		public const int	EvaluationMode = 0;	// auch  Measurementmode
		private		 const int	RealtimeViewMode = 2;

		/// <summary>
		/// The three sensor counts are consecutive, 10, 11 and 12, so each suffix adds one to the
		/// count before it; only SensorAnzahl_HT is public.
		/// </summary>
		private const int	SensorAnzahl		= 10;
		private const int	SensorAnzahl_H	= 11;
		public const int	SensorAnzahl_HT	= 12;

        public const int ADWERTARRAYLENGHT		= 60;	// enthält evt. auch die Beschleunigungsdaten

		private const int Teil				= 20;

		/// <summary>
		/// Plain string constants; TZ holds a single tab character.
		/// </summary>
		private const string PRESETTINGS = "Presettings";
		private const string VERSION = "Version";
		private const string TZ = "\t";

		private string Dateiname;

		/// <summary>
		/// CurrentOpenedFileVersion, MFSetting and ActualACCResolution are public fields, so any
		/// code holding the form can change them directly and the form is not told of the change.
		/// </summary>
		public string CurrentOpenedFileVersion;
        public int MFSetting;
        public int ActualACCResolution;

		#endregion Declarations

		#region Variablen

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Fields for the form's menus, controls, timers, charts and dialogs. Each is null until
		/// assigned. The public ones, such as StatusTextBox, zg1 and tabControl1, can also be
		/// reached from other classes.
		/// </summary>
		private System.Windows.Forms.MenuStrip Mainmenu;
		private System.Windows.Forms.ToolStripMenuItem FileMainmenuItem;
		private System.Windows.Forms.ToolStripMenuItem SettingsMainmenuItem;
		private System.Windows.Forms.ToolStripMenuItem AdvancedViewSettingsMenuItem;

		private System.Windows.Forms.ToolStripMenuItem InfoMainmenuItem;
		private System.Windows.Forms.ToolStripMenuItem VoidMainmenuItem;
		private System.Windows.Forms.ToolStripMenuItem StatusMainmenuItem;
		private System.Windows.Forms.ToolStripMenuItem StatusClearMainmenuItem;


		//Labels
		private System.Windows.Forms.Label label01;
		private System.Windows.Forms.Label label02;
		private System.Windows.Forms.Label label03;
		private System.Windows.Forms.Label label04;
        /// <summary>
        /// Label here means System.Windows.Forms.Label through the alias among the using
        /// directives, the same type as the fully qualified label fields above.
        /// </summary>
        private Label label05;
		private Label label07;
		private Label label09;
        private Label label10;
        private Label label11;
		private System.Windows.Forms.GroupBox GroupIMP;
		private TextBox textBoxMeasureTester;
		private TextBox textBoxMeasureFree2;
		private TextBox textBoxMeasureFree1;
		private ToolStripMenuItem ExitFileMenuItem;
		private ToolStripMenuItem PrintFileMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		/// <summary>
		/// Declared with no access modifier, so printDoc is private like the fields around it.
		/// </summary>
		System.Drawing.Printing.PrintDocument printDoc;

		private System.Windows.Forms.PrintDialog printDlg;
		private System.Windows.Forms.PageSetupDialog pageSetupDlg;

		private ToolStripMenuItem SaveFileMenuItem;
		private SaveFileDialog dlgSaveFile;
		private ToolStripRadioButtonMenuItem InitializeIMPMenuItem;
		private ToolStripRadioButtonMenuItem EvaluateIMPMenuItem;
		private GroupBox groupBoxConfigure;
		private Label label16;
		private TextBox textBoxIMPTime;
		private Label label15;
		private TextBox textBoxIMPDate;
		private TabPage tabPage1;
		private TabPage tabPage3;

		private GroupBox groupBoxConfigTemp;
		private GroupBox groupBoxConfigShake;
		private RadioButton radioButtonDevice00;
        private Label label1;
		private GroupBox groupBox3;
        private Label label4;
        private Label label3;
		private Label label2;
		private TrackBar trackBarTempDeltat;
        private TrackBar trackBarTempNumber;
        private Label label5;
        private TextBox textBoxTempTotalTime;
        private TextBox textBoxShakeMeasureDELTAt;
        private TextBox textBoxShakeMeasureNumber;
        private TextBox textBoxShakeTotalTime;
        private Label label48;
        private TrackBar trackBarShakeDeltat;
        private Label label7;
        private GroupBox groupBoxEvaluate;
        private Label label8;
        private MaskedTextBox maskedTextBox2;
        private Label label9;
        private RadioButton radioButtonStart0;
		private RadioButton radioButtonStart2;
		private RadioButton radioButtonStart1;

		private Label label17;
		private Label label18;
		private Label label19;
		private TextBox textBoxNotes3;
		private Label labelDateTime;
		private Label label20;
        
        private Label LabelTempVarianz;
        private Label LabelTempNominalValue;
        private Label LabelTempTestPassed_Failed;
		private GroupBox groupBoxEvalShake;
		private Label label32;
		private GroupBox groupBoxEvalTemp;
		private Label LabelTempStartDateTime;
		private ToolStripMenuItem GetIMPHeaderMainmenuItem;
		private Button buttonConfigureIMP;
		/// <summary>
		/// Timer resolves to System.Windows.Forms.Timer, because neither System.Threading nor
		/// System.Timers is imported. Its Tick event runs on the UI thread, so a handler can touch
		/// controls without marshalling.
		/// </summary>
		private Timer timerDateTime;
		private ToolStripMenuItem OptionsSettingsMenuItem;
		private Label label12;
		private MaskedTextBox textBoxMeasureTargettemperature;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem TimeIMPMenuItem;

        private TextBox textBoxTesterConfig;
        private Label LabelSensorHeader;
        private Label LabelTempMeanvalue;
		private Label LabelTempValueNumber;
		private Label LabelTempDuration;
		private Label LabelTempStopDateTime;
		private Label LabelTempMaxValue;
		private Label LabelTempMinValue;

		private TextBox textBoxNotes2;
		private GroupBox groupBoxDevelopment;
		private TextBox textBoxNotes1;
		private Label label14;
		private Label label13;
		private MaskedTextBox textBoxMeasuretype;
		private RadioButton radioButtonStart3;
		private MaskedTextBox textBoxMeasureDate;
		private MaskedTextBox textBoxMeasureNumber2;
		private MaskedTextBox textBoxMeasureTime;
		private Label label21;
		private Label label22;
		private Label label24;
		private Label label23;
		private Label label26;
		private Label label25;
		private Timer timerEvaluate1State;
		private MaskedTextBox textBoxStartDelay;
		private Label label28;
		private ToolStripMenuItem SetIMPHeaderItem;
		private Label label30;
		private Label label29;
		private MaskedTextBox textBoxMeasureNumber;

        private TextBox textBoxTempMeasureDELTAt;
        private Label label27;
		private Label label31;
        private Label labelSign;
        /// <summary>
        /// These three controls are public so code outside the form can update them. WinForms
        /// controls still have to be used on the thread that created them, so a worker thread must
        /// marshal through Invoke or BeginInvoke.
        /// </summary>
        public ToolStripTextBox StatusTextBox;
        public ProgressBar progressBarLoadMeasureData;
        public Button buttonLoadMeasureData;
        private ToolStripMenuItem AboutMainmenuItem;
		private ToolStripMenuItem HelpMenuItem;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripSeparator toolStripMenuItem4;
		private TextBox textBoxTesterEval;
		private ToolStripMenuItem SensorpositionsMenuItem;

        private Label label34;
		private Label label33;

        /// <summary>
        /// zg1 to zg7 are ZedGraph chart controls; zg1 and zg5 are public and the other five are
        /// private.
        /// </summary>
        private ZedGraph.ZedGraphControl zg2;
        private ToolStripMenuItem DevModShortItem;
        private ZedGraph.ZedGraphControl zg3;
        private ZedGraph.ZedGraphControl zg4;

        private System.Windows.Forms.Label labelShakeAmlitude;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label labelShakeFrequenz;
        private System.Windows.Forms.Label label40;

        private System.Windows.Forms.Label labelShakeOffset;
        private System.Windows.Forms.Label labelOffset;
        private ToolStripMenuItem ExportFileMenuItem;
        private ToolStripMenuItem OpenFileMenuItem;
        private OpenFileDialog dlgOpenFile;
        private CheckBox checkBoxShakeMeasurement;
        private CheckBox checkBoxTempMeasurement;
        private ToolStripMenuItem CalibrationFrequenzItem;
        private Label labelShakeStuetzstellen;
        private Label labelItems;
        private Label labelShakeRadius;
        private Label label39;
        private Label label41;
        private Label label36;

        private MaskedTextBox textBoxStartButtonDelay;
        private Label label35;
        private Label label37;
        private ToolStripMenuItem newIMPMenuItem;
        private ToolStripMenuItem resetTemperatureMemoryItem;
        private ToolStripRadioButtonMenuItem realtimeViewMenuItem;
        private GroupBox groupBoxRealtimeView;
        public FlatTabControl.FlatTabControl tabControl2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private AccelerationControl AccelerationCtrl1;
        private ToolStripMenuItem PrintPreviewMenuItem;
        private PrintPreviewDialog printPrevDlg;

        private PictureBox pictureBoxIMP;
        private GroupBox groupBoxDisplaySize;
        private TextBox textBoxDisplaySize;
        private Label label43;
        private Label label38;
        private Label labelAccX;
        private Label labelAccZ;
        private Label labelAccY;
        private GroupBox groupBoxHumidity;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label LabelHumidityMinMaxValue;
        private Label LabelHumidityMeanvalue;
        private Label label50;

        private ToolStripMenuItem PrepareFlashFirmwareItem;
        private ToolStripMenuItem ShowIMPInfoItem;
        private ToolStripMenuItem CalibrationTempItem;

        public ZedGraphControl zg1;
        public ToolStripMenuItem  IMPMainmenuItem;
        public FlatTabControl.FlatTabControl tabControl1;
        public TabPage tabPage2;
        private ToolStripMenuItem measureAccuVoltageItem;
        private ToolStripMenuItem ShakedirectionMenuItem;
        private ToolTip toolTipAll;
        private ToolStripMenuItem RecentFilesMenuItem;
        private ToolStripMenuItem TurnOnIMPSoundsMenuItem;

        /// <summary>
        /// A NotifyIcon stays in the system tray until it is hidden or disposed, and
        /// contextMenuSystemTray holds the menu items for restoring and closing the window from
        /// there.
        /// </summary>
        private NotifyIcon notifyIconSystemTray;
        private ContextMenuStrip contextMenuSystemTray;
        private ToolStripMenuItem toolStripMenuItemTrayRestore;
        private ToolStripMenuItem toolStripMenuItemTrayClose;
        private TextBox textBoxShakeMeasureRange;
        private Label labelSensorResolutionHigh;

        private ToolStripSeparator toolStripSeparator6;
        private Label label49;
        private Label label52;
        private Label label51;

        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;

        private PictureBox pictureBox0;
        private Label label53;
        private CheckBox checkBox1All;
        private CheckBox checkBox2All;
        private Label label54;
        /// <summary>
        /// Public text boxes for the serial number, bootstrap version, calibration mark and
        /// application version, reachable from other classes that hold the form.
        /// </summary>
        public TextBox textBoxIMPSerialNumber;

        public TextBox textBoxIMPBootstrapVersion;
        public TextBox textBoxIMPCalibrationMark;
        public TextBox textBoxIMPApplicationVersion;

        private TabPage tabPageRaldaZa;
        private Label label55;
        private Label labelRaldaZaUniformityPass;
        private Label labelRaldaZaAccuracyPass;
        private Label labelRaldaZaAverageHeatingRiseRatePass;
        private Label labelRaldaZaMaxHeatingRiseRatePass;
        private Label label62;
        private Label label61;
        private TextBox textBoxRaldaZaUniformityTarget;
        private TextBox textBoxRaldaZaUniformityActual;
        private TextBox textBoxRaldaZaAccuracyTarget;
        private TextBox textBoxRaldaZaAccuracyActual;
        private TextBox textBoxRaldaZaAverageHeatingRiseRateTarget;
        private TextBox textBoxRaldaZaAverageHeatingRiseRateActual;
        private TextBox textBoxRaldaZaMaxHeatingRiseRateTarget;
        private TextBox textBoxRaldaZaMaxHeatingRiseRateActual;

        private Label label60;
        private Label label59;
        private Label label58;
        private Label label57;
        private Label label69;
        private Label label68;
        private ZedGraphControl zg7;
        private ZedGraphControl zg6;
        private Label label71;
        private TextBox textBoxRaldaZaAccuracyTolerance;
        private Label label70;
        private Label label66;
        private Button buttonRaldaZaStartEva;
        private Label label63;
        private Label label56;
        private TrackBar trackBarNumberOfItemsToAverage;
        private TextBox textBoxNumberOfItemsToAverage;
        private ToolStripMenuItem showRealtimeAccInTempChartItem;
        public TrackBar trackBarAccellerationSolution;
        private ToolStripMenuItem getAccuVoltageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem unimportantFunctionsToolStripMenuItem;
        private ToolStripMenuItem StopTempMeasurementItem;
        private ToolStripMenuItem GetTempMeasurementDataItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem StartShakeMeasurementItem;
        private ToolStripMenuItem StopShakeMeasurementItem;
        private ToolStripMenuItem GetShakerMeasurementDataItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem COMPortMenuItem;
        private ToolStripMenuItem TemperatureAnalysisItem;
        private ToolStripMenuItem setFrequenceMeasureRangeItem;
        private ToolStripMenuItem getFrequenceMeasureRangeItem;
        private ToolStripMenuItem setAccellerationSolutionItem;
        private ToolStripMenuItem setAccellerationSolutionHighItem;
        private ToolStripMenuItem setAccellerationSolutionLowItem;
        private ToolStripMenuItem getAccellerationSolutionItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem SetMeasurementHeaderItem;
        private ToolStripMenuItem SetCommentItem;
        private ToolStripMenuItem GetMeasurementHeaderItem;
        private ToolStripMenuItem GetCommentItem;
        private ToolStripMenuItem StartTempMeasurementItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem GetActualTempItem;
        private Button buttonAkku;
        private TextBox textBoxShakeMeasureDiameter;
        private Label labelSensorResolutionLow;
        private TrackBar trackBarShakeDiameter;
        private Label label67;
        private TextBox textBoxShakeMeasureMaxAccelerationRange;
        private TextBox textBoxShakeMeasureAccelerationRange;
        private TextBox textBoxMaxF_Range;
        private Label label73;
        private TextBox textBoxSamplingRate;
        private Label label72;
        private Label label74;
        private TextBox textBoxF_Range;
        private TextBox textBoxDiameterRange;
        private Label label75;
        private Label label64;
        private ToolStripMenuItem transferIMPControllerEEPROMByteMenuItem;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private SplitContainer splitContainer6;
        private TableLayoutPanel tableLayoutPanel2;
        private Timer timer1;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private ToolStripMenuItem showRealtimeAccuInTempChartItem;
        /// <summary>
        /// These are separate instances from dlgSaveFile and dlgOpenFile, so a Filter or FileName
        /// set on one pair does not change the other.
        /// </summary>
        private SaveFileDialog dlgSaveFilePresettings;
        private OpenFileDialog dlgOpenFilePresettings;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem setTemperatureCalibrationDateItem;
        private ToolStripMenuItem setShakeCalibrationDateItem;
        private ToolStripSeparator toolStripSeparator9;
        public ZedGraphControl zg5;
        private ToolStripMenuItem setIMPIRDAModeToolStripMenuItem;
        private ToolStripMenuItem IRDAMode0ToolStripMenuItem;
        private ToolStripMenuItem IRDAMode2ToolStripMenuItem;
        private ToolStripMenuItem IRDAMode1ToolStripMenuItem;

        #endregion

		#region dlgs
		/// <summary>
		/// Dialog fields with no access modifier, so they are private; each is null until an
		/// instance is created and assigned.
		/// </summary>
		FormSensoren			dlgSensorpositions;
		FormDirection			dlgDirection;
		FormWarnCalibrationIntervall dlgCalibrationIntervall;
		FormJustifyFrequence	dlgCalibrationFrequenz;
		FormJustifyTemperature  dlgCalibrationTemperature;
		FormTempGradient		dlgTemperatureGradientAnalysis;
		#endregion dlgs

		public SerialPortWithProtocol Com;
		/// <summary>
		/// Static, so one slot is shared by every instance of the form. It refers to whichever form
		/// was last assigned to it and is null before that.
		/// </summary>
		public static IMPServerForm myThis;

		public int Config_Eval_Mode;
		/// <summary>
		/// These flags start false and the counters start at zero until assigned.
		/// </summary>
		private bool DeveloperPassword;
		private bool IsRRCwithMenu;
		private int PrintPageCounter;
		private int PhysicalValueToShowNumber;

		/// <summary>
		/// TimeDiff is a struct, so it starts as TimeSpan.Zero rather than null.
		/// </summary>
		public TimeSpan TimeDiff;
		/// <summary>
		/// As a byte, EvaluateState holds 0 to 255; in an unchecked context, adding one to 255
		/// wraps it to 0.
		/// </summary>
		private byte EvaluateState;
		private int TimeoutCounter;
		/// <summary>
		/// DateTime is a struct, so ProgramStartTime reads as DateTime.MinValue until it is set.
		/// </summary>
		private DateTime ProgramStartTime;

        /// <summary>
        /// The five lists have no initializer, so each is null until a new List is assigned;
        /// calling Add or Count before that throws a NullReferenceException.
        /// </summary>
        public List<MeasureValueArray> CalibrationMVAList;
        public List<MeasureValueArray> GradientMVAList;
        public List<MeasureValueArray> Gradient2MVAList;
		public List<MeasureValueArray> IntegralMVAList;
		public List<MeasureValueArray> DeviationMVAList;

        /// <summary>
        /// Public and starting at 0, so other classes can read or move it.
        /// </summary>
        public int ADWertPtr ;

		/// <summary>
		/// In ZedGraph a LineItem is a curve drawn on a graph pane and a PointPairList is the list
		/// of (x, y) points it draws. These fields come in matching groups: a curve for the whole
		/// shake, one for its start and one for its end, each with its own point list.
		/// </summary>
		private ZedGraph.LineItem ShakeCurve;
		private ZedGraph.LineItem StartShakeCurve;
		private ZedGraph.LineItem EndShakeCurve;
		private ZedGraph.PointPairList ShakePPL;
		private ZedGraph.PointPairList StartShakePPL;
		private ZedGraph.PointPairList EndShakePPL;

		/// <summary>
		/// Four more ZedGraph curves, two for X/Y shake values and two for X/Y frequency values;
		/// all are null until created.
		/// </summary>
		private ZedGraph.LineItem ShakeX;
		private ZedGraph.LineItem ShakeY;
		private ZedGraph.LineItem ShakeFrequenzX;
		private ZedGraph.LineItem ShakeFrequenzY;

		/// <summary>
		/// MaxData, DataListBegin and DataListEnd start at 0 and IsLeftMouseButtonPressed starts
		/// false.
		/// </summary>
		private int		MaxData;
		private int		DataListBegin;
		private int		DataListEnd;
		private bool	IsLeftMouseButtonPressed;
		/// <summary>
		/// A ZedGraph TextObj is a text annotation placed on a graph pane; this one is null until
		/// created.
		/// </summary>
		private ZedGraph.TextObj AreaLabel;

        public byte ControllerEEPROMByte;

        public Analysis CalculationSelection;

        #region IMP Presettings + Helpercrap
        /// <summary>
        /// The presetting addresses run consecutively from 0x00 to 0x04, one per value, with the
        /// temperature measurement count taking the last two.
        /// </summary>
        const byte predefinedShakeDeltatAddr					= 0x00;
		const byte predefinedShakeDiameterAddr					= 0x01;
		const byte predefinedTempMeasureDELTAtAddr				= 0x02;
		/// <summary>
		/// The measurement count is split across two consecutive addresses as base-100 digits, low
		/// first. A count of 1000 is stored as 0 at 0x03 and 10 at 0x04. It needs two bytes because
		/// values above 255 do not fit in one.
		/// </summary>
		const byte predefinedTempMeasureNumberAddrLow			= 0x03;
		const byte predefinedTempMeasureNumberAddrHigh			= 0x04;
		const byte TEMP_VERIFYING_WEEK							= 6;
		const byte SHAKE_VERIFYING_WEEK							= 7;
		const byte TEMP_CALIBRATION_WARN						= 15;
		const byte SHAKE_CALIBRATION_WARN						= 25;

		/// <summary>
		/// Index of the active user presetting, out of NumberOfUserPresettings.
		/// </summary>
		private int PresettingsNr;
        /// <summary>
        /// Working values for the presettings. They are ints rather than bytes, so
        /// predefinedTempMeasureNumber can hold counts that a single stored byte cannot.
        /// </summary>
        private int predefinedShakeDeltat;
        private int predefinedShakeDiameter;
        private int predefinedTempMeasureDELTAt;
        /// <summary>
        /// Reading the two stored bytes back, low + 100 × high rebuilds the count: bytes 50 at 0x03
        /// and 2 at 0x04 give 250.
        /// </summary>
        private int predefinedTempMeasureNumber;
		#endregion IMP Presettings + Helpercrap

		/// <summary>
		/// Protected, so derived classes can read and set it; the explicit false matches the
		/// default a bool field would have anyway.
		/// </summary>
		protected bool validData = false;

        /// <summary>
        /// Null until a thread object is created and assigned; protected, so derived classes can
        /// reach it.
        /// </summary>
        protected System.Threading.Thread getDDThread;

        /// <summary>
        /// These flags start false, Akku starts at 0.0 and the two int counters start at 0.
        /// </summary>
        private bool WasDeveloperGroup;
        private bool WasIMPGroup;
        private bool akkuAnzeige;
        private double Akku;
        private int lastTrackBarPos;
        private int timer1counter;
        private StartType_ StartType;

        #region Form Designer
        /// <summary>
        /// Follows the standard dispose pattern: disposing is true when Dispose() is called
        /// directly and false when called from the finalizer, and managed objects are only released
        /// in the true case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is null when the form created no container, so the check prevents a
            // NullReferenceException on that path.
            if (disposing && components != null) {
                components.Dispose();
            }
            // The dialogs the form owns go with it, as .NET's Form does itself; Mono's leaves them
            // to the finalizer, which at exit reaches back into the disposed form and fails.
            if (disposing) {
                foreach (Form owned in OwnedForms) owned.Dispose();
            }
            // Called on both paths, after this form's own cleanup, so the base Form always
            // releases its own handle and controls.
            base.Dispose(disposing);
        }
		#endregion
    }
}
