using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Calibration interval warning; the caller sets label2 and reads checkBoxNeverWarnAgain.
    /// </summary>
    public partial class FormWarnCalibrationIntervall : Form
    {
        public FormWarnCalibrationIntervall()
        {
            InitializeComponent();
        }
    }
}
