/*
 * Turns the chosen radio button into an Analysis value and raises ShowGradientTempEvent with it;
 * the close button only closes the form.
 */
using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Temperature analysis selector: choosing an analysis raises ShowGradientTempEvent with it.
    /// </summary>
    public partial class FormTempGradient : Form
    {
        public event ShowGradientTempMessageHandler ShowGradientTempEvent;

        public FormTempGradient()
        {
            InitializeComponent();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            // Skipping an unchecked sender means only the newly chosen button raises the event,
            // and the null check avoids invoking an event with no subscribers.
            if (!radioButton.Checked || ShowGradientTempEvent == null)
                return;
            // Any other radio button falls through to Analysis.Original.
            if (radioButton == radioButtonGradient)
                ShowGradientTempEvent(Analysis.Gradient_1);
            else if (radioButton == radioButtonDeviation)
                ShowGradientTempEvent(Analysis.Deviation);
            else
                ShowGradientTempEvent(Analysis.Original);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
