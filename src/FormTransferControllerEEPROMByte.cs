using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Reads or writes one IMP controller EEPROM byte through the owner's GetEEPROMByte/SetEEPROMByte.
    /// Shown with ShowDialog(this), so Owner is the main form.
    /// </summary>
    public partial class FormTransferControllerEEPROMByte : Form
    {
        public FormTransferControllerEEPROMByte()
        {
            InitializeComponent();
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            byte data = 0;
            if (((IMPServerForm)Owner).GetEEPROMByte((byte)numericUpDownAddress.Value, ref data))
                numericUpDownValue.Value = data;
            else
                MessageBox.Show("Read failed", "EEPROM Byte", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            if (!((IMPServerForm)Owner).SetEEPROMByte((byte)numericUpDownAddress.Value, (byte)numericUpDownValue.Value))
                MessageBox.Show("Write failed", "EEPROM Byte", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
