using System.Windows.Forms;

namespace IMPServer
{
    partial class FormSetCalibrationDate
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
            this.labelDate = new System.Windows.Forms.Label();
            this.dateTimePickerCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.labelValidity = new System.Windows.Forms.Label();
            this.numericUpDownCalibrationValidity = new System.Windows.Forms.NumericUpDown();
            this.labelWarningWeeks = new System.Windows.Forms.Label();
            this.numericUpDownWarningWeeks = new System.Windows.Forms.NumericUpDown();
            this.labelWarnType = new System.Windows.Forms.Label();
            this.comboBoxWarnType = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalibrationValidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarningWeeks)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(12, 15);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(87, 13);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "Calibration date";
            // 
            // dateTimePickerCalibrationDate
            // 
            this.dateTimePickerCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerCalibrationDate.Location = new System.Drawing.Point(170, 12);
            this.dateTimePickerCalibrationDate.Name = "dateTimePickerCalibrationDate";
            this.dateTimePickerCalibrationDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerCalibrationDate.TabIndex = 1;
            // 
            // labelValidity
            // 
            this.labelValidity.AutoSize = true;
            this.labelValidity.Location = new System.Drawing.Point(12, 43);
            this.labelValidity.Name = "labelValidity";
            this.labelValidity.Size = new System.Drawing.Size(130, 13);
            this.labelValidity.TabIndex = 2;
            this.labelValidity.Text = "Validity (months)";
            // 
            // numericUpDownCalibrationValidity
            // 
            this.numericUpDownCalibrationValidity.Location = new System.Drawing.Point(170, 40);
            this.numericUpDownCalibrationValidity.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownCalibrationValidity.Name = "numericUpDownCalibrationValidity";
            this.numericUpDownCalibrationValidity.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCalibrationValidity.TabIndex = 3;
            this.numericUpDownCalibrationValidity.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // labelWarningWeeks
            // 
            this.labelWarningWeeks.AutoSize = true;
            this.labelWarningWeeks.Location = new System.Drawing.Point(12, 71);
            this.labelWarningWeeks.Name = "labelWarningWeeks";
            this.labelWarningWeeks.Size = new System.Drawing.Size(150, 13);
            this.labelWarningWeeks.TabIndex = 4;
            this.labelWarningWeeks.Text = "Warn weeks before expiry";
            // 
            // numericUpDownWarningWeeks
            // 
            this.numericUpDownWarningWeeks.Location = new System.Drawing.Point(170, 68);
            this.numericUpDownWarningWeeks.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownWarningWeeks.Name = "numericUpDownWarningWeeks";
            this.numericUpDownWarningWeeks.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWarningWeeks.TabIndex = 5;
            this.numericUpDownWarningWeeks.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // labelWarnType
            // 
            this.labelWarnType.AutoSize = true;
            this.labelWarnType.Location = new System.Drawing.Point(12, 99);
            this.labelWarnType.Name = "labelWarnType";
            this.labelWarnType.Size = new System.Drawing.Size(60, 13);
            this.labelWarnType.TabIndex = 6;
            this.labelWarnType.Text = "Warn mode";
            // 
            // comboBoxWarnType
            // 
            this.comboBoxWarnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarnType.Items.AddRange(new object[] {
            "Warn before expiry",
            "Never warn",
            "Warn after expiry only"});
            this.comboBoxWarnType.Location = new System.Drawing.Point(170, 96);
            this.comboBoxWarnType.Name = "comboBoxWarnType";
            this.comboBoxWarnType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxWarnType.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(164, 135);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 135);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetCalibrationDate
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 170);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.dateTimePickerCalibrationDate);
            this.Controls.Add(this.labelValidity);
            this.Controls.Add(this.numericUpDownCalibrationValidity);
            this.Controls.Add(this.labelWarningWeeks);
            this.Controls.Add(this.numericUpDownWarningWeeks);
            this.Controls.Add(this.labelWarnType);
            this.Controls.Add(this.comboBoxWarnType);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetCalibrationDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Calibration Date";
            this.Load += new System.EventHandler(this.FormSetCalibrationDate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalibrationValidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarningWeeks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelDate;
        private DateTimePicker dateTimePickerCalibrationDate;
        private Label labelValidity;
        public NumericUpDown numericUpDownCalibrationValidity;
        private Label labelWarningWeeks;
        public NumericUpDown numericUpDownWarningWeeks;
        private Label labelWarnType;
        private ComboBox comboBoxWarnType;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
