/*
 * Builds and starts the main server window: the fields hold reusable dialogs, lookup tables for
 * the trackbars, arrays of controls that are created in code, and the presets and graph data. The
 * constructor runs InitializeComponent, then creates the sensor summary labels, the two sets of
 * sensor checkboxes, the user preset radio buttons, the empty Presets and the serial port object.
 * The Load handler then opens a per-version registry key. When that key is missing it creates it
 * and copies the newest other version's key into it. It then restores the window position and the
 * options, loads the presets, re-parents and builds the charts, and finally opens a file or
 * connects to a port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Media;
using FlatTabControl;
using System.Security.Cryptography;

namespace IMPServer
{
    public partial class IMPServerForm : Form
    {
//Attributes

        public string VersionStr { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
        public string RegString { get { return @"Software\Selnovik\IMP-Server\" + VersionStr; } }
        /// <summary>
        /// Parent key whose subkeys are the per-version keys; Load counts and compares these
        /// subkeys to find one to copy from.
        /// </summary>
        public string ProgramRegString { get { return @"Software\Selnovik\IMP-Server"; } }
        /// <summary>
        /// Starts empty; nothing in this file assigns it.
        /// </summary>
        public string ActualIMPFirmwareversion = string.Empty;
        
        /// <summary>
        /// Five values, each half of the one before it, from 4000 down to 250.
        /// </summary>
        public double[] MESSFREQUENZ = new double[] { 4000, 2000, 1000, 500, 250 };
        public double[] AufloesungSensor = new double[] { 0.72, 0.18 };
        /// <summary>
        /// Created once with the form and reused; Load writes the restored registry values into its
        /// checkboxes and numeric fields, and other code reads settings back from those controls.
        /// </summary>
        public FormOptions dlgOptions = new FormOptions();
        /// <summary>
        /// Every dialog below is created once per form instance and shown again as needed, so
        /// values left on its controls carry over between showings.
        /// </summary>
        FormAbout dlgAbout = new FormAbout();
        FormHelp dlgHelp = new FormHelp();
        FormSetCalibrationDate dlgSetCalibrationDate = new FormSetCalibrationDate();
        FormTransferControllerEEPROMByte dlgTransferControllerEEPROMByte = new FormTransferControllerEEPROMByte();
        FormPresetsName dlgPresetsName = new FormPresetsName();
        FormWarnVersion dlgWarnVersion = new FormWarnVersion();
        FormWarnMeasureData dlgWarnMeasureData = new FormWarnMeasureData();
        FormProgress dlgProgress = new FormProgress();
        FormAllYesNo dlgAllYesNo = new FormAllYesNo();
        public FormCopyValuesToClipboard dlgCopyValuesToClipboard = new FormCopyValuesToClipboard();

        /// <summary>
        /// Both start empty and are not set in this file.
        /// </summary>
        public string dlgCalibrationFrequenztextBoxItemsToIntegrateXFirstStartText = "";
        public string dlgCalibrationFrequenztextBoxItemsToIntegrateYFirstStartText = "";

        private FormPassword dlgPassword = new FormPassword();    //Password for Options
        private FormTime dlgTime = new FormTime();                //Set Time
        private FormCancel dlgCancel = new FormCancel();          // Cancel
        private FormAxesOptions dlgAxesOptions = new FormAxesOptions(); //Axes Options for a Graph

        private string textBoxDisplaySizeBuffer = "";

        /// <summary>
        /// Ten rows by six columns; the constructor fills rows 0 to SensorAnzahl-1, so SensorAnzahl
        /// must not exceed 10.
        /// </summary>
        private Label[ , ] LabelSensorSummary = new Label[ 10, 6 ];

        /// <summary>
        /// Twelve slots each; the constructor creates SensorAnzahl_HT of them, and Load always
        /// touches index 11, which therefore has to exist.
        /// </summary>
        public CheckBox[ ] SensorOn1 = new CheckBox[12];
        public CheckBox[ ] SensorOn2 = new CheckBox[12];
        /// <summary>
        /// One name per sensor slot, used as the text of summary labels and checkboxes; slot 11
        /// holds three spaces until Load changes it to "Tem" when the humidity temperature sensor
        /// option is on.
        /// </summary>
        public string[ ] Sensorname = new string[ 12 ] {"A01", "H01", "E07", "A12", "H12", "E02", "C03", "B07", "G07", "E11", "Hum", "   "};
 
        /// <summary>
        /// Load sets both Value fields from the options dialog: SUnit from the rpm checkbox and
        /// TUnit from the Fahrenheit checkbox.
        /// </summary>
        TemperatureUnit TUnit = new TemperatureUnit();
        ShakeUnit SUnit = new ShakeUnit();

        public MeasureData MD = new MeasureData();

        /// <summary>
        /// Year 1, January 1 is the earliest date DateTime can hold, and both fields start there.
        /// </summary>
        DateTime LastTempCalibration = new DateTime(1, 1, 1);
        DateTime LastShakeCalibration = new DateTime(1, 1, 1);

        public int[ , ] ADWerte = new int[60, 4];
        /// <summary>
        /// Twelve entries, matching the twelve sensor slots in Sensorname.
        /// </summary>
        private PointPairList[] PPLArray = new PointPairList[12]; //List of used in average values for graphs
        private LineItem[] myCurve1 = new LineItem[12]; //Curve in window 1
        private LineItem[] myCurve2 = new LineItem[12]; //Curve in window 2
        private IPointListEdit[] tmpCurve1 = new IPointListEdit[12];    //List of used in average values for graphs
        private IPointListEdit[] tmpCurve2 = new IPointListEdit[12];    //List of used in average values for graphs

        /// <summary>
        /// Start and end colors of a cyan-to-blue pair.
        /// </summary>
        private Color StartShakeColor = Color.Cyan;
        private Color EndShakeColor = Color.FromArgb(0,128,255);
       
        //Graphs
        private PointPairList[] PPLArra_RaldaZa1 = new PointPairList[11];//List of used in average values for graphs
        /// <summary>
        /// The first RaldaZa list and curve arrays have 11 slots and these have 10; Load removes
        /// tabPageRaldaZa from the tab control at start.
        /// </summary>
        private PointPairList[] PPLArra_RaldaZa2 = new PointPairList[10];//List of used in average values for graphs
        private PointPairList[] PPLArra_RaldaZa3 = new PointPairList[10];//List of used in average values for graphs

        private LineItem[] myCurv_RaldaZa1 = new LineItem[11]; //Curve
        private LineItem[] myCurv_RaldaZa2 = new LineItem[10]; //Curve
        
        //Acceleration Offset
        public Acc_Offset_2 AccOffset = new Acc_Offset_2();

        //Shake-Trackbars  
        int [ ] trackBarTempNumberArray = new int [ ] 
        {                                      
                           1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
                          20, 30, 40, 50, 60, 70, 80, 90, 100,
                          200, 300, 400, 500,     600,     700,      800,       900,   
                          1000, 
                          2000, 3000, 4000, 5000,  6000,  7000, 8000, 9000,  10000
      };
        /// <summary>
        /// 21 values: 1 to 10 in steps of one, then 12 and 15, then 20 to 100 in steps of ten, so
        /// trackbar positions 0 to 20 map to these numbers.
        /// </summary>
        int [ ] trackBarTempDeltatArray = new int [ ] 
        {                       
                           1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
                          12, 15, 20, 30, 40, 50, 60, 70, 80, 90, 
                         100
        };

        /// <summary>
        /// This table, the rpm table and trackBarShakeDeltatArray each hold 15 entries; index 0 is
        /// "70-130 Hz" here and "4000-8000 rpm" in the next table. The ranges use a decimal comma.
        /// </summary>
        string[] trackBarShakeRangeHzArray = new string[ ] 
        {
            "70-130 Hz",
            "50-100 Hz",
            "35-60 Hz",
            "25-50 Hz",
            "15-30 Hz",
            "12-24 Hz",
            "8-16 Hz",
            "6-12 Hz",
            "4-8 Hz",
            "3-6 Hz",
            "2-4 Hz",
            "1,5-3 Hz",
            "1-2 Hz",
            "0,8-1,5 Hz",
            "0,5-1 Hz",
        };      
        /// <summary>
        /// Entry i pairs with entry i of the Hz table above, for example index 4 is "15-30 Hz" and
        /// "1000-2000 rpm".
        /// </summary>
        string[] trackBarShakeRangeRpmArray = new string[ ] 
        {
            "4000-8000 rpm",             
            "3000-6000 rpm", 
            "2000-4000 rpm",
            "1500-3000 rpm",
            "1000-2000 rpm", 
            "800-1500 rpm", 
            "500-1000 rpm", 
            "360-700 rpm", 
            "240-480 rpm", 
            "180-360 rpm",
            "120-240 rpm",
            "90-180 rpm",
            "60-120 rpm",
            "45-90 rpm" ,
            "30-60 rpm", 
        };
      
       /// <summary>
       /// Fifteen non-decreasing values from 0 to 4, one for each shake range index; for example
       /// index 4 gives 1 and index 10 gives 4.
       /// </summary>
       int [ ] trackBarShakeDeltatArray = new int [ ] 
        { 
             0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 4, 4, 4
        };
       
       /// <summary>
       /// 28 values from 1 up to 999; the last step is 999, not 1000. Load clamps the saved average
       /// count before the trackbar is arranged.
       /// </summary>
       int [ ] trackBarNumberOfItemsToAverageArray = new int [ ] 
        {                                      
                           1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 
                          20, 30, 40, 50, 60, 70, 80, 90, 100,
                          200, 300, 400, 500,     600,     700,      800,       900,   
                          999
        };

        /// <summary>
        /// 32 overlapping size intervals with decimal commas; the unit switches from mm to m after
        /// "400 - 700 mm", so index 26 is "0,5 - 1 m".
        /// </summary>
        string[ ] trackBarShakeDiameterArray = new string[ ]                                   // size interval diameter/distance
        {
			"0,05 - 0,12 mm",
			"0,1 - 0,17 mm",
			"0,12 - 0,25 mm",
			"0,2 - 0,35 mm",
			"0,25 - 0,5 mm",
			"0,4 - 0,7 mm",
			"0,5 - 1 mm",
			"0,8 - 1,5 mm",
			"1 - 2 mm",
			"1,5 - 2,5 mm",
			"2 - 4 mm",
			"3 - 5 mm",
			"4 - 8 mm",
			"6 - 11 mm",
			"8 - 16 mm",
			"12 - 22 mm",
			"15 - 30 mm",
			"25 - 45 mm",
			"30 - 60 mm",
			"45 - 90 mm",
			"70 - 130 mm",
			"90 - 150 mm",
			"130 - 250 mm",
			"200 - 350 mm",
			"250 - 500 mm",
			"400 - 700 mm",
			"0,5 - 1 m",
			"0,8 - 1,5 m",
			"1 - 2 m",
			"1,5 - 2,5 m",
			"2 - 4 m",
			"3 - 5 m"
        };

        /// <summary>
        /// Ten strings each, null until assigned; nothing in this file fills them.
        /// </summary>
        public string[ ] TempOffset = new string[ 10 ];
        public string[ ] TempFaktor = new string[ 10 ];

        /// <summary>
        /// Both start at the origin.
        /// </summary>
        PointD TempAreaStartPoint = new PointD(0, 0);
        PointD HumAreaStartPoint = new PointD(0, 0);
        /// <summary>
        /// Created here and configured in the constructor, where each gets a Name and Tag marker
        /// and a Click handler; this file does not add them to any menu.
        /// </summary>
        ToolStripMenuItem UserEvaluationItem = new ToolStripMenuItem();
        ToolStripMenuItem CropMeasureData = new ToolStripMenuItem();
        ToolStripMenuItem ShowZoomAreaItem = new ToolStripMenuItem();
        ToolStripMenuItem CopyValuesToClipboard = new ToolStripMenuItem();
        
        /// <summary>
        /// Both start true.
        /// </summary>
        bool EnableIMPSounds = true;
        bool IsInvalidateNeeded = true;

        /// <summary>
        /// Twelve presets. Index 0 gets the start delays restored in Load, and indexes 1 onward
        /// back the DeviceButton radio buttons, because Load sets DeviceButton[i].Text from
        /// Presets[i + 1].name.
        /// </summary>
        Presettings[] Presets = new Presettings[12];
        /// <summary>
        /// Eleven buttons, so NumberOfUserPresettings can be at most 11; the two time arrays hold
        /// one mouse-down and one mouse-up time per button.
        /// </summary>
        RadioButton[] DeviceButton = new RadioButton[11];
        DateTime[] RadioButtonDeviceMouseDownTime = new DateTime[11];
        DateTime[] RadioButtonDeviceMouseUpTime = new DateTime[11];
        
        public byte TEMP_CALIBRATION_WARN_STATUS = 8;//Flag when temp Calibration needed
        public byte SHAKE_CALIBRATION_WARN_STATUS = 9; //Flag when welg calibration needed
        public byte TEMP_CALIBRATION_YEARHIGH = 10,
                          TEMP_CALIBRATION_EXP  = 14;  
        public byte TEMP_VERIFYING_YEARHIGH = 16; 

        public byte SHAKE_CALIBRATION_YEARHIGH = 20,
                          SHAKE_CALIBRATION_EXP  = 24;
        public byte SHAKE_VERIFYING_YEARHIGH = 26; 

        /// <summary>
        /// DDLabel is configured and added, hidden, at the very start of the constructor.
        /// </summary>
        protected string DDFilename = string.Empty;
        protected Point lastDDPoint = new Point(0, 0);
        protected Label DDLabel = new Label();

        /// <summary>
        /// Starts at 1.
        /// </summary>
        private int tmpNumberOfItemsToAverage = 1;
        private bool IsFirstHigh = true;
        private ColorDialog colorDialog = new ColorDialog();
        /// <summary>
        /// The file sits in the current user's roaming application data folder, built with
        /// Path.Combine so the separator is right for the platform.
        /// </summary>
        private string FILENAME = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UsrMePre.txt");
        private string strNumberOfItemsToAverage = "";
        /// <summary>
        /// Volatile, so a value written by one thread is seen by reads on another thread without a
        /// lock.
        /// </summary>
        private volatile string DDLabelText = "";


//Contructor

        public IMPServerForm(string dateiname)
        {
            // The whole constructor runs inside one try block; any exception not caught by an
            // inner block shows "Internal Error 0000 (Initialization)" and asks the application to
            // exit.
            try
            {
                // Load checks Dateiname: a non-null name is opened as a file instead of connecting
                // to a port.
                Dateiname = dateiname;
                myThis = this;

                // DDLabel is added before InitializeComponent, so it gets child index 0 and sits
                // at the front of the z-order, in front of the designer controls added later.
                DDLabel.Visible    = false;
                DDLabel.AutoSize   = true;
                DDLabel.Location   = new Point(106, 127);
                DDLabel.Name       = "DDLabel";
                DDLabel.Size       = new System.Drawing.Size(35, 13);
                DDLabel.TabIndex   = 1;
                DDLabel.Text       = "label1";
                DDLabel.BackColor  = Color.White;
                DDLabel.BorderStyle = BorderStyle.FixedSingle;
                this.Controls.Add(DDLabel);
     
                // Must run before any designer control below is used, such as groupBoxDevelopment,
                // tabPage2, tabPage5 or splitContainer1.
                InitializeComponent();
                InitializeAccelerationCtrl1();
                
                // Overrides the designer's position for this group box.
                groupBoxDevelopment.Location = new Point(25,45);               
               
          
                                                                                
                // One ToolTip is shared by several controls: it stays up for 5000 ms, first
                // appears after 1000 ms, waits 500 ms between controls, and ShowAlways shows it
                // even while the form is inactive.
                ToolTip t = new ToolTip();
                t.AutoPopDelay = 5000;
                t.InitialDelay = 1000;
                t.ReshowDelay = 500;
                t.ShowAlways = true;

                // The same text goes on the radio button, its delay textbox and its label, so
                // hovering any of the three shows it.
                string myTooltipText = "After you configured the IMP by clicking the \"Start\"-Button,\r\nthe measureprocess starts automatically after the predefined time delay";
                t.SetToolTip(this.radioButtonStart0, myTooltipText);
                t.SetToolTip(this.textBoxStartDelay, myTooltipText);
                t.SetToolTip(this.label9, myTooltipText);

                // Same pattern for the button-started option and its own delay textbox and label.
                myTooltipText = "At any time you are ready for measuring\r\nwhen you configured the IMP by clicking the \"Start\"-Button,\r\npress the IMP-Hardware-Button short(1-2 sec)\r\nto start the measuring after the predefined time delay.";
                t.SetToolTip(this.radioButtonStart1, myTooltipText);
                t.SetToolTip(this.textBoxStartButtonDelay, myTooltipText);
                t.SetToolTip(this.label35, myTooltipText);

                myTooltipText = "This is a sensor for special measurements.\r\nThe sensor is placed on the top side of the\r\nIMP and has a reduced accuracy of +-1K.";
                // Uses the options dialog's own tooltip component, because the checkbox lives on
                // that dialog.
                dlgOptions.toolTipOptions.SetToolTip(dlgOptions.checkBoxShowHumidityTempSensor, myTooltipText); 
                // Name and Tag carry the same marker string, and each item gets its own click
                // handler.
                UserEvaluationItem.Name = "my_special_tag";
                UserEvaluationItem.Tag = "my_special_tag";
                UserEvaluationItem.Text = "Use section to evaluate...";
                UserEvaluationItem.Click += new EventHandler(UseSectionToEvaluate_Click);
                
                CropMeasureData.Name = "my_special_tag2";
                CropMeasureData.Tag = "my_special_tag2";
                CropMeasureData.Text = "Crop measure data";
                CropMeasureData.Click += new EventHandler(CropMeasureData_Click);
                
                ShowZoomAreaItem.Name = "my_special_tag3";
                ShowZoomAreaItem.Tag = "my_special_tag3";
                ShowZoomAreaItem.Text = "Show Zoom Area Values";
                ShowZoomAreaItem.Click += new EventHandler(ShowZoomAreaValues_Click);

                CopyValuesToClipboard.Name = "my_special_tag4";
                CopyValuesToClipboard.Tag = "my_special_tag4";
                CopyValuesToClipboard.Text = "Copy Values to Clipboard...";
                CopyValuesToClipboard.Click += new EventHandler(CopyValuesToClipboard_Click);

                // Column offsets from myPoint.X = 305 are 20, 70, 125, 175, 230 and 245, which
                // puts the columns at 325, 375, 430, 480, 535 and 550; rows start at Y = 55 and
                // are 20 px apart.
                int x, y;
                Size mySizeLabel = new Size(50, 20);
                Size mySizeLabelMax = new Size(55, 20);
                Size mySizeSensWert = new Size(50, 20);
                Size mySizeSensWertMax = new Size(55, 20);
                Size mySizeMin = new Size(10, 20);
                Size mySizeMax = new Size(55, 20);
                Point myPoint = new Point(305, 55);

                //alle für measuresummary
                for (x = 0; x < SensorAnzahl; x++)
                {
                    // Creates six labels per sensor row and adds each one to groupBoxEvalTemp; if
                    // adding fails, error 0001 is shown and exit is requested.
                    for (y = 0; y < 6; y++)
                    {
                        LabelSensorSummary[x, y] = new System.Windows.Forms.Label();
                        LabelSensorSummary[x, y].AutoSize = false;

                        try
                        {
                            //Tempeval
                            this.groupBoxEvalTemp.Controls.Add(this.LabelSensorSummary[x, y]);
                        }
                        catch (Exception het)
                        {
                            MessageBox.Show("Internal Error 0001: " + het.Message);
                            Application.Exit();
                        }

                    }
                    // Column 0 shows the sensor name and the other five columns start empty; for
                    // example row 0 shows "A01".
                    LabelSensorSummary[x, 0].Text = Sensorname[x];
                    LabelSensorSummary[x, 1].Text = "";
                    LabelSensorSummary[x, 2].Text = "";
                    LabelSensorSummary[x, 3].Text = "";
                    LabelSensorSummary[x, 4].Text = "";
                    LabelSensorSummary[x, 5].Text = "";
                    LabelSensorSummary[x, 0].TextAlign = ContentAlignment.TopLeft;
                    LabelSensorSummary[x, 1].TextAlign = ContentAlignment.TopRight;
                    LabelSensorSummary[x, 2].TextAlign = ContentAlignment.TopLeft;
                    LabelSensorSummary[x, 3].TextAlign = ContentAlignment.TopCenter;
                    LabelSensorSummary[x, 4].TextAlign = ContentAlignment.TopCenter;
                    LabelSensorSummary[x, 5].TextAlign = ContentAlignment.TopCenter;
                    LabelSensorSummary[x, 0].Size = mySizeLabel;
                    LabelSensorSummary[x, 1].Size = mySizeLabelMax;
                    LabelSensorSummary[x, 2].Size = mySizeSensWert;
                    LabelSensorSummary[x, 3].Size = mySizeSensWertMax;
                    LabelSensorSummary[x, 4].Size = mySizeMin;
                    LabelSensorSummary[x, 5].Size = mySizeMax;
                    // For example row 2 places column 0 at (325, 95) and column 5 at (550, 95).
                    LabelSensorSummary[x, 0].Location = new System.Drawing.Point(myPoint.X + 20, myPoint.Y + x * 20);
                    LabelSensorSummary[x, 1].Location = new System.Drawing.Point(myPoint.X + 70, myPoint.Y + x * 20);
                    LabelSensorSummary[x, 2].Location = new System.Drawing.Point(myPoint.X + 125, myPoint.Y + x * 20);
                    LabelSensorSummary[x, 3].Location = new System.Drawing.Point(myPoint.X + 175, myPoint.Y + x * 20);
                    LabelSensorSummary[x, 4].Location = new System.Drawing.Point(myPoint.X + 230, myPoint.Y + x * 20);
                    LabelSensorSummary[x, 5].Location = new System.Drawing.Point(myPoint.X + 245, myPoint.Y + x * 20);
                }
                //Temp
                for (int i = 0; i < SensorAnzahl_HT; i++)
                {
                    // One checkbox per sensor on tabPage2, created up to SensorAnzahl_HT.
                    SensorOn1[i] = new System.Windows.Forms.CheckBox();

                    try
                    {
                        tabPage2.Controls.Add(SensorOn1[i]);
                    }
                    catch (Exception het)
                    {
                        MessageBox.Show("Internal Error 0002: " + het.Message);
                        Application.Exit();
                    }
                    SensorOn1[i].Click += new System.EventHandler(SensorXcheckBox1_Click);
                    // With AutoCheck off, a click does not toggle the box, so the Click handler
                    // must set Checked itself; every box starts checked.
                    SensorOn1[i].AutoCheck = false;
                    SensorOn1[i].Checked = true;
                    SensorOn1[i].Text = Sensorname[i];
                    // The D2 format gives names such as "Sensor03checkbox1" for i = 3.
                    SensorOn1[i].Name = "Sensor" + i.ToString("D2") + "checkbox1";
                    // The boxes stack 27 px apart from Y = 46, so i = 11 lands at Y = 343.
                    SensorOn1[i].Location = new System.Drawing.Point(882, 46 + i * 27);
                    SensorOn1[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;

                }
                //Shake
                for (int i = 0; i < SensorAnzahl_HT; i++)
                {
                    // A second set of checkboxes on tabPage5 with the same layout and texts; only
                    // the name suffix "checkbox2" and the click handler differ.
                    SensorOn2[i] = new System.Windows.Forms.CheckBox();

                    try
                    {
                        tabPage5.Controls.Add(SensorOn2[i]);
                    }
                    catch (Exception het)
                    {
                        MessageBox.Show("Internal Error 0003: " + het.Message);
                        Application.Exit();
                    }

                    SensorOn2[i].Click += new System.EventHandler(SensorXcheckBox2_Click);
                    SensorOn2[i].AutoCheck = false;
                    SensorOn2[i].Checked = true;
                    SensorOn2[i].Text = Sensorname[i];
                    SensorOn2[i].Name = "Sensor" + i.ToString("D2") + "checkbox2";
                    SensorOn2[i].Location = new System.Drawing.Point(882, 46 + i * 27);
                    SensorOn2[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                }
                //RadioGroup
                for (int i = 0; i < NumberOfUserPresettings; i++)
                {
                    // Preset radio buttons in splitContainer1.Panel1; each is labeled and tagged
                    // with its 1-based number, such as "User01" and "01", and they stack 30 px
                    // apart from Y = 75.
                    DeviceButton[i] = new System.Windows.Forms.RadioButton();

                    try
                    {
                        splitContainer1.Panel1.Controls.Add(DeviceButton[i]);
                    }
                    catch (Exception het)
                    {
                        MessageBox.Show("Internal Error 0002: " + het.Message);
                        Application.Exit();
                    }

                    // Mouse-down, mouse-up and checked-changed handlers are wired for every
                    // button; the time arrays keep one slot per button index.
                    DeviceButton[i].MouseDown += new MouseEventHandler(RadioButtonDevice_MouseDown);
                    DeviceButton[i].MouseUp += new MouseEventHandler(RadioButtonDevice_MouseUp);
                    DeviceButton[i].CheckedChanged += new System.EventHandler(RadioButtonDevice_CheckedChanged);
                    // The button is new and already unchecked, so setting false changes nothing
                    // and CheckedChanged does not fire here.
                    DeviceButton[i].Checked = false;
                    DeviceButton[i].Text = "User" + (i + 1).ToString("D2");
                    DeviceButton[i].Tag = (i + 1).ToString("D2");
                    DeviceButton[i].Size = new System.Drawing.Size(138, 17);
                    DeviceButton[i].AutoSize = false;
                    DeviceButton[i].Name = "radioButtonDevice" + (i + 1).ToString("D2");
                    DeviceButton[i].Location = new System.Drawing.Point(9, 75 + i * 30);
                    DeviceButton[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    myTooltipText = "Save your own measure presettings";
                    t.SetToolTip(DeviceButton[i], myTooltipText);
                }              
                // New DateTime arrays already hold default values; this loop sets the slots in use
                // to default again.
                for (int i = 0; i < NumberOfUserPresettings; i++)
                {
                    RadioButtonDeviceMouseDownTime[i] = default(DateTime);
                    RadioButtonDeviceMouseUpTime[i] = default(DateTime);
                }

                // Creates all twelve Presettings objects regardless of NumberOfUserPresettings, so
                // Presets[0] exists for Load to fill.
                for (int i = 0; i <= 11; i++)
                {
                    Presets[i] = new Presettings();

                }

                
                // Created after InitializeComponent, because StatusTextBox is a designer control
                // that is handed to the port object.
                Com = new SerialPortWithProtocol(10000);

                Com.ReceivedMsgHandler = ReceivedMsgHandler;
                Com.StatusTextBox = StatusTextBox;
            }
            catch (Exception hel)
            {
                MessageBox.Show("Internal Error 0000 (Initialization): " + hel.Message);
                Application.Exit();
            }
        }

//Events
        
        private void IMPServerForm_Load(object sender, EventArgs e)
        {
            // Remove the RaldaZa-tag.
            tabControl1.Controls.Remove(tabPageRaldaZa);

            // The menu item is set to checked first and its click handler is then called directly
            // with null sender and args, so that handler must not rely on either.
            AdvancedViewSettingsMenuItem.Checked = true;
            AdvancedViewSettingsMainmenuItem_Click(null, null);

            // Null until opened; every later read in this handler goes through this key.
            RegistryKey myKey = null;

            //Reading from registry
            try  { myKey = Registry.CurrentUser.OpenSubKey(RegString); }
            catch (Exception het)
            {
                MessageBox.Show("Internal Error 0004: " + het.Message);
                Application.Exit();
            }

            // No key exists yet for this version, so one is created and, if possible, seeded from
            // an older version's key.
            if (myKey == null)
            {
                try { myKey = Registry.CurrentUser.CreateSubKey(RegString); }
                catch (Exception het)
                {
                    MessageBox.Show("Internal Error 0005: " + het.Message);
                    Application.Exit();
                }

                RegistryKey RegistryProg = null;
                try { RegistryProg = Registry.CurrentUser.OpenSubKey(ProgramRegString); }
                catch (Exception het)
                {
                    MessageBox.Show("Internal Error 0006: " + het.Message);
                    Application.Exit();
                }

                // Null when the parent key is missing altogether; the new key then stays empty and
                // every setting below falls back to its default.
                if (RegistryProg != null)
                {
                    int z = 0;
                    try { z = RegistryProg.SubKeyCount; }
                    catch (Exception het)
                    {
                        MessageBox.Show("Internal Error 0007: " + het.Message);
                        Application.Exit();
                    }

                    if (z > 1) // If no older than this version exists do not need to copy any older values
                    {
                        string LatestVersionStr = "0.0.0.0";
                        string CompareKey = "";
                        try
                        {
                            for (int i = 0; i < z; i++)
                            {
                                // GetSubKeyNames returns the full name array on each pass, and
                                // entry i is taken from it.
                                CompareKey = RegistryProg.GetSubKeyNames()[i];
                                if (CompareKey != VersionStr)
                                {
                                    if (CompareVersionStrings(CompareKey, LatestVersionStr, 4) > 0)
                                    {
                                        LatestVersionStr = CompareKey;
                                    }
                                }
                            }    
                        }
                        catch (Exception het)
                        {
                            MessageBox.Show("Internal Error 0008: " + het.Message);
                            Application.Exit();
                        }
                        // OpenSubKey returns null for a missing name, which the null check below
                        // handles.
                        try { RegistryProg = RegistryProg.OpenSubKey(LatestVersionStr); }
                        catch (Exception het)
                        {
                            MessageBox.Show("Internal Error 0009: " + het.Message);
                            Application.Exit();
                        }
                        if (RegistryProg != null)
                        {
                            // Copies the older version's values into the new key, so the reads
                            // below see the previous settings.
                            CopyRegKey(RegistryProg, myKey);
                        }   
                    }
                }
            }
            int tmp;
            try
            {
                // The cast requires the values to be stored as DWORD integers. Each axis is reset
                // to 0 if it lies outside the virtual screen; for example a saved X of 5000 on a
                // screen spanning 0 to 1920 becomes 0. Only the top-left corner is checked.
                if ((myKey.GetValue("WindowPosX") != null) && (myKey.GetValue("WindowPosY") != null))
                {
                    this.Location = new Point((int)myKey.GetValue("WindowPosX"), (int)myKey.GetValue("WindowPosY"));
                    if (this.Location.X  > SystemInformation.VirtualScreen.Right)  { this.Location = new Point(0, this.Location.Y); }
                    if (this.Location.Y  > SystemInformation.VirtualScreen.Bottom) { this.Location = new Point(this.Location.X, 0); }
                    if (this.Location.X  < SystemInformation.VirtualScreen.Left)   { this.Location = new Point(0, this.Location.Y); }
                    if (this.Location.Y  < SystemInformation.VirtualScreen.Top)    { this.Location = new Point(this.Location.X, 0); }
                }
                else
                {
                    this.Location = new Point(0, 0);
                }
                if (myKey.GetValue("StartDelay") != null)
                {
                    // A stored 7 is shown as "007" and parsed back to 7 for Presets[0]; without a
                    // stored value the default is 10.
                    textBoxStartDelay.Text = ((int)myKey.GetValue("StartDelay")).ToString("D3");
                    Presets[0].startDelay = Convert.ToInt32(textBoxStartDelay.Text);
                }
                else
                {
                    textBoxStartDelay.Text = "010";
                    Presets[0].startDelay = 10;
                }
                if (myKey.GetValue("StartButtonDelay") != null)
                {
                    // Same round trip as the start delay, with a default of 5.
                    textBoxStartButtonDelay.Text = ((int)myKey.GetValue("StartButtonDelay")).ToString("D3");
                    Presets[0].startButtonDelay = Convert.ToInt32(textBoxStartButtonDelay.Text);
                }
                else
                {
                    textBoxStartButtonDelay.Text = "005";
                    Presets[0].startButtonDelay = 5;
                }
                Presets[0].evaluationNumber = 0;

                // The boolean options are stored as strings and read with Boolean.Parse, which
                // accepts only "True" or "False" in any letter case; any other text throws, and
                // the remaining reads are skipped by the catch below.
                if (myKey.GetValue("OptionDateFormat") != null)
                {
                    dlgOptions.checkBoxDateFormatlong.Checked = Boolean.Parse((string)myKey.GetValue("OptionDateFormat"));
                }
                else
                {
                    dlgOptions.checkBoxDateFormatlong.Checked = true;
                }

                if (myKey.GetValue("OptionTimeFormat") != null)
                {
                    dlgOptions.checkBoxTimeFormatlong.Checked = Boolean.Parse((string)myKey.GetValue("OptionTimeFormat"));
                }
                else
                {
                    dlgOptions.checkBoxTimeFormatlong.Checked = true;
                }
                if (myKey.GetValue("OptionPrintProtocoldetails") != null)
                {
                    dlgOptions.checkBoxPrintProtocolwithDetails.Checked = Boolean.Parse((string)myKey.GetValue("OptionPrintProtocoldetails"));
                }
                else
                {
                    dlgOptions.checkBoxPrintProtocolwithDetails.Checked = true;
                }
                if (myKey.GetValue("OptionNeverShowIMPInfo") != null)
                {
                    dlgOptions.checkBoxNeverShowIMPInfo.Checked = Boolean.Parse((string)myKey.GetValue("OptionNeverShowIMPInfo"));
                }
                else
                {
                    dlgOptions.checkBoxNeverShowIMPInfo.Checked = false;
                }
                // The menu check is the inverse of the "never show" option.
                ShowIMPInfoItem.Checked = !dlgOptions.checkBoxNeverShowIMPInfo.Checked;

                if (myKey.GetValue("OptionMinimizeToTray") != null)
                {
                    dlgOptions.checkBoxMinimizeToTray.Checked = Boolean.Parse((string)myKey.GetValue("OptionMinimizeToTray"));
                }
                else
                {
                    dlgOptions.checkBoxMinimizeToTray.Checked = false;
                }
                if (myKey.GetValue("OptionMeasureOrder") != null)
                {
                    dlgOptions.checkBoxMeasureOrderShakeFirst.Checked = Boolean.Parse((string)myKey.GetValue("OptionMeasureOrder"));
                }
                else
                {
                    dlgOptions.checkBoxMeasureOrderShakeFirst.Checked = false;
                }
                if (myKey.GetValue("OptionShakingUnit") != null)
                {
                    dlgOptions.checkBoxShakeUnitRPM.Checked = Boolean.Parse((string)myKey.GetValue("OptionShakingUnit"));
                }
                else
                {
                    dlgOptions.checkBoxShakeUnitRPM.Checked = true;
                }
                // The unit objects take their values right after each checkbox is restored: rpm
                // defaults to on and Fahrenheit to off.
                SUnit.Value = dlgOptions.checkBoxShakeUnitRPM.Checked;
                if (myKey.GetValue("OptionTemperatureUnit") != null)
                {
                    dlgOptions.checkBoxTempUnitFahrenheit.Checked = Boolean.Parse((string) myKey.GetValue("OptionTemperatureUnit"));
                }
                else
                {
                    dlgOptions.checkBoxTempUnitFahrenheit.Checked = false;
                }
                TUnit.Value = dlgOptions.checkBoxTempUnitFahrenheit.Checked;

                if (myKey.GetValue("OptionTimeUnit") != null)
                {
                    // Read as an int, defaulting to 1.
                    dlgOptions.TimeUnit = (int)myKey.GetValue("OptionTimeUnit");
                }
                else
                {
                    dlgOptions.TimeUnit = 1;
                }
                if (myKey.GetValue("DateTimeDifferenceOption") != null)
                {
                    // Stored as an int and narrowed to a byte, defaulting to 1.
                    dlgTime.IMPdateTimeDiffOption = (byte)(int)myKey.GetValue("DateTimeDifferenceOption");
                }
                else
                {
                    dlgTime.IMPdateTimeDiffOption = 1;
                }
                if (myKey.GetValue("DateTimeMaxDifference") != null)
                {
                    // NumericUpDown throws if the value lies outside its Minimum and Maximum, and
                    // that exception lands in the catch below.
                    dlgTime.nUDtimeDiffIMP.Value = (int)myKey.GetValue("DateTimeMaxDifference");
                }
                else
                {
                    dlgTime.nUDtimeDiffIMP.Value = 10;
                }

                // The saved count is clamped to the range 1 to the control's Maximum before it is
                // assigned; for example a stored 0 becomes 1 and a stored 5 stays 5.
                if (myKey.GetValue("OptionAverageNumber") != null)
                {
                    tmp = (int)myKey.GetValue("OptionAverageNumber");
                    if (tmp > dlgOptions.NumericUpDownAverage.Maximum)
                    {
                        dlgOptions.NumericUpDownAverage.Value = dlgOptions.NumericUpDownAverage.Maximum;
                    }
                    else if (tmp < 1)
                    {
                        dlgOptions.NumericUpDownAverage.Value = 1;
                    }
                    else
                    {
                        dlgOptions.NumericUpDownAverage.Value = tmp;
                    }
                }
                else
                {
                    dlgOptions.NumericUpDownAverage.Value = 1;
                }

                // The trackbar is arranged and the textbox is filled from the clamped value, so
                // both show the same number.
                ArrangetrackBarNumberOfItemsToAverage((int)dlgOptions.NumericUpDownAverage.Value);

                textBoxNumberOfItemsToAverage.Text = dlgOptions.NumericUpDownAverage.Value.ToString();

                if (myKey.GetValue("ShowHumidityTempSensor") != null)
                {
                    dlgOptions.checkBoxShowHumidityTempSensor.Checked = Boolean.Parse((string)myKey.GetValue("ShowHumidityTempSensor"));
                }
                else
                {
                    dlgOptions.checkBoxShowHumidityTempSensor.Checked = false;
                }
                // When the option is on, slot 11 is shown and checked on both tabs and named
                // "Tem"; otherwise it is hidden, unchecked and blanked.
                if (dlgOptions.checkBoxShowHumidityTempSensor.Checked)
                {
                    SensorOn1[11].Checked = true;
                    SensorOn1[11].Visible = true;
                    SensorOn2[11].Checked = true;
                    SensorOn2[11].Visible = true;
                    Sensorname[11] = "Tem";
                }
                else
                {
                    SensorOn1[11].Checked = false;
                    SensorOn1[11].Visible = false;
                    SensorOn2[11].Checked = false;
                    SensorOn2[11].Visible = false;
                    Sensorname[11] = "   ";
                }

                // Must come after Presets[0] is filled above; the buttons take their labels from
                // Presets[1] onward, because index 0 is not a user preset.
                LoadPresettings();
                for (int i = 0; i < NumberOfUserPresettings; i++)
                {
                    DeviceButton[i].Text = Presets[i + 1].name;
                }

                // The int overload of the handler is called with index 0, the Presets slot filled
                // from the registry above.
                RadioButtonDevice_CheckedChanged(0);
                // Both trackbars are set after the preset call, so these are the positions shown
                // at start.
                trackBarShakeDeltat.Value = 3;
                trackBarShakeDiameter.Value = 6;
            }
            catch (Exception het)
            {
                // One catch covers the whole settings block, so one bad value ends all reads that
                // follow it.
                MessageBox.Show("Internal Error 0010: " + het.Message);
                Application.Exit();
            }
            try
            {
                // Mono: ZedGraphControl makes its window in its constructor, before it has a parent,
                // and that window stays outside the form; joining its page again moves it in.
                foreach (ZedGraphControl zg in new ZedGraphControl[] { zg1, zg2, zg3, zg4, zg5 })
                {
                    // Only zg1 to zg5 are re-parented here. Reading Handle creates the page's
                    // window first. The chart is then removed and added again, and SetChildIndex
                    // puts it back at its old index so the z-order stays as before.
                    Control page = zg.Parent;
                    IntPtr pageWindow = page.Handle; // made first, so the chart's window can join it
                    int index = page.Controls.GetChildIndex(zg);
                    page.Controls.Remove(zg);
                    page.Controls.Add(zg);
                    page.Controls.SetChildIndex(zg, index);
                }
                // Each chart is built only after the re-parenting above.
                CreateGraph1(zg1);
                CreateGraph2(zg2);
                CreateGraph3(zg3);
                CreateGraph4(zg4);
                CreateGraph5(zg5);
                CreateGraph6(zg6);
                CreateGraph7(zg7);
                // Cleared before any file is opened below; focus then goes to the tester textbox.
                CurrentOpenedFileVersion = "";
                textBoxMeasureTester.Select();
            }
            catch (Exception het)
            {
                MessageBox.Show("Internal Error 0020: " + het.Message);
                Application.Exit();
            }

            string CommPort;

            // There are three start paths. A file named at start is opened without connecting.
            // Otherwise a saved port string is used. Otherwise the options dialog is shown modally
            // with ComPortToSet raised so that a port can be chosen.
            if (Dateiname != null)
            {
                OpenFile(Dateiname);
            }
            else if (myKey.GetValue("COMPort") != null)
            {
                // Read as a string value.
                CommPort = (string)myKey.GetValue("COMPort");
                InitializeIMP(CommPort);
            }
            else
            {
                CommPort = "No IMP connected";
                dlgOptions.ComPortToSet = true;
                dlgOptions.ShowDialog(this);
                // The port comes from the dialog's combo text passed through CutTo with ":". If
                // the result equals the placeholder, the title reports no connection and
                // InitializeIMP is not called.
                CommPort = CutTo(dlgOptions.cmbPortName.Text, ":");
                if (CommPort == "No IMP connected")
                {
                    this.Text = "Selnovik Measurement Plate - Server: NOT connected";
                }
                else
                {
                    InitializeIMP(CommPort);
                }
            }
            // Runs last, after whichever start path was taken, so the controls are arranged for
            // the current evaluation mode.
            Config_Eval_Mode = EvaluationMode;
            OrganizeControls(Config_Eval_Mode);
        }
	}
}
