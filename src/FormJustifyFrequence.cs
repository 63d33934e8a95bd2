using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Shake justification: builds a test signal from up to three sine components per axis
    /// (SetCalibrationFrequenzEvent), chooses the shown value (SetPhysicalValueToShowEvent),
    /// sets the items to integrate (SetItemsToIntegrateEvent) and reports its closing
    /// (CloseFormCalibrationFrequenzEvent). The main form reads and writes the public controls.
    /// </summary>
    public partial class FormJustifyFrequence : Form
    {
        public event SetCalibrationFrequenzMessageHandler SetCalibrationFrequenzEvent;
        public event SetPhysicalValueToShowMessageHandler SetPhysicalValueToShowEvent;
        public event SetItemsToIntegrateMessageHandler SetItemsToIntegrateEvent;
        public event CloseFormCalibrationFrequenzMessageHandler CloseFormCalibrationFrequenzEvent;

        public FormJustifyFrequence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the main form's settings. Shown with Show(this), so Owner is the main form.
        /// </summary>
        private void FormJustifyFrequence_Load(object sender, EventArgs e)
        {
            IMPServerForm f = (IMPServerForm)Owner;
            trackBarMFSetting.Value = f.MFSetting;
            trackBarAccellerationSolution2.Value = f.MD.ACCResolution;
            textBoxItemsToIntegrateX.Text = f.dlgCalibrationFrequenztextBoxItemsToIntegrateXFirstStartText;
            textBoxItemsToIntegrateY.Text = f.dlgCalibrationFrequenztextBoxItemsToIntegrateYFirstStartText;
        }

        private void buttonSetCalibration_Click(object sender, EventArgs e)
        {
            if (SetCalibrationFrequenzEvent != null)
                SetCalibrationFrequenzEvent();
        }

        /// <summary>
        /// 0: amplitude, 1: velocity, 2: acceleration (PhysicalValueToShowNumber in DoCalculateShake)
        /// </summary>
        private void radioButtonPhysicalValue_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            if (!radioButton.Checked || SetPhysicalValueToShowEvent == null)
                return;
            if (radioButton == radioButtonVelocity)
                SetPhysicalValueToShowEvent(1);
            else if (radioButton == radioButtonAcceleration)
                SetPhysicalValueToShowEvent(2);
            else
                SetPhysicalValueToShowEvent(0);
        }

        /// <summary>
        /// Auto passes 0, 0: DoCalculateShake then integrates over half the detected period.
        /// </summary>
        private void buttonIntegrate_Click(object sender, EventArgs e)
        {
            if (SetItemsToIntegrateEvent == null)
                return;
            if (checkBoxAutoItemsToIntegrate.Checked)
                SetItemsToIntegrateEvent(0, 0);
            else
                SetItemsToIntegrateEvent(Convert.ToInt32(textBoxItemsToIntegrateX.Text), Convert.ToInt32(textBoxItemsToIntegrateY.Text));
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormJustifyFrequence_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseFormCalibrationFrequenzEvent != null)
                CloseFormCalibrationFrequenzEvent();
        }
    }
}
