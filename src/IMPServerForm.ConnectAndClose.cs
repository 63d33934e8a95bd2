using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IMPServer
{
    public partial class IMPServerForm : Form
    {
        #region connect / disconnect
        /// <summary>
        /// Opens the IMP's port and reads what the form shows of the device: header, clock (with
        /// the automatic drift check), acceleration offsets, resolution and range, then checks the
        /// calibration interval. A port that opens but gets no answer counts as not connected.
        /// </summary>
        private void InitializeIMP(string port)
        {
            if (!Com.OpenPort(port))
            {
                this.Text = "Selnovik Measurement Plate - Server: NOT connected";
                return;
            }
            if (Com.SendMessage(ReportIMPBootstrapVersion) != Com.MessageReceiveOK)
            {
                Com.ClosePort();
                DisconnectIMP();
                StatusTextBox.Text = "No IMP answers on " + port;
                return;
            }
            Com.IsIMPPresent = true;
            dlgOptions.cmbPortName.Text = port;
            COMPortMenuItem.Checked = true;
            IMPMainmenuItem.Enabled = true;
            buttonLoadMeasureData.Enabled = true;
            this.Text = ("Selnovik Measurement Plate - Server: " + CutTo(dlgOptions.cmbPortName.Text, ":"));
            // DisconnectIMP hides the info group: a reconnect shows it again as the option says.
            ShowIMPInfoItem.Checked = !dlgOptions.checkBoxNeverShowIMPInfo.Checked;
            OrganizeControls(Config_Eval_Mode);

            GetIMPHeaderMainmenuItem_Click(null, null);
            IsRRCwithMenu = false;
            Com.SendMessage(ReadRealtimeClock);
            Com.SendMessage(ReportAccelerationOffsetLow);
            Com.SendMessage(ReportAccelerationOffsetHigh);
            getAccellerationSolution();
            GetFrequenceMeasureRange();
            CheckCalibrationIntervall();
        }

        /// <summary>
        /// Leaves the form as it is without a device, after the port has been closed.
        /// </summary>
        public void DisconnectIMP()
        {
            COMPortMenuItem.Checked = false;
            IMPMainmenuItem.Enabled = false;
            this.Text = "Selnovik Measurement Plate - Server: NOT connected";
            buttonLoadMeasureData.Enabled = false;
            // After closing the port the form falls back to evaluate mode and the info group
            // is unchecked.
            EvaluateIMPMenuItem_Click(null, null);
            ShowIMPInfoItem.Checked = false;
        }
        #endregion

        private void InitializeAccelerationCtrl1()
        {
            AccelerationCtrl1.BackColor = tabPage6.BackColor;
            AccelerationCtrl1.ForeColor = Color.SteelBlue;
        }

        /// <summary>
        /// Copies the values and subkeys of another version's settings key into this version's key.
        /// </summary>
        private void CopyRegKey(RegistryKey source, RegistryKey target)
        {
            foreach (string name in source.GetValueNames())
                target.SetValue(name, source.GetValue(name), source.GetValueKind(name));
            foreach (string name in source.GetSubKeyNames())
                using (RegistryKey from = source.OpenSubKey(name), to = target.CreateSubKey(name))
                    CopyRegKey(from, to);
        }

        #region exit and tray
        private void ExitFileMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stores the settings that Load reads back at the next start.
        /// </summary>
        private void IMPServerForm_Closing(object sender, FormClosingEventArgs e)
        {
            notifyIconSystemTray.Visible = false;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegString);
            Point position = WindowState == FormWindowState.Normal ? Location : RestoreBounds.Location;
            key.SetValue("WindowPosX", position.X);
            key.SetValue("WindowPosY", position.Y);
            int delay;
            if (int.TryParse(textBoxStartDelay.Text, out delay))
                key.SetValue("StartDelay", delay);
            if (int.TryParse(textBoxStartButtonDelay.Text, out delay))
                key.SetValue("StartButtonDelay", delay);
            if (Com.IsIMPPresent)
                key.SetValue("COMPort", CutTo(dlgOptions.cmbPortName.Text, ":"));
            else if (dlgOptions.cmbPortName.Text == "No IMP connected")
                key.DeleteValue("COMPort", false);
            key.SetValue("OptionTimeUnit", dlgOptions.TimeUnit);
            key.SetValue("OptionAverageNumber", (int)dlgOptions.NumericUpDownAverage.Value);
            key.SetValue("ShowHumidityTempSensor", dlgOptions.checkBoxShowHumidityTempSensor.Checked.ToString());
            key.Close();
        }

        /// <summary>
        /// With the option "minimize to tray" a minimized window leaves the task bar for the tray icon.
        /// </summary>
        private void IMPServerForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && dlgOptions.checkBoxMinimizeToTray.Checked)
            {
                notifyIconSystemTray.Icon = notifyIconSystemTray.Icon ?? Icon;
                notifyIconSystemTray.Visible = true;
                Hide();
            }
        }

        private void notifyIconSystemTray_DoubleClick(object sender, EventArgs e)
        {
            toolStripMenuItemTrayRestore_Click(sender, e);
        }

        private void toolStripMenuItemTrayRestore_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            notifyIconSystemTray.Visible = false;
        }

        private void toolStripMenuItemTrayClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
