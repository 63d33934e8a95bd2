using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Data-loss warning before a measurement starts: OK starts it, Cancel stops the start.
    /// </summary>
    public partial class FormWarnMeasureData : Form
    {
        public FormWarnMeasureData()
        {
            InitializeComponent();
        }
    }
}
