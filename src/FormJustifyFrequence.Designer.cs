using System.Windows.Forms;

namespace IMPServer
{
    partial class FormJustifyFrequence
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.labelFrequenz = new System.Windows.Forms.Label();
            this.labelPhase = new System.Windows.Forms.Label();
            this.labelX1 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeX1 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzX1 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseX1 = new System.Windows.Forms.TextBox();
            this.labelY1 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeY1 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzY1 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseY1 = new System.Windows.Forms.TextBox();
            this.labelX2 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeX2 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzX2 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseX2 = new System.Windows.Forms.TextBox();
            this.labelY2 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeY2 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzY2 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseY2 = new System.Windows.Forms.TextBox();
            this.labelX3 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeX3 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzX3 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseX3 = new System.Windows.Forms.TextBox();
            this.labelY3 = new System.Windows.Forms.Label();
            this.textBoxAmplitudeY3 = new System.Windows.Forms.TextBox();
            this.textBoxFrequenzY3 = new System.Windows.Forms.TextBox();
            this.textBoxPhaseY3 = new System.Windows.Forms.TextBox();
            this.labelMFSetting = new System.Windows.Forms.Label();
            this.trackBarMFSetting = new System.Windows.Forms.TrackBar();
            this.labelAccellerationSolution = new System.Windows.Forms.Label();
            this.trackBarAccellerationSolution2 = new System.Windows.Forms.TrackBar();
            this.buttonSetCalibration = new System.Windows.Forms.Button();
            this.radioButtonAmplitude = new System.Windows.Forms.RadioButton();
            this.radioButtonVelocity = new System.Windows.Forms.RadioButton();
            this.radioButtonAcceleration = new System.Windows.Forms.RadioButton();
            this.labelItemsToIntegrate = new System.Windows.Forms.Label();
            this.checkBoxAutoItemsToIntegrate = new System.Windows.Forms.CheckBox();
            this.labelItemsX = new System.Windows.Forms.Label();
            this.textBoxItemsToIntegrateX = new System.Windows.Forms.TextBox();
            this.labelItemsY = new System.Windows.Forms.Label();
            this.textBoxItemsToIntegrateY = new System.Windows.Forms.TextBox();
            this.buttonIntegrate = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMFSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccellerationSolution2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.AutoSize = true;
            this.labelAmplitude.Location = new System.Drawing.Point(40, 10);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(60, 13);
            this.labelAmplitude.TabIndex = 0;
            this.labelAmplitude.Text = "Amplitude";
            // 
            // labelFrequenz
            // 
            this.labelFrequenz.AutoSize = true;
            this.labelFrequenz.Location = new System.Drawing.Point(120, 10);
            this.labelFrequenz.Name = "labelFrequenz";
            this.labelFrequenz.Size = new System.Drawing.Size(80, 13);
            this.labelFrequenz.TabIndex = 1;
            this.labelFrequenz.Text = "Frequency (Hz)";
            // 
            // labelPhase
            // 
            this.labelPhase.AutoSize = true;
            this.labelPhase.Location = new System.Drawing.Point(200, 10);
            this.labelPhase.Name = "labelPhase";
            this.labelPhase.Size = new System.Drawing.Size(60, 13);
            this.labelPhase.TabIndex = 2;
            this.labelPhase.Text = "Phase (°)";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(12, 33);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(20, 13);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "X1";
            // 
            // textBoxAmplitudeX1
            // 
            this.textBoxAmplitudeX1.Location = new System.Drawing.Point(40, 30);
            this.textBoxAmplitudeX1.Name = "textBoxAmplitudeX1";
            this.textBoxAmplitudeX1.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeX1.TabIndex = 4;
            this.textBoxAmplitudeX1.Text = "1";
            this.textBoxAmplitudeX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzX1
            // 
            this.textBoxFrequenzX1.Location = new System.Drawing.Point(120, 30);
            this.textBoxFrequenzX1.Name = "textBoxFrequenzX1";
            this.textBoxFrequenzX1.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzX1.TabIndex = 5;
            this.textBoxFrequenzX1.Text = "2";
            this.textBoxFrequenzX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseX1
            // 
            this.textBoxPhaseX1.Location = new System.Drawing.Point(200, 30);
            this.textBoxPhaseX1.Name = "textBoxPhaseX1";
            this.textBoxPhaseX1.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseX1.TabIndex = 6;
            this.textBoxPhaseX1.Text = "0";
            this.textBoxPhaseX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelY1
            // 
            this.labelY1.AutoSize = true;
            this.labelY1.Location = new System.Drawing.Point(12, 59);
            this.labelY1.Name = "labelY1";
            this.labelY1.Size = new System.Drawing.Size(20, 13);
            this.labelY1.TabIndex = 7;
            this.labelY1.Text = "Y1";
            // 
            // textBoxAmplitudeY1
            // 
            this.textBoxAmplitudeY1.Location = new System.Drawing.Point(40, 56);
            this.textBoxAmplitudeY1.Name = "textBoxAmplitudeY1";
            this.textBoxAmplitudeY1.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeY1.TabIndex = 8;
            this.textBoxAmplitudeY1.Text = "1";
            this.textBoxAmplitudeY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzY1
            // 
            this.textBoxFrequenzY1.Location = new System.Drawing.Point(120, 56);
            this.textBoxFrequenzY1.Name = "textBoxFrequenzY1";
            this.textBoxFrequenzY1.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzY1.TabIndex = 9;
            this.textBoxFrequenzY1.Text = "2";
            this.textBoxFrequenzY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseY1
            // 
            this.textBoxPhaseY1.Location = new System.Drawing.Point(200, 56);
            this.textBoxPhaseY1.Name = "textBoxPhaseY1";
            this.textBoxPhaseY1.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseY1.TabIndex = 10;
            this.textBoxPhaseY1.Text = "90";
            this.textBoxPhaseY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(12, 85);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(20, 13);
            this.labelX2.TabIndex = 11;
            this.labelX2.Text = "X2";
            // 
            // textBoxAmplitudeX2
            // 
            this.textBoxAmplitudeX2.Location = new System.Drawing.Point(40, 82);
            this.textBoxAmplitudeX2.Name = "textBoxAmplitudeX2";
            this.textBoxAmplitudeX2.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeX2.TabIndex = 12;
            this.textBoxAmplitudeX2.Text = "0";
            this.textBoxAmplitudeX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzX2
            // 
            this.textBoxFrequenzX2.Location = new System.Drawing.Point(120, 82);
            this.textBoxFrequenzX2.Name = "textBoxFrequenzX2";
            this.textBoxFrequenzX2.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzX2.TabIndex = 13;
            this.textBoxFrequenzX2.Text = "0";
            this.textBoxFrequenzX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseX2
            // 
            this.textBoxPhaseX2.Location = new System.Drawing.Point(200, 82);
            this.textBoxPhaseX2.Name = "textBoxPhaseX2";
            this.textBoxPhaseX2.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseX2.TabIndex = 14;
            this.textBoxPhaseX2.Text = "0";
            this.textBoxPhaseX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelY2
            // 
            this.labelY2.AutoSize = true;
            this.labelY2.Location = new System.Drawing.Point(12, 111);
            this.labelY2.Name = "labelY2";
            this.labelY2.Size = new System.Drawing.Size(20, 13);
            this.labelY2.TabIndex = 15;
            this.labelY2.Text = "Y2";
            // 
            // textBoxAmplitudeY2
            // 
            this.textBoxAmplitudeY2.Location = new System.Drawing.Point(40, 108);
            this.textBoxAmplitudeY2.Name = "textBoxAmplitudeY2";
            this.textBoxAmplitudeY2.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeY2.TabIndex = 16;
            this.textBoxAmplitudeY2.Text = "0";
            this.textBoxAmplitudeY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzY2
            // 
            this.textBoxFrequenzY2.Location = new System.Drawing.Point(120, 108);
            this.textBoxFrequenzY2.Name = "textBoxFrequenzY2";
            this.textBoxFrequenzY2.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzY2.TabIndex = 17;
            this.textBoxFrequenzY2.Text = "0";
            this.textBoxFrequenzY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseY2
            // 
            this.textBoxPhaseY2.Location = new System.Drawing.Point(200, 108);
            this.textBoxPhaseY2.Name = "textBoxPhaseY2";
            this.textBoxPhaseY2.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseY2.TabIndex = 18;
            this.textBoxPhaseY2.Text = "0";
            this.textBoxPhaseY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(12, 137);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(20, 13);
            this.labelX3.TabIndex = 19;
            this.labelX3.Text = "X3";
            // 
            // textBoxAmplitudeX3
            // 
            this.textBoxAmplitudeX3.Location = new System.Drawing.Point(40, 134);
            this.textBoxAmplitudeX3.Name = "textBoxAmplitudeX3";
            this.textBoxAmplitudeX3.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeX3.TabIndex = 20;
            this.textBoxAmplitudeX3.Text = "0";
            this.textBoxAmplitudeX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzX3
            // 
            this.textBoxFrequenzX3.Location = new System.Drawing.Point(120, 134);
            this.textBoxFrequenzX3.Name = "textBoxFrequenzX3";
            this.textBoxFrequenzX3.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzX3.TabIndex = 21;
            this.textBoxFrequenzX3.Text = "0";
            this.textBoxFrequenzX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseX3
            // 
            this.textBoxPhaseX3.Location = new System.Drawing.Point(200, 134);
            this.textBoxPhaseX3.Name = "textBoxPhaseX3";
            this.textBoxPhaseX3.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseX3.TabIndex = 22;
            this.textBoxPhaseX3.Text = "0";
            this.textBoxPhaseX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelY3
            // 
            this.labelY3.AutoSize = true;
            this.labelY3.Location = new System.Drawing.Point(12, 163);
            this.labelY3.Name = "labelY3";
            this.labelY3.Size = new System.Drawing.Size(20, 13);
            this.labelY3.TabIndex = 23;
            this.labelY3.Text = "Y3";
            // 
            // textBoxAmplitudeY3
            // 
            this.textBoxAmplitudeY3.Location = new System.Drawing.Point(40, 160);
            this.textBoxAmplitudeY3.Name = "textBoxAmplitudeY3";
            this.textBoxAmplitudeY3.Size = new System.Drawing.Size(70, 20);
            this.textBoxAmplitudeY3.TabIndex = 24;
            this.textBoxAmplitudeY3.Text = "0";
            this.textBoxAmplitudeY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFrequenzY3
            // 
            this.textBoxFrequenzY3.Location = new System.Drawing.Point(120, 160);
            this.textBoxFrequenzY3.Name = "textBoxFrequenzY3";
            this.textBoxFrequenzY3.Size = new System.Drawing.Size(70, 20);
            this.textBoxFrequenzY3.TabIndex = 25;
            this.textBoxFrequenzY3.Text = "0";
            this.textBoxFrequenzY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPhaseY3
            // 
            this.textBoxPhaseY3.Location = new System.Drawing.Point(200, 160);
            this.textBoxPhaseY3.Name = "textBoxPhaseY3";
            this.textBoxPhaseY3.Size = new System.Drawing.Size(70, 20);
            this.textBoxPhaseY3.TabIndex = 26;
            this.textBoxPhaseY3.Text = "0";
            this.textBoxPhaseY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelMFSetting
            // 
            this.labelMFSetting.AutoSize = true;
            this.labelMFSetting.Location = new System.Drawing.Point(12, 200);
            this.labelMFSetting.Name = "labelMFSetting";
            this.labelMFSetting.Size = new System.Drawing.Size(150, 13);
            this.labelMFSetting.TabIndex = 27;
            this.labelMFSetting.Text = "Sample rate (4000 to 250 Hz)";
            // 
            // trackBarMFSetting
            // 
            this.trackBarMFSetting.LargeChange = 1;
            this.trackBarMFSetting.Location = new System.Drawing.Point(170, 190);
            this.trackBarMFSetting.Name = "trackBarMFSetting";
            this.trackBarMFSetting.Size = new System.Drawing.Size(150, 45);
            this.trackBarMFSetting.TabIndex = 28;
            this.trackBarMFSetting.Maximum = 4;
            // 
            // labelAccellerationSolution
            // 
            this.labelAccellerationSolution.AutoSize = true;
            this.labelAccellerationSolution.Location = new System.Drawing.Point(12, 245);
            this.labelAccellerationSolution.Name = "labelAccellerationSolution";
            this.labelAccellerationSolution.Size = new System.Drawing.Size(120, 13);
            this.labelAccellerationSolution.TabIndex = 29;
            this.labelAccellerationSolution.Text = "Acceleration resolution";
            // 
            // trackBarAccellerationSolution2
            // 
            this.trackBarAccellerationSolution2.LargeChange = 1;
            this.trackBarAccellerationSolution2.Location = new System.Drawing.Point(170, 235);
            this.trackBarAccellerationSolution2.Name = "trackBarAccellerationSolution2";
            this.trackBarAccellerationSolution2.Size = new System.Drawing.Size(150, 45);
            this.trackBarAccellerationSolution2.TabIndex = 30;
            this.trackBarAccellerationSolution2.Maximum = 1;
            // 
            // buttonSetCalibration
            // 
            this.buttonSetCalibration.Location = new System.Drawing.Point(12, 290);
            this.buttonSetCalibration.Name = "buttonSetCalibration";
            this.buttonSetCalibration.Size = new System.Drawing.Size(100, 23);
            this.buttonSetCalibration.TabIndex = 31;
            this.buttonSetCalibration.Text = "Set calibration";
            this.buttonSetCalibration.UseVisualStyleBackColor = true;
            this.buttonSetCalibration.Click += new System.EventHandler(this.buttonSetCalibration_Click);
            // 
            // radioButtonAmplitude
            // 
            this.radioButtonAmplitude.AutoSize = true;
            this.radioButtonAmplitude.Checked = true;
            this.radioButtonAmplitude.Location = new System.Drawing.Point(340, 12);
            this.radioButtonAmplitude.Name = "radioButtonAmplitude";
            this.radioButtonAmplitude.Size = new System.Drawing.Size(110, 17);
            this.radioButtonAmplitude.TabIndex = 32;
            this.radioButtonAmplitude.Text = "Amplitude";
            this.radioButtonAmplitude.UseVisualStyleBackColor = true;
            this.radioButtonAmplitude.CheckedChanged += new System.EventHandler(this.radioButtonPhysicalValue_CheckedChanged);
            // 
            // radioButtonVelocity
            // 
            this.radioButtonVelocity.AutoSize = true;
            this.radioButtonVelocity.Location = new System.Drawing.Point(340, 35);
            this.radioButtonVelocity.Name = "radioButtonVelocity";
            this.radioButtonVelocity.Size = new System.Drawing.Size(110, 17);
            this.radioButtonVelocity.TabIndex = 33;
            this.radioButtonVelocity.Text = "Velocity";
            this.radioButtonVelocity.UseVisualStyleBackColor = true;
            this.radioButtonVelocity.CheckedChanged += new System.EventHandler(this.radioButtonPhysicalValue_CheckedChanged);
            // 
            // radioButtonAcceleration
            // 
            this.radioButtonAcceleration.AutoSize = true;
            this.radioButtonAcceleration.Location = new System.Drawing.Point(340, 58);
            this.radioButtonAcceleration.Name = "radioButtonAcceleration";
            this.radioButtonAcceleration.Size = new System.Drawing.Size(110, 17);
            this.radioButtonAcceleration.TabIndex = 34;
            this.radioButtonAcceleration.Text = "Acceleration";
            this.radioButtonAcceleration.UseVisualStyleBackColor = true;
            this.radioButtonAcceleration.CheckedChanged += new System.EventHandler(this.radioButtonPhysicalValue_CheckedChanged);
            // 
            // labelItemsToIntegrate
            // 
            this.labelItemsToIntegrate.AutoSize = true;
            this.labelItemsToIntegrate.Location = new System.Drawing.Point(340, 100);
            this.labelItemsToIntegrate.Name = "labelItemsToIntegrate";
            this.labelItemsToIntegrate.Size = new System.Drawing.Size(90, 13);
            this.labelItemsToIntegrate.TabIndex = 35;
            this.labelItemsToIntegrate.Text = "Items to integrate";
            // 
            // checkBoxAutoItemsToIntegrate
            // 
            this.checkBoxAutoItemsToIntegrate.AutoSize = true;
            this.checkBoxAutoItemsToIntegrate.Checked = true;
            this.checkBoxAutoItemsToIntegrate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoItemsToIntegrate.Location = new System.Drawing.Point(340, 120);
            this.checkBoxAutoItemsToIntegrate.Name = "checkBoxAutoItemsToIntegrate";
            this.checkBoxAutoItemsToIntegrate.Size = new System.Drawing.Size(50, 17);
            this.checkBoxAutoItemsToIntegrate.TabIndex = 36;
            this.checkBoxAutoItemsToIntegrate.Text = "Auto";
            this.checkBoxAutoItemsToIntegrate.UseVisualStyleBackColor = true;
            // 
            // labelItemsX
            // 
            this.labelItemsX.AutoSize = true;
            this.labelItemsX.Location = new System.Drawing.Point(340, 149);
            this.labelItemsX.Name = "labelItemsX";
            this.labelItemsX.Size = new System.Drawing.Size(14, 13);
            this.labelItemsX.TabIndex = 37;
            this.labelItemsX.Text = "X";
            // 
            // textBoxItemsToIntegrateX
            // 
            this.textBoxItemsToIntegrateX.Location = new System.Drawing.Point(360, 146);
            this.textBoxItemsToIntegrateX.Name = "textBoxItemsToIntegrateX";
            this.textBoxItemsToIntegrateX.Size = new System.Drawing.Size(70, 20);
            this.textBoxItemsToIntegrateX.TabIndex = 38;
            this.textBoxItemsToIntegrateX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelItemsY
            // 
            this.labelItemsY.AutoSize = true;
            this.labelItemsY.Location = new System.Drawing.Point(340, 175);
            this.labelItemsY.Name = "labelItemsY";
            this.labelItemsY.Size = new System.Drawing.Size(14, 13);
            this.labelItemsY.TabIndex = 39;
            this.labelItemsY.Text = "Y";
            // 
            // textBoxItemsToIntegrateY
            // 
            this.textBoxItemsToIntegrateY.Location = new System.Drawing.Point(360, 172);
            this.textBoxItemsToIntegrateY.Name = "textBoxItemsToIntegrateY";
            this.textBoxItemsToIntegrateY.Size = new System.Drawing.Size(70, 20);
            this.textBoxItemsToIntegrateY.TabIndex = 40;
            this.textBoxItemsToIntegrateY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonIntegrate
            // 
            this.buttonIntegrate.Location = new System.Drawing.Point(340, 200);
            this.buttonIntegrate.Name = "buttonIntegrate";
            this.buttonIntegrate.Size = new System.Drawing.Size(75, 23);
            this.buttonIntegrate.TabIndex = 41;
            this.buttonIntegrate.Text = "Integrate";
            this.buttonIntegrate.UseVisualStyleBackColor = true;
            this.buttonIntegrate.Click += new System.EventHandler(this.buttonIntegrate_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(375, 290);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 42;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormJustifyFrequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 325);
            this.Controls.Add(this.labelAmplitude);
            this.Controls.Add(this.labelFrequenz);
            this.Controls.Add(this.labelPhase);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.textBoxAmplitudeX1);
            this.Controls.Add(this.textBoxFrequenzX1);
            this.Controls.Add(this.textBoxPhaseX1);
            this.Controls.Add(this.labelY1);
            this.Controls.Add(this.textBoxAmplitudeY1);
            this.Controls.Add(this.textBoxFrequenzY1);
            this.Controls.Add(this.textBoxPhaseY1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBoxAmplitudeX2);
            this.Controls.Add(this.textBoxFrequenzX2);
            this.Controls.Add(this.textBoxPhaseX2);
            this.Controls.Add(this.labelY2);
            this.Controls.Add(this.textBoxAmplitudeY2);
            this.Controls.Add(this.textBoxFrequenzY2);
            this.Controls.Add(this.textBoxPhaseY2);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBoxAmplitudeX3);
            this.Controls.Add(this.textBoxFrequenzX3);
            this.Controls.Add(this.textBoxPhaseX3);
            this.Controls.Add(this.labelY3);
            this.Controls.Add(this.textBoxAmplitudeY3);
            this.Controls.Add(this.textBoxFrequenzY3);
            this.Controls.Add(this.textBoxPhaseY3);
            this.Controls.Add(this.labelMFSetting);
            this.Controls.Add(this.trackBarMFSetting);
            this.Controls.Add(this.labelAccellerationSolution);
            this.Controls.Add(this.trackBarAccellerationSolution2);
            this.Controls.Add(this.buttonSetCalibration);
            this.Controls.Add(this.radioButtonAmplitude);
            this.Controls.Add(this.radioButtonVelocity);
            this.Controls.Add(this.radioButtonAcceleration);
            this.Controls.Add(this.labelItemsToIntegrate);
            this.Controls.Add(this.checkBoxAutoItemsToIntegrate);
            this.Controls.Add(this.labelItemsX);
            this.Controls.Add(this.textBoxItemsToIntegrateX);
            this.Controls.Add(this.labelItemsY);
            this.Controls.Add(this.textBoxItemsToIntegrateY);
            this.Controls.Add(this.buttonIntegrate);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormJustifyFrequence";
            this.Text = "Justify Shaking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormJustifyFrequence_FormClosed);
            this.Load += new System.EventHandler(this.FormJustifyFrequence_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMFSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAccellerationSolution2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelAmplitude;
        private Label labelFrequenz;
        private Label labelPhase;
        private Label labelX1;
        public TextBox textBoxAmplitudeX1;
        public TextBox textBoxFrequenzX1;
        public TextBox textBoxPhaseX1;
        private Label labelY1;
        public TextBox textBoxAmplitudeY1;
        public TextBox textBoxFrequenzY1;
        public TextBox textBoxPhaseY1;
        private Label labelX2;
        public TextBox textBoxAmplitudeX2;
        public TextBox textBoxFrequenzX2;
        public TextBox textBoxPhaseX2;
        private Label labelY2;
        public TextBox textBoxAmplitudeY2;
        public TextBox textBoxFrequenzY2;
        public TextBox textBoxPhaseY2;
        private Label labelX3;
        public TextBox textBoxAmplitudeX3;
        public TextBox textBoxFrequenzX3;
        public TextBox textBoxPhaseX3;
        private Label labelY3;
        public TextBox textBoxAmplitudeY3;
        public TextBox textBoxFrequenzY3;
        public TextBox textBoxPhaseY3;
        private Label labelMFSetting;
        public TrackBar trackBarMFSetting;
        private Label labelAccellerationSolution;
        public TrackBar trackBarAccellerationSolution2;
        private Button buttonSetCalibration;
        private RadioButton radioButtonAmplitude;
        private RadioButton radioButtonVelocity;
        private RadioButton radioButtonAcceleration;
        private Label labelItemsToIntegrate;
        public CheckBox checkBoxAutoItemsToIntegrate;
        private Label labelItemsX;
        public TextBox textBoxItemsToIntegrateX;
        private Label labelItemsY;
        public TextBox textBoxItemsToIntegrateY;
        private Button buttonIntegrate;
        private Button buttonClose;
    }
}
