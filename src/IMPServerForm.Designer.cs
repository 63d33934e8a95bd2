using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Drawing.Imaging;

namespace IMPServer
{
	public partial class IMPServerForm : Form
	{
		private System.Windows.Forms.Label labelDebugResponse;
		private System.Windows.Forms.Label labelIMPSerialNumber;
		private System.Windows.Forms.Label labelIMPApplicationVersion;
		private System.Windows.Forms.Label labelIMPBootstrapVersion;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Button ButtonAll;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Timer timerEvaluate1Calculate;
		private System.Windows.Forms.Button buttonInitializeAllFields;
		private System.Windows.Forms.Button buttonRestoreAllFields;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button ButtonExport;
		private System.Windows.Forms.Panel panel10a;
		/// <summary>
		/// These chart instances are replaced inside InitializeComponent. Code that keeps a
		/// reference taken before that call holds a control that is never shown.
		/// </summary>




		private int Spejt = 0;

		/// <summary>
		/// Holds one slot per sensor. The length is fixed at SensorAnzahl, so any sensor index must
		/// stay below that constant.
		/// </summary>
		private IMP.Acceleration[] MultipleAcc = new IMP.Acceleration[SensorAnzahl];
		/// <summary>
		/// Parallel to MultipleAcc. The same index refers to the same sensor in every Multiple*
		/// array.
		/// </summary>
		private IMP.Temperature[] MultipleTemp = new IMP.Temperature[SensorAnzahl];
		private IMP.Temperature[] MultipleHumD = new IMP.Temperature[SensorAnzahl];
		private IMP.Temperature[] MultipleHumA = new IMP.Temperature[SensorAnzahl];

		/// <summary>
		/// One double per sensor, starting at 0 until it is written.
		/// </summary>
		private double[] MultipleFS = new double[SensorAnzahl];

		private Label labelTempMeaschWert;
		private Label labelAccMeaschWert;

		private ToolStripMenuItem DevelopmentSettingsMenuItem;
		private ToolStripMenuItem UpdateEvaluate1Item;
		private Label labelStuetzstellen;
		private Label CurrentTasksName;
		private Label CurrentTasksPercent;
		private Panel taskMessagePanel;
		private PictureBox pictureBoxEvaluateSumGraph;
		private Label labelTempStuetzstellen;

		/// <summary>
		/// Starts at 0 and changes only through code that handles ButtonAll.
		/// </summary>
		private int ButtonAllMode = 0;

		/// <summary>
		/// Starts at 0, which means no resolution has been stored yet. A caller that divides by
		/// this value must check it first.
		/// </summary>
		internal int HorizontalResolution = 0;
		internal int VerticalResolution = 0;

		private Button buttonDebug;

		/// <summary>
		/// Progress samples stored in order of arrival. Each one pairs a percentage with the time
		/// it was taken, so a rate or remaining time can be worked out from two entries.
		/// </summary>
		private System.Collections.Generic.List<ElapsedPercentList> elapsedPercent = new System.Collections.Generic.List<ElapsedPercentList>();

		private PictureBox pictureBox0_b;
		private PictureBox pictureBox1_b;
		private PictureBox pictureBox2_b;
		private PictureBox pictureBox3_b;
		private PictureBox pictureBox4_b;

		/// <summary>
		/// -1 means no calculation view is selected yet. The picture box Tags only use 0 to 4, so
		/// -1 can never match a real selection.
		/// </summary>
		private int _aktPicType = -1;

		private Label labelShakeFreqMaxValue;
		private Label labelShakeAmplitudeMaxValue;
	    private Label labelShakeCalibrationMark;
        private Label labelTempCalibrationMark;
		private Label labelSensorResolutionHigh1;
		private Label labelSensorResolutionHigh2;


		/// <summary>
		/// A value type. Reading an item from the list returns a copy. To change a stored entry,
		/// assign the whole struct back to its index; changing a field on the copy leaves the list
		/// untouched.
		/// </summary>
		private struct ElapsedPercentList
		{
			public float elapsedPercent;
			public DateTime time;
			/// <summary>
			/// The percentage is a float and is stored as given. No range check keeps it between 0
			/// and 100.
			/// </summary>
			public ElapsedPercentList(float p,DateTime t)
			{
				elapsedPercent = p;
				time = t;
			}
		}

		/// <summary>
		/// Builds every control, menu and timer of the form, then wires their events. Layout is
		/// suspended and track bars and picture boxes are put into BeginInit before any property is
		/// set, and resumed or ended only at the end. Moving a property assignment outside that
		/// bracket makes each change trigger its own layout pass or value validation. Several
		/// handlers are shared and tell their sender apart only by Tag: the IRDA mode items carry
		/// "0", "2" and "1", the calculation picture boxes carry "0" to "4", and the two
		/// measurement check boxes carry "0" (temperature) and "1" (shaking). Any new sender added
		/// to one of these handlers needs a Tag the handler expects. The ZedGraph controls are
		/// created again here. That replaces the instances from the field initializers, so only the
		/// objects made in this method are placed on the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IMPServerForm));
			this.Mainmenu = new MenuStrip();
			this.FileMainmenuItem = new ToolStripMenuItem();
			this.newIMPMenuItem = new ToolStripMenuItem();
			this.OpenFileMenuItem = new ToolStripMenuItem();
			this.RecentFilesMenuItem = new ToolStripMenuItem();
			this.SaveFileMenuItem = new ToolStripMenuItem();
			this.ExportFileMenuItem = new ToolStripMenuItem();
			this.PrintPreviewMenuItem = new ToolStripMenuItem();
			this.PrintFileMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.ExitFileMenuItem = new ToolStripMenuItem();
			this.IMPMainmenuItem = new ToolStripMenuItem();
			this.InitializeIMPMenuItem = new ToolStripRadioButtonMenuItem();
			this.EvaluateIMPMenuItem = new ToolStripRadioButtonMenuItem();
			this.realtimeViewMenuItem = new ToolStripRadioButtonMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.TimeIMPMenuItem = new ToolStripMenuItem();
			this.TurnOnIMPSoundsMenuItem = new ToolStripMenuItem();
			this.ShowIMPInfoItem = new ToolStripMenuItem();
			this.SettingsMainmenuItem = new ToolStripMenuItem();
			this.OptionsSettingsMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripSeparator();
			this.AdvancedViewSettingsMenuItem = new ToolStripMenuItem();
			this.unimportantFunctionsToolStripMenuItem = new ToolStripMenuItem();
			this.SetMeasurementHeaderItem = new ToolStripMenuItem();
			this.SetCommentItem = new ToolStripMenuItem();
			this.GetMeasurementHeaderItem = new ToolStripMenuItem();
			this.GetCommentItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.StartTempMeasurementItem = new ToolStripMenuItem();
			this.StopTempMeasurementItem = new ToolStripMenuItem();
			this.GetTempMeasurementDataItem = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.StartShakeMeasurementItem = new ToolStripMenuItem();
			this.StopShakeMeasurementItem = new ToolStripMenuItem();
			this.GetShakerMeasurementDataItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.setFrequenceMeasureRangeItem = new ToolStripMenuItem();
			this.getFrequenceMeasureRangeItem = new ToolStripMenuItem();
			this.setAccellerationSolutionItem = new ToolStripMenuItem();
			this.setAccellerationSolutionHighItem = new ToolStripMenuItem();
			this.setAccellerationSolutionLowItem = new ToolStripMenuItem();
			this.getAccellerationSolutionItem = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.COMPortMenuItem = new ToolStripMenuItem();
			this.TemperatureAnalysisItem = new ToolStripMenuItem();
			this.GetActualTempItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.SetIMPHeaderItem = new ToolStripMenuItem();
			this.GetIMPHeaderMainmenuItem = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.setTemperatureCalibrationDateItem = new ToolStripMenuItem();
			this.setShakeCalibrationDateItem = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.CalibrationFrequenzItem = new ToolStripMenuItem();
			this.CalibrationTempItem = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.getAccuVoltageToolStripMenuItem = new ToolStripMenuItem();
			this.measureAccuVoltageItem = new ToolStripMenuItem();
			this.showRealtimeAccuInTempChartItem = new ToolStripMenuItem();
			this.showRealtimeAccInTempChartItem = new ToolStripMenuItem();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.resetTemperatureMemoryItem = new ToolStripMenuItem();
			this.PrepareFlashFirmwareItem = new ToolStripMenuItem();
			this.setIMPIRDAModeToolStripMenuItem = new ToolStripMenuItem();
			this.IRDAMode0ToolStripMenuItem = new ToolStripMenuItem();
			this.IRDAMode2ToolStripMenuItem = new ToolStripMenuItem();
			this.IRDAMode1ToolStripMenuItem = new ToolStripMenuItem();
			this.transferIMPControllerEEPROMByteMenuItem = new ToolStripMenuItem();
			this.DevModShortItem = new ToolStripMenuItem();
			this.InfoMainmenuItem = new ToolStripMenuItem();
			this.HelpMenuItem = new ToolStripMenuItem();
			this.SensorpositionsMenuItem = new ToolStripMenuItem();
			this.ShakedirectionMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.AboutMainmenuItem = new ToolStripMenuItem();
			this.VoidMainmenuItem = new ToolStripMenuItem();
			this.StatusMainmenuItem = new ToolStripMenuItem();
			this.StatusClearMainmenuItem = new ToolStripMenuItem();
			this.StatusTextBox = new ToolStripTextBox();
			this.label01 = new Label();
			this.label02 = new Label();
			this.label03 = new Label();
			this.label04 = new Label();
			this.label05 = new Label();
			this.label07 = new Label();
			this.label09 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.textBoxMeasureFree2 = new TextBox();
			this.textBoxMeasureFree1 = new TextBox();
			this.textBoxMeasureTester = new TextBox();
			this.GroupIMP = new GroupBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.buttonAkku = new Button();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.textBoxIMPSerialNumber = new TextBox();
			this.panel4 = new Panel();
			this.textBoxIMPBootstrapVersion = new TextBox();
			this.panel5 = new Panel();
			this.panel6 = new Panel();
			this.panel7 = new Panel();
			this.textBoxIMPApplicationVersion = new TextBox();
			this.panel8 = new Panel();
			this.textBoxIMPCalibrationMark = new TextBox();
			this.panel9 = new Panel();
			this.label15 = new Label();
			this.panel10 = new Panel();
			this.label16 = new Label();
			this.panel11 = new Panel();
			this.textBoxIMPDate = new TextBox();
			this.panel12 = new Panel();
			this.textBoxIMPTime = new TextBox();
			this.printDoc = new System.Drawing.Printing.PrintDocument();
			this.printDlg = new PrintDialog();
			this.pageSetupDlg = new PageSetupDialog();
			this.dlgSaveFile = new SaveFileDialog();
			this.groupBoxConfigure = new GroupBox();
			this.splitContainer1 = new SplitContainer();
			this.label1 = new Label();
			this.radioButtonDevice00 = new RadioButton();
			this.splitContainer2 = new SplitContainer();
			this.groupBoxConfigTemp = new GroupBox();
			this.checkBoxTempMeasurement = new CheckBox();
			this.label31 = new Label();
			this.label27 = new Label();
			this.textBoxMeasureNumber = new MaskedTextBox();
			this.textBoxTempMeasureDELTAt = new TextBox();
			this.textBoxMeasureTargettemperature = new MaskedTextBox();
			this.label12 = new Label();
			this.textBoxTempTotalTime = new TextBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.trackBarTempDeltat = new TrackBar();
			this.trackBarTempNumber = new TrackBar();
			this.groupBoxConfigShake = new GroupBox();
			this.textBoxShakeMeasureDiameter = new TextBox();
			this.labelSensorResolutionLow = new Label();
			this.trackBarShakeDiameter = new TrackBar();
			this.textBoxShakeMeasureRange = new TextBox();
			this.labelSensorResolutionHigh = new Label();
			this.label41 = new Label();
			this.label36 = new Label();
			this.checkBoxShakeMeasurement = new CheckBox();
			this.textBoxShakeMeasureDELTAt = new TextBox();
			this.label5 = new Label();
			this.textBoxShakeMeasureNumber = new TextBox();
			this.textBoxShakeTotalTime = new TextBox();
			this.label48 = new Label();
			this.trackBarShakeDeltat = new TrackBar();
			this.label7 = new Label();
			this.groupBox3 = new GroupBox();
			this.splitContainer3 = new SplitContainer();
			this.splitContainer4 = new SplitContainer();
			this.textBoxStartDelay = new MaskedTextBox();
			this.radioButtonStart0 = new RadioButton();
			this.label9 = new Label();
			this.textBoxStartButtonDelay = new MaskedTextBox();
			this.label35 = new Label();
			this.radioButtonStart1 = new RadioButton();
			this.splitContainer5 = new SplitContainer();
			this.radioButtonStart2 = new RadioButton();
			this.maskedTextBox2 = new MaskedTextBox();
			this.radioButtonStart3 = new RadioButton();
			this.textBoxNotes1 = new TextBox();
			this.buttonConfigureIMP = new Button();
			this.label18 = new Label();
			this.label17 = new Label();
			this.label49 = new Label();
			this.label52 = new Label();
			this.label51 = new Label();
			this.trackBarAccellerationSolution = new TrackBar();
			this.groupBoxEvaluate = new GroupBox();
			this.tabControl1 = new FlatTabControl.FlatTabControl();
			this.tabPage1 = new TabPage();
			this.splitContainer7 = new SplitContainer();
			this.groupBoxEvalTemp = new GroupBox();
			this.label34 = new Label();
			this.label33 = new Label();
			this.label26 = new Label();
			this.label25 = new Label();
			this.label24 = new Label();
			this.label23 = new Label();
			this.label22 = new Label();
			this.label21 = new Label();
			this.LabelTempMaxValue = new Label();
			this.LabelTempMinValue = new Label();
			this.LabelTempMeanvalue = new Label();
			this.LabelTempValueNumber = new Label();
			this.LabelTempDuration = new Label();
			this.LabelTempStopDateTime = new Label();
			this.LabelSensorHeader = new Label();
			this.LabelTempStartDateTime = new Label();
			this.LabelTempTestPassed_Failed = new Label();
			this.LabelTempVarianz = new Label();
			this.LabelTempNominalValue = new Label();
			this.splitContainer8 = new SplitContainer();
			this.groupBoxEvalShake = new GroupBox();
			this.label37 = new Label();
			this.labelShakeRadius = new Label();
			this.label39 = new Label();
			this.labelShakeAmlitude = new Label();
			this.label42 = new Label();
			this.labelShakeFrequenz = new Label();
			this.label40 = new Label();
			this.label32 = new Label();
			this.groupBoxHumidity = new GroupBox();
			this.label50 = new Label();
			this.LabelHumidityMinMaxValue = new Label();
			this.LabelHumidityMeanvalue = new Label();
			this.label47 = new Label();
			this.label46 = new Label();
			this.label45 = new Label();
			this.label44 = new Label();
			this.textBoxTesterEval = new TextBox();
			this.labelSign = new Label();
			this.progressBarLoadMeasureData = new ProgressBar();
			this.labelItems = new Label();
			this.labelShakeStuetzstellen = new Label();
			this.textBoxNotes2 = new TextBox();
			this.textBoxTesterConfig = new TextBox();
			this.labelDateTime = new Label();
			this.label20 = new Label();
			this.labelOffset = new Label();
			this.labelShakeOffset = new Label();
			this.buttonLoadMeasureData = new Button();
			this.label19 = new Label();
			this.textBoxNotes3 = new TextBox();
			this.tabPage2 = new TabPage();
			this.textBoxNumberOfItemsToAverage = new TextBox();
			this.zg1 = new ZedGraphControl();
			this.trackBarNumberOfItemsToAverage = new TrackBar();
			this.label53 = new Label();
			this.checkBox1All = new CheckBox();
			this.pictureBox4 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.pictureBox0 = new PictureBox();
			this.tabPage3 = new TabPage();
			this.zg4 = new ZedGraphControl();
			this.zg3 = new ZedGraphControl();
			this.zg2 = new ZedGraphControl();
			this.label8 = new Label();
			this.tabPageRaldaZa = new TabPage();
			this.label63 = new Label();
			this.label56 = new Label();
			this.buttonRaldaZaStartEva = new Button();
			this.label66 = new Label();
			this.label71 = new Label();
			this.textBoxRaldaZaAccuracyTolerance = new TextBox();
			this.label70 = new Label();
			this.zg7 = new ZedGraphControl();
			this.zg6 = new ZedGraphControl();
			this.label69 = new Label();
			this.label68 = new Label();
			this.labelRaldaZaUniformityPass = new Label();
			this.labelRaldaZaAccuracyPass = new Label();
			this.labelRaldaZaAverageHeatingRiseRatePass = new Label();
			this.labelRaldaZaMaxHeatingRiseRatePass = new Label();
			this.label62 = new Label();
			this.label61 = new Label();
			this.textBoxRaldaZaUniformityTarget = new TextBox();
			this.textBoxRaldaZaUniformityActual = new TextBox();
			this.textBoxRaldaZaAccuracyTarget = new TextBox();
			this.textBoxRaldaZaAccuracyActual = new TextBox();
			this.textBoxRaldaZaAverageHeatingRiseRateTarget = new TextBox();
			this.textBoxRaldaZaAverageHeatingRiseRateActual = new TextBox();
			this.textBoxRaldaZaMaxHeatingRiseRateTarget = new TextBox();
			this.textBoxRaldaZaMaxHeatingRiseRateActual = new TextBox();
			this.label60 = new Label();
			this.label59 = new Label();
			this.label58 = new Label();
			this.label57 = new Label();
			this.label55 = new Label();
			this.timerDateTime = new Timer(this.components);
			this.groupBoxDevelopment = new GroupBox();
			this.textBoxF_Range = new TextBox();
			this.textBoxDiameterRange = new TextBox();
			this.label75 = new Label();
			this.label64 = new Label();
			this.label74 = new Label();
			this.textBoxShakeMeasureAccelerationRange = new TextBox();
			this.textBoxMaxF_Range = new TextBox();
			this.label73 = new Label();
			this.textBoxSamplingRate = new TextBox();
			this.label72 = new Label();
			this.textBoxShakeMeasureMaxAccelerationRange = new TextBox();
			this.label67 = new Label();
			this.label30 = new Label();
			this.label29 = new Label();
			this.textBoxMeasureTime = new MaskedTextBox();
			this.textBoxMeasureDate = new MaskedTextBox();
			this.textBoxMeasureNumber2 = new MaskedTextBox();
			this.textBoxMeasuretype = new MaskedTextBox();
			this.label14 = new Label();
			this.label13 = new Label();
			this.timerEvaluate1State = new Timer(this.components);
			this.label28 = new Label();
			this.dlgOpenFile = new OpenFileDialog();
			this.groupBoxRealtimeView = new GroupBox();
			this.tabControl2 = new FlatTabControl.FlatTabControl();
			this.tabPage5 = new TabPage();
			this.checkBox2All = new CheckBox();
			this.label54 = new Label();
			this.groupBoxDisplaySize = new GroupBox();
			this.textBoxDisplaySize = new TextBox();
			this.label43 = new Label();
			this.label38 = new Label();
			this.zg5 = new ZedGraphControl();
			this.tabPage6 = new TabPage();
			this.splitContainer6 = new SplitContainer();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.labelAccZ = new Label();
			this.labelAccX = new Label();
			this.labelAccY = new Label();
			this.AccelerationCtrl1 = new AccelerationControl();
			this.pictureBoxIMP = new PictureBox();
			this.printPrevDlg = new PrintPreviewDialog();
			this.toolTipAll = new ToolTip(this.components);
			this.notifyIconSystemTray = new NotifyIcon(this.components);
			this.contextMenuSystemTray = new ContextMenuStrip(this.components);
			this.toolStripMenuItemTrayRestore = new ToolStripMenuItem();
			this.toolStripMenuItemTrayClose = new ToolStripMenuItem();
			this.timer1 = new Timer(this.components);
			this.dlgSaveFilePresettings = new SaveFileDialog();
			this.dlgOpenFilePresettings = new OpenFileDialog();
			this.Mainmenu.SuspendLayout();
			this.GroupIMP.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel12.SuspendLayout();
			this.groupBoxConfigure.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupBoxConfigTemp.SuspendLayout();
			((ISupportInitialize)(this.trackBarTempDeltat)).BeginInit();
			((ISupportInitialize)(this.trackBarTempNumber)).BeginInit();
			this.groupBoxConfigShake.SuspendLayout();
			((ISupportInitialize)(this.trackBarShakeDiameter)).BeginInit();
			((ISupportInitialize)(this.trackBarShakeDeltat)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			((ISupportInitialize)(this.trackBarAccellerationSolution)).BeginInit();
			this.groupBoxEvaluate.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.splitContainer7.Panel1.SuspendLayout();
			this.splitContainer7.Panel2.SuspendLayout();
			this.splitContainer7.SuspendLayout();
			this.groupBoxEvalTemp.SuspendLayout();
			this.splitContainer8.Panel1.SuspendLayout();
			this.splitContainer8.Panel2.SuspendLayout();
			this.splitContainer8.SuspendLayout();
			this.groupBoxEvalShake.SuspendLayout();
			this.groupBoxHumidity.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((ISupportInitialize)(this.trackBarNumberOfItemsToAverage)).BeginInit();
			((ISupportInitialize)(this.pictureBox4)).BeginInit();
			((ISupportInitialize)(this.pictureBox3)).BeginInit();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox0)).BeginInit();
			this.tabPage3.SuspendLayout();
			this.tabPageRaldaZa.SuspendLayout();
			this.groupBoxDevelopment.SuspendLayout();
			this.groupBoxRealtimeView.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBoxDisplaySize.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)(this.pictureBoxIMP)).BeginInit();
			this.contextMenuSystemTray.SuspendLayout();
			this.SuspendLayout();
			// 
			// Mainmenu
			// 
			this.Mainmenu.Items.AddRange(new ToolStripItem[] {
				this.FileMainmenuItem,
				this.IMPMainmenuItem,
				this.SettingsMainmenuItem,
				this.InfoMainmenuItem,
				this.VoidMainmenuItem,
				this.StatusMainmenuItem,
				this.StatusTextBox});
			this.Mainmenu.Location = new Point(0, 0);
			this.Mainmenu.Name = "Mainmenu";
			this.Mainmenu.Size = new Size(992, 25);
			this.Mainmenu.TabIndex = 0;
			this.Mainmenu.Text = "Mainmenu";
			// 
			// FileMainmenuItem
			// 
			this.FileMainmenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.newIMPMenuItem,
				this.OpenFileMenuItem,
				this.RecentFilesMenuItem,
				this.SaveFileMenuItem,
				this.ExportFileMenuItem,
				this.PrintPreviewMenuItem,
				this.PrintFileMenuItem,
				this.toolStripMenuItem1,
				this.ExitFileMenuItem});
			this.FileMainmenuItem.Name = "FileMainmenuItem";
			this.FileMainmenuItem.Size = new Size(35, 21);
			this.FileMainmenuItem.Text = "&File";
			// 
			// newIMPMenuItem
			// 
			this.newIMPMenuItem.Name = "newIMPMenuItem";
			this.newIMPMenuItem.Size = new Size(171, 22);
			this.newIMPMenuItem.Text = "&New IMP connection";
			this.newIMPMenuItem.Click += new EventHandler(this.newIMPMenuItem_Click);
			// 
			// OpenFileMenuItem
			// 
			this.OpenFileMenuItem.Name = "OpenFileMenuItem";
			this.OpenFileMenuItem.Size = new Size(171, 22);
			this.OpenFileMenuItem.Text = "&Open File";
			this.OpenFileMenuItem.Click += new EventHandler(this.OpenFileMenuItem_Click);
			// 
			// RecentFilesMenuItem
			// 
			this.RecentFilesMenuItem.Name = "RecentFilesMenuItem";
			this.RecentFilesMenuItem.Size = new Size(171, 22);
			this.RecentFilesMenuItem.Text = "&Recent Files";
			this.RecentFilesMenuItem.DropDownOpening += new EventHandler(this.RecentFilesMenuItem_DropDownOpening);
			// 
			// SaveFileMenuItem
			// 
			this.SaveFileMenuItem.Name = "SaveFileMenuItem";
			this.SaveFileMenuItem.Size = new Size(171, 22);
			this.SaveFileMenuItem.Text = "&Save File";
			this.SaveFileMenuItem.Click += new EventHandler(this.SaveFileMenuItem_Click);
			// 
			// ExportFileMenuItem
			// 
			this.ExportFileMenuItem.Name = "ExportFileMenuItem";
			this.ExportFileMenuItem.Size = new Size(171, 22);
			this.ExportFileMenuItem.Text = "&Export to csv-File";
			this.ExportFileMenuItem.Click += new EventHandler(this.ExportFileMenuItem_Click);
			// 
			// PrintPreviewMenuItem
			// 
			this.PrintPreviewMenuItem.Name = "PrintPreviewMenuItem";
			this.PrintPreviewMenuItem.Size = new Size(171, 22);
			this.PrintPreviewMenuItem.Text = "Print Pre&view";
			this.PrintPreviewMenuItem.Click += new EventHandler(this.PrintPreviewMenuItem_Click);
			// 
			// PrintFileMenuItem
			// 
			this.PrintFileMenuItem.Name = "PrintFileMenuItem";
			this.PrintFileMenuItem.Size = new Size(171, 22);
			this.PrintFileMenuItem.Text = "&Print Protocol";
			this.PrintFileMenuItem.Click += new EventHandler(this.PrintFileMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(168, 6);
			// 
			// ExitFileMenuItem
			// 
			this.ExitFileMenuItem.Name = "ExitFileMenuItem";
			this.ExitFileMenuItem.Size = new Size(171, 22);
			this.ExitFileMenuItem.Text = "E&xit";
			this.ExitFileMenuItem.Click += new EventHandler(this.ExitFileMenuItem_Click);
			// 
			// IMPMainmenuItem
			// 
			this.IMPMainmenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.InitializeIMPMenuItem,
				this.EvaluateIMPMenuItem,
				this.realtimeViewMenuItem,
				this.toolStripMenuItem2,
				this.TimeIMPMenuItem,
				this.TurnOnIMPSoundsMenuItem,
				this.ShowIMPInfoItem});
			this.IMPMainmenuItem.Enabled = false;
			this.IMPMainmenuItem.Name = "IMPMainmenuItem";
			this.IMPMainmenuItem.Size = new Size(37, 21);
			this.IMPMainmenuItem.Text = "I&MP";
			this.IMPMainmenuItem.DropDownOpening += new EventHandler(this.IMPMainmenuItem_DropDownOpening);
			// 
			// InitializeIMPMenuItem
			// 
			this.InitializeIMPMenuItem.Name = "InitializeIMPMenuItem";
			this.InitializeIMPMenuItem.Size = new Size(197, 22);
			this.InitializeIMPMenuItem.Text = "&Configure";
			this.InitializeIMPMenuItem.Click += new EventHandler(this.InitializeIMPMenuItem_Click);
			// 
			// EvaluateIMPMenuItem
			// 
			this.EvaluateIMPMenuItem.Name = "EvaluateIMPMenuItem";
			this.EvaluateIMPMenuItem.Size = new Size(197, 22);
			this.EvaluateIMPMenuItem.Text = "&Evaluate";
			this.EvaluateIMPMenuItem.Click += new EventHandler(this.EvaluateIMPMenuItem_Click);
			// 
			// realtimeViewMenuItem
			// 
			this.realtimeViewMenuItem.Name = "realtimeViewMenuItem";
			this.realtimeViewMenuItem.Size = new Size(197, 22);
			this.realtimeViewMenuItem.Text = "&Real-time view";
			this.realtimeViewMenuItem.Click += new EventHandler(this.RealtimeViewIMPMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(194, 6);
			// 
			// TimeIMPMenuItem
			// 
			this.TimeIMPMenuItem.Name = "TimeIMPMenuItem";
			this.TimeIMPMenuItem.Size = new Size(197, 22);
			this.TimeIMPMenuItem.Text = "&Time and Date Settings...";
			this.TimeIMPMenuItem.Click += new EventHandler(this.TimeIMPMenuItem_Click);
			// 
			// TurnOnIMPSoundsMenuItem
			// 
			this.TurnOnIMPSoundsMenuItem.Name = "TurnOnIMPSoundsMenuItem";
			this.TurnOnIMPSoundsMenuItem.Size = new Size(197, 22);
			this.TurnOnIMPSoundsMenuItem.Text = "Turn on IMP &Sounds";
			this.TurnOnIMPSoundsMenuItem.Click += new EventHandler(this.TurnIMPSoundsOnItem_Click);
			// 
			// ShowIMPInfoItem
			// 
			this.ShowIMPInfoItem.Checked = true;
			this.ShowIMPInfoItem.CheckState = CheckState.Checked;
			this.ShowIMPInfoItem.Name = "ShowIMPInfoItem";
			this.ShowIMPInfoItem.Size = new Size(197, 22);
			this.ShowIMPInfoItem.Text = "&Show IMP &Info";
			this.ShowIMPInfoItem.Click += new EventHandler(this.ShowIMPInfoItem_Click);
			// Mono registers a shortcut only for an item that has it when it is added to a menu.
			this.DevModShortItem.ShortcutKeys = ((Keys)(((Keys.Control | Keys.Shift) | Keys.T)));
			// 
			// SettingsMainmenuItem
			// 
			this.SettingsMainmenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.OptionsSettingsMenuItem,
				this.toolStripMenuItem4,
				this.AdvancedViewSettingsMenuItem,
				this.DevModShortItem});
			this.SettingsMainmenuItem.Name = "SettingsMainmenuItem";
			this.SettingsMainmenuItem.Size = new Size(58, 21);
			this.SettingsMainmenuItem.Text = "&Settings";
			// 
			// OptionsSettingsMenuItem
			// 
			this.OptionsSettingsMenuItem.Name = "OptionsSettingsMenuItem";
			this.OptionsSettingsMenuItem.Size = new Size(256, 22);
			this.OptionsSettingsMenuItem.Text = "&Options...";
			this.OptionsSettingsMenuItem.Click += new EventHandler(this.OptionsSettingsMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new Size(253, 6);
			// 
			// AdvancedViewSettingsMenuItem
			// 
			this.AdvancedViewSettingsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.unimportantFunctionsToolStripMenuItem,
				this.toolStripSeparator3,
				this.SetIMPHeaderItem,
				this.GetIMPHeaderMainmenuItem,
				this.toolStripSeparator6,
				this.setTemperatureCalibrationDateItem,
				this.setShakeCalibrationDateItem,
				this.toolStripSeparator9,
				this.CalibrationFrequenzItem,
				this.CalibrationTempItem,
				this.toolStripSeparator7,
				this.getAccuVoltageToolStripMenuItem,
				this.measureAccuVoltageItem,
				this.showRealtimeAccuInTempChartItem,
				this.showRealtimeAccInTempChartItem,
				this.toolStripSeparator8,
				this.resetTemperatureMemoryItem,
				this.PrepareFlashFirmwareItem,
				this.setIMPIRDAModeToolStripMenuItem,
				this.transferIMPControllerEEPROMByteMenuItem});
			this.AdvancedViewSettingsMenuItem.Name = "AdvancedViewSettingsMenuItem";
			this.AdvancedViewSettingsMenuItem.Size = new Size(256, 22);
			this.AdvancedViewSettingsMenuItem.Text = "Service Menu";
			this.AdvancedViewSettingsMenuItem.DropDownOpening += new EventHandler(this.AdvancedViewSettingsMenuItem_DropDownOpening);
			this.AdvancedViewSettingsMenuItem.Click += new EventHandler(this.AdvancedViewSettingsMainmenuItem_Click);
			// 
			// unimportantFunctionsToolStripMenuItem
			// 
			this.unimportantFunctionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.SetMeasurementHeaderItem,
				this.SetCommentItem,
				this.GetMeasurementHeaderItem,
				this.GetCommentItem,
				this.toolStripSeparator2,
				this.StartTempMeasurementItem,
				this.StopTempMeasurementItem,
				this.GetTempMeasurementDataItem,
				this.toolStripSeparator4,
				this.StartShakeMeasurementItem,
				this.StopShakeMeasurementItem,
				this.GetShakerMeasurementDataItem,
				this.toolStripSeparator1,
				this.setFrequenceMeasureRangeItem,
				this.getFrequenceMeasureRangeItem,
				this.setAccellerationSolutionItem,
				this.getAccellerationSolutionItem,
				this.toolStripSeparator5,
				this.COMPortMenuItem,
				this.TemperatureAnalysisItem,
				this.GetActualTempItem});
			this.unimportantFunctionsToolStripMenuItem.Name = "unimportantFunctionsToolStripMenuItem";
			this.unimportantFunctionsToolStripMenuItem.Size = new Size(268, 22);
			this.unimportantFunctionsToolStripMenuItem.Text = "Unimportant Functions";
			// 
			// SetMeasurementHeaderItem
			// 
			this.SetMeasurementHeaderItem.Name = "SetMeasurementHeaderItem";
			this.SetMeasurementHeaderItem.Size = new Size(250, 22);
			this.SetMeasurementHeaderItem.Text = "Set Measurement Header";
			this.SetMeasurementHeaderItem.Click += new EventHandler(this.SetMeasurementHeaderItem_Click);
			// 
			// SetCommentItem
			// 
			this.SetCommentItem.Name = "SetCommentItem";
			this.SetCommentItem.Size = new Size(250, 22);
			this.SetCommentItem.Text = "Set Comment";
			this.SetCommentItem.Click += new EventHandler(this.SetCommentItem_Click);
			// 
			// GetMeasurementHeaderItem
			// 
			this.GetMeasurementHeaderItem.Name = "GetMeasurementHeaderItem";
			this.GetMeasurementHeaderItem.Size = new Size(250, 22);
			this.GetMeasurementHeaderItem.Text = "Get Measurement Header";
			this.GetMeasurementHeaderItem.Click += new EventHandler(this.GetMeasurementHeaderItem_Click);
			// 
			// GetCommentItem
			// 
			this.GetCommentItem.Name = "GetCommentItem";
			this.GetCommentItem.Size = new Size(250, 22);
			this.GetCommentItem.Text = "Get Comment";
			this.GetCommentItem.Click += new EventHandler(this.GetCommentItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(247, 6);
			// 
			// StartTempMeasurementItem
			// 
			this.StartTempMeasurementItem.Name = "StartTempMeasurementItem";
			this.StartTempMeasurementItem.Size = new Size(250, 22);
			this.StartTempMeasurementItem.Text = "Start Temperature Measurement";
			this.StartTempMeasurementItem.Click += new EventHandler(this.StartTempMeasurementItem_Click);
			// 
			// StopTempMeasurementItem
			// 
			this.StopTempMeasurementItem.Name = "StopTempMeasurementItem";
			this.StopTempMeasurementItem.Size = new Size(250, 22);
			this.StopTempMeasurementItem.Text = "Stop Temperature Measurement";
			this.StopTempMeasurementItem.Click += new EventHandler(this.StopTempMeasurementItem_Click);
			// 
			// GetTempMeasurementDataItem
			// 
			this.GetTempMeasurementDataItem.Name = "GetTempMeasurementDataItem";
			this.GetTempMeasurementDataItem.Size = new Size(250, 22);
			this.GetTempMeasurementDataItem.Text = "Get Temperature Measurement Data";
			this.GetTempMeasurementDataItem.Click += new EventHandler(this.GetTempMeasurementDataItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(247, 6);
			// 
			// StartShakeMeasurementItem
			// 
			this.StartShakeMeasurementItem.Name = "StartShakeMeasurementItem";
			this.StartShakeMeasurementItem.Size = new Size(250, 22);
			this.StartShakeMeasurementItem.Text = "Start Shake Measurement";
			this.StartShakeMeasurementItem.Click += new EventHandler(this.StartShakeMeasurementItem_Click);
			// 
			// StopShakeMeasurementItem
			// 
			this.StopShakeMeasurementItem.Name = "StopShakeMeasurementItem";
			this.StopShakeMeasurementItem.Size = new Size(250, 22);
			this.StopShakeMeasurementItem.Text = "Stop Shake Measurement";
			this.StopShakeMeasurementItem.Click += new EventHandler(this.StopShakeMeasurementItem_Click);
			// 
			// GetShakerMeasurementDataItem
			// 
			this.GetShakerMeasurementDataItem.Name = "GetShakerMeasurementDataItem";
			this.GetShakerMeasurementDataItem.Size = new Size(250, 22);
			this.GetShakerMeasurementDataItem.Text = "Get Shake Data";
			this.GetShakerMeasurementDataItem.Click += new EventHandler(this.GetShakeDataMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(247, 6);
			// 
			// setFrequenceMeasureRangeItem
			// 
			this.setFrequenceMeasureRangeItem.Name = "setFrequenceMeasureRangeItem";
			this.setFrequenceMeasureRangeItem.Size = new Size(250, 22);
			this.setFrequenceMeasureRangeItem.Text = "Set Frequence Measure Range";
			this.setFrequenceMeasureRangeItem.DropDownOpening += new EventHandler(this.setFrequenceMeasureRangeItem_DropDownOpening);
			this.setFrequenceMeasureRangeItem.Click += new EventHandler(this.setFrequenceMeasureRangeItem_Click);
			// 
			// getFrequenceMeasureRangeItem
			// 
			this.getFrequenceMeasureRangeItem.Name = "getFrequenceMeasureRangeItem";
			this.getFrequenceMeasureRangeItem.Size = new Size(250, 22);
			this.getFrequenceMeasureRangeItem.Text = "Get Frequence Measure Range";
			this.getFrequenceMeasureRangeItem.Click += new EventHandler(this.getFrequenceMeasureRangeItem_Click);
			// 
			// setAccellerationSolutionItem
			// 
			this.setAccellerationSolutionItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.setAccellerationSolutionHighItem,
				this.setAccellerationSolutionLowItem});
			this.setAccellerationSolutionItem.Name = "setAccellerationSolutionItem";
			this.setAccellerationSolutionItem.Size = new Size(250, 22);
			this.setAccellerationSolutionItem.Text = "Set Acceleration Solution";
			this.setAccellerationSolutionItem.Click += new EventHandler(this.setAccellerationSolutionItem_Click);
			// 
			// setAccellerationSolutionHighItem
			// 
			this.setAccellerationSolutionHighItem.Name = "setAccellerationSolutionHighItem";
			this.setAccellerationSolutionHighItem.Size = new Size(137, 22);
			this.setAccellerationSolutionHighItem.Text = "High ( 1,5 g )";
			this.setAccellerationSolutionHighItem.Click += new EventHandler(this.setAccellerationSolutionHighItem_Click);
			// 
			// setAccellerationSolutionLowItem
			// 
			this.setAccellerationSolutionLowItem.Name = "setAccellerationSolutionLowItem";
			this.setAccellerationSolutionLowItem.Size = new Size(137, 22);
			this.setAccellerationSolutionLowItem.Text = "Low ( 6,0 g )";
			this.setAccellerationSolutionLowItem.Click += new EventHandler(this.setAccellerationSolutionLowItem_Click);
			// 
			// getAccellerationSolutionItem
			// 
			this.getAccellerationSolutionItem.Name = "getAccellerationSolutionItem";
			this.getAccellerationSolutionItem.Size = new Size(250, 22);
			this.getAccellerationSolutionItem.Text = "Get Accelleration Solution";
			this.getAccellerationSolutionItem.Click += new EventHandler(this.getAccellerationSolutionItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(247, 6);
			// 
			// COMPortMenuItem
			// 
			this.COMPortMenuItem.Name = "COMPortMenuItem";
			this.COMPortMenuItem.Size = new Size(250, 22);
			this.COMPortMenuItem.Text = "COM-Port";
			this.COMPortMenuItem.Click += new EventHandler(this.COMPortMenuItem_Click);
			// 
			// TemperatureAnalysisItem
			// 
			this.TemperatureAnalysisItem.Name = "TemperatureAnalysisItem";
			this.TemperatureAnalysisItem.Size = new Size(250, 22);
			this.TemperatureAnalysisItem.Text = "Temperature Analysis...";
			this.TemperatureAnalysisItem.Click += new EventHandler(this.TemperatureAnalysisItem_Click);
			// 
			// GetActualTempItem
			// 
			this.GetActualTempItem.Name = "GetActualTempItem";
			this.GetActualTempItem.Size = new Size(250, 22);
			this.GetActualTempItem.Text = "Get Actual Temperature";
			this.GetActualTempItem.Click += new EventHandler(this.GetActualTempItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(265, 6);
			// 
			// SetIMPHeaderItem
			// 
			this.SetIMPHeaderItem.Name = "SetIMPHeaderItem";
			this.SetIMPHeaderItem.Size = new Size(268, 22);
			this.SetIMPHeaderItem.Text = "Set IMP Header";
			this.SetIMPHeaderItem.Click += new EventHandler(this.SetIMPHeaderItem_Click);
			// 
			// GetIMPHeaderMainmenuItem
			// 
			this.GetIMPHeaderMainmenuItem.Name = "GetIMPHeaderMainmenuItem";
			this.GetIMPHeaderMainmenuItem.Size = new Size(268, 22);
			this.GetIMPHeaderMainmenuItem.Text = "Get IMP Header";
			this.GetIMPHeaderMainmenuItem.Click += new EventHandler(this.GetIMPHeaderMainmenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(265, 6);
			// 
			// setTemperatureCalibrationDateItem
			// 
			this.setTemperatureCalibrationDateItem.Name = "setTemperatureCalibrationDateItem";
			this.setTemperatureCalibrationDateItem.Size = new Size(268, 22);
			this.setTemperatureCalibrationDateItem.Text = "Set Temperature Calibration Date...";
			this.setTemperatureCalibrationDateItem.Click += new EventHandler(this.setTemperatureCalibrationDateItem_Click);
			// 
			// setShakeCalibrationDateItem
			// 
			this.setShakeCalibrationDateItem.Name = "setShakeCalibrationDateItem";
			this.setShakeCalibrationDateItem.Size = new Size(268, 22);
			this.setShakeCalibrationDateItem.Text = "Set Shake Calibration Date...";
			this.setShakeCalibrationDateItem.Click += new EventHandler(this.setShakeCalibrationDateItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new Size(265, 6);
			// 
			// CalibrationFrequenzItem
			// 
			this.CalibrationFrequenzItem.Name = "CalibrationFrequenzItem";
			this.CalibrationFrequenzItem.Size = new Size(268, 22);
			this.CalibrationFrequenzItem.Text = "Justify Shaking...";
			this.CalibrationFrequenzItem.Click += new EventHandler(this.CalibrationFrequenzItem_Click);
			// 
			// CalibrationTempItem
			// 
			this.CalibrationTempItem.Name = "CalibrationTempItem";
			this.CalibrationTempItem.Size = new Size(268, 22);
			this.CalibrationTempItem.Text = "JustifyTemperature...";
			this.CalibrationTempItem.Click += new EventHandler(this.CalibrationTempItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(265, 6);
			// 
			// getAccuVoltageToolStripMenuItem
			// 
			this.getAccuVoltageToolStripMenuItem.Name = "getAccuVoltageToolStripMenuItem";
			this.getAccuVoltageToolStripMenuItem.Size = new Size(268, 22);
			this.getAccuVoltageToolStripMenuItem.Text = "Get Accu Voltage";
			this.getAccuVoltageToolStripMenuItem.Click += new EventHandler(this.getAccuVoltageToolStripMenuItem_Click);
			// 
			// measureAccuVoltageItem
			// 
			this.measureAccuVoltageItem.Name = "measureAccuVoltageItem";
			this.measureAccuVoltageItem.Size = new Size(268, 22);
			this.measureAccuVoltageItem.Text = "Measure Accu Voltage";
			this.measureAccuVoltageItem.Click += new EventHandler(this.measureAccuVoltageItem_Click);
			// 
			// showRealtimeAccuInTempChartItem
			// 
			this.showRealtimeAccuInTempChartItem.Name = "showRealtimeAccuInTempChartItem";
			this.showRealtimeAccuInTempChartItem.Size = new Size(268, 22);
			this.showRealtimeAccuInTempChartItem.Text = "Show realtime Accu in Temp.-Chart";
			this.showRealtimeAccuInTempChartItem.Click += new EventHandler(this.showRealtimeAccuInTempChartItem_Click);
			// 
			// showRealtimeAccInTempChartItem
			// 
			this.showRealtimeAccInTempChartItem.Name = "showRealtimeAccInTempChartItem";
			this.showRealtimeAccInTempChartItem.Size = new Size(268, 22);
			this.showRealtimeAccInTempChartItem.Text = "Show realtime Acc in Temp.-Chart";
			this.showRealtimeAccInTempChartItem.Click += new EventHandler(this.showRealtimeAccInTempChartItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new Size(265, 6);
			// 
			// resetTemperatureMemoryItem
			// 
			this.resetTemperatureMemoryItem.Name = "resetTemperatureMemoryItem";
			this.resetTemperatureMemoryItem.Size = new Size(268, 22);
			this.resetTemperatureMemoryItem.Text = "Reset Temperature Memory";
			this.resetTemperatureMemoryItem.Click += new EventHandler(this.resetTemperatureMemoryItem_Click);
			// 
			// PrepareFlashFirmwareItem
			// 
			this.PrepareFlashFirmwareItem.Name = "PrepareFlashFirmwareItem";
			this.PrepareFlashFirmwareItem.Size = new Size(268, 22);
			this.PrepareFlashFirmwareItem.Text = "Prepare IMP to flash firmware...";
			this.PrepareFlashFirmwareItem.Click += new EventHandler(this.PrepareFlashFirmwareItem_Click);
			// 
			// setIMPIRDAModeToolStripMenuItem
			// 
			this.setIMPIRDAModeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.IRDAMode0ToolStripMenuItem,
				this.IRDAMode2ToolStripMenuItem,
				this.IRDAMode1ToolStripMenuItem});
			this.setIMPIRDAModeToolStripMenuItem.Name = "setIMPIRDAModeToolStripMenuItem";
			this.setIMPIRDAModeToolStripMenuItem.Size = new Size(268, 22);
			this.setIMPIRDAModeToolStripMenuItem.Tag = "0";
			this.setIMPIRDAModeToolStripMenuItem.Text = "Set IMP IRDA-Mode to";
			// 
			// IRDAMode0ToolStripMenuItem
			// 
			this.IRDAMode0ToolStripMenuItem.Name = "IRDAMode0ToolStripMenuItem";
			this.IRDAMode0ToolStripMenuItem.Size = new Size(210, 22);
			this.IRDAMode0ToolStripMenuItem.Tag = "0";
			this.IRDAMode0ToolStripMenuItem.Text = "No IRDA, USB only (Default)";
			this.IRDAMode0ToolStripMenuItem.Click += new EventHandler(this.setIMPIRDAModeXToolStripMenuItem_Click);
			// 
			// IRDAMode2ToolStripMenuItem
			// 
			this.IRDAMode2ToolStripMenuItem.Name = "IRDAMode2ToolStripMenuItem";
			this.IRDAMode2ToolStripMenuItem.Size = new Size(210, 22);
			this.IRDAMode2ToolStripMenuItem.Tag = "2";
			this.IRDAMode2ToolStripMenuItem.Text = "IRDA && USB";
			this.IRDAMode2ToolStripMenuItem.Click += new EventHandler(this.setIMPIRDAModeXToolStripMenuItem_Click);
			// 
			// IRDAMode1ToolStripMenuItem
			// 
			this.IRDAMode1ToolStripMenuItem.Name = "IRDAMode1ToolStripMenuItem";
			this.IRDAMode1ToolStripMenuItem.Size = new Size(210, 22);
			this.IRDAMode1ToolStripMenuItem.Tag = "1";
			this.IRDAMode1ToolStripMenuItem.Text = "Gateway";
			this.IRDAMode1ToolStripMenuItem.Click += new EventHandler(this.setIMPIRDAModeXToolStripMenuItem_Click);
			// 
			// transferIMPControllerEEPROMByteMenuItem
			// 
			this.transferIMPControllerEEPROMByteMenuItem.Name = "transferIMPControllerEEPROMByteMenuItem";
			this.transferIMPControllerEEPROMByteMenuItem.Size = new Size(268, 22);
			this.transferIMPControllerEEPROMByteMenuItem.Text = "Transfer IMP-Controller EEPROM Byte...";
			this.transferIMPControllerEEPROMByteMenuItem.Click += new EventHandler(this.transferIMPControllerEEPROMByteMenuItem_Click);
			// 
			// DevModShortItem
			// 
			this.DevModShortItem.Name = "DevModShortItem";
			this.DevModShortItem.Size = new Size(256, 22);
			this.DevModShortItem.Text = "DevModShort";
			this.DevModShortItem.Visible = false;
			this.DevModShortItem.Click += new EventHandler(this.DevModShortItem_Click);
			// 
			// InfoMainmenuItem
			// 
			this.InfoMainmenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.HelpMenuItem,
				this.SensorpositionsMenuItem,
				this.ShakedirectionMenuItem,
				this.toolStripMenuItem3,
				this.AboutMainmenuItem});
			this.InfoMainmenuItem.Name = "InfoMainmenuItem";
			this.InfoMainmenuItem.Size = new Size(39, 21);
			this.InfoMainmenuItem.Text = "&Info";
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.Name = "HelpMenuItem";
			this.HelpMenuItem.ShortcutKeys = Keys.F1;
			this.HelpMenuItem.Size = new Size(152, 22);
			this.HelpMenuItem.Text = "&Help";
			this.HelpMenuItem.Click += new EventHandler(this.HelpMenuItem_Click);
			// 
			// SensorpositionsMenuItem
			// 
			this.SensorpositionsMenuItem.Name = "SensorpositionsMenuItem";
			this.SensorpositionsMenuItem.Size = new Size(152, 22);
			this.SensorpositionsMenuItem.Text = "Sensor &positions";
			this.SensorpositionsMenuItem.Click += new EventHandler(this.SensorpositionsMenuItem_Click);
			// 
			// ShakedirectionMenuItem
			// 
			this.ShakedirectionMenuItem.Name = "ShakedirectionMenuItem";
			this.ShakedirectionMenuItem.Size = new Size(152, 22);
			this.ShakedirectionMenuItem.Text = "Shake &direction";
			this.ShakedirectionMenuItem.Click += new EventHandler(this.ShakedirectionMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(149, 6);
			// 
			// AboutMainmenuItem
			// 
			this.AboutMainmenuItem.Name = "AboutMainmenuItem";
			this.AboutMainmenuItem.Size = new Size(152, 22);
			this.AboutMainmenuItem.Text = "&About";
			this.AboutMainmenuItem.Click += new EventHandler(this.AboutMainmenuItem_Click);
			// 
			// VoidMainmenuItem
			// 
			this.VoidMainmenuItem.Name = "VoidMainmenuItem";
			this.VoidMainmenuItem.Padding = new Padding(272, 0, 4, 0);
			this.VoidMainmenuItem.Size = new Size(280, 21);
			// 
			// StatusMainmenuItem
			// 
			this.StatusMainmenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.StatusClearMainmenuItem});
			this.StatusMainmenuItem.Name = "StatusMainmenuItem";
			this.StatusMainmenuItem.Size = new Size(50, 21);
			this.StatusMainmenuItem.Text = "&Status";
			// 
			// StatusClearMainmenuItem
			// 
			this.StatusClearMainmenuItem.Name = "StatusClearMainmenuItem";
			this.StatusClearMainmenuItem.Size = new Size(99, 22);
			this.StatusClearMainmenuItem.Text = "&Clear";
			this.StatusClearMainmenuItem.Click += new EventHandler(this.ClearStatusMainmenuItem_Click);
			// 
			// StatusTextBox
			// 
			this.StatusTextBox.Name = "StatusTextBox";
			this.StatusTextBox.ReadOnly = true;
			this.StatusTextBox.Size = new Size(400, 21);
			// Mono sizes a ToolStripTextBox from its text at layout time and ignores its Size.
			this.StatusTextBox.TextBox.MinimumSize = this.StatusTextBox.Size;
			// 
			// label01
			// 
			this.label01.AutoSize = true;
			this.label01.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label01.Location = new Point(5, 3);
			this.label01.Name = "label01";
			this.label01.Size = new Size(93, 13);
			this.label01.TabIndex = 3;
			this.label01.Text = "Bootstrap Version:";
			// 
			// label02
			// 
			this.label02.AutoSize = true;
			this.label02.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label02.Location = new Point(1, 3);
			this.label02.Name = "label02";
			this.label02.Size = new Size(100, 13);
			this.label02.TabIndex = 5;
			this.label02.Text = "Application Version:";
			// 
			// label03
			// 
			this.label03.AutoSize = true;
			this.label03.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label03.Location = new Point(6, 3);
			this.label03.Name = "label03";
			this.label03.Size = new Size(76, 13);
			this.label03.TabIndex = 7;
			this.label03.Text = "Serial Number:";
			// 
			// label04
			// 
			this.label04.AutoSize = true;
			this.label04.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label04.Location = new Point(1, 3);
			this.label04.Name = "label04";
			this.label04.Size = new Size(86, 13);
			this.label04.TabIndex = 9;
			this.label04.Text = "Calibration Mark:";
			// 
			// label05
			// 
			this.label05.AutoSize = true;
			this.label05.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label05.Location = new Point(6, 22);
			this.label05.Name = "label05";
			this.label05.Size = new Size(34, 13);
			this.label05.TabIndex = 12;
			this.label05.Text = "Type:";
			// 
			// label07
			// 
			this.label07.AutoSize = true;
			this.label07.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label07.Location = new Point(6, 48);
			this.label07.Name = "label07";
			this.label07.Size = new Size(47, 13);
			this.label07.TabIndex = 16;
			this.label07.Text = "Number:";
			// 
			// label09
			// 
			this.label09.AutoSize = true;
			this.label09.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label09.Location = new Point(32, 243);
			this.label09.Name = "label09";
			this.label09.Size = new Size(97, 13);
			this.label09.TabIndex = 20;
			this.label09.Text = "Targettemperature:";
			this.label09.Visible = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new Point(73, 48);
			this.label10.Name = "label10";
			this.label10.Size = new Size(33, 13);
			this.label10.TabIndex = 22;
			this.label10.Text = "Date:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new Point(186, 48);
			this.label11.Name = "label11";
			this.label11.Size = new Size(33, 13);
			this.label11.TabIndex = 24;
			this.label11.Text = "Time:";
			// 
			// textBoxMeasureFree2
			// 
			this.textBoxMeasureFree2.Location = new Point(309, 45);
			this.textBoxMeasureFree2.MaxLength = 4;
			this.textBoxMeasureFree2.Name = "textBoxMeasureFree2";
			this.textBoxMeasureFree2.Size = new Size(37, 20);
			this.textBoxMeasureFree2.TabIndex = 31;
			this.textBoxMeasureFree2.Text = "Free";
			// 
			// textBoxMeasureFree1
			// 
			this.textBoxMeasureFree1.Location = new Point(309, 19);
			this.textBoxMeasureFree1.MaxLength = 4;
			this.textBoxMeasureFree1.Name = "textBoxMeasureFree1";
			this.textBoxMeasureFree1.Size = new Size(37, 20);
			this.textBoxMeasureFree1.TabIndex = 29;
			this.textBoxMeasureFree1.Text = "Free";
			// 
			// textBoxMeasureTester
			// 
			this.textBoxMeasureTester.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.textBoxMeasureTester.Location = new Point(633, 464);
			this.textBoxMeasureTester.MaxLength = 3;
			this.textBoxMeasureTester.Name = "textBoxMeasureTester";
			this.textBoxMeasureTester.Size = new Size(49, 20);
			this.textBoxMeasureTester.TabIndex = 15;
			// 
			// GroupIMP
			// 
			this.GroupIMP.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.GroupIMP.Controls.Add(this.tableLayoutPanel1);
			this.GroupIMP.Location = new Point(25, 55);
			this.GroupIMP.MinimumSize = new Size(950, 107);
			this.GroupIMP.Name = "GroupIMP";
			this.GroupIMP.Size = new Size(950, 107);
			this.GroupIMP.TabIndex = 2;
			this.GroupIMP.TabStop = false;
			this.GroupIMP.Text = "IMP";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
			this.tableLayoutPanel1.Controls.Add(this.buttonAkku, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel5, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel6, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel7, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel8, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel9, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel10, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel11, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel12, 5, 1);
			this.tableLayoutPanel1.Location = new Point(9, 32);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new Size(935, 69);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// buttonAkku
			// 
			this.buttonAkku.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.buttonAkku.FlatStyle = FlatStyle.Flat;
			this.buttonAkku.Location = new Point(861, 3);
			this.buttonAkku.Name = "buttonAkku";
			this.tableLayoutPanel1.SetRowSpan(this.buttonAkku, 2);
			this.buttonAkku.Size = new Size(60, 60);
			this.buttonAkku.TabIndex = 16;
			this.buttonAkku.Text = "Battery";
			this.toolTipAll.SetToolTip(this.buttonAkku, "red: <40% ; green: >60%");
			this.buttonAkku.UseVisualStyleBackColor = false;
			this.buttonAkku.Click += new EventHandler(this.buttonAkku_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label03);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(99, 28);
			this.panel1.TabIndex = 17;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label01);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(3, 37);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(99, 29);
			this.panel2.TabIndex = 18;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel3.Controls.Add(this.textBoxIMPSerialNumber);
			this.panel3.Location = new Point(108, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(195, 28);
			this.panel3.TabIndex = 19;
			// 
			// textBoxIMPSerialNumber
			// 
			this.textBoxIMPSerialNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPSerialNumber.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPSerialNumber.Location = new Point(0, 0);
			this.textBoxIMPSerialNumber.MaxLength = 24;
			this.textBoxIMPSerialNumber.Name = "textBoxIMPSerialNumber";
			this.textBoxIMPSerialNumber.ReadOnly = true;
			this.textBoxIMPSerialNumber.Size = new Size(180, 20);
			this.textBoxIMPSerialNumber.TabIndex = 8;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel4.Controls.Add(this.textBoxIMPBootstrapVersion);
			this.panel4.Location = new Point(108, 37);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(195, 29);
			this.panel4.TabIndex = 20;
			// 
			// textBoxIMPBootstrapVersion
			// 
			this.textBoxIMPBootstrapVersion.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPBootstrapVersion.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPBootstrapVersion.Location = new Point(0, 0);
			this.textBoxIMPBootstrapVersion.MaxLength = 24;
			this.textBoxIMPBootstrapVersion.Name = "textBoxIMPBootstrapVersion";
			this.textBoxIMPBootstrapVersion.ReadOnly = true;
			this.textBoxIMPBootstrapVersion.Size = new Size(180, 20);
			this.textBoxIMPBootstrapVersion.TabIndex = 4;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label02);
			this.panel5.Location = new Point(309, 3);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(104, 28);
			this.panel5.TabIndex = 21;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.label04);
			this.panel6.Location = new Point(309, 37);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(104, 29);
			this.panel6.TabIndex = 22;
			// 
			// panel7
			// 
			this.panel7.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel7.Controls.Add(this.textBoxIMPApplicationVersion);
			this.panel7.Location = new Point(419, 3);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(195, 28);
			this.panel7.TabIndex = 23;
			// 
			// textBoxIMPApplicationVersion
			// 
			this.textBoxIMPApplicationVersion.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPApplicationVersion.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPApplicationVersion.Location = new Point(0, 0);
			this.textBoxIMPApplicationVersion.MaxLength = 24;
			this.textBoxIMPApplicationVersion.Name = "textBoxIMPApplicationVersion";
			this.textBoxIMPApplicationVersion.ReadOnly = true;
			this.textBoxIMPApplicationVersion.Size = new Size(180, 20);
			this.textBoxIMPApplicationVersion.TabIndex = 6;
			// 
			// panel8
			// 
			this.panel8.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel8.Controls.Add(this.textBoxIMPCalibrationMark);
			this.panel8.Location = new Point(419, 37);
			this.panel8.Name = "panel8";
			this.panel8.Size = new Size(195, 29);
			this.panel8.TabIndex = 24;
			// 
			// textBoxIMPCalibrationMark
			// 
			this.textBoxIMPCalibrationMark.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPCalibrationMark.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPCalibrationMark.Location = new Point(0, 0);
			this.textBoxIMPCalibrationMark.MaxLength = 24;
			this.textBoxIMPCalibrationMark.Name = "textBoxIMPCalibrationMark";
			this.textBoxIMPCalibrationMark.ReadOnly = true;
			this.textBoxIMPCalibrationMark.Size = new Size(180, 20);
			this.textBoxIMPCalibrationMark.TabIndex = 10;
			// 
			// panel9
			// 
			this.panel9.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel9.Controls.Add(this.label15);
			this.panel9.Location = new Point(620, 3);
			this.panel9.Name = "panel9";
			this.panel9.Size = new Size(34, 28);
			this.panel9.TabIndex = 25;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new Point(1, 3);
			this.label15.Name = "label15";
			this.label15.Size = new Size(33, 13);
			this.label15.TabIndex = 13;
			this.label15.Text = "Date:";
			// 
			// panel10
			// 
			this.panel10.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel10.Controls.Add(this.label16);
			this.panel10.Location = new Point(620, 37);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(34, 29);
			this.panel10.TabIndex = 26;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new Point(1, 3);
			this.label16.Name = "label16";
			this.label16.Size = new Size(33, 13);
			this.label16.TabIndex = 11;
			this.label16.Text = "Time:";
			// 
			// panel11
			// 
			this.panel11.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel11.Controls.Add(this.textBoxIMPDate);
			this.panel11.Location = new Point(660, 3);
			this.panel11.Name = "panel11";
			this.panel11.Size = new Size(195, 28);
			this.panel11.TabIndex = 27;
			// 
			// textBoxIMPDate
			// 
			this.textBoxIMPDate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPDate.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPDate.Location = new Point(0, 0);
			this.textBoxIMPDate.Name = "textBoxIMPDate";
			this.textBoxIMPDate.ReadOnly = true;
			this.textBoxIMPDate.Size = new Size(180, 20);
			this.textBoxIMPDate.TabIndex = 14;
			this.textBoxIMPDate.TextAlign = HorizontalAlignment.Center;
			// 
			// panel12
			// 
			this.panel12.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.panel12.Controls.Add(this.textBoxIMPTime);
			this.panel12.Location = new Point(660, 37);
			this.panel12.Name = "panel12";
			this.panel12.Size = new Size(195, 29);
			this.panel12.TabIndex = 28;
			// 
			// textBoxIMPTime
			// 
			this.textBoxIMPTime.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxIMPTime.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxIMPTime.Location = new Point(0, 0);
			this.textBoxIMPTime.Name = "textBoxIMPTime";
			this.textBoxIMPTime.ReadOnly = true;
			this.textBoxIMPTime.Size = new Size(180, 20);
			this.textBoxIMPTime.TabIndex = 12;
			this.textBoxIMPTime.TextAlign = HorizontalAlignment.Center;
			// 
			// printDoc
			// 
			this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			// 
			// printDlg
			// 
			this.printDlg.UseEXDialog = true;
			// 
			// groupBoxConfigure
			// 
			this.groupBoxConfigure.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxConfigure.Controls.Add(this.splitContainer1);
			this.groupBoxConfigure.Controls.Add(this.textBoxNotes1);
			this.groupBoxConfigure.Controls.Add(this.buttonConfigureIMP);
			this.groupBoxConfigure.Controls.Add(this.label18);
			this.groupBoxConfigure.Controls.Add(this.label17);
			this.groupBoxConfigure.Controls.Add(this.textBoxMeasureTester);
			this.groupBoxConfigure.Location = new Point(25, 185);
			this.groupBoxConfigure.MinimumSize = new Size(950, 510);
			this.groupBoxConfigure.Name = "groupBoxConfigure";
			this.groupBoxConfigure.Size = new Size(950, 510);
			this.groupBoxConfigure.TabIndex = 24;
			this.groupBoxConfigure.TabStop = false;
			this.groupBoxConfigure.Text = "Configure Measuring";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(20, 20);
			this.splitContainer1.Margin = new Padding(0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.radioButtonDevice00);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
			this.splitContainer1.Size = new Size(910, 430);
			this.splitContainer1.SplitterDistance = 150;
			this.splitContainer1.TabIndex = 40;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(62, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "Presettings:";
			// 
			// radioButtonDevice00
			// 
			this.radioButtonDevice00.Checked = true;
			this.radioButtonDevice00.Location = new Point(9, 38);
			this.radioButtonDevice00.Name = "radioButtonDevice00";
			this.radioButtonDevice00.Size = new Size(138, 17);
			this.radioButtonDevice00.TabIndex = 0;
			this.radioButtonDevice00.TabStop = true;
			this.radioButtonDevice00.Tag = "00";
			this.radioButtonDevice00.Text = "None";
			this.toolTipAll.SetToolTip(this.radioButtonDevice00, "No presets will be used. Last IMP settings are loaded");
			this.radioButtonDevice00.UseVisualStyleBackColor = true;
			this.radioButtonDevice00.CheckedChanged += new EventHandler(this.RadioButtonDevice_CheckedChanged);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new Point(0, 60);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.groupBoxConfigTemp);
			this.splitContainer2.Panel2.Controls.Add(this.groupBoxConfigShake);
			this.splitContainer2.Size = new Size(756, 370);
			this.splitContainer2.SplitterDistance = 378;
			this.splitContainer2.TabIndex = 0;
			// 
			// groupBoxConfigTemp
			// 
			this.groupBoxConfigTemp.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxConfigTemp.Controls.Add(this.checkBoxTempMeasurement);
			this.groupBoxConfigTemp.Controls.Add(this.label31);
			this.groupBoxConfigTemp.Controls.Add(this.label27);
			this.groupBoxConfigTemp.Controls.Add(this.textBoxMeasureNumber);
			this.groupBoxConfigTemp.Controls.Add(this.textBoxTempMeasureDELTAt);
			this.groupBoxConfigTemp.Controls.Add(this.textBoxMeasureTargettemperature);
			this.groupBoxConfigTemp.Controls.Add(this.label12);
			this.groupBoxConfigTemp.Controls.Add(this.textBoxTempTotalTime);
			this.groupBoxConfigTemp.Controls.Add(this.label4);
			this.groupBoxConfigTemp.Controls.Add(this.label3);
			this.groupBoxConfigTemp.Controls.Add(this.label2);
			this.groupBoxConfigTemp.Controls.Add(this.trackBarTempDeltat);
			this.groupBoxConfigTemp.Controls.Add(this.trackBarTempNumber);
			this.groupBoxConfigTemp.Controls.Add(this.label09);
			this.groupBoxConfigTemp.Location = new Point(10, 10);
			this.groupBoxConfigTemp.Name = "groupBoxConfigTemp";
			this.groupBoxConfigTemp.Size = new Size(350, 340);
			this.groupBoxConfigTemp.TabIndex = 0;
			this.groupBoxConfigTemp.TabStop = false;
			this.groupBoxConfigTemp.Text = "Temperature / Humidity";
			this.toolTipAll.SetToolTip(this.groupBoxConfigTemp, "temperature/humidity measurement settings");
			// 
			// checkBoxTempMeasurement
			// 
			this.checkBoxTempMeasurement.Checked = true;
			this.checkBoxTempMeasurement.CheckState = CheckState.Checked;
			this.checkBoxTempMeasurement.Location = new Point(135, 0);
			this.checkBoxTempMeasurement.Name = "checkBoxTempMeasurement";
			this.checkBoxTempMeasurement.Size = new Size(15, 14);
			this.checkBoxTempMeasurement.TabIndex = 43;
			this.checkBoxTempMeasurement.Tag = "0";
			this.toolTipAll.SetToolTip(this.checkBoxTempMeasurement, "Enable temperature/humidity measurement");
			this.checkBoxTempMeasurement.UseVisualStyleBackColor = true;
			this.checkBoxTempMeasurement.CheckedChanged += new EventHandler(this.checkBoxMeasurement_CheckedChanged);
			// 
			// label31
			// 
			this.label31.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label31.AutoSize = true;
			this.label31.ImageAlign = ContentAlignment.TopLeft;
			this.label31.Location = new Point(300, 139);
			this.label31.Name = "label31";
			this.label31.Size = new Size(29, 13);
			this.label31.TabIndex = 42;
			this.label31.Text = "Sec.";
			// 
			// label27
			// 
			this.label27.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label27.AutoSize = true;
			this.label27.Location = new Point(298, 47);
			this.label27.Name = "label27";
			this.label27.Size = new Size(20, 13);
			this.label27.TabIndex = 41;
			this.label27.Text = "Pt.";
			this.toolTipAll.SetToolTip(this.label27, "Number of measuring points");
			// 
			// textBoxMeasureNumber
			// 
			this.textBoxMeasureNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxMeasureNumber.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxMeasureNumber.ImeMode = ImeMode.Off;
			this.textBoxMeasureNumber.Location = new Point(230, 44);
			this.textBoxMeasureNumber.Mask = "99990";
			this.textBoxMeasureNumber.Name = "textBoxMeasureNumber";
			this.textBoxMeasureNumber.ReadOnly = true;
			this.textBoxMeasureNumber.Size = new Size(50, 20);
			this.textBoxMeasureNumber.TabIndex = 39;
			this.textBoxMeasureNumber.Text = "1";
			this.textBoxMeasureNumber.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxMeasureNumber, "Number of measuring points");
			// 
			// textBoxTempMeasureDELTAt
			// 
			this.textBoxTempMeasureDELTAt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxTempMeasureDELTAt.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxTempMeasureDELTAt.Location = new Point(230, 136);
			this.textBoxTempMeasureDELTAt.MaxLength = 3;
			this.textBoxTempMeasureDELTAt.Name = "textBoxTempMeasureDELTAt";
			this.textBoxTempMeasureDELTAt.ReadOnly = true;
			this.textBoxTempMeasureDELTAt.Size = new Size(50, 20);
			this.textBoxTempMeasureDELTAt.TabIndex = 40;
			this.textBoxTempMeasureDELTAt.Text = "1";
			this.textBoxTempMeasureDELTAt.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxTempMeasureDELTAt, "Time difference between the measuring points");
			// 
			// textBoxMeasureTargettemperature
			// 
			this.textBoxMeasureTargettemperature.Location = new Point(134, 240);
			this.textBoxMeasureTargettemperature.Mask = "90,0";
			this.textBoxMeasureTargettemperature.Name = "textBoxMeasureTargettemperature";
			this.textBoxMeasureTargettemperature.Size = new Size(52, 20);
			this.textBoxMeasureTargettemperature.TabIndex = 29;
			this.textBoxMeasureTargettemperature.TextAlign = HorizontalAlignment.Center;
			this.textBoxMeasureTargettemperature.Visible = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(200, 243);
			this.label12.Name = "label12";
			this.label12.Size = new Size(93, 13);
			this.label12.TabIndex = 28;
			this.label12.Text = "(-9.9  -  99.9)°C/°F";
			this.label12.Visible = false;
			// 
			// textBoxTempTotalTime
			// 
			this.textBoxTempTotalTime.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxTempTotalTime.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxTempTotalTime.Location = new Point(230, 291);
			this.textBoxTempTotalTime.Name = "textBoxTempTotalTime";
			this.textBoxTempTotalTime.ReadOnly = true;
			this.textBoxTempTotalTime.Size = new Size(95, 20);
			this.textBoxTempTotalTime.TabIndex = 6;
			this.textBoxTempTotalTime.Text = "1s";
			this.textBoxTempTotalTime.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxTempTotalTime, "Number of measuring points * measuring interval");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(32, 139);
			this.label4.Name = "label4";
			this.label4.Size = new Size(96, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Measuring interval:";
			this.toolTipAll.SetToolTip(this.label4, "Time difference between the measuring points");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(32, 47);
			this.label3.Name = "label3";
			this.label3.Size = new Size(82, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Measure points:";
			this.toolTipAll.SetToolTip(this.label3, "Number of measuring points");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(32, 294);
			this.label2.Name = "label2";
			this.label2.Size = new Size(107, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Total measuring time:";
			this.toolTipAll.SetToolTip(this.label2, "Number of measuring points * measuring interval");
			// 
			// trackBarTempDeltat
			// 
			this.trackBarTempDeltat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.trackBarTempDeltat.Location = new Point(25, 166);
			this.trackBarTempDeltat.Maximum = 20;
			this.trackBarTempDeltat.Name = "trackBarTempDeltat";
			this.trackBarTempDeltat.Size = new Size(307, 42);
			this.trackBarTempDeltat.TabIndex = 2;
			this.toolTipAll.SetToolTip(this.trackBarTempDeltat, "Time difference between the measuring points");
			this.trackBarTempDeltat.ValueChanged += new EventHandler(this.trackBarTempDeltat_ValueChanged);
			// 
			// trackBarTempNumber
			// 
			this.trackBarTempNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.trackBarTempNumber.Location = new Point(25, 81);
			this.trackBarTempNumber.Maximum = 36;
			this.trackBarTempNumber.Name = "trackBarTempNumber";
			this.trackBarTempNumber.Size = new Size(307, 42);
			this.trackBarTempNumber.TabIndex = 1;
			this.toolTipAll.SetToolTip(this.trackBarTempNumber, "Total number of measure points:");
			this.trackBarTempNumber.ValueChanged += new EventHandler(this.trackBarTempNumber_ValueChanged);
			// 
			// groupBoxConfigShake
			// 
			this.groupBoxConfigShake.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxConfigShake.Controls.Add(this.textBoxShakeMeasureDiameter);
			this.groupBoxConfigShake.Controls.Add(this.labelSensorResolutionLow);
			this.groupBoxConfigShake.Controls.Add(this.trackBarShakeDiameter);
			this.groupBoxConfigShake.Controls.Add(this.textBoxShakeMeasureRange);
			this.groupBoxConfigShake.Controls.Add(this.labelSensorResolutionHigh);
			this.groupBoxConfigShake.Controls.Add(this.label41);
			this.groupBoxConfigShake.Controls.Add(this.label36);
			this.groupBoxConfigShake.Controls.Add(this.checkBoxShakeMeasurement);
			this.groupBoxConfigShake.Controls.Add(this.textBoxShakeMeasureDELTAt);
			this.groupBoxConfigShake.Controls.Add(this.label5);
			this.groupBoxConfigShake.Controls.Add(this.textBoxShakeMeasureNumber);
			this.groupBoxConfigShake.Controls.Add(this.textBoxShakeTotalTime);
			this.groupBoxConfigShake.Controls.Add(this.label48);
			this.groupBoxConfigShake.Controls.Add(this.trackBarShakeDeltat);
			this.groupBoxConfigShake.Controls.Add(this.label7);
			this.groupBoxConfigShake.Location = new Point(8, 10);
			this.groupBoxConfigShake.Name = "groupBoxConfigShake";
			this.groupBoxConfigShake.Size = new Size(350, 340);
			this.groupBoxConfigShake.TabIndex = 1;
			this.groupBoxConfigShake.TabStop = false;
			this.groupBoxConfigShake.Text = "Shaking";
			this.toolTipAll.SetToolTip(this.groupBoxConfigShake, "shake measurement settings");
			// 
			// textBoxShakeMeasureDiameter
			// 
			this.textBoxShakeMeasureDiameter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxShakeMeasureDiameter.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxShakeMeasureDiameter.Location = new Point(228, 136);
			this.textBoxShakeMeasureDiameter.Name = "textBoxShakeMeasureDiameter";
			this.textBoxShakeMeasureDiameter.ReadOnly = true;
			this.textBoxShakeMeasureDiameter.Size = new Size(95, 20);
			this.textBoxShakeMeasureDiameter.TabIndex = 49;
			this.textBoxShakeMeasureDiameter.Text = "-";
			this.textBoxShakeMeasureDiameter.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxShakeMeasureDiameter, "Amplitude = Radius = Diameter/2");
			// 
			// labelSensorResolutionLow
			// 
			this.labelSensorResolutionLow.AutoSize = true;
			this.labelSensorResolutionLow.Location = new Point(33, 139);
			this.labelSensorResolutionLow.Name = "labelSensorResolutionLow";
			this.labelSensorResolutionLow.Size = new Size(89, 13);
			this.labelSensorResolutionLow.TabIndex = 48;
			this.labelSensorResolutionLow.Text = "Amplitude (range)";
			this.toolTipAll.SetToolTip(this.labelSensorResolutionLow, "Amplitude = Radius = Diameter/2");
			// 
			// trackBarShakeDiameter
			// 
			this.trackBarShakeDiameter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.trackBarShakeDiameter.LargeChange = 2;
			this.trackBarShakeDiameter.Location = new Point(25, 166);
			this.trackBarShakeDiameter.Maximum = 31;
			this.trackBarShakeDiameter.Name = "trackBarShakeDiameter";
			this.trackBarShakeDiameter.Size = new Size(306, 42);
			this.trackBarShakeDiameter.TabIndex = 47;
			this.toolTipAll.SetToolTip(this.trackBarShakeDiameter, "Amplitude = Radius = Diameter/2");
			this.trackBarShakeDiameter.ValueChanged += new EventHandler(this.trackBarShakeDiameter_ValueChanged);
			// 
			// textBoxShakeMeasureRange
			// 
			this.textBoxShakeMeasureRange.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxShakeMeasureRange.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxShakeMeasureRange.Location = new Point(228, 44);
			this.textBoxShakeMeasureRange.Name = "textBoxShakeMeasureRange";
			this.textBoxShakeMeasureRange.ReadOnly = true;
			this.textBoxShakeMeasureRange.Size = new Size(95, 20);
			this.textBoxShakeMeasureRange.TabIndex = 46;
			this.textBoxShakeMeasureRange.Text = "ms";
			this.textBoxShakeMeasureRange.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxShakeMeasureRange, "Shake frequency (range)");
			// 
			// labelSensorResolutionHigh
			// 
			this.labelSensorResolutionHigh.AutoSize = true;
			this.labelSensorResolutionHigh.Location = new Point(34, 47);
			this.labelSensorResolutionHigh.Name = "labelSensorResolutionHigh";
			this.labelSensorResolutionHigh.Size = new Size(93, 13);
			this.labelSensorResolutionHigh.TabIndex = 45;
			this.labelSensorResolutionHigh.Text = "Frequency (range)";
			this.toolTipAll.SetToolTip(this.labelSensorResolutionHigh, "Shake frequency measuring range");
			// 
			// label41
			// 
			this.label41.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label41.AutoSize = true;
			this.label41.Location = new Point(298, 211);
			this.label41.Name = "label41";
			this.label41.Size = new Size(20, 13);
			this.label41.TabIndex = 44;
			this.label41.Text = "Pt.";
			this.toolTipAll.SetToolTip(this.label41, "Number of measuring points");
			this.label41.Visible = false;
			// 
			// label36
			// 
			this.label36.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label36.AutoSize = true;
			this.label36.ImageAlign = ContentAlignment.TopLeft;
			this.label36.Location = new Point(298, 254);
			this.label36.Name = "label36";
			this.label36.Size = new Size(20, 13);
			this.label36.TabIndex = 44;
			this.label36.Text = "ms";
			this.label36.Visible = false;
			// 
			// checkBoxShakeMeasurement
			// 
			this.checkBoxShakeMeasurement.Checked = true;
			this.checkBoxShakeMeasurement.CheckState = CheckState.Checked;
			this.checkBoxShakeMeasurement.Location = new Point(75, 0);
			this.checkBoxShakeMeasurement.Name = "checkBoxShakeMeasurement";
			this.checkBoxShakeMeasurement.Size = new Size(15, 17);
			this.checkBoxShakeMeasurement.TabIndex = 17;
			this.checkBoxShakeMeasurement.Tag = "1";
			this.checkBoxShakeMeasurement.Text = " ";
			this.toolTipAll.SetToolTip(this.checkBoxShakeMeasurement, "Enable shake measurement");
			this.checkBoxShakeMeasurement.UseVisualStyleBackColor = true;
			this.checkBoxShakeMeasurement.CheckedChanged += new EventHandler(this.checkBoxMeasurement_CheckedChanged);
			// 
			// textBoxShakeMeasureDELTAt
			// 
			this.textBoxShakeMeasureDELTAt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxShakeMeasureDELTAt.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxShakeMeasureDELTAt.Location = new Point(229, 251);
			this.textBoxShakeMeasureDELTAt.Name = "textBoxShakeMeasureDELTAt";
			this.textBoxShakeMeasureDELTAt.ReadOnly = true;
			this.textBoxShakeMeasureDELTAt.Size = new Size(50, 20);
			this.textBoxShakeMeasureDELTAt.TabIndex = 16;
			this.textBoxShakeMeasureDELTAt.Text = "-";
			this.textBoxShakeMeasureDELTAt.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxShakeMeasureDELTAt, "Time difference between the measuring points");
			this.textBoxShakeMeasureDELTAt.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(34, 294);
			this.label5.Name = "label5";
			this.label5.Size = new Size(104, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Total measuring time";
			this.toolTipAll.SetToolTip(this.label5, "Number of measuring points * measuring interval");
			// 
			// textBoxShakeMeasureNumber
			// 
			this.textBoxShakeMeasureNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxShakeMeasureNumber.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxShakeMeasureNumber.Location = new Point(229, 208);
			this.textBoxShakeMeasureNumber.Name = "textBoxShakeMeasureNumber";
			this.textBoxShakeMeasureNumber.ReadOnly = true;
			this.textBoxShakeMeasureNumber.Size = new Size(50, 20);
			this.textBoxShakeMeasureNumber.TabIndex = 15;
			this.textBoxShakeMeasureNumber.Text = "1000";
			this.textBoxShakeMeasureNumber.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxShakeMeasureNumber, "Number of measuring points");
			this.textBoxShakeMeasureNumber.Visible = false;
			// 
			// textBoxShakeTotalTime
			// 
			this.textBoxShakeTotalTime.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxShakeTotalTime.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxShakeTotalTime.Location = new Point(229, 291);
			this.textBoxShakeTotalTime.Name = "textBoxShakeTotalTime";
			this.textBoxShakeTotalTime.ReadOnly = true;
			this.textBoxShakeTotalTime.Size = new Size(95, 20);
			this.textBoxShakeTotalTime.TabIndex = 14;
			this.textBoxShakeTotalTime.Text = "s";
			this.textBoxShakeTotalTime.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxShakeTotalTime, "Number of measuring points * measuring interval");
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new Point(34, 254);
			this.label48.Name = "label48";
			this.label48.Size = new Size(90, 13);
			this.label48.TabIndex = 13;
			this.label48.Text = "Mesuring interval:";
			this.toolTipAll.SetToolTip(this.label48, "Time difference between the measuring points");
			this.label48.Visible = false;
			// 
			// trackBarShakeDeltat
			// 
			this.trackBarShakeDeltat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.trackBarShakeDeltat.LargeChange = 1;
			this.trackBarShakeDeltat.Location = new Point(25, 81);
			this.trackBarShakeDeltat.Maximum = 14;
			this.trackBarShakeDeltat.Name = "trackBarShakeDeltat";
			this.trackBarShakeDeltat.Size = new Size(306, 42);
			this.trackBarShakeDeltat.TabIndex = 11;
			this.toolTipAll.SetToolTip(this.trackBarShakeDeltat, "Shake frequency measuring range");
			this.trackBarShakeDeltat.ValueChanged += new EventHandler(this.trackBarShakeDeltat_ValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(34, 211);
			this.label7.Name = "label7";
			this.label7.Size = new Size(79, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Measure points";
			this.toolTipAll.SetToolTip(this.label7, "Number of measuring points");
			this.label7.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.splitContainer3);
			this.groupBox3.Location = new Point(10, 5);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(730, 52);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Start Conditions";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new Point(3, 16);
			this.splitContainer3.Margin = new Padding(0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
			this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
			this.splitContainer3.Size = new Size(724, 33);
			this.splitContainer3.SplitterDistance = 400;
			this.splitContainer3.SplitterWidth = 2;
			this.splitContainer3.TabIndex = 10;
			// 
			// splitContainer4
			// 
			this.splitContainer4.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new Point(0, 0);
			this.splitContainer4.Margin = new Padding(0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Panel1.Controls.Add(this.textBoxStartDelay);
			this.splitContainer4.Panel1.Controls.Add(this.radioButtonStart0);
			this.splitContainer4.Panel1.Controls.Add(this.label9);
			this.splitContainer4.Panel2.Controls.Add(this.textBoxStartButtonDelay);
			this.splitContainer4.Panel2.Controls.Add(this.label35);
			this.splitContainer4.Panel2.Controls.Add(this.radioButtonStart1);
			this.splitContainer4.Size = new Size(400, 33);
			this.splitContainer4.SplitterDistance = 140;
			this.splitContainer4.SplitterWidth = 2;
			this.splitContainer4.TabIndex = 0;
			// 
			// textBoxStartDelay
			// 
			this.textBoxStartDelay.Location = new Point(47, 5);
			this.textBoxStartDelay.Mask = "990";
			this.textBoxStartDelay.Name = "textBoxStartDelay";
			this.textBoxStartDelay.Size = new Size(27, 20);
			this.textBoxStartDelay.TabIndex = 7;
			this.textBoxStartDelay.Text = "030";
			this.textBoxStartDelay.TextAlign = HorizontalAlignment.Center;
			// 
			// radioButtonStart0
			// 
			this.radioButtonStart0.AutoSize = true;
			this.radioButtonStart0.Checked = true;
			this.radioButtonStart0.Location = new Point(14, 6);
			this.radioButtonStart0.Name = "radioButtonStart0";
			this.radioButtonStart0.Size = new Size(34, 17);
			this.radioButtonStart0.TabIndex = 3;
			this.radioButtonStart0.TabStop = true;
			this.radioButtonStart0.Text = "In";
			this.radioButtonStart0.UseVisualStyleBackColor = true;
			this.radioButtonStart0.Click += new EventHandler(this.radioButtonStartX_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new Point(76, 8);
			this.label9.Name = "label9";
			this.label9.Size = new Size(47, 13);
			this.label9.TabIndex = 5;
			this.label9.Text = "seconds";
			// 
			// textBoxStartButtonDelay
			// 
			this.textBoxStartButtonDelay.Location = new Point(28, 5);
			this.textBoxStartButtonDelay.Mask = "990";
			this.textBoxStartButtonDelay.Name = "textBoxStartButtonDelay";
			this.textBoxStartButtonDelay.Size = new Size(27, 20);
			this.textBoxStartButtonDelay.TabIndex = 9;
			this.textBoxStartButtonDelay.Text = "005";
			this.textBoxStartButtonDelay.TextAlign = HorizontalAlignment.Center;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new Point(60, 8);
			this.label35.Name = "label35";
			this.label35.Size = new Size(190, 13);
			this.label35.TabIndex = 8;
			this.label35.Text = "seconds after pressing ON/OFF switch";
			// 
			// radioButtonStart1
			// 
			this.radioButtonStart1.AutoSize = true;
			this.radioButtonStart1.Location = new Point(10, 6);
			this.radioButtonStart1.Name = "radioButtonStart1";
			this.radioButtonStart1.Size = new Size(31, 17);
			this.radioButtonStart1.TabIndex = 1;
			this.radioButtonStart1.Text = "b";
			this.radioButtonStart1.UseVisualStyleBackColor = true;
			this.radioButtonStart1.Click += new EventHandler(this.radioButtonStartX_Click);
			// 
			// splitContainer5
			// 
			this.splitContainer5.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer5.IsSplitterFixed = true;
			this.splitContainer5.Location = new Point(0, 0);
			this.splitContainer5.Margin = new Padding(0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Panel1.Controls.Add(this.radioButtonStart2);
			this.splitContainer5.Panel1.Controls.Add(this.maskedTextBox2);
			this.splitContainer5.Panel2.Controls.Add(this.radioButtonStart3);
			this.splitContainer5.Size = new Size(322, 33);
			this.splitContainer5.SplitterDistance = 160;
			this.splitContainer5.SplitterWidth = 2;
			this.splitContainer5.TabIndex = 0;
			// 
			// radioButtonStart2
			// 
			this.radioButtonStart2.AutoSize = true;
			this.radioButtonStart2.Enabled = false;
			this.radioButtonStart2.ForeColor = Color.Gray;
			this.radioButtonStart2.Location = new Point(18, 6);
			this.radioButtonStart2.Name = "radioButtonStart2";
			this.radioButtonStart2.Size = new Size(68, 17);
			this.radioButtonStart2.TabIndex = 2;
			this.radioButtonStart2.Text = "On Time:";
			this.toolTipAll.SetToolTip(this.radioButtonStart2, "not available in this version");
			this.radioButtonStart2.UseVisualStyleBackColor = true;
			this.radioButtonStart2.Click += new EventHandler(this.radioButtonStartX_Click);
			// 
			// maskedTextBox2
			// 
			this.maskedTextBox2.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.maskedTextBox2.Enabled = false;
			this.maskedTextBox2.Location = new Point(101, 5);
			this.maskedTextBox2.Mask = "90:00";
			this.maskedTextBox2.Name = "maskedTextBox2";
			this.maskedTextBox2.Size = new Size(40, 20);
			this.maskedTextBox2.TabIndex = 0;
			this.maskedTextBox2.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.maskedTextBox2, "not available in this version");
			// 
			// radioButtonStart3
			// 
			this.radioButtonStart3.AutoSize = true;
			this.radioButtonStart3.Enabled = false;
			this.radioButtonStart3.Location = new Point(18, 6);
			this.radioButtonStart3.Name = "radioButtonStart3";
			this.radioButtonStart3.Size = new Size(128, 17);
			this.radioButtonStart3.TabIndex = 6;
			this.radioButtonStart3.Text = "On target temperature";
			this.toolTipAll.SetToolTip(this.radioButtonStart3, "not available in this version");
			this.radioButtonStart3.UseVisualStyleBackColor = true;
			this.radioButtonStart3.Click += new EventHandler(this.radioButtonStartX_Click);
			// 
			// textBoxNotes1
			// 
			this.textBoxNotes1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.textBoxNotes1.Location = new Point(80, 464);
			this.textBoxNotes1.MaxLength = 50;
			this.textBoxNotes1.Name = "textBoxNotes1";
			this.textBoxNotes1.Size = new Size(430, 20);
			this.textBoxNotes1.TabIndex = 33;
			this.textBoxNotes1.Text = "are saved with measured data";
			// 
			// buttonConfigureIMP
			// 
			this.buttonConfigureIMP.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonConfigureIMP.BackColor = Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(250)))));
			this.buttonConfigureIMP.Location = new Point(765, 450);
			this.buttonConfigureIMP.Name = "buttonConfigureIMP";
			this.buttonConfigureIMP.Padding = new Padding(20, 0, 20, 0);
			this.buttonConfigureIMP.Size = new Size(146, 45);
			this.buttonConfigureIMP.TabIndex = 32;
			this.buttonConfigureIMP.Text = "Start";
			this.toolTipAll.SetToolTip(this.buttonConfigureIMP, "Click here to start the measurement");
			this.buttonConfigureIMP.UseVisualStyleBackColor = false;
			this.buttonConfigureIMP.Click += new EventHandler(this.buttonConfigureIMP_Click);
			// 
			// label18
			// 
			this.label18.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label18.AutoSize = true;
			this.label18.Location = new Point(26, 467);
			this.label18.Name = "label18";
			this.label18.Size = new Size(38, 13);
			this.label18.TabIndex = 14;
			this.label18.Text = "Notes:";
			// 
			// label17
			// 
			this.label17.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label17.AutoSize = true;
			this.label17.Location = new Point(530, 467);
			this.label17.Name = "label17";
			this.label17.Size = new Size(72, 13);
			this.label17.TabIndex = 12;
			this.label17.Text = "Tester Initials:";
			// 
			// label49
			// 
			this.label49.Location = new Point(369, 24);
			this.label49.Name = "label49";
			this.label49.Size = new Size(69, 27);
			this.label49.TabIndex = 48;
			this.label49.Text = "Accelleration resolution";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new Point(476, 49);
			this.label52.Name = "label52";
			this.label52.Size = new Size(27, 13);
			this.label52.TabIndex = 50;
			this.label52.Text = "Low";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new Point(476, 20);
			this.label51.Name = "label51";
			this.label51.Size = new Size(29, 13);
			this.label51.TabIndex = 49;
			this.label51.Text = "High";
			// 
			// trackBarAccellerationSolution
			// 
			this.trackBarAccellerationSolution.Location = new Point(439, 13);
			this.trackBarAccellerationSolution.Maximum = 1;
			this.trackBarAccellerationSolution.Name = "trackBarAccellerationSolution";
			this.trackBarAccellerationSolution.Orientation = Orientation.Vertical;
			this.trackBarAccellerationSolution.Size = new Size(42, 57);
			this.trackBarAccellerationSolution.TabIndex = 47;
			this.toolTipAll.SetToolTip(this.trackBarAccellerationSolution, "Accelleration resolution");
			// 
			// groupBoxEvaluate
			// 
			this.groupBoxEvaluate.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxEvaluate.Controls.Add(this.tabControl1);
			this.groupBoxEvaluate.Location = new Point(25, 840);
			this.groupBoxEvaluate.MinimumSize = new Size(950, 510);
			this.groupBoxEvaluate.Name = "groupBoxEvaluate";
			this.groupBoxEvaluate.Size = new Size(950, 510);
			this.groupBoxEvaluate.TabIndex = 26;
			this.groupBoxEvaluate.TabStop = false;
			this.groupBoxEvaluate.Text = "Evaluate";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPageRaldaZa);
			this.tabControl1.Location = new Point(21, 33);
			this.tabControl1.myBackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(910, 460);
			this.tabControl1.TabIndex = 25;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.tabPage1.Controls.Add(this.splitContainer7);
			this.tabPage1.Controls.Add(this.textBoxTesterEval);
			this.tabPage1.Controls.Add(this.labelSign);
			this.tabPage1.Controls.Add(this.progressBarLoadMeasureData);
			this.tabPage1.Controls.Add(this.labelItems);
			this.tabPage1.Controls.Add(this.labelShakeStuetzstellen);
			this.tabPage1.Controls.Add(this.textBoxNotes2);
			this.tabPage1.Controls.Add(this.textBoxTesterConfig);
			this.tabPage1.Controls.Add(this.labelDateTime);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.labelOffset);
			this.tabPage1.Controls.Add(this.labelShakeOffset);
			this.tabPage1.Controls.Add(this.buttonLoadMeasureData);
			this.tabPage1.Controls.Add(this.label19);
			this.tabPage1.Controls.Add(this.textBoxNotes3);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(902, 431);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Summary";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.Resize += new EventHandler(this.tabPage1_Resize);
			// 
			// splitContainer7
			// 
			this.splitContainer7.IsSplitterFixed = true;
			this.splitContainer7.Location = new Point(4, 20);
			this.splitContainer7.Name = "splitContainer7";
			this.splitContainer7.Panel1.Controls.Add(this.groupBoxEvalTemp);
			this.splitContainer7.Panel2.Controls.Add(this.splitContainer8);
			this.splitContainer7.Size = new Size(892, 286);
			this.splitContainer7.SplitterDistance = 638;
			this.splitContainer7.TabIndex = 22;
			// 
			// groupBoxEvalTemp
			// 
			this.groupBoxEvalTemp.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxEvalTemp.Controls.Add(this.label34);
			this.groupBoxEvalTemp.Controls.Add(this.label33);
			this.groupBoxEvalTemp.Controls.Add(this.label26);
			this.groupBoxEvalTemp.Controls.Add(this.label25);
			this.groupBoxEvalTemp.Controls.Add(this.label24);
			this.groupBoxEvalTemp.Controls.Add(this.label23);
			this.groupBoxEvalTemp.Controls.Add(this.label22);
			this.groupBoxEvalTemp.Controls.Add(this.label21);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempMaxValue);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempMinValue);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempMeanvalue);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempValueNumber);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempDuration);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempStopDateTime);
			this.groupBoxEvalTemp.Controls.Add(this.LabelSensorHeader);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempStartDateTime);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempTestPassed_Failed);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempVarianz);
			this.groupBoxEvalTemp.Controls.Add(this.LabelTempNominalValue);
			this.groupBoxEvalTemp.Location = new Point(13, 3);
			this.groupBoxEvalTemp.Name = "groupBoxEvalTemp";
			this.groupBoxEvalTemp.Size = new Size(615, 272);
			this.groupBoxEvalTemp.TabIndex = 15;
			this.groupBoxEvalTemp.TabStop = false;
			this.groupBoxEvalTemp.Text = "Temperature";
			// 
			// label34
			// 
			this.label34.Location = new Point(495, 30);
			this.label34.Name = "label34";
			this.label34.Size = new Size(88, 13);
			this.label34.TabIndex = 39;
			this.label34.Text = "Min / Maxvalue";
			this.label34.TextAlign = ContentAlignment.TopCenter;
			// 
			// label33
			// 
			this.label33.Location = new Point(385, 30);
			this.label33.Name = "label33";
			this.label33.Size = new Size(88, 13);
			this.label33.TabIndex = 38;
			this.label33.Text = "Mean value";
			this.label33.TextAlign = ContentAlignment.TopCenter;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new Point(15, 205);
			this.label26.Name = "label26";
			this.label26.Size = new Size(62, 13);
			this.label26.TabIndex = 37;
			this.label26.Text = "Max. value:";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new Point(15, 185);
			this.label25.Name = "label25";
			this.label25.Size = new Size(59, 13);
			this.label25.TabIndex = 36;
			this.label25.Text = "Min. value:";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new Point(15, 145);
			this.label24.Name = "label24";
			this.label24.Size = new Size(66, 13);
			this.label24.TabIndex = 35;
			this.label24.Text = "Mean value:";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new Point(15, 120);
			this.label23.Name = "label23";
			this.label23.Size = new Size(107, 13);
			this.label23.TabIndex = 34;
			this.label23.Text = "Nominal temperature:";
			this.label23.Visible = false;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new Point(15, 50);
			this.label22.Name = "label22";
			this.label22.Size = new Size(54, 13);
			this.label22.TabIndex = 33;
			this.label22.Text = "Stop time:";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new Point(15, 30);
			this.label21.Name = "label21";
			this.label21.Size = new Size(54, 13);
			this.label21.TabIndex = 32;
			this.label21.Text = "Start time:";
			// 
			// LabelTempMaxValue
			// 
			this.LabelTempMaxValue.Location = new Point(90, 205);
			this.LabelTempMaxValue.Name = "LabelTempMaxValue";
			this.LabelTempMaxValue.Size = new Size(150, 20);
			this.LabelTempMaxValue.TabIndex = 31;
			// 
			// LabelTempMinValue
			// 
			this.LabelTempMinValue.Location = new Point(90, 185);
			this.LabelTempMinValue.Name = "LabelTempMinValue";
			this.LabelTempMinValue.Size = new Size(150, 20);
			this.LabelTempMinValue.TabIndex = 30;
			// 
			// LabelTempMeanvalue
			// 
			this.LabelTempMeanvalue.Location = new Point(160, 145);
			this.LabelTempMeanvalue.Name = "LabelTempMeanvalue";
			this.LabelTempMeanvalue.Size = new Size(65, 20);
			this.LabelTempMeanvalue.TabIndex = 29;
			this.LabelTempMeanvalue.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelTempValueNumber
			// 
			this.LabelTempValueNumber.Location = new Point(15, 95);
			this.LabelTempValueNumber.Name = "LabelTempValueNumber";
			this.LabelTempValueNumber.Size = new Size(210, 20);
			this.LabelTempValueNumber.TabIndex = 28;
			// 
			// LabelTempDuration
			// 
			this.LabelTempDuration.Location = new Point(15, 70);
			this.LabelTempDuration.Name = "LabelTempDuration";
			this.LabelTempDuration.Size = new Size(210, 20);
			this.LabelTempDuration.TabIndex = 27;
			// 
			// LabelTempStopDateTime
			// 
			this.LabelTempStopDateTime.Location = new Point(70, 50);
			this.LabelTempStopDateTime.Name = "LabelTempStopDateTime";
			this.LabelTempStopDateTime.Size = new Size(155, 20);
			this.LabelTempStopDateTime.TabIndex = 26;
			this.LabelTempStopDateTime.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelSensorHeader
			// 
			this.LabelSensorHeader.Location = new Point(300, 30);
			this.LabelSensorHeader.Name = "LabelSensorHeader";
			this.LabelSensorHeader.Size = new Size(75, 13);
			this.LabelSensorHeader.TabIndex = 25;
			this.LabelSensorHeader.Text = "Sensor";
			this.LabelSensorHeader.TextAlign = ContentAlignment.TopCenter;
			// 
			// LabelTempStartDateTime
			// 
			this.LabelTempStartDateTime.ImageAlign = ContentAlignment.TopRight;
			this.LabelTempStartDateTime.Location = new Point(70, 30);
			this.LabelTempStartDateTime.Name = "LabelTempStartDateTime";
			this.LabelTempStartDateTime.Size = new Size(155, 20);
			this.LabelTempStartDateTime.TabIndex = 14;
			this.LabelTempStartDateTime.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelTempTestPassed_Failed
			// 
			this.LabelTempTestPassed_Failed.AutoSize = true;
			this.LabelTempTestPassed_Failed.Location = new Point(15, 235);
			this.LabelTempTestPassed_Failed.Name = "LabelTempTestPassed_Failed";
			this.LabelTempTestPassed_Failed.Size = new Size(101, 13);
			this.LabelTempTestPassed_Failed.TabIndex = 11;
			this.LabelTempTestPassed_Failed.Text = "Test passed / failed";
			this.LabelTempTestPassed_Failed.Visible = false;
			// 
			// LabelTempVarianz
			// 
			this.LabelTempVarianz.AutoSize = true;
			this.LabelTempVarianz.Location = new Point(15, 165);
			this.LabelTempVarianz.Name = "LabelTempVarianz";
			this.LabelTempVarianz.Size = new Size(99, 13);
			this.LabelTempVarianz.TabIndex = 13;
			this.LabelTempVarianz.Text = "Standard deviation:";
			// 
			// LabelTempNominalValue
			// 
			this.LabelTempNominalValue.Location = new Point(160, 120);
			this.LabelTempNominalValue.Name = "LabelTempNominalValue";
			this.LabelTempNominalValue.Size = new Size(65, 20);
			this.LabelTempNominalValue.TabIndex = 12;
			this.LabelTempNominalValue.TextAlign = ContentAlignment.TopRight;
			// 
			// splitContainer8
			// 
			this.splitContainer8.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer8.IsSplitterFixed = true;
			this.splitContainer8.Location = new Point(0, 0);
			this.splitContainer8.Name = "splitContainer8";
			this.splitContainer8.Orientation = Orientation.Horizontal;
			this.splitContainer8.Panel1.Controls.Add(this.groupBoxEvalShake);
			this.splitContainer8.Panel2.Controls.Add(this.groupBoxHumidity);
			this.splitContainer8.Size = new Size(250, 286);
			this.splitContainer8.SplitterDistance = 143;
			this.splitContainer8.TabIndex = 0;
			// 
			// groupBoxEvalShake
			// 
			this.groupBoxEvalShake.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxEvalShake.Controls.Add(this.label37);
			this.groupBoxEvalShake.Controls.Add(this.labelShakeRadius);
			this.groupBoxEvalShake.Controls.Add(this.label39);
			this.groupBoxEvalShake.Controls.Add(this.labelShakeAmlitude);
			this.groupBoxEvalShake.Controls.Add(this.label42);
			this.groupBoxEvalShake.Controls.Add(this.labelShakeFrequenz);
			this.groupBoxEvalShake.Controls.Add(this.label40);
			this.groupBoxEvalShake.Controls.Add(this.label32);
			this.groupBoxEvalShake.Location = new Point(14, 3);
			this.groupBoxEvalShake.Name = "groupBoxEvalShake";
			this.groupBoxEvalShake.Size = new Size(220, 138);
			this.groupBoxEvalShake.TabIndex = 16;
			this.groupBoxEvalShake.TabStop = false;
			this.groupBoxEvalShake.Text = "Shaking";
			// 
			// label37
			// 
			this.label37.Location = new Point(80, 30);
			this.label37.Name = "label37";
			this.label37.Size = new Size(120, 22);
			this.label37.TabIndex = 22;
			this.label37.Text = "x / y";
			this.label37.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelShakeRadius
			// 
			this.labelShakeRadius.Location = new Point(91, 90);
			this.labelShakeRadius.Name = "labelShakeRadius";
			this.labelShakeRadius.Size = new Size(109, 22);
			this.labelShakeRadius.TabIndex = 21;
			this.labelShakeRadius.TextAlign = ContentAlignment.TopCenter;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new Point(20, 90);
			this.label39.Name = "label39";
			this.label39.Size = new Size(68, 13);
			this.label39.TabIndex = 20;
			this.label39.Text = "Mean radius:";
			this.toolTipAll.SetToolTip(this.label39, "(Only for circular shaking relevant)");
			// 
			// labelShakeAmlitude
			// 
			this.labelShakeAmlitude.Location = new Point(100, 70);
			this.labelShakeAmlitude.Name = "labelShakeAmlitude";
			this.labelShakeAmlitude.Size = new Size(100, 22);
			this.labelShakeAmlitude.TabIndex = 17;
			this.labelShakeAmlitude.TextAlign = ContentAlignment.TopCenter;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new Point(20, 70);
			this.label42.Name = "label42";
			this.label42.Size = new Size(78, 13);
			this.label42.TabIndex = 16;
			this.label42.Text = "max Amplitude:";
			// 
			// labelShakeFrequenz
			// 
			this.labelShakeFrequenz.Location = new Point(80, 50);
			this.labelShakeFrequenz.Name = "labelShakeFrequenz";
			this.labelShakeFrequenz.Size = new Size(120, 22);
			this.labelShakeFrequenz.TabIndex = 15;
			this.labelShakeFrequenz.TextAlign = ContentAlignment.TopCenter;
			// 
			// label40
			// 
			this.label40.Location = new Point(20, 50);
			this.label40.Name = "label40";
			this.label40.Size = new Size(60, 22);
			this.label40.TabIndex = 14;
			this.label40.Text = "Frequency:";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new Point(20, 115);
			this.label32.Name = "label32";
			this.label32.Size = new Size(101, 13);
			this.label32.TabIndex = 11;
			this.label32.Text = "Test passed / failed";
			this.label32.Visible = false;
			// 
			// groupBoxHumidity
			// 
			this.groupBoxHumidity.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxHumidity.Controls.Add(this.label50);
			this.groupBoxHumidity.Controls.Add(this.LabelHumidityMinMaxValue);
			this.groupBoxHumidity.Controls.Add(this.LabelHumidityMeanvalue);
			this.groupBoxHumidity.Controls.Add(this.label47);
			this.groupBoxHumidity.Controls.Add(this.label46);
			this.groupBoxHumidity.Controls.Add(this.label45);
			this.groupBoxHumidity.Controls.Add(this.label44);
			this.groupBoxHumidity.Location = new Point(14, 9);
			this.groupBoxHumidity.Name = "groupBoxHumidity";
			this.groupBoxHumidity.Size = new Size(220, 119);
			this.groupBoxHumidity.TabIndex = 21;
			this.groupBoxHumidity.TabStop = false;
			this.groupBoxHumidity.Text = "Humidity";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new Point(113, 30);
			this.label50.Name = "label50";
			this.label50.Size = new Size(87, 13);
			this.label50.TabIndex = 43;
			this.label50.Text = "see Temperature";
			this.label50.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelHumidityMinMaxValue
			// 
			this.LabelHumidityMinMaxValue.Location = new Point(110, 70);
			this.LabelHumidityMinMaxValue.Name = "LabelHumidityMinMaxValue";
			this.LabelHumidityMinMaxValue.Size = new Size(90, 20);
			this.LabelHumidityMinMaxValue.TabIndex = 42;
			this.LabelHumidityMinMaxValue.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelHumidityMeanvalue
			// 
			this.LabelHumidityMeanvalue.Location = new Point(120, 50);
			this.LabelHumidityMeanvalue.Name = "LabelHumidityMeanvalue";
			this.LabelHumidityMeanvalue.Size = new Size(80, 20);
			this.LabelHumidityMeanvalue.TabIndex = 41;
			this.LabelHumidityMeanvalue.TextAlign = ContentAlignment.TopRight;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new Point(20, 30);
			this.label47.Name = "label47";
			this.label47.Size = new Size(84, 13);
			this.label47.TabIndex = 40;
			this.label47.Text = "Start, Stop etc.: ";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new Point(20, 93);
			this.label46.Name = "label46";
			this.label46.Size = new Size(101, 13);
			this.label46.TabIndex = 39;
			this.label46.Text = "Test passed / failed";
			this.label46.Visible = false;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new Point(20, 50);
			this.label45.Name = "label45";
			this.label45.Size = new Size(98, 13);
			this.label45.TabIndex = 38;
			this.label45.Text = "Actual mean value:";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new Point(20, 70);
			this.label44.Name = "label44";
			this.label44.Size = new Size(81, 13);
			this.label44.TabIndex = 37;
			this.label44.Text = "Min/Max-value:";
			// 
			// textBoxTesterEval
			// 
			this.textBoxTesterEval.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.textBoxTesterEval.Location = new Point(618, 332);
			this.textBoxTesterEval.MaxLength = 3;
			this.textBoxTesterEval.Name = "textBoxTesterEval";
			this.textBoxTesterEval.Size = new Size(39, 20);
			this.textBoxTesterEval.TabIndex = 20;
			// 
			// labelSign
			// 
			this.labelSign.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.labelSign.AutoSize = true;
			this.labelSign.Location = new Point(561, 377);
			this.labelSign.Name = "labelSign";
			this.labelSign.Size = new Size(31, 13);
			this.labelSign.TabIndex = 19;
			this.labelSign.Text = "Sign:";
			this.labelSign.Visible = false;
			// 
			// progressBarLoadMeasureData
			// 
			this.progressBarLoadMeasureData.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.progressBarLoadMeasureData.Location = new Point(725, 317);
			this.progressBarLoadMeasureData.Name = "progressBarLoadMeasureData";
			this.progressBarLoadMeasureData.Size = new Size(146, 15);
			this.progressBarLoadMeasureData.Style = ProgressBarStyle.Continuous;
			this.progressBarLoadMeasureData.TabIndex = 0;
			this.progressBarLoadMeasureData.Visible = false;
			// 
			// labelItems
			// 
			this.labelItems.Location = new Point(530, 3);
			this.labelItems.Name = "labelItems";
			this.labelItems.Size = new Size(60, 22);
			this.labelItems.TabIndex = 18;
			this.labelItems.Text = "Items.:";
			// 
			// labelShakeStuetzstellen
			// 
			this.labelShakeStuetzstellen.Location = new Point(596, 3);
			this.labelShakeStuetzstellen.Name = "labelShakeStuetzstellen";
			this.labelShakeStuetzstellen.Size = new Size(120, 22);
			this.labelShakeStuetzstellen.TabIndex = 19;
			this.labelShakeStuetzstellen.TextAlign = ContentAlignment.TopCenter;
			// 
			// textBoxNotes2
			// 
			this.textBoxNotes2.AcceptsReturn = true;
			this.textBoxNotes2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.textBoxNotes2.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxNotes2.Location = new Point(100, 312);
			this.textBoxNotes2.MaxLength = 64;
			this.textBoxNotes2.Multiline = true;
			this.textBoxNotes2.Name = "textBoxNotes2";
			this.textBoxNotes2.ReadOnly = true;
			this.textBoxNotes2.Size = new Size(430, 20);
			this.textBoxNotes2.TabIndex = 18;
			// 
			// textBoxTesterConfig
			// 
			this.textBoxTesterConfig.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.textBoxTesterConfig.BackColor = Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.textBoxTesterConfig.Location = new Point(618, 312);
			this.textBoxTesterConfig.MaxLength = 3;
			this.textBoxTesterConfig.Name = "textBoxTesterConfig";
			this.textBoxTesterConfig.ReadOnly = true;
			this.textBoxTesterConfig.Size = new Size(39, 20);
			this.textBoxTesterConfig.TabIndex = 17;
			// 
			// labelDateTime
			// 
			this.labelDateTime.Location = new Point(737, 318);
			this.labelDateTime.Name = "labelDateTime";
			this.labelDateTime.Size = new Size(130, 20);
			this.labelDateTime.TabIndex = 8;
			this.labelDateTime.TextAlign = ContentAlignment.TopCenter;
			// 
			// label20
			// 
			this.label20.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.label20.AutoSize = true;
			this.label20.Location = new Point(561, 315);
			this.label20.Name = "label20";
			this.label20.Size = new Size(39, 13);
			this.label20.TabIndex = 4;
			this.label20.Text = "Initials:";
			// 
			// labelOffset
			// 
			this.labelOffset.Location = new Point(713, 3);
			this.labelOffset.Name = "labelOffset";
			this.labelOffset.Size = new Size(60, 22);
			this.labelOffset.TabIndex = 12;
			this.labelOffset.Text = "Offset:";
			// 
			// labelShakeOffset
			// 
			this.labelShakeOffset.Location = new Point(779, 3);
			this.labelShakeOffset.Name = "labelShakeOffset";
			this.labelShakeOffset.Size = new Size(120, 22);
			this.labelShakeOffset.TabIndex = 13;
			this.labelShakeOffset.TextAlign = ContentAlignment.TopCenter;
			// 
			// buttonLoadMeasureData
			// 
			this.buttonLoadMeasureData.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonLoadMeasureData.BackColor = Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(250)))));
			this.buttonLoadMeasureData.Enabled = false;
			this.buttonLoadMeasureData.Location = new Point(741, 365);
			this.buttonLoadMeasureData.Name = "buttonLoadMeasureData";
			this.buttonLoadMeasureData.Size = new Size(130, 45);
			this.buttonLoadMeasureData.TabIndex = 3;
			this.buttonLoadMeasureData.Text = "Load measured data";
			this.toolTipAll.SetToolTip(this.buttonLoadMeasureData, "Click here to load the measure data from your IMP");
			this.buttonLoadMeasureData.UseVisualStyleBackColor = false;
			this.buttonLoadMeasureData.Click += new EventHandler(this.buttonLoadMeasureData_Click);
			// 
			// label19
			// 
			this.label19.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.label19.AutoSize = true;
			this.label19.Location = new Point(19, 315);
			this.label19.Name = "label19";
			this.label19.Size = new Size(38, 13);
			this.label19.TabIndex = 2;
			this.label19.Text = "Notes:";
			// 
			// textBoxNotes3
			// 
			this.textBoxNotes3.AcceptsReturn = true;
			this.textBoxNotes3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.textBoxNotes3.Location = new Point(100, 332);
			this.textBoxNotes3.MaxLength = 1000;
			this.textBoxNotes3.Multiline = true;
			this.textBoxNotes3.Name = "textBoxNotes3";
			this.textBoxNotes3.Size = new Size(430, 80);
			this.textBoxNotes3.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.tabPage2.Controls.Add(this.textBoxNumberOfItemsToAverage);
			this.tabPage2.Controls.Add(this.zg1);
			this.tabPage2.Controls.Add(this.trackBarNumberOfItemsToAverage);
			this.tabPage2.Controls.Add(this.label53);
			this.tabPage2.Controls.Add(this.checkBox1All);
			this.tabPage2.Controls.Add(this.pictureBox4);
			this.tabPage2.Controls.Add(this.pictureBox3);
			this.tabPage2.Controls.Add(this.pictureBox2);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.pictureBox0);
			this.tabPage2.Location = new Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(902, 431);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Temperature / Humidity details";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// textBoxNumberOfItemsToAverage
			// 
			this.textBoxNumberOfItemsToAverage.BackColor = Color.White;
			this.textBoxNumberOfItemsToAverage.Location = new Point(15, 196);
			this.textBoxNumberOfItemsToAverage.Name = "textBoxNumberOfItemsToAverage";
			this.textBoxNumberOfItemsToAverage.ReadOnly = true;
			this.textBoxNumberOfItemsToAverage.Size = new Size(27, 20);
			this.textBoxNumberOfItemsToAverage.TabIndex = 21;
			this.textBoxNumberOfItemsToAverage.Text = "999";
			this.textBoxNumberOfItemsToAverage.TextAlign = HorizontalAlignment.Center;
			this.toolTipAll.SetToolTip(this.textBoxNumberOfItemsToAverage, "Number of items to calculate a moving average");
			// 
			// zg1
			// 
			this.zg1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.zg1.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg1.Location = new Point(60, 0);
			this.zg1.Margin = new Padding(4);
			this.zg1.Name = "zg1";
			this.zg1.ScrollGrace = 0D;
			this.zg1.ScrollMaxX = 0D;
			this.zg1.ScrollMaxY = 0D;
			this.zg1.ScrollMaxY2 = 0D;
			this.zg1.ScrollMinX = 0D;
			this.zg1.ScrollMinY = 0D;
			this.zg1.ScrollMinY2 = 0D;
			this.zg1.Size = new Size(810, 430);
			this.zg1.TabIndex = 12;
			this.zg1.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zg1_ContextMenuBuilder);
			this.zg1.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(this.zg1_MouseDownEvent);
			this.zg1.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(this.zg1_MouseUpEvent);
			this.zg1.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(this.zg1_MouseMoveEvent);
			this.zg1.SizeChanged += new EventHandler(this.zg1_SizeChanged);
			this.zg1.DoubleClick += new EventHandler(this.zg1_DoubleClick);
			// 
			// trackBarNumberOfItemsToAverage
			// 
			this.trackBarNumberOfItemsToAverage.Location = new Point(8, 217);
			this.trackBarNumberOfItemsToAverage.Maximum = 27;
			this.trackBarNumberOfItemsToAverage.Name = "trackBarNumberOfItemsToAverage";
			this.trackBarNumberOfItemsToAverage.Orientation = Orientation.Vertical;
			this.trackBarNumberOfItemsToAverage.Size = new Size(42, 190);
			this.trackBarNumberOfItemsToAverage.TabIndex = 20;
			this.trackBarNumberOfItemsToAverage.TickStyle = TickStyle.Both;
			this.toolTipAll.SetToolTip(this.trackBarNumberOfItemsToAverage, "Number of items to calculate a moving average");
			this.trackBarNumberOfItemsToAverage.ValueChanged += new EventHandler(this.trackBarNumberOfItemsToAverage_ValueChanged);
			this.trackBarNumberOfItemsToAverage.MouseDown += new MouseEventHandler(this.trackBarNumberOfItemsToAverage_MouseDown);
			this.trackBarNumberOfItemsToAverage.MouseUp += new MouseEventHandler(this.trackBarNumberOfItemsToAverage_MouseUp);
			// 
			// label53
			// 
			this.label53.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label53.AutoSize = true;
			this.label53.Location = new Point(880, 5);
			this.label53.Name = "label53";
			this.label53.Size = new Size(18, 13);
			this.label53.TabIndex = 19;
			this.label53.Text = "All";
			// 
			// checkBox1All
			// 
			this.checkBox1All.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.checkBox1All.AutoSize = true;
			this.checkBox1All.Checked = true;
			this.checkBox1All.CheckState = CheckState.Checked;
			this.checkBox1All.Location = new Point(882, 23);
			this.checkBox1All.Name = "checkBox1All";
			this.checkBox1All.Size = new Size(15, 14);
			this.checkBox1All.TabIndex = 18;
			this.checkBox1All.UseVisualStyleBackColor = true;
			this.checkBox1All.CheckedChanged += new EventHandler(this.checkBox1All_CheckedChanged);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::IMPServer.Properties.Resources.xd;
			this.pictureBox4.Location = new Point(15, 138);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(30, 30);
			this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 17;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Tag = "4";
			this.toolTipAll.SetToolTip(this.pictureBox4, "Difference of measure data and mean value");
			this.pictureBox4.Click += new EventHandler(this.switchCalculationX_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::IMPServer.Properties.Resources.xi;
			this.pictureBox3.Location = new Point(15, 108);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(30, 30);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 16;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Tag = "3";
			this.toolTipAll.SetToolTip(this.pictureBox3, "Integration of measure data");
			this.pictureBox3.Click += new EventHandler(this.switchCalculationX_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::IMPServer.Properties.Resources.x2;
			this.pictureBox2.Location = new Point(15, 78);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(30, 30);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 15;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Tag = "2";
			this.toolTipAll.SetToolTip(this.pictureBox2, "Second derivation of measure data");
			this.pictureBox2.Click += new EventHandler(this.switchCalculationX_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::IMPServer.Properties.Resources.x1;
			this.pictureBox1.Location = new Point(15, 48);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(30, 30);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 14;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Tag = "1";
			this.toolTipAll.SetToolTip(this.pictureBox1, "First derivation of measure data");
			this.pictureBox1.Click += new EventHandler(this.switchCalculationX_Click);
			// 
			// pictureBox0
			// 
			this.pictureBox0.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox0.Image = global::IMPServer.Properties.Resources.x;
			this.pictureBox0.Location = new Point(15, 18);
			this.pictureBox0.Name = "pictureBox0";
			this.pictureBox0.Size = new Size(30, 30);
			this.pictureBox0.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox0.TabIndex = 13;
			this.pictureBox0.TabStop = false;
			this.pictureBox0.Tag = "0";
			this.toolTipAll.SetToolTip(this.pictureBox0, "Original measure data");
			this.pictureBox0.Click += new EventHandler(this.switchCalculationX_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.tabPage3.Controls.Add(this.zg4);
			this.tabPage3.Controls.Add(this.zg3);
			this.tabPage3.Controls.Add(this.zg2);
			this.tabPage3.Controls.Add(this.label8);
			this.tabPage3.Location = new Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new Padding(3);
			this.tabPage3.Size = new Size(192, 71);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Shaking details";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.tabPage3.SizeChanged += new EventHandler(this.tabPage3_SizeChanged);
			// 
			// zg4
			// 
			this.zg4.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg4.Location = new Point(430, 215);
			this.zg4.Margin = new Padding(4);
			this.zg4.Name = "zg4";
			this.zg4.ScrollGrace = 0D;
			this.zg4.ScrollMaxX = 0D;
			this.zg4.ScrollMaxY = 0D;
			this.zg4.ScrollMaxY2 = 0D;
			this.zg4.ScrollMinX = 0D;
			this.zg4.ScrollMinY = 0D;
			this.zg4.ScrollMinY2 = 0D;
			this.zg4.Size = new Size(470, 215);
			this.zg4.TabIndex = 17;
			this.zg4.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zg4_ContextMenuBuilder);
			this.zg4.DoubleClick += new EventHandler(this.zg2_3_4_5_DoubleClick);
			// 
			// zg3
			// 
			this.zg3.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg3.Location = new Point(430, 0);
			this.zg3.Margin = new Padding(4);
			this.zg3.Name = "zg3";
			this.zg3.ScrollGrace = 0D;
			this.zg3.ScrollMaxX = 0D;
			this.zg3.ScrollMaxY = 0D;
			this.zg3.ScrollMaxY2 = 0D;
			this.zg3.ScrollMinX = 0D;
			this.zg3.ScrollMinY = 0D;
			this.zg3.ScrollMinY2 = 0D;
			this.zg3.Size = new Size(470, 215);
			this.zg3.TabIndex = 16;
			this.zg3.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zg3_ContextMenuBuilder);
			this.zg3.DoubleClick += new EventHandler(this.zg2_3_4_5_DoubleClick);
			// 
			// zg2
			// 
			this.zg2.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg2.Location = new Point(0, 0);
			this.zg2.Margin = new Padding(4);
			this.zg2.Name = "zg2";
			this.zg2.ScrollGrace = 0D;
			this.zg2.ScrollMaxX = 0D;
			this.zg2.ScrollMaxY = 0D;
			this.zg2.ScrollMaxY2 = 0D;
			this.zg2.ScrollMinX = 0D;
			this.zg2.ScrollMinY = 0D;
			this.zg2.ScrollMinY2 = 0D;
			this.zg2.Size = new Size(427, 434);
			this.zg2.TabIndex = 13;
			this.zg2.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zg2_ContextMenuBuilder);
			this.zg2.DoubleClick += new EventHandler(this.zg2_3_4_5_DoubleClick);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Enabled = false;
			this.label8.Location = new Point(32, 31);
			this.label8.Name = "label8";
			this.label8.Size = new Size(67, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "not available";
			// 
			// tabPageRaldaZa
			// 
			this.tabPageRaldaZa.Controls.Add(this.label63);
			this.tabPageRaldaZa.Controls.Add(this.label56);
			this.tabPageRaldaZa.Controls.Add(this.buttonRaldaZaStartEva);
			this.tabPageRaldaZa.Controls.Add(this.label66);
			this.tabPageRaldaZa.Controls.Add(this.label71);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaAccuracyTolerance);
			this.tabPageRaldaZa.Controls.Add(this.label70);
			this.tabPageRaldaZa.Controls.Add(this.zg7);
			this.tabPageRaldaZa.Controls.Add(this.zg6);
			this.tabPageRaldaZa.Controls.Add(this.label69);
			this.tabPageRaldaZa.Controls.Add(this.label68);
			this.tabPageRaldaZa.Controls.Add(this.labelRaldaZaUniformityPass);
			this.tabPageRaldaZa.Controls.Add(this.labelRaldaZaAccuracyPass);
			this.tabPageRaldaZa.Controls.Add(this.labelRaldaZaAverageHeatingRiseRatePass);
			this.tabPageRaldaZa.Controls.Add(this.labelRaldaZaMaxHeatingRiseRatePass);
			this.tabPageRaldaZa.Controls.Add(this.label62);
			this.tabPageRaldaZa.Controls.Add(this.label61);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaUniformityTarget);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaUniformityActual);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaAccuracyTarget);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaAccuracyActual);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaAverageHeatingRiseRateTarget);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaAverageHeatingRiseRateActual);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaMaxHeatingRiseRateTarget);
			this.tabPageRaldaZa.Controls.Add(this.textBoxRaldaZaMaxHeatingRiseRateActual);
			this.tabPageRaldaZa.Controls.Add(this.label60);
			this.tabPageRaldaZa.Controls.Add(this.label59);
			this.tabPageRaldaZa.Controls.Add(this.label58);
			this.tabPageRaldaZa.Controls.Add(this.label57);
			this.tabPageRaldaZa.Controls.Add(this.label55);
			this.tabPageRaldaZa.Location = new Point(4, 25);
			this.tabPageRaldaZa.Name = "tabPageRaldaZa";
			this.tabPageRaldaZa.Padding = new Padding(3);
			this.tabPageRaldaZa.Size = new Size(192, 71);
			this.tabPageRaldaZa.TabIndex = 3;
			this.tabPageRaldaZa.Text = "Sprungantwort";
			this.tabPageRaldaZa.UseVisualStyleBackColor = true;
			// 
			// label63
			// 
			this.label63.Location = new Point(354, 72);
			this.label63.Name = "label63";
			this.label63.Size = new Size(22, 20);
			this.label63.TabIndex = 32;
			this.label63.Text = ">";
			this.label63.TextAlign = ContentAlignment.TopCenter;
			// 
			// label56
			// 
			this.label56.Location = new Point(354, 50);
			this.label56.Name = "label56";
			this.label56.Size = new Size(22, 20);
			this.label56.TabIndex = 31;
			this.label56.Text = ">";
			this.label56.TextAlign = ContentAlignment.TopCenter;
			// 
			// buttonRaldaZaStartEva
			// 
			this.buttonRaldaZaStartEva.Location = new Point(648, 66);
			this.buttonRaldaZaStartEva.Name = "buttonRaldaZaStartEva";
			this.buttonRaldaZaStartEva.Size = new Size(137, 23);
			this.buttonRaldaZaStartEva.TabIndex = 30;
			this.buttonRaldaZaStartEva.Text = "Start evaluation";
			this.buttonRaldaZaStartEva.UseVisualStyleBackColor = true;
			this.buttonRaldaZaStartEva.Click += new EventHandler(this.buttonRaldaZaStartEva_Click);
			// 
			// label66
			// 
			this.label66.Location = new Point(354, 122);
			this.label66.Name = "label66";
			this.label66.Size = new Size(22, 20);
			this.label66.TabIndex = 29;
			this.label66.Text = "<";
			this.label66.TextAlign = ContentAlignment.TopCenter;
			// 
			// label71
			// 
			this.label71.Location = new Point(460, 97);
			this.label71.Name = "label71";
			this.label71.Size = new Size(22, 20);
			this.label71.TabIndex = 28;
			this.label71.Text = "K";
			this.label71.TextAlign = ContentAlignment.TopCenter;
			// 
			// textBoxRaldaZaAccuracyTolerance
			// 
			this.textBoxRaldaZaAccuracyTolerance.Location = new Point(425, 94);
			this.textBoxRaldaZaAccuracyTolerance.Name = "textBoxRaldaZaAccuracyTolerance";
			this.textBoxRaldaZaAccuracyTolerance.Size = new Size(29, 20);
			this.textBoxRaldaZaAccuracyTolerance.TabIndex = 27;
			this.textBoxRaldaZaAccuracyTolerance.Text = "3";
			this.textBoxRaldaZaAccuracyTolerance.TextAlign = HorizontalAlignment.Center;
			// 
			// label70
			// 
			this.label70.Location = new Point(382, 97);
			this.label70.Name = "label70";
			this.label70.Size = new Size(43, 20);
			this.label70.TabIndex = 26;
			this.label70.Text = "°C +/-";
			this.label70.TextAlign = ContentAlignment.TopCenter;
			// 
			// zg7
			// 
			this.zg7.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg7.Location = new Point(410, 203);
			this.zg7.Margin = new Padding(4);
			this.zg7.Name = "zg7";
			this.zg7.ScrollGrace = 0D;
			this.zg7.ScrollMaxX = 0D;
			this.zg7.ScrollMaxY = 0D;
			this.zg7.ScrollMaxY2 = 0D;
			this.zg7.ScrollMinX = 0D;
			this.zg7.ScrollMinY = 0D;
			this.zg7.ScrollMinY2 = 0D;
			this.zg7.Size = new Size(480, 215);
			this.zg7.TabIndex = 25;
			// 
			// zg6
			// 
			this.zg6.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg6.Location = new Point(10, 203);
			this.zg6.Margin = new Padding(4);
			this.zg6.Name = "zg6";
			this.zg6.ScrollGrace = 0D;
			this.zg6.ScrollMaxX = 0D;
			this.zg6.ScrollMaxY = 0D;
			this.zg6.ScrollMaxY2 = 0D;
			this.zg6.ScrollMinX = 0D;
			this.zg6.ScrollMinY = 0D;
			this.zg6.ScrollMinY2 = 0D;
			this.zg6.Size = new Size(392, 215);
			this.zg6.TabIndex = 18;
			// 
			// label69
			// 
			this.label69.Location = new Point(657, 100);
			this.label69.Name = "label69";
			this.label69.Size = new Size(40, 25);
			this.label69.TabIndex = 24;
			this.label69.Text = "Result:";
			this.label69.TextAlign = ContentAlignment.TopRight;
			// 
			// label68
			// 
			this.label68.Location = new Point(695, 100);
			this.label68.Name = "label68";
			this.label68.Size = new Size(100, 25);
			this.label68.TabIndex = 23;
			this.label68.Text = "Pass / Fail";
			this.label68.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelRaldaZaUniformityPass
			// 
			this.labelRaldaZaUniformityPass.Location = new Point(484, 122);
			this.labelRaldaZaUniformityPass.Name = "labelRaldaZaUniformityPass";
			this.labelRaldaZaUniformityPass.Size = new Size(100, 25);
			this.labelRaldaZaUniformityPass.TabIndex = 22;
			this.labelRaldaZaUniformityPass.Text = "Pass / Fail";
			this.labelRaldaZaUniformityPass.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelRaldaZaAccuracyPass
			// 
			this.labelRaldaZaAccuracyPass.Location = new Point(484, 97);
			this.labelRaldaZaAccuracyPass.Name = "labelRaldaZaAccuracyPass";
			this.labelRaldaZaAccuracyPass.Size = new Size(100, 25);
			this.labelRaldaZaAccuracyPass.TabIndex = 21;
			this.labelRaldaZaAccuracyPass.Text = "Pass / Fail";
			this.labelRaldaZaAccuracyPass.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelRaldaZaAverageHeatingRiseRatePass
			// 
			this.labelRaldaZaAverageHeatingRiseRatePass.Location = new Point(484, 72);
			this.labelRaldaZaAverageHeatingRiseRatePass.Name = "labelRaldaZaAverageHeatingRiseRatePass";
			this.labelRaldaZaAverageHeatingRiseRatePass.Size = new Size(100, 25);
			this.labelRaldaZaAverageHeatingRiseRatePass.TabIndex = 20;
			this.labelRaldaZaAverageHeatingRiseRatePass.Text = "Pass / Fail";
			this.labelRaldaZaAverageHeatingRiseRatePass.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelRaldaZaMaxHeatingRiseRatePass
			// 
			this.labelRaldaZaMaxHeatingRiseRatePass.Location = new Point(484, 50);
			this.labelRaldaZaMaxHeatingRiseRatePass.Name = "labelRaldaZaMaxHeatingRiseRatePass";
			this.labelRaldaZaMaxHeatingRiseRatePass.Size = new Size(100, 25);
			this.labelRaldaZaMaxHeatingRiseRatePass.TabIndex = 19;
			this.labelRaldaZaMaxHeatingRiseRatePass.Text = "Pass / Fail";
			this.labelRaldaZaMaxHeatingRiseRatePass.TextAlign = ContentAlignment.TopCenter;
			// 
			// label62
			// 
			this.label62.Location = new Point(484, 22);
			this.label62.Name = "label62";
			this.label62.Size = new Size(100, 25);
			this.label62.TabIndex = 17;
			this.label62.Text = "Pass / Fail";
			this.label62.TextAlign = ContentAlignment.TopCenter;
			// 
			// label61
			// 
			this.label61.Location = new Point(354, 22);
			this.label61.Name = "label61";
			this.label61.Size = new Size(100, 25);
			this.label61.TabIndex = 16;
			this.label61.Text = "Target";
			this.label61.TextAlign = ContentAlignment.TopCenter;
			// 
			// textBoxRaldaZaUniformityTarget
			// 
			this.textBoxRaldaZaUniformityTarget.Location = new Point(380, 119);
			this.textBoxRaldaZaUniformityTarget.Name = "textBoxRaldaZaUniformityTarget";
			this.textBoxRaldaZaUniformityTarget.Size = new Size(45, 20);
			this.textBoxRaldaZaUniformityTarget.TabIndex = 15;
			// 
			// textBoxRaldaZaUniformityActual
			// 
			this.textBoxRaldaZaUniformityActual.Location = new Point(222, 119);
			this.textBoxRaldaZaUniformityActual.Name = "textBoxRaldaZaUniformityActual";
			this.textBoxRaldaZaUniformityActual.Size = new Size(100, 20);
			this.textBoxRaldaZaUniformityActual.TabIndex = 14;
			// 
			// textBoxRaldaZaAccuracyTarget
			// 
			this.textBoxRaldaZaAccuracyTarget.Location = new Point(354, 94);
			this.textBoxRaldaZaAccuracyTarget.Name = "textBoxRaldaZaAccuracyTarget";
			this.textBoxRaldaZaAccuracyTarget.Size = new Size(29, 20);
			this.textBoxRaldaZaAccuracyTarget.TabIndex = 13;
			this.textBoxRaldaZaAccuracyTarget.Text = "53";
			this.textBoxRaldaZaAccuracyTarget.TextAlign = HorizontalAlignment.Center;
			// 
			// textBoxRaldaZaAccuracyActual
			// 
			this.textBoxRaldaZaAccuracyActual.Location = new Point(222, 94);
			this.textBoxRaldaZaAccuracyActual.Name = "textBoxRaldaZaAccuracyActual";
			this.textBoxRaldaZaAccuracyActual.Size = new Size(100, 20);
			this.textBoxRaldaZaAccuracyActual.TabIndex = 12;
			// 
			// textBoxRaldaZaAverageHeatingRiseRateTarget
			// 
			this.textBoxRaldaZaAverageHeatingRiseRateTarget.Location = new Point(380, 69);
			this.textBoxRaldaZaAverageHeatingRiseRateTarget.Name = "textBoxRaldaZaAverageHeatingRiseRateTarget";
			this.textBoxRaldaZaAverageHeatingRiseRateTarget.Size = new Size(45, 20);
			this.textBoxRaldaZaAverageHeatingRiseRateTarget.TabIndex = 11;
			// 
			// textBoxRaldaZaAverageHeatingRiseRateActual
			// 
			this.textBoxRaldaZaAverageHeatingRiseRateActual.Location = new Point(222, 69);
			this.textBoxRaldaZaAverageHeatingRiseRateActual.Name = "textBoxRaldaZaAverageHeatingRiseRateActual";
			this.textBoxRaldaZaAverageHeatingRiseRateActual.Size = new Size(100, 20);
			this.textBoxRaldaZaAverageHeatingRiseRateActual.TabIndex = 10;
			// 
			// textBoxRaldaZaMaxHeatingRiseRateTarget
			// 
			this.textBoxRaldaZaMaxHeatingRiseRateTarget.Location = new Point(380, 47);
			this.textBoxRaldaZaMaxHeatingRiseRateTarget.Name = "textBoxRaldaZaMaxHeatingRiseRateTarget";
			this.textBoxRaldaZaMaxHeatingRiseRateTarget.Size = new Size(45, 20);
			this.textBoxRaldaZaMaxHeatingRiseRateTarget.TabIndex = 9;
			// 
			// textBoxRaldaZaMaxHeatingRiseRateActual
			// 
			this.textBoxRaldaZaMaxHeatingRiseRateActual.Location = new Point(222, 47);
			this.textBoxRaldaZaMaxHeatingRiseRateActual.Name = "textBoxRaldaZaMaxHeatingRiseRateActual";
			this.textBoxRaldaZaMaxHeatingRiseRateActual.Size = new Size(100, 20);
			this.textBoxRaldaZaMaxHeatingRiseRateActual.TabIndex = 8;
			// 
			// label60
			// 
			this.label60.Location = new Point(25, 72);
			this.label60.Name = "label60";
			this.label60.Size = new Size(200, 25);
			this.label60.TabIndex = 5;
			this.label60.Text = "Average heating rise rate [K]";
			// 
			// label59
			// 
			this.label59.Location = new Point(25, 122);
			this.label59.Name = "label59";
			this.label59.Size = new Size(200, 25);
			this.label59.TabIndex = 4;
			this.label59.Text = "Uniformity (averaged 20s) [K]";
			// 
			// label58
			// 
			this.label58.Location = new Point(25, 97);
			this.label58.Name = "label58";
			this.label58.Size = new Size(200, 25);
			this.label58.TabIndex = 3;
			this.label58.Text = "Accuracy (averaged 20s) [°C]";
			// 
			// label57
			// 
			this.label57.Location = new Point(25, 50);
			this.label57.Name = "label57";
			this.label57.Size = new Size(285, 25);
			this.label57.TabIndex = 2;
			this.label57.Text = "Maximum heating rise rate [K/s]";
			// 
			// label55
			// 
			this.label55.Location = new Point(219, 22);
			this.label55.Name = "label55";
			this.label55.Size = new Size(100, 25);
			this.label55.TabIndex = 0;
			this.label55.Text = "Actual";
			this.label55.TextAlign = ContentAlignment.TopCenter;
			// 
			// timerDateTime
			// 
			this.timerDateTime.Enabled = true;
			this.timerDateTime.Interval = 1000;
			this.timerDateTime.Tick += new EventHandler(this.timerDateTime_Tick);
			// 
			// groupBoxDevelopment
			// 
			this.groupBoxDevelopment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxDevelopment.Controls.Add(this.textBoxF_Range);
			this.groupBoxDevelopment.Controls.Add(this.textBoxDiameterRange);
			this.groupBoxDevelopment.Controls.Add(this.label75);
			this.groupBoxDevelopment.Controls.Add(this.label64);
			this.groupBoxDevelopment.Controls.Add(this.label74);
			this.groupBoxDevelopment.Controls.Add(this.textBoxShakeMeasureAccelerationRange);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMaxF_Range);
			this.groupBoxDevelopment.Controls.Add(this.label73);
			this.groupBoxDevelopment.Controls.Add(this.textBoxSamplingRate);
			this.groupBoxDevelopment.Controls.Add(this.label72);
			this.groupBoxDevelopment.Controls.Add(this.textBoxShakeMeasureMaxAccelerationRange);
			this.groupBoxDevelopment.Controls.Add(this.label67);
			this.groupBoxDevelopment.Controls.Add(this.label49);
			this.groupBoxDevelopment.Controls.Add(this.label30);
			this.groupBoxDevelopment.Controls.Add(this.label52);
			this.groupBoxDevelopment.Controls.Add(this.label29);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasureTime);
			this.groupBoxDevelopment.Controls.Add(this.label51);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasureDate);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasureNumber2);
			this.groupBoxDevelopment.Controls.Add(this.trackBarAccellerationSolution);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasuretype);
			this.groupBoxDevelopment.Controls.Add(this.label14);
			this.groupBoxDevelopment.Controls.Add(this.label13);
			this.groupBoxDevelopment.Controls.Add(this.label05);
			this.groupBoxDevelopment.Controls.Add(this.label07);
			this.groupBoxDevelopment.Controls.Add(this.label11);
			this.groupBoxDevelopment.Controls.Add(this.label10);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasureFree1);
			this.groupBoxDevelopment.Controls.Add(this.textBoxMeasureFree2);
			this.groupBoxDevelopment.Location = new Point(25, 740);
			this.groupBoxDevelopment.MinimumSize = new Size(950, 75);
			this.groupBoxDevelopment.Name = "groupBoxDevelopment";
			this.groupBoxDevelopment.Size = new Size(950, 75);
			this.groupBoxDevelopment.TabIndex = 27;
			this.groupBoxDevelopment.TabStop = false;
			this.groupBoxDevelopment.Text = "Development";
			// 
			// textBoxF_Range
			// 
			this.textBoxF_Range.BackColor = SystemColors.Control;
			this.textBoxF_Range.Location = new Point(618, 30);
			this.textBoxF_Range.Name = "textBoxF_Range";
			this.textBoxF_Range.ReadOnly = true;
			this.textBoxF_Range.Size = new Size(81, 20);
			this.textBoxF_Range.TabIndex = 58;
			this.textBoxF_Range.Text = "-";
			this.textBoxF_Range.TextAlign = HorizontalAlignment.Center;
			// 
			// textBoxDiameterRange
			// 
			this.textBoxDiameterRange.BackColor = SystemColors.Control;
			this.textBoxDiameterRange.Location = new Point(618, 10);
			this.textBoxDiameterRange.Name = "textBoxDiameterRange";
			this.textBoxDiameterRange.ReadOnly = true;
			this.textBoxDiameterRange.Size = new Size(81, 20);
			this.textBoxDiameterRange.TabIndex = 61;
			this.textBoxDiameterRange.Text = "-";
			this.textBoxDiameterRange.TextAlign = HorizontalAlignment.Center;
			// 
			// label75
			// 
			this.label75.AutoSize = true;
			this.label75.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label75.Location = new Point(520, 13);
			this.label75.Name = "label75";
			this.label75.Size = new Size(103, 13);
			this.label75.TabIndex = 60;
			this.label75.Text = "Meas.Diameter [mm]";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label64.Location = new Point(520, 33);
			this.label64.Name = "label64";
			this.label64.Size = new Size(94, 13);
			this.label64.TabIndex = 59;
			this.label64.Text = "Meas. f-range [Hz]";
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label74.Location = new Point(520, 54);
			this.label74.Name = "label74";
			this.label74.Size = new Size(79, 13);
			this.label74.TabIndex = 57;
			this.label74.Text = "Acc Range [g]:";
			// 
			// textBoxShakeMeasureAccelerationRange
			// 
			this.textBoxShakeMeasureAccelerationRange.BackColor = SystemColors.Control;
			this.textBoxShakeMeasureAccelerationRange.Location = new Point(618, 51);
			this.textBoxShakeMeasureAccelerationRange.Name = "textBoxShakeMeasureAccelerationRange";
			this.textBoxShakeMeasureAccelerationRange.ReadOnly = true;
			this.textBoxShakeMeasureAccelerationRange.Size = new Size(81, 20);
			this.textBoxShakeMeasureAccelerationRange.TabIndex = 56;
			this.textBoxShakeMeasureAccelerationRange.Text = "-";
			this.textBoxShakeMeasureAccelerationRange.TextAlign = HorizontalAlignment.Center;
			// 
			// textBoxMaxF_Range
			// 
			this.textBoxMaxF_Range.BackColor = SystemColors.Control;
			this.textBoxMaxF_Range.Location = new Point(843, 31);
			this.textBoxMaxF_Range.Name = "textBoxMaxF_Range";
			this.textBoxMaxF_Range.ReadOnly = true;
			this.textBoxMaxF_Range.Size = new Size(79, 20);
			this.textBoxMaxF_Range.TabIndex = 55;
			this.textBoxMaxF_Range.Text = "-";
			this.textBoxMaxF_Range.TextAlign = HorizontalAlignment.Center;
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label73.Location = new Point(705, 34);
			this.label73.Name = "label73";
			this.label73.Size = new Size(126, 13);
			this.label73.TabIndex = 54;
			this.label73.Text = "Max. Measure range [Hz]";
			// 
			// textBoxSamplingRate
			// 
			this.textBoxSamplingRate.BackColor = SystemColors.Control;
			this.textBoxSamplingRate.Location = new Point(843, 10);
			this.textBoxSamplingRate.Name = "textBoxSamplingRate";
			this.textBoxSamplingRate.ReadOnly = true;
			this.textBoxSamplingRate.Size = new Size(61, 20);
			this.textBoxSamplingRate.TabIndex = 53;
			this.textBoxSamplingRate.Text = "-";
			this.textBoxSamplingRate.TextAlign = HorizontalAlignment.Center;
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label72.Location = new Point(705, 13);
			this.label72.Name = "label72";
			this.label72.Size = new Size(96, 13);
			this.label72.TabIndex = 52;
			this.label72.Text = "Sampling rate [Hz]:";
			// 
			// textBoxShakeMeasureMaxAccelerationRange
			// 
			this.textBoxShakeMeasureMaxAccelerationRange.BackColor = SystemColors.Control;
			this.textBoxShakeMeasureMaxAccelerationRange.Location = new Point(843, 52);
			this.textBoxShakeMeasureMaxAccelerationRange.Name = "textBoxShakeMeasureMaxAccelerationRange";
			this.textBoxShakeMeasureMaxAccelerationRange.ReadOnly = true;
			this.textBoxShakeMeasureMaxAccelerationRange.Size = new Size(103, 20);
			this.textBoxShakeMeasureMaxAccelerationRange.TabIndex = 51;
			this.textBoxShakeMeasureMaxAccelerationRange.Text = "-";
			this.textBoxShakeMeasureMaxAccelerationRange.TextAlign = HorizontalAlignment.Center;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new Point(705, 54);
			this.label67.Name = "label67";
			this.label67.Size = new Size(137, 13);
			this.label67.TabIndex = 51;
			this.label67.Text = "Max. Accelaration range [g]";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new Point(217, 23);
			this.label30.Name = "label30";
			this.label30.Size = new Size(44, 13);
			this.label30.TabIndex = 38;
			this.label30.Text = "HH:MM";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new Point(107, 23);
			this.label29.Name = "label29";
			this.label29.Size = new Size(75, 13);
			this.label29.TabIndex = 37;
			this.label29.Text = "YYYY-MM-DD";
			// 
			// textBoxMeasureTime
			// 
			this.textBoxMeasureTime.Location = new Point(220, 45);
			this.textBoxMeasureTime.Mask = "90:00";
			this.textBoxMeasureTime.Name = "textBoxMeasureTime";
			this.textBoxMeasureTime.Size = new Size(36, 20);
			this.textBoxMeasureTime.TabIndex = 35;
			this.textBoxMeasureTime.Text = "0000";
			this.textBoxMeasureTime.ValidatingType = typeof(System.DateTime);
			// 
			// textBoxMeasureDate
			// 
			this.textBoxMeasureDate.Location = new Point(110, 45);
			this.textBoxMeasureDate.Mask = "0000-00-00";
			this.textBoxMeasureDate.Name = "textBoxMeasureDate";
			this.textBoxMeasureDate.Size = new Size(70, 20);
			this.textBoxMeasureDate.TabIndex = 34;
			this.textBoxMeasureDate.Text = "20000101";
			// 
			// textBoxMeasureNumber2
			// 
			this.textBoxMeasureNumber2.Location = new Point(47, 46);
			this.textBoxMeasureNumber2.Mask = "90";
			this.textBoxMeasureNumber2.Name = "textBoxMeasureNumber2";
			this.textBoxMeasureNumber2.Size = new Size(20, 20);
			this.textBoxMeasureNumber2.TabIndex = 33;
			this.textBoxMeasureNumber2.Text = "00";
			// 
			// textBoxMeasuretype
			// 
			this.textBoxMeasuretype.Location = new Point(47, 20);
			this.textBoxMeasuretype.Mask = "90";
			this.textBoxMeasuretype.Name = "textBoxMeasuretype";
			this.textBoxMeasuretype.Size = new Size(20, 20);
			this.textBoxMeasuretype.TabIndex = 32;
			this.textBoxMeasuretype.Text = "01";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new Point(266, 48);
			this.label14.Name = "label14";
			this.label14.Size = new Size(37, 13);
			this.label14.TabIndex = 31;
			this.label14.Text = "Free2:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new Point(266, 22);
			this.label13.Name = "label13";
			this.label13.Size = new Size(37, 13);
			this.label13.TabIndex = 30;
			this.label13.Text = "Free1:";
			// 
			// timerEvaluate1State
			// 
			this.timerEvaluate1State.Interval = 50;
			this.timerEvaluate1State.Tick += new EventHandler(this.timerEvaluate1State_Tick);
			// 
			// label28
			// 
			this.label28.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label28.ForeColor = Color.Red;
			this.label28.Location = new Point(358, 32);
			this.label28.Name = "label28";
			this.label28.Size = new Size(297, 23);
			this.label28.TabIndex = 28;
			this.label28.Text = "Preliminary Beta Version";
			this.label28.TextAlign = ContentAlignment.TopCenter;
			this.label28.Visible = false;
			// 
			// groupBoxRealtimeView
			// 
			this.groupBoxRealtimeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.groupBoxRealtimeView.Controls.Add(this.tabControl2);
			this.groupBoxRealtimeView.Location = new Point(25, 1374);
			this.groupBoxRealtimeView.MinimumSize = new Size(950, 510);
			this.groupBoxRealtimeView.Name = "groupBoxRealtimeView";
			this.groupBoxRealtimeView.Size = new Size(950, 510);
			this.groupBoxRealtimeView.TabIndex = 27;
			this.groupBoxRealtimeView.TabStop = false;
			this.groupBoxRealtimeView.Text = "Real-time view";
			// 
			// tabControl2
			// 
			this.tabControl2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tabControl2.Controls.Add(this.tabPage5);
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Location = new Point(21, 33);
			this.tabControl2.myBackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new Size(910, 460);
			this.tabControl2.TabIndex = 25;
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.tabPage5.Controls.Add(this.checkBox2All);
			this.tabPage5.Controls.Add(this.label54);
			this.tabPage5.Controls.Add(this.groupBoxDisplaySize);
			this.tabPage5.Controls.Add(this.zg5);
			this.tabPage5.Location = new Point(4, 25);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new Padding(3);
			this.tabPage5.Size = new Size(902, 431);
			this.tabPage5.TabIndex = 1;
			this.tabPage5.Text = "Temperature / Humidity";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// checkBox2All
			// 
			this.checkBox2All.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.checkBox2All.AutoSize = true;
			this.checkBox2All.Checked = true;
			this.checkBox2All.CheckState = CheckState.Checked;
			this.checkBox2All.Location = new Point(882, 23);
			this.checkBox2All.Name = "checkBox2All";
			this.checkBox2All.Size = new Size(15, 14);
			this.checkBox2All.TabIndex = 15;
			this.checkBox2All.UseVisualStyleBackColor = true;
			this.checkBox2All.CheckedChanged += new EventHandler(this.checkBox2All_CheckedChanged);
			// 
			// label54
			// 
			this.label54.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.label54.AutoSize = true;
			this.label54.Location = new Point(880, 5);
			this.label54.Name = "label54";
			this.label54.Size = new Size(18, 13);
			this.label54.TabIndex = 14;
			this.label54.Text = "All";
			// 
			// groupBoxDisplaySize
			// 
			this.groupBoxDisplaySize.BackColor = Color.White;
			this.groupBoxDisplaySize.Controls.Add(this.textBoxDisplaySize);
			this.groupBoxDisplaySize.Controls.Add(this.label43);
			this.groupBoxDisplaySize.Controls.Add(this.label38);
			this.groupBoxDisplaySize.FlatStyle = FlatStyle.Popup;
			this.groupBoxDisplaySize.Location = new Point(721, 25);
			this.groupBoxDisplaySize.Name = "groupBoxDisplaySize";
			this.groupBoxDisplaySize.Size = new Size(141, 50);
			this.groupBoxDisplaySize.TabIndex = 13;
			this.groupBoxDisplaySize.TabStop = false;
			this.groupBoxDisplaySize.Text = "Display size";
			// 
			// textBoxDisplaySize
			// 
			this.textBoxDisplaySize.Location = new Point(40, 18);
			this.textBoxDisplaySize.Name = "textBoxDisplaySize";
			this.textBoxDisplaySize.Size = new Size(44, 20);
			this.textBoxDisplaySize.TabIndex = 2;
			this.textBoxDisplaySize.Text = "86400";
			this.textBoxDisplaySize.TextAlign = HorizontalAlignment.Center;
			this.textBoxDisplaySize.TextChanged += new EventHandler(this.textBoxDisplaySize_TextChanged);
			this.textBoxDisplaySize.Enter += new EventHandler(this.textBoxDisplaySize_Enter);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new Point(88, 21);
			this.label43.Name = "label43";
			this.label43.Size = new Size(47, 13);
			this.label43.TabIndex = 1;
			this.label43.Text = "seconds";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new Point(9, 21);
			this.label38.Name = "label38";
			this.label38.Size = new Size(29, 13);
			this.label38.TabIndex = 0;
			this.label38.Text = "max.";
			// 
			// zg5
			// 
			this.zg5.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.zg5.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.zg5.Location = new Point(0, 0);
			this.zg5.Margin = new Padding(4);
			this.zg5.Name = "zg5";
			this.zg5.ScrollGrace = 0D;
			this.zg5.ScrollMaxX = 0D;
			this.zg5.ScrollMaxY = 0D;
			this.zg5.ScrollMaxY2 = 0D;
			this.zg5.ScrollMinX = 0D;
			this.zg5.ScrollMinY = 0D;
			this.zg5.ScrollMinY2 = 0D;
			this.zg5.Size = new Size(872, 431);
			this.zg5.TabIndex = 12;
			this.zg5.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zg5_ContextMenuBuilder);
			this.zg5.SizeChanged += new EventHandler(this.zg5_SizeChanged);
			this.zg5.DoubleClick += new EventHandler(this.zg2_3_4_5_DoubleClick);
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
			this.tabPage6.Controls.Add(this.splitContainer6);
			this.tabPage6.Location = new Point(4, 25);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new Padding(3);
			this.tabPage6.Size = new Size(902, 431);
			this.tabPage6.TabIndex = 2;
			this.tabPage6.Text = "Inclination";
			// 
			// splitContainer6
			// 
			this.splitContainer6.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer6.Location = new Point(0, 0);
			this.splitContainer6.Name = "splitContainer6";
			this.splitContainer6.Panel1.Controls.Add(this.tableLayoutPanel2);
			this.splitContainer6.Panel1.Controls.Add(this.AccelerationCtrl1);
			this.splitContainer6.Panel2.Controls.Add(this.pictureBoxIMP);
			this.splitContainer6.Size = new Size(902, 431);
			this.splitContainer6.SplitterDistance = 413;
			this.splitContainer6.TabIndex = 2;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.Controls.Add(this.labelAccZ, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelAccX, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelAccY, 1, 0);
			this.tableLayoutPanel2.Location = new Point(40, 20);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			this.tableLayoutPanel2.Size = new Size(325, 32);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// labelAccZ
			// 
			this.labelAccZ.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelAccZ.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelAccZ.Location = new Point(219, 0);
			this.labelAccZ.Name = "labelAccZ";
			this.labelAccZ.Size = new Size(103, 32);
			this.labelAccZ.TabIndex = 4;
			this.labelAccZ.Text = "Z: ??? g";
			this.labelAccZ.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelAccX
			// 
			this.labelAccX.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelAccX.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelAccX.Location = new Point(3, 0);
			this.labelAccX.Name = "labelAccX";
			this.labelAccX.Size = new Size(102, 32);
			this.labelAccX.TabIndex = 2;
			this.labelAccX.Text = "X: 1,00 g";
			this.labelAccX.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelAccY
			// 
			this.labelAccY.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.labelAccY.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelAccY.Location = new Point(111, 0);
			this.labelAccY.Name = "labelAccY";
			this.labelAccY.Size = new Size(102, 32);
			this.labelAccY.TabIndex = 3;
			this.labelAccY.Text = "Y: 1,00 g";
			this.labelAccY.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// AccelerationCtrl1
			// 
			this.AccelerationCtrl1.Location = new Point(40, 80);
			this.AccelerationCtrl1.Name = "AccelerationCtrl1";
			this.AccelerationCtrl1.Size = new Size(320, 320);
			this.AccelerationCtrl1.TabIndex = 0;
			this.AccelerationCtrl1.Text = "Acceleration";
			this.AccelerationCtrl1.ValueX = 0;
			this.AccelerationCtrl1.ValueY = 0;
			this.AccelerationCtrl1.ValueZ = 0;
			// 
			// pictureBoxIMP
			// 
			this.pictureBoxIMP.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBoxIMP.Image = global::IMPServer.Properties.Resources.IMP22;
			this.pictureBoxIMP.InitialImage = global::IMPServer.Properties.Resources.IMP22;
			this.pictureBoxIMP.Location = new Point(60, 40);
			this.pictureBoxIMP.Name = "pictureBoxIMP";
			this.pictureBoxIMP.Size = new Size(360, 360);
			this.pictureBoxIMP.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBoxIMP.TabIndex = 1;
			this.pictureBoxIMP.TabStop = false;
			// 
			// printPrevDlg
			// 
			this.printPrevDlg.AutoScrollMargin = new Size(0, 0);
			this.printPrevDlg.AutoScrollMinSize = new Size(0, 0);
			this.printPrevDlg.ClientSize = new Size(400, 300);
			this.printPrevDlg.Enabled = true;
			this.printPrevDlg.Icon = ((Icon)(resources.GetObject("printPrevDlg.Icon")));
			this.printPrevDlg.Name = "printPrevDlg";
			this.printPrevDlg.Visible = false;
			// 
			// notifyIconSystemTray
			// 
			this.notifyIconSystemTray.ContextMenuStrip = this.contextMenuSystemTray;
			this.notifyIconSystemTray.Icon = ((Icon)(resources.GetObject("notifyIconSystemTray.Icon")));
			this.notifyIconSystemTray.Text = ProgramStr;
			this.notifyIconSystemTray.DoubleClick += new EventHandler(this.notifyIconSystemTray_DoubleClick);
			// 
			// contextMenuSystemTray
			// 
			this.contextMenuSystemTray.Items.AddRange(new ToolStripItem[] {
				this.toolStripMenuItemTrayRestore,
				this.toolStripMenuItemTrayClose});
			this.contextMenuSystemTray.Name = "contextMenuSystemTray";
			this.contextMenuSystemTray.Size = new Size(113, 48);
			// 
			// toolStripMenuItemTrayRestore
			// 
			this.toolStripMenuItemTrayRestore.Name = "toolStripMenuItemTrayRestore";
			this.toolStripMenuItemTrayRestore.Size = new Size(112, 22);
			this.toolStripMenuItemTrayRestore.Text = "Restore";
			this.toolStripMenuItemTrayRestore.Click += new EventHandler(this.toolStripMenuItemTrayRestore_Click);
			// 
			// toolStripMenuItemTrayClose
			// 
			this.toolStripMenuItemTrayClose.Name = "toolStripMenuItemTrayClose";
			this.toolStripMenuItemTrayClose.Size = new Size(112, 22);
			this.toolStripMenuItemTrayClose.Text = "Close";
			this.toolStripMenuItemTrayClose.Click += new EventHandler(this.toolStripMenuItemTrayClose_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// IMPServerForm
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
			this.ClientSize = new Size(992, 1905);
			this.Controls.Add(this.groupBoxRealtimeView);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.groupBoxDevelopment);
			this.Controls.Add(this.groupBoxEvaluate);
			this.Controls.Add(this.groupBoxConfigure);
			this.Controls.Add(this.Mainmenu);
			this.Controls.Add(this.GroupIMP);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.Mainmenu;
			this.Name = "IMPServerForm";
			this.Text = "Selnovik Measurement Plate - Server";
			this.FormClosing += new FormClosingEventHandler(this.IMPServerForm_Closing);
			this.Load += new EventHandler(this.IMPServerForm_Load);
			this.DragDrop += new DragEventHandler(this.IMPServerForm_DragDrop);
			this.DragEnter += new DragEventHandler(this.IMPServerForm_DragEnter);
			this.DragOver += new DragEventHandler(this.IMPServerForm_DragOver);
			this.DragLeave += new EventHandler(this.IMPServerForm_DragLeave);
			this.Resize += new EventHandler(this.IMPServerForm_Resize);
			this.Mainmenu.ResumeLayout(false);
			this.Mainmenu.PerformLayout();
			this.GroupIMP.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.groupBoxConfigure.ResumeLayout(false);
			this.groupBoxConfigure.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.groupBoxConfigTemp.ResumeLayout(false);
			this.groupBoxConfigTemp.PerformLayout();
			((ISupportInitialize)(this.trackBarTempDeltat)).EndInit();
			((ISupportInitialize)(this.trackBarTempNumber)).EndInit();
			this.groupBoxConfigShake.ResumeLayout(false);
			this.groupBoxConfigShake.PerformLayout();
			((ISupportInitialize)(this.trackBarShakeDiameter)).EndInit();
			((ISupportInitialize)(this.trackBarShakeDeltat)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel1.PerformLayout();
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.Panel2.PerformLayout();
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.Panel2.PerformLayout();
			this.splitContainer5.ResumeLayout(false);
			((ISupportInitialize)(this.trackBarAccellerationSolution)).EndInit();
			this.groupBoxEvaluate.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.splitContainer7.Panel1.ResumeLayout(false);
			this.splitContainer7.Panel2.ResumeLayout(false);
			this.splitContainer7.ResumeLayout(false);
			this.groupBoxEvalTemp.ResumeLayout(false);
			this.groupBoxEvalTemp.PerformLayout();
			this.splitContainer8.Panel1.ResumeLayout(false);
			this.splitContainer8.Panel2.ResumeLayout(false);
			this.splitContainer8.ResumeLayout(false);
			this.groupBoxEvalShake.ResumeLayout(false);
			this.groupBoxEvalShake.PerformLayout();
			this.groupBoxHumidity.ResumeLayout(false);
			this.groupBoxHumidity.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((ISupportInitialize)(this.trackBarNumberOfItemsToAverage)).EndInit();
			((ISupportInitialize)(this.pictureBox4)).EndInit();
			((ISupportInitialize)(this.pictureBox3)).EndInit();
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox0)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPageRaldaZa.ResumeLayout(false);
			this.tabPageRaldaZa.PerformLayout();
			this.groupBoxDevelopment.ResumeLayout(false);
			this.groupBoxDevelopment.PerformLayout();
			this.groupBoxRealtimeView.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.groupBoxDisplaySize.ResumeLayout(false);
			this.groupBoxDisplaySize.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.splitContainer6.Panel1.ResumeLayout(false);
			this.splitContainer6.Panel2.ResumeLayout(false);
			this.splitContainer6.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((ISupportInitialize)(this.pictureBoxIMP)).EndInit();
			this.contextMenuSystemTray.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
