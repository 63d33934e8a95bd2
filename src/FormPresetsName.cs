using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Edits a preset's name; OK lets the caller store textBoxName as the new name.
    /// </summary>
    public partial class FormPresetsName : Form
    {
        public FormPresetsName()
        {
            InitializeComponent();
        }
    }
}
