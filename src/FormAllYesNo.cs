using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Asks how to remove a recent file: OK removes all recent files, Yes only this one, Cancel nothing.
    /// </summary>
    public partial class FormAllYesNo : Form
    {
        public FormAllYesNo()
        {
            InitializeComponent();
        }
    }
}
