using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Shown while the IMP resets its temperature memory. The IMP reports no end, so the bar runs
    /// for a fixed time (timer1: 100 steps of 100 ms) and the dialog then closes itself.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }

        private void FormProgress_Load(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.PerformStep();
            if (progressBar1.Value >= progressBar1.Maximum)
            {
                timer1.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }
    }
}
