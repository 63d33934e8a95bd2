/*
 * Shows the PC clock next to a device clock derived from it, refreshes both every second, and lets
 * the user either sync the device to the PC or type an explicit date and time. The caller sets
 * TimeDiff, absTimeDiff and IMPdateTimeDiffOption before showing the form, which must have an
 * Owner, and reads DateTimeToSet and IMPdateTimeDiffOption after it closes. Focusing any IMP field
 * sets SetIMPDateTime_syncToPC. From then on the timer stops overwriting those fields, and OK
 * parses them instead of taking the PC time. The Check tab colours and words the difference
 * against the minute threshold held in nUDtimeDiffIMP.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IMPServer
{
    public class FormTime : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private TabControl tabControlDateTime;
        private TabPage tabPageTime;
        private TabPage tabPageDate;
        private GroupBox groupBoxTimePC;
        private MaskedTextBox maskedTextBoxPCHour;
        private Label label7;
        private MaskedTextBox maskedTextBoxPCMinute;
        private Label label8;
        private MaskedTextBox maskedTextBoxPCSecond;
        private Label label9;
        private Timer timerDateTime;
        /// <summary>
        /// Threshold in minutes, limited to 1 to 999 and 10 by default; public so the caller can
        /// set or read it around ShowDialog.
        /// </summary>
        public NumericUpDown nUDtimeDiffIMP;
        private GroupBox groupBoxTimeIMP;
        private MaskedTextBox maskedTextBoxIMPHour;
        private Label label13;
        private MaskedTextBox maskedTextBoxIMPMinute;
        private Label label14;
        private MaskedTextBox maskedTextBoxIMPSecond;
        private Label label15;

        /// <summary>
        /// current IMP date/time (PC time plus time difference)
        /// </summary>
        public DateTime IMPDateTime;
        /// <summary>
        /// time difference PC to IMP
        /// </summary>
        public TimeSpan TimeDiff;

        /// <summary>
        /// set IMP time to the date and time typed into its fields if true,
        /// set IMP time from PC time if false
        /// </summary>
        public bool SetIMPDateTime_syncToPC;
        /// <summary>
        /// date time to set on IMP 
        /// </summary>
        public DateTime DateTimeToSet;
        /// <summary>
        /// Option when PC IMP date/time difference found
        /// 0: auto update IMP
        /// 1: ask user (show dialog)
        /// 2: do nothing
        /// </summary>
        public byte IMPdateTimeDiffOption;

        /// <summary>
        /// Supplied by the caller and only read here; nothing in this form derives it from
        /// TimeDiff, so the two must be kept consistent by whoever sets them.
        /// </summary>
        public TimeSpan absTimeDiff
        {
            set { _absTimeDiff = value; }
            get { return _absTimeDiff; }
        }
        TimeSpan _absTimeDiff;
        
        /// <summary>
        /// the original fore color of labelTimeDiffIMP
        /// </summary>
        private Color tmpColor;

        private GroupBox groupBoxDatePC;
        private MaskedTextBox maskedTextBoxPCYear;
        private Label label10;
        private MaskedTextBox maskedTextBoxPCMonth;
        private Label label11;
        private MaskedTextBox maskedTextBoxPCDay;
        private Label label12;
        private GroupBox groupBoxDateIMP;
        private MaskedTextBox maskedTextBoxIMPYear;
        private Label label1;
        private MaskedTextBox maskedTextBoxIMPMonth;
        private Label label2;
        private MaskedTextBox maskedTextBoxIMPDay;
        private Label label3;
        private Button btnOK;
        private Button buttonCancel;
        private TabPage tabPageCheck;
        private Label label6;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton0;
        private Label labelTimeDiffIMP;
        private Label label17;
        private GroupBox groupBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTime));
            this.tabControlDateTime = new System.Windows.Forms.TabControl();
            this.tabPageCheck = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTimeDiffIMP = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.nUDtimeDiffIMP = new System.Windows.Forms.NumericUpDown();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton0 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageTime = new System.Windows.Forms.TabPage();
            this.groupBoxTimeIMP = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxIMPHour = new System.Windows.Forms.MaskedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.maskedTextBoxIMPMinute = new System.Windows.Forms.MaskedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.maskedTextBoxIMPSecond = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxTimePC = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxPCHour = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.maskedTextBoxPCMinute = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.maskedTextBoxPCSecond = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageDate = new System.Windows.Forms.TabPage();
            this.groupBoxDateIMP = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxIMPYear = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBoxIMPMonth = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBoxIMPDay = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxDatePC = new System.Windows.Forms.GroupBox();
            this.maskedTextBoxPCYear = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.maskedTextBoxPCMonth = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.maskedTextBoxPCDay = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.timerDateTime = new System.Windows.Forms.Timer(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlDateTime.SuspendLayout();
            this.tabPageCheck.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDtimeDiffIMP)).BeginInit();
            this.tabPageTime.SuspendLayout();
            this.groupBoxTimeIMP.SuspendLayout();
            this.groupBoxTimePC.SuspendLayout();
            this.tabPageDate.SuspendLayout();
            this.groupBoxDateIMP.SuspendLayout();
            this.groupBoxDatePC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDateTime
            // 
            this.tabControlDateTime.Controls.Add(this.tabPageCheck);
            this.tabControlDateTime.Controls.Add(this.tabPageTime);
            this.tabControlDateTime.Controls.Add(this.tabPageDate);
            this.tabControlDateTime.Location = new System.Drawing.Point(0, 0);
            this.tabControlDateTime.Multiline = true;
            this.tabControlDateTime.Name = "tabControlDateTime";
            this.tabControlDateTime.SelectedIndex = 0;
            this.tabControlDateTime.Size = new System.Drawing.Size(350, 185);
            this.tabControlDateTime.TabIndex = 0;
            // 
            // tabPageCheck
            // 
            this.tabPageCheck.Controls.Add(this.groupBox1);
            this.tabPageCheck.Controls.Add(this.label17);
            this.tabPageCheck.Controls.Add(this.nUDtimeDiffIMP);
            this.tabPageCheck.Controls.Add(this.radioButton2);
            this.tabPageCheck.Controls.Add(this.radioButton1);
            this.tabPageCheck.Controls.Add(this.radioButton0);
            this.tabPageCheck.Controls.Add(this.label6);
            this.tabPageCheck.Location = new System.Drawing.Point(4, 22);
            this.tabPageCheck.Name = "tabPageCheck";
            this.tabPageCheck.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCheck.Size = new System.Drawing.Size(342, 159);
            this.tabPageCheck.TabIndex = 2;
            this.tabPageCheck.Text = "Check";
            this.tabPageCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTimeDiffIMP);
            this.groupBox1.Location = new System.Drawing.Point(10, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 40);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // labelTimeDiffIMP
            // 
            this.labelTimeDiffIMP.Location = new System.Drawing.Point(10, 16);
            this.labelTimeDiffIMP.Name = "labelTimeDiffIMP";
            this.labelTimeDiffIMP.Size = new System.Drawing.Size(300, 20);
            this.labelTimeDiffIMP.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(270, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(50, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = "minutes:";
            // 
            // nUDtimeDiffIMP
            // 
            this.nUDtimeDiffIMP.Location = new System.Drawing.Point(200, 18);
            this.nUDtimeDiffIMP.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nUDtimeDiffIMP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDtimeDiffIMP.Name = "nUDtimeDiffIMP";
            this.nUDtimeDiffIMP.Size = new System.Drawing.Size(60, 20);
            this.nUDtimeDiffIMP.TabIndex = 1;
            this.nUDtimeDiffIMP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUDtimeDiffIMP.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(40, 80);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(75, 17);
            this.radioButton2.TabIndex = 5;
            this.radioButton2.Text = "do nothing";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new System.EventHandler(this.radioButtonX_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(40, 60);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(157, 17);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "ask user (show this window)";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new System.EventHandler(this.radioButtonX_Click);
            // 
            // radioButton0
            // 
            this.radioButton0.AutoSize = true;
            this.radioButton0.Location = new System.Drawing.Point(40, 40);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new System.Drawing.Size(126, 17);
            this.radioButton0.TabIndex = 3;
            this.radioButton0.Text = "auto update IMP time";
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.Click += new System.EventHandler(this.radioButtonX_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "If time difference to IMP is greater";
            // 
            // tabPageTime
            // 
            this.tabPageTime.Controls.Add(this.groupBoxTimeIMP);
            this.tabPageTime.Controls.Add(this.groupBoxTimePC);
            this.tabPageTime.Location = new System.Drawing.Point(4, 22);
            this.tabPageTime.Name = "tabPageTime";
            this.tabPageTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTime.Size = new System.Drawing.Size(342, 159);
            this.tabPageTime.TabIndex = 0;
            this.tabPageTime.Text = "Time";
            this.tabPageTime.UseVisualStyleBackColor = true;
            // 
            // groupBoxTimeIMP
            // 
            this.groupBoxTimeIMP.Controls.Add(this.maskedTextBoxIMPHour);
            this.groupBoxTimeIMP.Controls.Add(this.label13);
            this.groupBoxTimeIMP.Controls.Add(this.maskedTextBoxIMPMinute);
            this.groupBoxTimeIMP.Controls.Add(this.label14);
            this.groupBoxTimeIMP.Controls.Add(this.maskedTextBoxIMPSecond);
            this.groupBoxTimeIMP.Controls.Add(this.label15);
            this.groupBoxTimeIMP.Location = new System.Drawing.Point(180, 20);
            this.groupBoxTimeIMP.Name = "groupBoxTimeIMP";
            this.groupBoxTimeIMP.Size = new System.Drawing.Size(140, 120);
            this.groupBoxTimeIMP.TabIndex = 8;
            this.groupBoxTimeIMP.TabStop = false;
            this.groupBoxTimeIMP.Text = "IMP";
            // 
            // maskedTextBoxIMPHour
            // 
            this.maskedTextBoxIMPHour.Location = new System.Drawing.Point(25, 68);
            this.maskedTextBoxIMPHour.Name = "maskedTextBoxIMPHour";
            this.maskedTextBoxIMPHour.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxIMPHour.TabIndex = 10;
            this.maskedTextBoxIMPHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPHour.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "hh : mm : ss";
            // 
            // maskedTextBoxIMPMinute
            // 
            this.maskedTextBoxIMPMinute.Location = new System.Drawing.Point(59, 68);
            this.maskedTextBoxIMPMinute.Name = "maskedTextBoxIMPMinute";
            this.maskedTextBoxIMPMinute.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxIMPMinute.TabIndex = 12;
            this.maskedTextBoxIMPMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPMinute.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(47, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = ":";
            // 
            // maskedTextBoxIMPSecond
            // 
            this.maskedTextBoxIMPSecond.Location = new System.Drawing.Point(93, 68);
            this.maskedTextBoxIMPSecond.Name = "maskedTextBoxIMPSecond";
            this.maskedTextBoxIMPSecond.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxIMPSecond.TabIndex = 14;
            this.maskedTextBoxIMPSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPSecond.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(81, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = ":";
            // 
            // groupBoxTimePC
            // 
            this.groupBoxTimePC.Controls.Add(this.maskedTextBoxPCHour);
            this.groupBoxTimePC.Controls.Add(this.label7);
            this.groupBoxTimePC.Controls.Add(this.maskedTextBoxPCMinute);
            this.groupBoxTimePC.Controls.Add(this.label8);
            this.groupBoxTimePC.Controls.Add(this.maskedTextBoxPCSecond);
            this.groupBoxTimePC.Controls.Add(this.label9);
            this.groupBoxTimePC.Location = new System.Drawing.Point(20, 20);
            this.groupBoxTimePC.Name = "groupBoxTimePC";
            this.groupBoxTimePC.Size = new System.Drawing.Size(140, 120);
            this.groupBoxTimePC.TabIndex = 1;
            this.groupBoxTimePC.TabStop = false;
            this.groupBoxTimePC.Text = "PC";
            // 
            // maskedTextBoxPCHour
            // 
            this.maskedTextBoxPCHour.Location = new System.Drawing.Point(25, 68);
            this.maskedTextBoxPCHour.Name = "maskedTextBoxPCHour";
            this.maskedTextBoxPCHour.ReadOnly = true;
            this.maskedTextBoxPCHour.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxPCHour.TabIndex = 3;
            this.maskedTextBoxPCHour.TabStop = false;
            this.maskedTextBoxPCHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "hh : mm : ss";
            // 
            // maskedTextBoxPCMinute
            // 
            this.maskedTextBoxPCMinute.Location = new System.Drawing.Point(59, 68);
            this.maskedTextBoxPCMinute.Name = "maskedTextBoxPCMinute";
            this.maskedTextBoxPCMinute.ReadOnly = true;
            this.maskedTextBoxPCMinute.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxPCMinute.TabIndex = 5;
            this.maskedTextBoxPCMinute.TabStop = false;
            this.maskedTextBoxPCMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(47, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = ":";
            // 
            // maskedTextBoxPCSecond
            // 
            this.maskedTextBoxPCSecond.Location = new System.Drawing.Point(93, 68);
            this.maskedTextBoxPCSecond.Name = "maskedTextBoxPCSecond";
            this.maskedTextBoxPCSecond.ReadOnly = true;
            this.maskedTextBoxPCSecond.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxPCSecond.TabIndex = 7;
            this.maskedTextBoxPCSecond.TabStop = false;
            this.maskedTextBoxPCSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(81, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = ":";
            // 
            // tabPageDate
            // 
            this.tabPageDate.Controls.Add(this.groupBoxDateIMP);
            this.tabPageDate.Controls.Add(this.groupBoxDatePC);
            this.tabPageDate.Location = new System.Drawing.Point(4, 22);
            this.tabPageDate.Name = "tabPageDate";
            this.tabPageDate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDate.Size = new System.Drawing.Size(342, 159);
            this.tabPageDate.TabIndex = 1;
            this.tabPageDate.Text = "Date";
            this.tabPageDate.UseVisualStyleBackColor = true;
            // 
            // groupBoxDateIMP
            // 
            this.groupBoxDateIMP.Controls.Add(this.maskedTextBoxIMPYear);
            this.groupBoxDateIMP.Controls.Add(this.label1);
            this.groupBoxDateIMP.Controls.Add(this.maskedTextBoxIMPMonth);
            this.groupBoxDateIMP.Controls.Add(this.label2);
            this.groupBoxDateIMP.Controls.Add(this.maskedTextBoxIMPDay);
            this.groupBoxDateIMP.Controls.Add(this.label3);
            this.groupBoxDateIMP.Location = new System.Drawing.Point(180, 20);
            this.groupBoxDateIMP.Name = "groupBoxDateIMP";
            this.groupBoxDateIMP.Size = new System.Drawing.Size(140, 120);
            this.groupBoxDateIMP.TabIndex = 22;
            this.groupBoxDateIMP.TabStop = false;
            this.groupBoxDateIMP.Text = "IMP";
            // 
            // maskedTextBoxIMPYear
            // 
            this.maskedTextBoxIMPYear.Location = new System.Drawing.Point(14, 68);
            this.maskedTextBoxIMPYear.Name = "maskedTextBoxIMPYear";
            this.maskedTextBoxIMPYear.Size = new System.Drawing.Size(44, 20);
            this.maskedTextBoxIMPYear.TabIndex = 24;
            this.maskedTextBoxIMPYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPYear.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "YYYY - MM - DD";
            // 
            // maskedTextBoxIMPMonth
            // 
            this.maskedTextBoxIMPMonth.Location = new System.Drawing.Point(70, 68);
            this.maskedTextBoxIMPMonth.Name = "maskedTextBoxIMPMonth";
            this.maskedTextBoxIMPMonth.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxIMPMonth.TabIndex = 26;
            this.maskedTextBoxIMPMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPMonth.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "-";
            // 
            // maskedTextBoxIMPDay
            // 
            this.maskedTextBoxIMPDay.Location = new System.Drawing.Point(104, 68);
            this.maskedTextBoxIMPDay.Name = "maskedTextBoxIMPDay";
            this.maskedTextBoxIMPDay.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxIMPDay.TabIndex = 28;
            this.maskedTextBoxIMPDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBoxIMPDay.Enter += new System.EventHandler(this.maskedTextBoxIMPDateTime_FokusEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "-";
            // 
            // groupBoxDatePC
            // 
            this.groupBoxDatePC.Controls.Add(this.maskedTextBoxPCYear);
            this.groupBoxDatePC.Controls.Add(this.label10);
            this.groupBoxDatePC.Controls.Add(this.maskedTextBoxPCMonth);
            this.groupBoxDatePC.Controls.Add(this.label11);
            this.groupBoxDatePC.Controls.Add(this.maskedTextBoxPCDay);
            this.groupBoxDatePC.Controls.Add(this.label12);
            this.groupBoxDatePC.Location = new System.Drawing.Point(20, 20);
            this.groupBoxDatePC.Name = "groupBoxDatePC";
            this.groupBoxDatePC.Size = new System.Drawing.Size(140, 120);
            this.groupBoxDatePC.TabIndex = 15;
            this.groupBoxDatePC.TabStop = false;
            this.groupBoxDatePC.Text = "PC";
            // 
            // maskedTextBoxPCYear
            // 
            this.maskedTextBoxPCYear.Location = new System.Drawing.Point(14, 68);
            this.maskedTextBoxPCYear.Name = "maskedTextBoxPCYear";
            this.maskedTextBoxPCYear.ReadOnly = true;
            this.maskedTextBoxPCYear.Size = new System.Drawing.Size(44, 20);
            this.maskedTextBoxPCYear.TabIndex = 17;
            this.maskedTextBoxPCYear.TabStop = false;
            this.maskedTextBoxPCYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "YYYY - MM - DD";
            // 
            // maskedTextBoxPCMonth
            // 
            this.maskedTextBoxPCMonth.Location = new System.Drawing.Point(70, 68);
            this.maskedTextBoxPCMonth.Name = "maskedTextBoxPCMonth";
            this.maskedTextBoxPCMonth.ReadOnly = true;
            this.maskedTextBoxPCMonth.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxPCMonth.TabIndex = 19;
            this.maskedTextBoxPCMonth.TabStop = false;
            this.maskedTextBoxPCMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(58, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "-";
            // 
            // maskedTextBoxPCDay
            // 
            this.maskedTextBoxPCDay.Location = new System.Drawing.Point(104, 68);
            this.maskedTextBoxPCDay.Name = "maskedTextBoxPCDay";
            this.maskedTextBoxPCDay.ReadOnly = true;
            this.maskedTextBoxPCDay.Size = new System.Drawing.Size(22, 20);
            this.maskedTextBoxPCDay.TabIndex = 21;
            this.maskedTextBoxPCDay.TabStop = false;
            this.maskedTextBoxPCDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(92, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "-";
            // 
            // timerDateTime
            // 
            this.timerDateTime.Interval = 1000;
            this.timerDateTime.Tick += new System.EventHandler(this.timerDateTime_Tick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(24, 197);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 32);
            this.btnOK.TabIndex = 29;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(184, 197);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(140, 32);
            this.buttonCancel.TabIndex = 30;
            this.buttonCancel.Text = "Done";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormTime
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(352, 238);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControlDateTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTime";
            this.Text = "IMP Time and Date Settings";
            this.Load += new System.EventHandler(this.FormTime_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTime_FormClosing);
            this.tabControlDateTime.ResumeLayout(false);
            this.tabPageCheck.ResumeLayout(false);
            this.tabPageCheck.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUDtimeDiffIMP)).EndInit();
            this.tabPageTime.ResumeLayout(false);
            this.groupBoxTimeIMP.ResumeLayout(false);
            this.groupBoxTimeIMP.PerformLayout();
            this.groupBoxTimePC.ResumeLayout(false);
            this.groupBoxTimePC.PerformLayout();
            this.tabPageDate.ResumeLayout(false);
            this.groupBoxDateIMP.ResumeLayout(false);
            this.groupBoxDateIMP.PerformLayout();
            this.groupBoxDatePC.ResumeLayout(false);
            this.groupBoxDatePC.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public FormTime()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        // ===============
        /// <summary>
        /// preselect first tab
        /// show time difference, start updating date and time
        /// </summary>
        private void FormTime_Load(object sender, EventArgs e)
        {
            // Offsets the dialog 60 pixels from its owner; Owner is dereferenced, so showing the
            // form without an owner throws here.
            Location = new Point(Owner.Location.X + 60, Owner.Location.Y + 60);
            // set true if a field in group IMP (MaskedTextBoxes) is entered
            SetIMPDateTime_syncToPC = false;

            //----------------
            // tabpage selection
            tabControlDateTime.SelectTab(0);

            btnOK.Text = "Sync IMP to PC";
            btnOK.Focus();
            // Checking a radio button in code raises no Click event, so IMPdateTimeDiffOption
            // keeps its incoming value here.
            SetIMPdateTimeDiffOption(IMPdateTimeDiffOption);

            // Turns red past one day, or when the minutes rounded half up reach the threshold;
            // with the default 10, a difference of 9.5 minutes gives 10.0 >= 10 and turns red.
            if ((absTimeDiff.TotalDays > 1) || (absTimeDiff.TotalMinutes + 0.5 >= (double)nUDtimeDiffIMP.Value))
            {
                // The original colour is saved only on this branch; otherwise tmpColor keeps its
                // default Color.Empty, which FormClosing still assigns back.
                tmpColor = labelTimeDiffIMP.ForeColor;
                labelTimeDiffIMP.ForeColor = Color.Red;
            }
            // The checks below run in rising order and each match overwrites the text, so the
            // largest matching unit wins. For example, 150 minutes gives TotalHours 2.5, so the
            // text reads "more than 2 hours". The printed counts come from absTimeDiff too, so a
            // device clock that is behind reads the same as one that is ahead.
            labelTimeDiffIMP.Text = "There is an actual time difference of less than 1 minute";
            if (absTimeDiff.TotalMinutes > 1)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} minute", (int)absTimeDiff.TotalMinutes);
            }
            if (absTimeDiff.TotalMinutes > 2)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} minutes", (int)absTimeDiff.TotalMinutes);
            }
            if (absTimeDiff.TotalHours > 1)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} hour", (int)absTimeDiff.TotalHours);
            }
            if (absTimeDiff.TotalHours > 2)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} hours", (int)absTimeDiff.TotalHours);
            }
            if (absTimeDiff.TotalDays > 1)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} day", (int)absTimeDiff.TotalDays);
            }
            if (absTimeDiff.TotalDays > 2)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than {0:F0} days", (int)absTimeDiff.TotalDays);
            }
            if (absTimeDiff.TotalDays > 31)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than a month");
            }
            if (absTimeDiff.TotalDays > 365)
            {
                labelTimeDiffIMP.Text = string.Format("There is an actual time difference of more than a year");
            }

            timerDateTime.Enabled = true;
            // Runs one tick at once so the fields are filled immediately rather than after the
            // first 1000 ms interval.
            timerDateTime_Tick(null, null);
        }

        /// <summary>
        /// Stops the timer so no tick writes to the fields while the form is closing.
        /// </summary>
        private void FormTime_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerDateTime.Enabled = false;
            labelTimeDiffIMP.ForeColor = tmpColor;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SetIMPDateTime_syncToPC)
            {
                try
                {
                    // Joins the IMP fields into "YYYY-MM-DDThh:mm:ss"; an empty or out-of-range
                    // field makes the parse throw and lands in the catch below.
                    DateTimeToSet = Convert.ToDateTime(
                        maskedTextBoxIMPYear.Text + "-" + maskedTextBoxIMPMonth.Text + "-" + maskedTextBoxIMPDay.Text
                        + "T" + maskedTextBoxIMPHour.Text + ":" + maskedTextBoxIMPMinute.Text + ":" + maskedTextBoxIMPSecond.Text
                        );
                    // Setting DialogResult closes the modal dialog; on a parse failure it stays
                    // unset, so the dialog stays open for correction.
                    DialogResult = DialogResult.OK;
                }
                catch
                {
                    MessageBox.Show("Enter a correct date/time", "Date or time format error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Takes the PC time at the moment of the click, not the second last shown in the
                // fields.
                DateTimeToSet = DateTime.Now;
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way returns DialogResult.Cancel, which the button also
            // declares, so the caller sees no date to apply.
            Close();
        }

        /// <summary>
        /// also used for init
        /// </summary>
        private void timerDateTime_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // TimeDiff can be negative, giving a device time earlier than the PC time.
            IMPDateTime = now + TimeDiff;

            // PC
            maskedTextBoxPCSecond.Text = now.Second.ToString("d2");
            maskedTextBoxPCMinute.Text = now.Minute.ToString("d2");
            maskedTextBoxPCHour.Text = now.Hour.ToString("d2");

            maskedTextBoxPCDay.Text = now.Day.ToString("d2");
            maskedTextBoxPCMonth.Text = now.Month.ToString("d2");
            // "d2" is only a minimum width, so four-digit years print in full.
            maskedTextBoxPCYear.Text = now.Year.ToString("d2");
            
            // IMP
            if (!SetIMPDateTime_syncToPC)
            {
                // Skipped once the user has entered an IMP field, so typed values are not
                // overwritten every second; the PC fields above keep refreshing.
                maskedTextBoxIMPSecond.Text = IMPDateTime.Second.ToString("d2");
                maskedTextBoxIMPMinute.Text = IMPDateTime.Minute.ToString("d2");
                maskedTextBoxIMPHour.Text = IMPDateTime.Hour.ToString("d2");
                
                maskedTextBoxIMPDay.Text = IMPDateTime.Day.ToString("d2");
                maskedTextBoxIMPMonth.Text = IMPDateTime.Month.ToString("d2");
                maskedTextBoxIMPYear.Text = IMPDateTime.Year.ToString("d2");
            }
        }

        private void maskedTextBoxIMPDateTime_FokusEnter(object sender, EventArgs e)
        {
            btnOK.Text = "Set IMP date/time";
            // The flag stays set for the rest of this dialog; only FormTime_Load clears it again.
            SetIMPDateTime_syncToPC = true;
        }

        private void radioButtonX_Click(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                // Ignores clicks that leave the button unchecked.
                if (!radioButton.Checked) return;
                // Takes the digit after the 11-character prefix "radioButton", so "radioButton2"
                // yields 2; renaming a button breaks this mapping.
                IMPdateTimeDiffOption = Convert.ToByte(radioButton.Name.Substring(11));
            }
        }

        private void SetIMPdateTimeDiffOption(byte dateTimeDiffOption)
        {
            radioButton0.Checked = false;
            radioButton1.Checked = false;
            radioButton2.Checked = false;
            // Any value other than 1 or 2, including out-of-range ones, checks radioButton0, while
            // the field itself keeps that value until the user clicks a radio button.
            switch (dateTimeDiffOption)
            {
                case 1: radioButton1.Checked = true; break;
                case 2: radioButton2.Checked = true; break;
                default: radioButton0.Checked = true; break;
            }
        }

    }
}
