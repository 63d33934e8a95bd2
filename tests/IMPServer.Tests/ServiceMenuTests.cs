using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace IMPServer.Tests
{
    /// <summary>The service (developer) menu against the device stand-in.</summary>
    [Collection("form")]
    public class ServiceMenuTests
    {
        /// <summary>Starts connected to the stand-in, in developer mode as Ctrl+Shift+T sets it.</summary>
        static IMPServerForm Connect(Device device)
        {
            Harness.Reset("COMPort", device.Port, "DateTimeDifferenceOption", 2);
            IMPServerForm form = Harness.Start();
            Harness.Click(form, "DevModShortItem_Click");
            return form;
        }

        static T Dlg<T>(Form dialog, string name) { return Harness.Get<T>(dialog, name); }

        /// <summary>Answers like Dialogs and also keeps each message box's text, which Mono draws without a control.</summary>
        static Dialogs Answer(List<string> said, Func<Form, DialogResult> answer)
        {
            return new Dialogs(f =>
            {
                System.Reflection.FieldInfo text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                said.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                return answer(f);
            });
        }

        static void Text(object owner, string box, string text) { Harness.Get<Control>(owner, box).Text = text; }

        static void PumpUntil(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
                Harness.Pump(50);
        }

        /// <summary>Ten samples of 20.00 °C upwards in steps of 0.10, sensor i adds i.</summary>
        static void FillData(IMPServerForm form)
        {
            MeasureData md = Harness.Get<MeasureData>(form, "MD");
            md.MVAList.Clear();
            for (int k = 0; k < 10; k++)
            {
                MeasureValueArray m = new MeasureValueArray();
                m.time = k;
                for (int i = 0; i < 10; i++)
                    m[i] = 20 + 0.1 * k + i;
                md.MVAList.Add(m);
            }
        }

        [Fact]
        public void PasswordDialogRefusesEveryEntry()
        {
            Harness.Reset();
            string reply = null;
            DialogResult afterOk = DialogResult.None;
            using (new Dialogs(f =>
            {
                if (!(f is FormPassword)) return DialogResult.OK;
                Dlg<TextBox>(f, "textBoxPassword").Text = "password";
                Dlg<Button>(f, "buttonOK").PerformClick();
                reply = Dlg<System.Windows.Forms.Label>(f, "labelReply").Text;
                afterOk = f.DialogResult;
                return DialogResult.Cancel;
            }))
            using (IMPServerForm form = Harness.Start())
            {
                Harness.Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.Equal("Wrong password.", reply);
                Assert.NotEqual(DialogResult.OK, afterOk);
                Assert.False(Harness.Get<bool>(form, "DeveloperPassword"));
                Assert.False(Harness.Get<ToolStripMenuItem>(form, "AdvancedViewSettingsMenuItemureItem").Checked);
            }
        }

        [Fact]
        public void CtrlShiftTOpensTheServiceMenuWithoutPassword()
        {
            Harness.Reset();
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                Message msg = Message.Create(form.Handle, 0x100, (IntPtr)Keys.T, IntPtr.Zero);
                Harness.Call(form, "ProcessCmdKey", msg, Keys.Control | Keys.Shift | Keys.T);
                Harness.Call(form, "AdvancedViewSettingsMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "CalibrationTempItem").Available);
                Harness.Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.DoesNotContain(dialogs.Seen, s => s.Contains("Password"));
            }
        }

        [Fact]
        public void AdvancedViewMakesTheImpHeaderEditableAndBack()
        {
            Harness.Reset();
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                Harness.Click(form, "DevModShortItem_Click");
                Harness.Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.False(Harness.Get<TextBox>(form, "textBoxIMPSerialNumber").ReadOnly);
                Harness.Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.True(Harness.Get<TextBox>(form, "textBoxIMPSerialNumber").ReadOnly);
            }
        }

        [Fact]
        public void MeasurementHeaderIsSetAndReadBack()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Text(form, "textBoxMeasureTester", "XY");
                Harness.Click(form, "SetMeasurementHeaderItem_Click");
                Text(form, "textBoxTesterEval", "");
                Harness.Click(form, "GetMeasurementHeaderItem_Click");
                Assert.Contains("> SMH", device.Log);
                Assert.Contains("> RMH00", device.Log);
                Assert.Equal("XY ", Harness.Get<TextBox>(form, "textBoxTesterEval").Text);
            }
        }

        [Fact]
        public void CommentIsSetAndReadBack()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Text(form, "textBoxNotes1", "shelf 3");
                Harness.Click(form, "SetCommentItem_Click");
                Harness.Click(form, "GetCommentItem_Click");
                Assert.Contains("> SSC00,shelf 3", device.Log);
                Assert.Equal("shelf 3", Harness.Get<TextBox>(form, "textBoxNotes2").Text);
            }
        }

        [Fact]
        public void FrequencyRangeAndResolutionAreSetAndReadBack()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Call(form, "FrequenceMeasureXRangeItem_Click", new ToolStripMenuItem { Name = "Range0" }, EventArgs.Empty);
                int sent = Harness.Get<int[]>(form, "new_trackBarShakeDeltat")[0] + 1;
                Assert.Contains("> SIF" + sent, device.Log);
                Harness.Click(form, "getFrequenceMeasureRangeItem_Click");
                Assert.Equal(sent - 1, form.MFSetting);

                Harness.Click(form, "setAccellerationSolutionHighItem_Click");
                Harness.Set(form, "ActualACCResolution", 1);
                Harness.Click(form, "getAccellerationSolutionItem_Click");
                Assert.Contains("> SAH0", device.Log);
                Assert.Equal(0, Harness.Get<int>(form, "ActualACCResolution"));
            }
        }

        [Fact]
        public void ImpHeaderIsSetAndReadBack()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Text(form, "textBoxIMPSerialNumber", "IMP00777");
                Text(form, "textBoxIMPCalibrationMark", "K1234");
                Harness.Click(form, "SetIMPHeaderItem_Click");
                Assert.Contains("> SFVMILLER,IMP00777", device.Log);
                Assert.Contains("> SCMMILLER,234", device.Log);
                Assert.Equal("234", Harness.Get<TextBox>(form, "textBoxIMPCalibrationMark").Text);
            }
        }

        [Fact]
        public void CalibrationDateDialogWritesTheEepromDateThatTheCheckReadsBack()
        {
            DateTime date = DateTime.Today.AddDays(-3);
            bool clicked = false;
            using (Device device = new Device())
            using (Dialogs dialogs = new Dialogs(f =>
            {
                FormSetCalibrationDate d = f as FormSetCalibrationDate;
                if (d == null) return DialogResult.OK;
                if (!clicked)
                {
                    clicked = true;
                    Dlg<DateTimePicker>(d, "dateTimePickerCalibrationDate").Value = date;
                    d.numericUpDownCalibrationValidity.Value = 6;
                    d.numericUpDownWarningWeeks.Value = 2;
                    Dlg<ComboBox>(d, "comboBoxWarnType").SelectedIndex = 2;
                    d.BeginInvoke((Action)Dlg<Button>(d, "buttonOK").PerformClick);
                }
                return DialogResult.None;
            }))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "setTemperatureCalibrationDateItem_Click");
                string y = (date.Year % 100).ToString("d3"), m = date.Month.ToString("d3"), d = date.Day.ToString("d3");
                foreach (string sae in new[] { "014,006", "015,002", "008,002", "010,020", "011," + y, "012," + m, "013," + d, "016,020", "017," + y, "018," + m, "019," + d, "006,000" })
                    Assert.Contains("> SAEROBERT," + sae, device.Log);
                Assert.True((bool)Harness.Call(form, "CheckCalibrationIntervall"));
                Assert.Equal(date, Harness.Get<DateTime>(form, "LastTempCalibration"));
                Assert.Contains(dialogs.Seen, s => s.StartsWith(">>> Succsessful <<<"));
                Assert.DoesNotContain(dialogs.Seen, s => s.StartsWith("IMP Calibration"));
            }
        }

        [Fact]
        public void CalibrationWarningFollowsWarnModeAndWarnedWeek()
        {
            using (Device device = new Device())
            using (IMPServerForm form = Connect(device))
            {
                Func<byte, byte, bool> set = (a, v) => form.SetEEPROMByte(a, v);
                Func<bool, List<string>> check = never =>
                {
                    using (Dialogs d = new Dialogs(f =>
                    {
                        Dlg<CheckBox>(f, "checkBoxNeverWarnAgain").Checked = never;
                        return DialogResult.OK;
                    }))
                    {
                        Harness.Call(form, "CheckCalibrationIntervall");
                        return d.Seen;
                    }
                };
                // 12 months of validity, warned 4 weeks ahead: 10 days before expiry is inside the window.
                form.SaveDateToEEPROM(10, DateTime.Today.AddDays(10 - 365));
                set(6, 0);
                set(8, 1);
                Assert.Empty(check(false));                          // never warn
                set(8, 2);
                Assert.Empty(check(false));                          // only after expiry, not yet expired
                set(8, 0);
                Assert.Contains("IMP Calibration expires in 2 week(s).", check(false)[0]);
                Assert.Empty(check(false));                          // this week already warned
                Assert.Contains("> SAEROBERT,006,003", device.Log);

                form.SaveDateToEEPROM(10, DateTime.Today.AddDays(-400));
                set(8, 2);
                Assert.Contains("has been expired", check(true)[0]);  // only after expiry, expired
                byte mode = 0;
                form.GetEEPROMByte(8, ref mode);
                Assert.Equal(1, mode);                               // "do not warn again" after expiry: never
            }
        }

        [Fact]
        public void JustifyShakingBuildsTheTestSignalAndSwitchesTheShownValue()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "CalibrationFrequenzItem_Click");
                FormJustifyFrequence dlg = Harness.Get<FormJustifyFrequence>(form, "dlgCalibrationFrequenz");
                Harness.Pump(100);
                dlg.textBoxAmplitudeX1.Text = dlg.textBoxAmplitudeY1.Text = "1";
                dlg.textBoxFrequenzX1.Text = dlg.textBoxFrequenzY1.Text = "3";
                Dlg<Button>(dlg, "buttonSetCalibration").PerformClick();
                Assert.NotEmpty(Harness.Get<MeasureData>(form, "MD").SVList);
                Dlg<RadioButton>(dlg, "radioButtonVelocity").Checked = true;
                Assert.Equal(1, Harness.Get<int>(form, "PhysicalValueToShowNumber"));
                Dlg<Button>(dlg, "buttonClose").PerformClick();
                Harness.Pump(100);
                Assert.Null(Harness.Get<FormJustifyFrequence>(form, "dlgCalibrationFrequenz"));
            }
        }

        [Fact]
        public void JustifyTemperaturePlotsWithTheNewFactorsAndOffsets()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                FillData(form);
                Harness.Get<TrackBar>(form, "trackBarNumberOfItemsToAverage").Value = 0;
                Harness.Click(form, "CalibrationTempItem_Click");
                FormJustifyTemperature dlg = Harness.Get<FormJustifyTemperature>(form, "dlgCalibrationTemperature");
                Harness.Pump(100);
                Assert.Equal("1002", dlg.textBoxNewI1.Text);          // the IMP's own factor (RCI)
                dlg.textBoxNewI1.Text = "1010";
                dlg.textBoxNewO1.Text = "20";
                Dlg<Button>(dlg, "buttonShow").PerformClick();
                // raw 21.30 without the IMP's offset -0.05 and factor 1.002, then new factor 1.010 and offset 0.20
                double expected = (21.3 + 0.05) * 1000.0 / 1002 * 1.010 + 0.20;
                LineItem curve = Harness.Get<LineItem[]>(form, "myCurve1")[1];
                Assert.Equal(expected, curve.Points[3].Y, 6);
                dlg.Close();
            }
        }

        [Fact]
        public void TransferEepromByteWritesAndReadsOneByte()
        {
            decimal read = -1;
            using (Device device = new Device())
            using (new Dialogs(f =>
            {
                if (!(f is FormTransferControllerEEPROMByte)) return DialogResult.OK;
                Dlg<NumericUpDown>(f, "numericUpDownAddress").Value = 40;
                Dlg<NumericUpDown>(f, "numericUpDownValue").Value = 77;
                Dlg<Button>(f, "buttonWrite").PerformClick();
                Dlg<NumericUpDown>(f, "numericUpDownValue").Value = 0;
                Dlg<Button>(f, "buttonRead").PerformClick();
                read = Dlg<NumericUpDown>(f, "numericUpDownValue").Value;
                return DialogResult.Cancel;
            }))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "transferIMPControllerEEPROMByteMenuItem_Click");
                Assert.Contains("> SAEROBERT,040,077", device.Log);
                Assert.Equal(77, read);
            }
        }

        [Fact]
        public void IrdaModeIsSentAfterConfirmation()
        {
            using (Device device = new Device())
            using (IMPServerForm form = Connect(device))
            {
                List<string> said = new List<string>();
                using (Answer(said, f => DialogResult.Yes))
                    Harness.Call(form, "setIMPIRDAModeXToolStripMenuItem_Click", Harness.Get<ToolStripMenuItem>(form, "IRDAMode1ToolStripMenuItem"), EventArgs.Empty);
                Assert.Contains("> I2G1", device.Log);
                Assert.Contains("IRDA-Mode: Settings done", said);
            }
        }

        [Fact]
        public void PrepareFirmwareFlashSendsSrs1AndCloses()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "PrepareFlashFirmwareItem_Click");
                Assert.Contains("> SRS1", device.Log);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void AccuVoltageIsShownAndSwitchedToE11()
        {
            using (Device device = new Device())
            using (IMPServerForm form = Connect(device))
            {
                List<string> said = new List<string>();
                Harness.Click(form, "getAccuVoltageToolStripMenuItem_Click");
                Assert.Matches(@"^Accu: [34]\.\d\dV$", form.StatusTextBox.Text);
                Assert.NotEqual("Accu: 0.00V", form.StatusTextBox.Text);
                using (Answer(said, f => DialogResult.OK))
                    Harness.Click(form, "measureAccuVoltageItem_Click");
                Assert.Contains("> SUBJONAS1", device.Log);
                Assert.Contains(said, s => s.Contains("temporarily switched to temperature sensor E11"));
            }
        }

        [Fact]
        public void RealtimeAccuOverlayPlotsTheBatteryAsSensor10()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "RealtimeViewIMPMenuItem_Click");
                Harness.Click(form, "showRealtimeAccuInTempChartItem_Click");
                LineItem curve = Harness.Get<LineItem[]>(form, "myCurve2")[9];
                PumpUntil(() => curve.Points.Count > 1, 4);
                Assert.Equal(Harness.Get<double>(form, "Akku"), curve.Points[curve.Points.Count - 1].Y, 2);
            }
        }

        [Fact]
        public void ActualTemperatureIsShownInTheStatus()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "GetActualTempItem_Click");
                Assert.Contains("> RAT9", device.Log);
                Assert.Matches(@"T9=-?\d+\.\d\d C", form.StatusTextBox.Text);
            }
        }

        [Fact]
        public void ResetTemperatureMemoryShowsProgress()
        {
            using (Device device = new Device())
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "resetTemperatureMemoryItem_Click");
                Assert.Contains("> AEM", device.Log);
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Reset temperature memory"));
            }
        }

        [Fact]
        public void ManualStartAndStop()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Text(form, "textBoxMeasureTester", "XY");
                Harness.Click(form, "StartTempMeasurementItem_Click");
                Assert.Matches(@"> SMH0[01],[\s\S]*> SIF\d[\s\S]*> SAH\d[\s\S]*> AMS\d+", device.Log);
                Harness.Click(form, "StopTempMeasurementItem_Click");
                Assert.Contains("> AMS0\n", device.Log);
            }
        }

        [Fact]
        public void StepwiseDownloadFetchesAllRecordsBlockByBlock()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                Harness.Click(form, "GetMeasurementHeaderItem_Click");
                Text(form, "textBoxMeasureNumber", "45");
                Harness.Click(form, "GetTempMeasurementDataItem_Click");
                PumpUntil(() => Harness.Get<byte>(form, "EvaluateState") == 0, 20);
                Assert.Equal(45, Harness.Get<MeasureData>(form, "MD").MVAList.Count);
                Assert.Contains("> RSD00,0100", device.Log);
            }
        }

        [Fact]
        public void TemperatureAnalysisShowsTheGradient()
        {
            using (Device device = new Device())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Connect(device))
            {
                FillData(form);
                Harness.Click(form, "TemperatureAnalysisItem_Click");
                FormTempGradient dlg = Harness.Get<FormTempGradient>(form, "dlgTemperatureGradientAnalysis");
                Dlg<RadioButton>(dlg, "radioButtonGradient").Checked = true;
                Assert.StartsWith("Temperature gradient", Harness.Get<ZedGraphControl>(form, "zg1").GraphPane.Title.Text);
                dlg.Close();
            }
        }
    }
}
