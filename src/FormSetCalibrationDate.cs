using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Sets the temperature or shake calibration date, validity, warning weeks and warn mode;
    /// OK writes them through the owner's SetCalibrationDate.
    /// </summary>
    public partial class FormSetCalibrationDate : Form
    {
        /// <summary>
        /// true: temperature calibration, false: shake calibration
        /// </summary>
        public bool Temp_Shake;

        public FormSetCalibrationDate()
        {
            InitializeComponent();
            comboBoxWarnType.SelectedIndex = (int)CalibrationWarnType_.ON;
        }

        private void FormSetCalibrationDate_Load(object sender, EventArgs e)
        {
            Text = Temp_Shake ? "Set Temperature Calibration Date" : "Set Shake Calibration Date";
        }

        /// <summary>
        /// Shown with ShowDialog(this), so Owner is the main form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            ((IMPServerForm)Owner).SetCalibrationDate(dateTimePickerCalibrationDate.Value.Date,
                (CalibrationWarnType_)comboBoxWarnType.SelectedIndex, Temp_Shake);
            DialogResult = DialogResult.OK;
        }
    }
}
