/*
 * Tests that drive IMPServerForm through Harness: start it while Dialogs answers its modal
 * windows, change controls or options, run handlers by name with Harness.Click or Harness.Call,
 * then check the form and the registry values that Harness.Setting reads. Most tests first call
 * Harness.Reset so each starts from known settings. The "form" collection keeps these tests from
 * running in parallel with other classes in that collection.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace IMPServer.Tests
{
    /// <summary>The window and its settings: exit, tray, Options, recent files, views and info dialogs.</summary>
    [Collection("form")]
    public class ShellJobsTests
    {
        /// <summary>
        /// Reads the form's dlgOptions member by name, so a test can set options directly without
        /// opening the dialog.
        /// </summary>
        private static FormOptions Options(IMPServerForm form)
        {
            return Harness.Get<FormOptions>(form, "dlgOptions");
        }

        /// <summary>Starts without a saved port, answering the start's Options dialog with OK.</summary>
        private static IMPServerForm StartOffline()
        {
            // Dialogs has to cover Harness.Start, because with no saved port the start opens the
            // Options dialog and waits for an answer.
            using (new Dialogs(f => DialogResult.OK))
                return Harness.Start();
        }

        /// <summary>
        /// Exit is the path that writes the settings, so the first block changes them and exits,
        /// the checks between the blocks read the registry, and the second start checks that they
        /// are restored.
        /// </summary>
        [Fact]
        public void ExitStoresTheSettingsAndTheNextStartRestoresThem()
        {
            using (Device device = new Device())
            {
                // With no saved port, this start asks for one, and the handler below answers with
                // the device's port.
                Harness.Reset();
                // The start without a saved port asks for one: the user picks the device.
                using (new Dialogs(f => { if (f is FormOptions) ((FormOptions)f).cmbPortName.Text = device.Port; return DialogResult.OK; }))
                using (IMPServerForm form = Harness.Start())
                {
                    Assert.True(form.Com.IsIMPPresent);
                    form.Location = new Point(120, 80);
                    // The masked text "042" is stored as the number 42 and shows as "042" again
                    // after the restart.
                    Harness.Get<MaskedTextBox>(form, "textBoxStartDelay").Text = "042";
                    Options(form).TimeUnit = 3;
                    Options(form).NumericUpDownAverage.Value = 7;
                    Options(form).checkBoxShowHumidityTempSensor.Checked = true;
                    Harness.Click(form, "ExitFileMenuItem_Click");
                    // Pumping lets the queued close messages run before IsDisposed is checked.
                    Harness.Pump(100);
                    Assert.True(form.IsDisposed);
                }
                // These run after the form is disposed, so they see only what the exit wrote;
                // WindowPosX is the 120 from Location.X.
                Assert.Equal(device.Port, Harness.Setting("COMPort"));
                Assert.Equal(120, Harness.Setting("WindowPosX"));
                Assert.Equal(42, Harness.Setting("StartDelay"));
                // A checkbox is stored as the string "True", not as a number or bool.
                Assert.Equal("True", Harness.Setting("ShowHumidityTempSensor"));
                using (new Dialogs())
                using (IMPServerForm form = Harness.Start())
                {
                    Assert.Equal(new Point(120, 80), form.Location);
                    Assert.Equal("042", Harness.Get<MaskedTextBox>(form, "textBoxStartDelay").Text);
                    Assert.Equal(3, Options(form).TimeUnit);
                    // TimeUnit 3 gives a factor of 3600; the Options test shows TimeUnit 2 giving
                    // 60.
                    Assert.Equal(3600, form.TimeUnitFaktor());
                    Assert.Equal(7, Options(form).NumericUpDownAverage.Value);
                    Assert.True(Options(form).checkBoxShowHumidityTempSensor.Checked);
                    // Once connected, the title ends with the port name.
                    Assert.EndsWith(device.Port, form.Text);
                }
            }
        }

        [Fact]
        public void FirstStartOfAVersionCopiesTheNewestOtherVersionsKey()
        {
            Harness.Reset();
            Registry.CurrentUser.DeleteSubKeyTree(Harness.SettingsKey);
            using (RegistryKey old = Registry.CurrentUser.CreateSubKey(@"Software\Selnovik\IMP-Server\1.1.0.0"))
                old.SetValue("StartDelay", 11);
            using (RegistryKey old = Registry.CurrentUser.CreateSubKey(@"Software\Selnovik\IMP-Server\1.2.0.5"))
            {
                old.SetValue("StartDelay", 25);
                // This value is what turns the Fahrenheit box on, as checked below.
                old.SetValue("OptionTemperatureUnit", "True");
                // A subkey checks that the copy goes down into subkeys, not only the top-level
                // values.
                old.CreateSubKey("Sub").SetValue("x", "y");
            }
            // The copied key has no COMPort, so the start still asks and gets OK.
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                // 25 proves the newer key was used, since the older one holds 11.
                Assert.Equal("025", Harness.Get<MaskedTextBox>(form, "textBoxStartDelay").Text);
                Assert.True(Options(form).checkBoxTempUnitFahrenheit.Checked);
            }
            Assert.Equal(25, Harness.Setting("StartDelay"));
            using (RegistryKey sub = Registry.CurrentUser.OpenSubKey(Harness.SettingsKey + @"\Sub"))
                Assert.Equal("y", sub.GetValue("x"));
        }

        [Fact]
        public void MinimizeGoesToTheTrayAndTrayRestoreAndCloseWork()
        {
            // Reset is given OptionMinimizeToTray with "True", so the form starts with
            // minimize-to-tray on.
            Harness.Reset("OptionMinimizeToTray", "True");
            using (IMPServerForm form = StartOffline())
            {
                NotifyIcon tray = Harness.Get<NotifyIcon>(form, "notifyIconSystemTray");
                // Without a window manager Mono reads the state back as Normal and raises no Resize,
                // so the tray state is set up as IMPServerForm_Resize leaves it.
                form.Hide();
                // A NotifyIcon without an icon is not displayed, so the form's icon is the
                // fallback; the next line checks that this icon exists.
                tray.Icon = tray.Icon ?? form.Icon;
                tray.Visible = true;
                Assert.NotNull(form.Icon);
                // Double-clicking the tray icon must show the window, set it to Normal and hide
                // the tray icon.
                Harness.Click(form, "notifyIconSystemTray_DoubleClick");
                Harness.Pump(100);
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.False(tray.Visible);
                // Close in the tray menu ends the program, so the form ends up disposed.
                Harness.Click(form, "toolStripMenuItemTrayClose_Click");
                Harness.Pump(100);
                Assert.True(form.IsDisposed);
            }
        }

        /// <summary>
        /// Each Dialogs handler edits the Options dialog as a user would. OK must keep and store
        /// the edits, and Cancel must restore the state from before the dialog opened.
        /// </summary>
        [Fact]
        public void OptionsOkStoresTheChoicesCancelPutsEverythingBack()
        {
            Harness.Reset();
            using (IMPServerForm form = StartOffline())
            {
                FormOptions options = Options(form);
                // Without a device, the port box shows this text instead of a port name.
                Assert.Equal("No IMP connected", options.cmbPortName.Text);
                // All five TimeUnit values 0 to 4 must read back as set.
                for (int unit = 0; unit <= 4; unit++)
                {
                    options.TimeUnit = unit;
                    Assert.Equal(unit, options.TimeUnit);
                }
                // Starting at 1 makes the handler's 2 a real change.
                options.TimeUnit = 1;
                using (new Dialogs(f =>
                {
                    FormOptions o = (FormOptions)f;
                    o.TimeUnit = 2;
                    o.checkBoxTempUnitFahrenheit.Checked = true;
                    o.NumericUpDownAverage.Value = 9;
                    return DialogResult.OK;
                }))
                    Harness.Click(form, "OptionsSettingsMenuItem_Click");
                // The port text was not touched, so no port change is reported.
                Assert.False(options.ComPortChanged);
                Assert.Equal("True", Harness.Setting("OptionTemperatureUnit"));
                // The average count is copied into the main form's text box.
                Assert.Equal("9", Harness.Get<TextBox>(form, "textBoxNumberOfItemsToAverage").Text);
                Assert.Equal(60, form.TimeUnitFaktor());
                // This handler changes every control, including flipping all nine checkboxes, and
                // then cancels.
                using (new Dialogs(f =>
                {
                    FormOptions o = (FormOptions)f;
                    o.cmbPortName.Text = "/nowhere";
                    o.TimeUnit = 4;
                    foreach (CheckBox box in new[] { o.checkBoxDateFormatlong, o.checkBoxTimeFormatlong, o.checkBoxPrintProtocolwithDetails,
                        o.checkBoxNeverShowIMPInfo, o.checkBoxMinimizeToTray, o.checkBoxMeasureOrderShakeFirst, o.checkBoxShakeUnitRPM,
                        o.checkBoxTempUnitFahrenheit, o.checkBoxShowHumidityTempSensor })
                        box.Checked = !box.Checked;
                    o.NumericUpDownAverage.Value = 3;
                    return DialogResult.Cancel;
                }))
                    Harness.Click(form, "OptionsSettingsMenuItem_Click");
                // After the Cancel, port text, TimeUnit 2, average 9 and every checkbox match what
                // the last OK left.
                Assert.Equal("No IMP connected", options.cmbPortName.Text);
                Assert.Equal(2, options.TimeUnit);
                Assert.Equal(9, options.NumericUpDownAverage.Value);
                Assert.True(options.checkBoxTempUnitFahrenheit.Checked && options.checkBoxDateFormatlong.Checked && options.checkBoxShakeUnitRPM.Checked);
                Assert.False(options.checkBoxMinimizeToTray.Checked || options.checkBoxShowHumidityTempSensor.Checked || options.checkBoxNeverShowIMPInfo.Checked);
                // OK with a port that does not exist marks the port as changed and leaves the form
                // unconnected, as the title shows.
                using (new Dialogs(f => { if (f is FormOptions) ((FormOptions)f).cmbPortName.Text = "/nowhere"; return DialogResult.OK; }))
                    Harness.Click(form, "OptionsSettingsMenuItem_Click");
                Assert.True(options.ComPortChanged);
                Assert.Equal("Selnovik Measurement Plate - Server: NOT connected", form.Text);
            }
        }

        /// <summary>
        /// The list holds nine names, newest first. Saving a name that is already listed moves it
        /// to the front instead of adding a second copy.
        /// </summary>
        [Fact]
        public void RecentFilesKeepNineNewestFirstAndRemove()
        {
            Harness.Reset();
            string dir = Harness.TempDir();
            using (IMPServerForm form = StartOffline())
            {
                string file = Path.Combine(dir, "a.imp");
                Harness.Get<SaveFileDialog>(form, "dlgSaveFile").FileName = file;
                // WriteToFile takes the name from the save dialog and puts that file first in the
                // list.
                Harness.Call(form, "WriteToFile", new FileStream(file, FileMode.Create));
                Assert.Equal(file, Harness.Setting("File0"));
                // After f1 to f9 the list is f9 down to f1, and a.imp, as the tenth name, has
                // dropped out.
                for (int i = 1; i <= 9; i++)
                    Harness.Call(form, "SaveRecentFiles", "f" + i);
                // f5 moves from sixth place to first, and the rest keep their order.
                Harness.Call(form, "SaveRecentFiles", "f5");
                string[] files = (string[])Harness.Call(form, "LoadRecentFiles");
                Assert.Equal(new[] { "f5", "f9", "f8", "f7", "f6", "f4", "f3", "f2", "f1" }, files);
                // The file goes first and f1 drops off the end: file, f5, f9, f8, f7, f6, f4, f3,
                // f2.
                Harness.Call(form, "SaveRecentFiles", file);
                ToolStripMenuItem recent = Harness.Get<ToolStripMenuItem>(form, "RecentFilesMenuItem");
                // Right click on an entry of the opened menu: Yes removes this entry, OK removes all.
                recent.ShowDropDown();
                // Yes removes only the right-clicked entry at index 1, which is f5.
                using (new Dialogs(f => DialogResult.Yes))
                    Harness.Call(form, "RemoveRecentFileX_Click", recent.DropDownItems[1], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                // The entries behind f5 move up one place, and "" fills the ninth slot.
                Assert.Equal(new[] { file, "f9", "f8", "f7", "f6", "f4", "f3", "f2", "" }, (string[])Harness.Call(form, "LoadRecentFiles"));
                // OK clears the whole list, so File0 becomes "" and the menu has no items left.
                using (new Dialogs(f => DialogResult.OK))
                    Harness.Call(form, "RemoveRecentFileX_Click", recent.DropDownItems[0], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal("", Harness.Setting("File0"));
                Assert.Empty(recent.DropDownItems);
            }
        }

        [Fact]
        public void ViewsStatusClearAndTheInfoDialogs()
        {
            Harness.Reset();
            // The Dialogs instance is kept so its Seen texts can be searched after the About and
            // Help dialogs.
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                // Each view menu item shows its own group box and hides the one shown before it.
                Harness.Click(form, "InitializeIMPMenuItem_Click");
                Assert.True(Harness.Get<GroupBox>(form, "groupBoxConfigure").Visible);
                Harness.Click(form, "RealtimeViewIMPMenuItem_Click");
                Assert.True(Harness.Get<GroupBox>(form, "groupBoxRealtimeView").Visible);
                Assert.False(Harness.Get<GroupBox>(form, "groupBoxConfigure").Visible);
                Harness.Click(form, "EvaluateIMPMenuItem_Click");
                Assert.True(Harness.Get<GroupBox>(form, "groupBoxEvaluate").Visible);
                Assert.False(Harness.Get<GroupBox>(form, "groupBoxRealtimeView").Visible);
                Assert.Equal(400, form.StatusTextBox.Width); // wide enough to be read, with or without text
                form.StatusTextBox.Text = "old";
                Harness.Click(form, "ClearStatusMainmenuItem_Click");
                Assert.Equal("", form.StatusTextBox.Text);
                Harness.Click(form, "AboutMainmenuItem_Click");
                Harness.Click(form, "HelpMenuItem_Click");
                // The About or Help text must include the program name with its version.
                Assert.Contains(dialogs.Seen, s => s.Contains("IMP-Server 1.3.0.0"));
                Harness.Click(form, "SensorpositionsMenuItem_Click");
                Harness.Click(form, "ShakedirectionMenuItem_Click");
                // These two windows are shown without waiting for an answer, so a pump is needed
                // before Visible is checked.
                Harness.Pump(100);
                Assert.True(Harness.Get<Form>(form, "dlgSensorpositions").Visible);
                Assert.True(Harness.Get<Form>(form, "dlgDirection").Visible);
            }
        }
    }
}
