using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Formular to configure chart-axis limits in IMP2Text.
    /// Use mouse double-click on the axis in the graphic
    /// </summary>
    public partial class FormAxesOptions : Form
    {
        /// <summary>
        /// limit minimum absolute time switch true or false
        /// </summary>
        public bool ShowAbsoluteTime
        {
            // Only one of the two minimum editors is visible: the date picker when true, the
            // numeric field when false.
            set { dateTimePicker_min.Visible = value; numericUpDown_min.Visible = !value; }
        }
    }
}
