using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Temperature justification: new factors (per mille) and offsets (1/100 °C) per sensor.
    /// Show raises SetCalibrationTempEvent, Save raises SaveAdjustedFileEvent; the main form
    /// reads textBoxNewI0..9 and textBoxNewO0..9.
    /// </summary>
    public partial class FormJustifyTemperature : Form
    {
        public event SetCalibrationTempMessageHandler SetCalibrationTempEvent;
        public event SaveAdjustedFileMessageHandler SaveAdjustedFileEvent;

        public FormJustifyTemperature()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the IMP's current factors and offsets (TempFaktor/TempOffset, from RCI/RCB).
        /// Shown with Show(this), so Owner is the main form.
        /// </summary>
        private void FormJustifyTemperature_Load(object sender, EventArgs e)
        {
            IMPServerForm f = (IMPServerForm)Owner;
            TextBox[] newI = { textBoxNewI0, textBoxNewI1, textBoxNewI2, textBoxNewI3, textBoxNewI4, textBoxNewI5, textBoxNewI6, textBoxNewI7, textBoxNewI8, textBoxNewI9 };
            TextBox[] newO = { textBoxNewO0, textBoxNewO1, textBoxNewO2, textBoxNewO3, textBoxNewO4, textBoxNewO5, textBoxNewO6, textBoxNewO7, textBoxNewO8, textBoxNewO9 };
            for (int i = 0; i < newI.Length; i++)
            {
                newI[i].Text = f.TempFaktor[i];
                newO[i].Text = f.TempOffset[i];
            }
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (SetCalibrationTempEvent != null)
                SetCalibrationTempEvent();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (SaveAdjustedFileEvent != null)
                SaveAdjustedFileEvent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
