using System.Windows.Forms;

namespace IMPServer
{
    partial class FormOptions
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
            this.components = new System.ComponentModel.Container();
            this.toolTipOptions = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxPort = new System.Windows.Forms.GroupBox();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.labelAverage = new System.Windows.Forms.Label();
            this.NumericUpDownAverage = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTimeUnit = new System.Windows.Forms.GroupBox();
            this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
            this.radioButtonSeconds = new System.Windows.Forms.RadioButton();
            this.radioButtonMinutes = new System.Windows.Forms.RadioButton();
            this.radioButtonHours = new System.Windows.Forms.RadioButton();
            this.radioButtonRealTime = new System.Windows.Forms.RadioButton();
            this.checkBoxDateFormatlong = new System.Windows.Forms.CheckBox();
            this.checkBoxTimeFormatlong = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintProtocolwithDetails = new System.Windows.Forms.CheckBox();
            this.checkBoxNeverShowIMPInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.checkBoxMeasureOrderShakeFirst = new System.Windows.Forms.CheckBox();
            this.checkBoxShakeUnitRPM = new System.Windows.Forms.CheckBox();
            this.checkBoxTempUnitFahrenheit = new System.Windows.Forms.CheckBox();
            this.checkBoxShowHumidityTempSensor = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownAverage)).BeginInit();
            this.groupBoxTimeUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPort
            // 
            this.groupBoxPort.Controls.Add(this.cmbPortName);
            this.groupBoxPort.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPort.Name = "groupBoxPort";
            this.groupBoxPort.Size = new System.Drawing.Size(300, 52);
            this.groupBoxPort.TabIndex = 0;
            this.groupBoxPort.TabStop = false;
            this.groupBoxPort.Text = "IMP port";
            // 
            // cmbPortName
            // 
            this.cmbPortName.Location = new System.Drawing.Point(10, 20);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(280, 21);
            this.cmbPortName.TabIndex = 0;
            // 
            // labelAverage
            // 
            this.labelAverage.AutoSize = true;
            this.labelAverage.Location = new System.Drawing.Point(12, 78);
            this.labelAverage.Name = "labelAverage";
            this.labelAverage.Size = new System.Drawing.Size(120, 13);
            this.labelAverage.TabIndex = 1;
            this.labelAverage.Text = "Values to average";
            // 
            // NumericUpDownAverage
            // 
            this.NumericUpDownAverage.Location = new System.Drawing.Point(160, 76);
            this.NumericUpDownAverage.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.NumericUpDownAverage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownAverage.Name = "NumericUpDownAverage";
            this.NumericUpDownAverage.Size = new System.Drawing.Size(60, 20);
            this.NumericUpDownAverage.TabIndex = 2;
            this.NumericUpDownAverage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBoxTimeUnit
            // 
            this.groupBoxTimeUnit.Controls.Add(this.radioButtonAutomatic);
            this.groupBoxTimeUnit.Controls.Add(this.radioButtonSeconds);
            this.groupBoxTimeUnit.Controls.Add(this.radioButtonMinutes);
            this.groupBoxTimeUnit.Controls.Add(this.radioButtonHours);
            this.groupBoxTimeUnit.Controls.Add(this.radioButtonRealTime);
            this.groupBoxTimeUnit.Location = new System.Drawing.Point(12, 106);
            this.groupBoxTimeUnit.Name = "groupBoxTimeUnit";
            this.groupBoxTimeUnit.Size = new System.Drawing.Size(300, 72);
            this.groupBoxTimeUnit.TabIndex = 3;
            this.groupBoxTimeUnit.TabStop = false;
            this.groupBoxTimeUnit.Text = "Time unit";
            // 
            // radioButtonAutomatic
            // 
            this.radioButtonAutomatic.AutoSize = true;
            this.radioButtonAutomatic.Location = new System.Drawing.Point(10, 20);
            this.radioButtonAutomatic.Name = "radioButtonAutomatic";
            this.radioButtonAutomatic.Size = new System.Drawing.Size(85, 17);
            this.radioButtonAutomatic.TabIndex = 0;
            this.radioButtonAutomatic.Text = "Automatic";
            // 
            // radioButtonSeconds
            // 
            this.radioButtonSeconds.AutoSize = true;
            this.radioButtonSeconds.Location = new System.Drawing.Point(100, 20);
            this.radioButtonSeconds.Name = "radioButtonSeconds";
            this.radioButtonSeconds.Size = new System.Drawing.Size(85, 17);
            this.radioButtonSeconds.TabIndex = 1;
            this.radioButtonSeconds.Text = "Seconds";
            // 
            // radioButtonMinutes
            // 
            this.radioButtonMinutes.AutoSize = true;
            this.radioButtonMinutes.Location = new System.Drawing.Point(190, 20);
            this.radioButtonMinutes.Name = "radioButtonMinutes";
            this.radioButtonMinutes.Size = new System.Drawing.Size(85, 17);
            this.radioButtonMinutes.TabIndex = 2;
            this.radioButtonMinutes.Text = "Minutes";
            // 
            // radioButtonHours
            // 
            this.radioButtonHours.AutoSize = true;
            this.radioButtonHours.Location = new System.Drawing.Point(10, 45);
            this.radioButtonHours.Name = "radioButtonHours";
            this.radioButtonHours.Size = new System.Drawing.Size(85, 17);
            this.radioButtonHours.TabIndex = 3;
            this.radioButtonHours.Text = "Hours";
            // 
            // radioButtonRealTime
            // 
            this.radioButtonRealTime.AutoSize = true;
            this.radioButtonRealTime.Location = new System.Drawing.Point(100, 45);
            this.radioButtonRealTime.Name = "radioButtonRealTime";
            this.radioButtonRealTime.Size = new System.Drawing.Size(85, 17);
            this.radioButtonRealTime.TabIndex = 4;
            this.radioButtonRealTime.Text = "Real time";
            this.radioButtonAutomatic.Checked = true;
            // 
            // checkBoxDateFormatlong
            // 
            this.checkBoxDateFormatlong.AutoSize = true;
            this.checkBoxDateFormatlong.Location = new System.Drawing.Point(12, 188);
            this.checkBoxDateFormatlong.Name = "checkBoxDateFormatlong";
            this.checkBoxDateFormatlong.TabIndex = 4;
            this.checkBoxDateFormatlong.Text = "Long date format";
            // 
            // checkBoxTimeFormatlong
            // 
            this.checkBoxTimeFormatlong.AutoSize = true;
            this.checkBoxTimeFormatlong.Location = new System.Drawing.Point(12, 211);
            this.checkBoxTimeFormatlong.Name = "checkBoxTimeFormatlong";
            this.checkBoxTimeFormatlong.TabIndex = 5;
            this.checkBoxTimeFormatlong.Text = "Long time format";
            // 
            // checkBoxPrintProtocolwithDetails
            // 
            this.checkBoxPrintProtocolwithDetails.AutoSize = true;
            this.checkBoxPrintProtocolwithDetails.Location = new System.Drawing.Point(12, 234);
            this.checkBoxPrintProtocolwithDetails.Name = "checkBoxPrintProtocolwithDetails";
            this.checkBoxPrintProtocolwithDetails.TabIndex = 6;
            this.checkBoxPrintProtocolwithDetails.Text = "Print protocol with details";
            // 
            // checkBoxNeverShowIMPInfo
            // 
            this.checkBoxNeverShowIMPInfo.AutoSize = true;
            this.checkBoxNeverShowIMPInfo.Location = new System.Drawing.Point(12, 257);
            this.checkBoxNeverShowIMPInfo.Name = "checkBoxNeverShowIMPInfo";
            this.checkBoxNeverShowIMPInfo.TabIndex = 7;
            this.checkBoxNeverShowIMPInfo.Text = "Never show IMP info";
            // 
            // checkBoxMinimizeToTray
            // 
            this.checkBoxMinimizeToTray.AutoSize = true;
            this.checkBoxMinimizeToTray.Location = new System.Drawing.Point(12, 280);
            this.checkBoxMinimizeToTray.Name = "checkBoxMinimizeToTray";
            this.checkBoxMinimizeToTray.TabIndex = 8;
            this.checkBoxMinimizeToTray.Text = "Minimize to tray";
            // 
            // checkBoxMeasureOrderShakeFirst
            // 
            this.checkBoxMeasureOrderShakeFirst.AutoSize = true;
            this.checkBoxMeasureOrderShakeFirst.Location = new System.Drawing.Point(12, 303);
            this.checkBoxMeasureOrderShakeFirst.Name = "checkBoxMeasureOrderShakeFirst";
            this.checkBoxMeasureOrderShakeFirst.TabIndex = 9;
            this.checkBoxMeasureOrderShakeFirst.Text = "Measure shaking first";
            // 
            // checkBoxShakeUnitRPM
            // 
            this.checkBoxShakeUnitRPM.AutoSize = true;
            this.checkBoxShakeUnitRPM.Location = new System.Drawing.Point(12, 326);
            this.checkBoxShakeUnitRPM.Name = "checkBoxShakeUnitRPM";
            this.checkBoxShakeUnitRPM.TabIndex = 10;
            this.checkBoxShakeUnitRPM.Text = "Shaking frequency in rpm (else Hz)";
            // 
            // checkBoxTempUnitFahrenheit
            // 
            this.checkBoxTempUnitFahrenheit.AutoSize = true;
            this.checkBoxTempUnitFahrenheit.Location = new System.Drawing.Point(12, 349);
            this.checkBoxTempUnitFahrenheit.Name = "checkBoxTempUnitFahrenheit";
            this.checkBoxTempUnitFahrenheit.TabIndex = 11;
            this.checkBoxTempUnitFahrenheit.Text = "Temperature in °F (else °C)";
            // 
            // checkBoxShowHumidityTempSensor
            // 
            this.checkBoxShowHumidityTempSensor.AutoSize = true;
            this.checkBoxShowHumidityTempSensor.Location = new System.Drawing.Point(12, 372);
            this.checkBoxShowHumidityTempSensor.Name = "checkBoxShowHumidityTempSensor";
            this.checkBoxShowHumidityTempSensor.TabIndex = 12;
            this.checkBoxShowHumidityTempSensor.Text = "Show temperature of the humidity sensor";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(156, 400);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 435);
            this.Controls.Add(this.groupBoxPort);
            this.Controls.Add(this.labelAverage);
            this.Controls.Add(this.NumericUpDownAverage);
            this.Controls.Add(this.groupBoxTimeUnit);
            this.Controls.Add(this.checkBoxDateFormatlong);
            this.Controls.Add(this.checkBoxTimeFormatlong);
            this.Controls.Add(this.checkBoxPrintProtocolwithDetails);
            this.Controls.Add(this.checkBoxNeverShowIMPInfo);
            this.Controls.Add(this.checkBoxMinimizeToTray);
            this.Controls.Add(this.checkBoxMeasureOrderShakeFirst);
            this.Controls.Add(this.checkBoxShakeUnitRPM);
            this.Controls.Add(this.checkBoxTempUnitFahrenheit);
            this.Controls.Add(this.checkBoxShowHumidityTempSensor);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOptions_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormOptions_VisibleChanged);
            this.groupBoxPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownAverage)).EndInit();
            this.groupBoxTimeUnit.ResumeLayout(false);
            this.groupBoxTimeUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public ToolTip toolTipOptions;
        private GroupBox groupBoxPort;
        public ComboBox cmbPortName;
        private Label labelAverage;
        public NumericUpDown NumericUpDownAverage;
        private GroupBox groupBoxTimeUnit;
        private RadioButton radioButtonAutomatic;
        private RadioButton radioButtonSeconds;
        private RadioButton radioButtonMinutes;
        private RadioButton radioButtonHours;
        private RadioButton radioButtonRealTime;
        public CheckBox checkBoxDateFormatlong;
        public CheckBox checkBoxTimeFormatlong;
        public CheckBox checkBoxPrintProtocolwithDetails;
        public CheckBox checkBoxNeverShowIMPInfo;
        public CheckBox checkBoxMinimizeToTray;
        public CheckBox checkBoxMeasureOrderShakeFirst;
        public CheckBox checkBoxShakeUnitRPM;
        public CheckBox checkBoxTempUnitFahrenheit;
        public CheckBox checkBoxShowHumidityTempSensor;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
