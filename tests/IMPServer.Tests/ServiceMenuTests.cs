/*
 * Drives the service menu's handlers by reflection against the device and checks both the requests
 * in the device's log, lines that start with "> ", and what the form and its dialogs show. Run
 * wraps Harness.Connected: the body runs after DevModShortItem_Click, and the answer records every
 * dialog's title and text in said before it gives its result. The body gets the same list, so it
 * can check or clear the messages. FillData gives tests ten samples of known values in place of a
 * download.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace IMPServer.Tests
{
    /// <summary>The service (developer) menu against the device stand-in.</summary>
    [Collection("form")]
    public class ServiceMenuTests
    {
        /// <summary>Body runs connected, in developer mode; dialogs get answer (default OK), said records them.</summary>
        static void Run(Action<IMPServerForm, Device, List<string>> body, Func<Form, DialogResult> answer = null)
        {
            // One list for the whole run, captured by both the body and the answer lambda.
            List<string> said = new List<string>();
            Harness.Connected((device, form, dialogs) =>
            {
                // Every body runs after this click.
                Click(form, "DevModShortItem_Click");
                body(form, device, said);
            }, f => { said.Add(Said(f)); return answer == null ? DialogResult.OK : answer(f); });
        }

        static string Said(Form f)
        {
            // msgbox_text is looked up on the dialog's own type; other forms lack it and fall back
            // to the text of their controls.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f.Text + ": " + (text == null ? Dialogs.AllText(f) : text.GetValue(f));   // Mono draws a message box's text
        }

        static void Click(object owner, string handler) { Harness.Click(owner, handler); }
        static T Get<T>(object owner, string name) { return Harness.Get<T>(owner, name); }
        static void Text(object owner, string box, string text) { Get<Control>(owner, box).Text = text; }
        static void Press(Form dialog, string button) { Get<Button>(dialog, button).PerformClick(); }
        /// <summary>
        /// Pumps in 50 ms steps until done is true or s seconds pass; it does not fail on timeout,
        /// so the caller's asserts report it.
        /// </summary>
        static void PumpUntil(Func<bool> done, int s) { for (DateTime end = DateTime.Now.AddSeconds(s); !done() && DateTime.Now < end; Harness.Pump(50)) { } }

        /// <summary>Ten samples: sensor i reads 20 + i + 0.1 k at sample k.</summary>
        static void FillData(IMPServerForm form)
        {
            // Sensor 3 at sample 5 reads 20 + 0.5 + 3 = 23.5; time is the sample number, and the
            // samples are added after any already in the list.
            for (int k = 0; k < 10; k++)
            {
                MeasureValueArray m = new MeasureValueArray { time = k };
                for (int i = 0; i < 10; i++)
                    m[i] = 20 + 0.1 * k + i;
                form.MD.MVAList.Add(m);
            }
        }

        [Fact]
        public void PasswordIsRefused()
        {
            // No device here: the password question comes without a connection.
            Harness.Reset();
            string reply = null;
            DialogResult afterOk = DialogResult.None;
            using (new Dialogs(f =>
            {
                if (!(f is FormPassword)) return DialogResult.OK;
                // Other dialogs get OK; the password dialog is filled in and its OK pressed before
                // the answer is given, so reply and afterOk show what OK did.
                Text(f, "textBoxPassword", "password");
                Press(f, "buttonOK");
                reply = Get<Control>(f, "labelReply").Text;
                afterOk = f.DialogResult;
                return DialogResult.Cancel;
            }))
            using (IMPServerForm form = Harness.Start())
            {
                Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.Equal("Wrong password.", reply);
                Assert.NotEqual(DialogResult.OK, afterOk);
                // After the refusal the advanced view stays off.
                Assert.False(Get<ToolStripMenuItem>(form, "AdvancedViewSettingsMenuItem").Checked);
            }
        }

        [Fact]
        public void CtrlShiftTOpensServiceMenu()
        {
            Harness.Reset();
            using (Dialogs dialogs = new Dialogs())
            using (IMPServerForm form = Harness.Start())
            {
                // 0x100 is WM_KEYDOWN, the message ProcessCmdKey receives with the key data.
                Message msg = Message.Create(form.Handle, 0x100, (IntPtr)Keys.T, IntPtr.Zero);
                Harness.Call(form, "ProcessCmdKey", msg, Keys.Control | Keys.Shift | Keys.T);
                // Opening the menu sets which items show, so the service item is checked for
                // Available after it.
                Harness.Call(form, "AdvancedViewSettingsMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.True(Get<ToolStripMenuItem>(form, "CalibrationTempItem").Available);
                // After the key, the advanced view opens without the password question.
                Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.DoesNotContain(dialogs.Seen, s => s.Contains("Password"));
            }
        }

        [Fact]
        public void AdvancedView()
        {
            Run((form, imp, said) =>
            {
                Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                // Advanced view makes the serial editable, and a second click locks it again.
                Assert.False(Get<TextBox>(form, "textBoxIMPSerialNumber").ReadOnly);
                Click(form, "AdvancedViewSettingsMainmenuItem_Click");
                Assert.True(Get<TextBox>(form, "textBoxIMPSerialNumber").ReadOnly);
            });
        }

        [Fact]
        public void MeasurementHeaderAndComment()
        {
            Run((form, imp, said) =>
            {
                Text(form, "textBoxMeasureTester", "XY");
                Text(form, "textBoxNotes1", "shelf 3");
                // Written and then read back, so the evaluation boxes show what the device stored.
                Click(form, "SetMeasurementHeaderItem_Click");
                Click(form, "SetCommentItem_Click");
                Click(form, "GetMeasurementHeaderItem_Click");
                Click(form, "GetCommentItem_Click");
                Assert.Contains("> RMH00", imp.Log);
                // The tester comes back with a trailing space.
                Assert.Equal("XY ", Get<TextBox>(form, "textBoxTesterEval").Text);
                Assert.Equal("shelf 3", Get<TextBox>(form, "textBoxNotes2").Text);
            });
        }

        [Fact]
        public void FrequencyRangeAndResolution()
        {
            Run((form, imp, said) =>
            {
                // The handler chooses the range from its sender's name, so a bare item named
                // Range0 stands for the first entry.
                Harness.Call(form, "FrequenceMeasureXRangeItem_Click", new ToolStripMenuItem { Name = "Range0" }, EventArgs.Empty);
                // The request carries the first entry of the array plus one, and reading the range
                // back gives the array's value.
                int sent = Get<int[]>(form, "trackBarShakeDeltatArray")[0] + 1;
                Assert.Contains("> SIF" + sent, imp.Log);
                Click(form, "getFrequenceMeasureRangeItem_Click");
                Assert.Equal(sent - 1, form.MFSetting);
                Click(form, "setAccellerationSolutionHighItem_Click");
                // Setting 1 before the read means the 0 seen afterwards came from the device.
                Harness.Set(form, "ActualACCResolution", 1);
                Click(form, "getAccellerationSolutionItem_Click");
                Assert.Contains("> SAH0", imp.Log);
                Assert.Equal(0, Get<int>(form, "ActualACCResolution"));
            });
        }

        [Fact]
        public void ImpHeader()
        {
            Run((form, imp, said) =>
            {
                Text(form, "textBoxIMPSerialNumber", "IMP00777");
                Text(form, "textBoxIMPCalibrationMark", "K1234");
                Click(form, "SetIMPHeaderItem_Click");
                Assert.Contains("> SFVMILLER,IMP00777", imp.Log);
                // After the header write the calibration box shows 234, not the K1234 typed.
                Assert.Equal("234", Get<TextBox>(form, "textBoxIMPCalibrationMark").Text);
            });
        }

        [Fact]
        public void CalibrationDateDialogWritesEepromDate()
        {
            DateTime date = DateTime.Today.AddDays(-3);
            bool clicked = false;
            Run((form, imp, said) =>
            {
                Click(form, "setTemperatureCalibrationDateItem_Click");
                // The year is taken modulo 100, a two-digit value.
                int y = date.Year % 100, m = date.Month, d = date.Day;
                // Pairs of address and value the dialog's OK must write, each sent as three
                // digits.
                int[] sae = { 14, 6, 15, 2, 8, 2, 10, 20, 11, y, 12, m, 13, d, 16, 20, 17, y, 18, m, 19, d, 6, 0 };
                for (int i = 0; i < sae.Length; i += 2)
                    Assert.Contains(string.Format("> SAEROBERT,{0:d3},{1:d3}\n", sae[i], sae[i + 1]), imp.Log);
                Assert.Contains(">>> Succsessful <<<: Set Temperature Calibration", said);
                // The new date is in force, and the check of the interval passes.
                Assert.True((bool)Harness.Call(form, "CheckCalibrationIntervall"));
                Assert.Equal(date, Get<DateTime>(form, "LastTempCalibration"));
            }, f =>
            {
                FormSetCalibrationDate dlg = f as FormSetCalibrationDate;
                // Later ticks leave the calibration dialog open with None while the posted OK
                // runs; other dialogs get OK.
                if (dlg == null || clicked) return dlg == null ? DialogResult.OK : DialogResult.None;
                clicked = true;
                Get<DateTimePicker>(dlg, "dateTimePickerCalibrationDate").Value = date;
                dlg.numericUpDownCalibrationValidity.Value = 6;
                dlg.numericUpDownWarningWeeks.Value = 2;
                Get<ComboBox>(dlg, "comboBoxWarnType").SelectedIndex = 2;
                dlg.BeginInvoke((Action)(() => Press(dlg, "buttonOK")));   // OK's message boxes need the tick free
                return DialogResult.None;
            });
        }

        [Fact]
        public void CalibrationWarningBranches()
        {
            bool never = false;
            Run((form, imp, said) =>
            {
                Func<int, int> warnings = mode =>
                {
                    // Byte 8 picks the warning mode; said is cleared, so the count is the number
                    // of dialogs this one check opened.
                    form.SetEEPROMByte(8, (byte)mode);
                    said.Clear();
                    Harness.Call(form, "CheckCalibrationIntervall");
                    return said.Count;
                };
                // valid 12 months, warned 4 weeks ahead: 10 days before expiry is week 3 of the window
                form.SaveDateToEEPROM(10, DateTime.Today.AddDays(10 - 365));
                // Byte 6 is cleared before the checks, as the test sets it up.
                form.SetEEPROMByte(6, 0);
                Assert.Equal(0, warnings(1));                       // never
                Assert.Equal(0, warnings(2));                       // only after expiry, not expired
                Assert.Equal(1, warnings(0));
                Assert.Contains("IMP Calibration expires in 2 week(s).", said[0]);
                Assert.Equal(0, warnings(0));                       // week 3 already warned
                // From here the answer ticks the dialog's "never warn again" box, read when each
                // dialog opens.
                never = true;
                form.SaveDateToEEPROM(10, DateTime.Today.AddDays(-400));
                Assert.Equal(1, warnings(2));                       // only after expiry, expired
                Assert.Contains("has been expired", said[0]);
                byte now = 0;
                form.GetEEPROMByte(8, ref now);
                Assert.Equal(1, now);                               // "do not warn again" after expiry: never
            }, f =>
            {
                // Set on each dialog before it closes; only the warning dialog is expected to have
                // the box.
                Get<CheckBox>(f, "checkBoxNeverWarnAgain").Checked = never;
                return DialogResult.OK;
            });
        }

        [Fact]
        public void JustifyShaking()
        {
            Run((form, imp, said) =>
            {
                Click(form, "CalibrationFrequenzItem_Click");
                FormJustifyFrequence dlg = Get<FormJustifyFrequence>(form, "dlgCalibrationFrequenz");
                // The pump lets the dialog show and fill itself before the test types into it.
                Harness.Pump(100);
                dlg.textBoxFrequenzX1.Text = dlg.textBoxFrequenzY1.Text = "3";
                Press(dlg, "buttonSetCalibration");
                // Setting the calibration stores shake values in the measurement.
                Assert.NotEmpty(form.MD.SVList);
                Get<RadioButton>(dlg, "radioButtonVelocity").Checked = true;
                // Choosing velocity switches the form to its second physical value, number 1.
                Assert.Equal(1, Get<int>(form, "PhysicalValueToShowNumber"));
                Press(dlg, "buttonClose");
                Harness.Pump(100);
                // After the close the form has cleared its reference to the dialog.
                Assert.Null(Get<FormJustifyFrequence>(form, "dlgCalibrationFrequenz"));
            });
        }

        [Fact]
        public void JustifyTemperaturePlotsNewFactorsAndOffsets()
        {
            Run((form, imp, said) =>
            {
                FillData(form);
                // At 0 no values are averaged, so the curve shows each sample.
                Get<TrackBar>(form, "trackBarNumberOfItemsToAverage").Value = 0;
                Click(form, "CalibrationTempItem_Click");
                FormJustifyTemperature dlg = Get<FormJustifyTemperature>(form, "dlgCalibrationTemperature");
                Harness.Pump(100);
                // The dialog starts with the factor read from the device.
                Assert.Equal("1002", dlg.textBoxNewI1.Text);          // the IMP's own factor (RCI)
                dlg.textBoxNewI1.Text = "1010";
                // The offset is typed in hundredths: 20 means 0.20.
                dlg.textBoxNewO1.Text = "20";
                Press(dlg, "buttonShow");
                // 21.30 less the IMP's offset -0.05 and factor 1.002, then the new factor 1.010 and offset 0.20
                double expected = (21.3 + 0.05) * 1000.0 / 1002 * 1.010 + 0.20;
                // Curve 1 is sensor 1; at sample 3 FillData gives 20 + 0.3 + 1 = 21.30.
                Assert.Equal(expected, Get<LineItem[]>(form, "myCurve1")[1].Points[3].Y, 6);
                dlg.Close();
            });
        }

        [Fact]
        public void TransferEepromByte()
        {
            decimal read = -1;
            Run((form, imp, said) =>
            {
                Click(form, "transferIMPControllerEEPROMByteMenuItem_Click");
                // The logged write holds address 40 and value 77 as three digits each.
                Assert.Contains("> SAEROBERT,040,077", imp.Log);
                Assert.Equal(77, read);
            }, f =>
            {
                Get<NumericUpDown>(f, "numericUpDownAddress").Value = 40;
                Get<NumericUpDown>(f, "numericUpDownValue").Value = 77;
                Press(f, "buttonWrite");
                // Clearing the value before the read means the 77 seen afterwards came from the
                // device.
                Get<NumericUpDown>(f, "numericUpDownValue").Value = 0;
                Press(f, "buttonRead");
                read = Get<NumericUpDown>(f, "numericUpDownValue").Value;
                return DialogResult.Cancel;
            });
        }

        [Fact]
        public void IrdaMode()
        {
            Run((form, imp, said) =>
            {
                // The handler takes the mode from its sender, the first mode's menu item; the
                // dialogs are answered Yes.
                Harness.Call(form, "setIMPIRDAModeXToolStripMenuItem_Click", Get<object>(form, "IRDAMode1ToolStripMenuItem"), EventArgs.Empty);
                Assert.Contains("> I2G1", imp.Log);
                Assert.Contains("IRDA-Mode: Settings done", said);
            }, f => DialogResult.Yes);
        }

        [Fact]
        public void PrepareFirmwareFlashCloses()
        {
            Run((form, imp, said) =>
            {
                Click(form, "PrepareFlashFirmwareItem_Click");
                Assert.Contains("> SRS1", imp.Log);
                // Once it asks the device to prepare for flashing, the form disposes itself.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void AccuVoltage()
        {
            Run((form, imp, said) =>
            {
                Click(form, "getAccuVoltageToolStripMenuItem_Click");
                Assert.Matches(@"^Accu: 4\.1\dV$", form.StatusTextBox.Text);   // the stand-in's 4.09..4.15 V
                Click(form, "measureAccuVoltageItem_Click");
                Assert.Contains("> SUBJONAS1", imp.Log);
                // Measuring the voltage reports a switch to sensor E11.
                Assert.Contains(said, s => s.Contains("switched to temperature sensor E11"));
            });
        }

        [Fact]
        public void RealtimeAccuOverlay()
        {
            Run((form, imp, said) =>
            {
                Click(form, "RealtimeViewIMPMenuItem_Click");
                Click(form, "showRealtimeAccuInTempChartItem_Click");
                LineItem curve = Get<LineItem[]>(form, "myCurve2")[9];
                // Waits up to four seconds for realtime points to arrive on curve 9.
                PumpUntil(() => curve.Points.Count > 1, 4);
                Assert.InRange(curve.Points[curve.Points.Count - 1].Y, 4.09, 4.15);   // volts, not °C
            });
        }

        [Fact]
        public void ActualTemperature()
        {
            Run((form, imp, said) =>
            {
                Click(form, "GetActualTempItem_Click");
                Assert.Contains("> RAT9", imp.Log);
                Assert.Matches(@"T9=-?\d+\.\d\d C", form.StatusTextBox.Text);
            });
        }

        [Fact]
        public void ResetTemperatureMemory()
        {
            Run((form, imp, said) =>
            {
                Click(form, "resetTemperatureMemoryItem_Click");
                Assert.Contains("> AEM", imp.Log);
                Assert.Contains(said, s => s.StartsWith("Reset temperature memory"));
            });
        }

        [Fact]
        public void ManualStartAndStop()
        {
            Run((form, imp, said) =>
            {
                Text(form, "textBoxMeasureTester", "XY");
                Click(form, "StartTempMeasurementItem_Click");
                // The start sends the header with the tester, then the range, the resolution and
                // the start, in that order.
                Assert.Matches(@"> SMH00,XY [\s\S]*> SIF\d[\s\S]*> SAH\d[\s\S]*> AMS\d\d\d\n", imp.Log);
                Click(form, "StopTempMeasurementItem_Click");
                Assert.Contains("> AMS0\n", imp.Log);
            });
        }

        [Fact]
        public void StepwiseDownloadByTimer()
        {
            Run((form, imp, said) =>
            {
                Click(form, "GetMeasurementHeaderItem_Click");
                // The empty number makes the download refuse to start and report it in the status
                // box.
                Text(form, "textBoxMeasureNumber", ""); // as a header that could not be read leaves it
                Click(form, "GetTempMeasurementDataItem_Click");
                Assert.Equal("invalid number of measure points", Get<ToolStripTextBox>(form, "StatusTextBox").Text);
                Text(form, "textBoxMeasureNumber", "45");
                Click(form, "GetTempMeasurementDataItem_Click");
                // The download runs step by step on a timer; EvaluateState back at 0 means it has
                // ended.
                PumpUntil(() => Get<byte>(form, "EvaluateState") == 0, 20);
                Assert.Equal(45, form.MD.MVAList.Count);
                Assert.Contains("> RSD00,0100", imp.Log);

                // The IMP is gone: the transfer stops at the first failed step; the failed write and the step each report it once.
                imp.Dispose();
                said.Clear();
                // With the device gone, the three-second pump gives the transfer time to fail and
                // report.
                Click(form, "GetShakeDataMenuItem_Click");
                Harness.Pump(3000);
                // Exactly these two messages, in this order, so each is shown once and no later
                // step ran.
                Assert.Equal(new[] { "common transfer error: IMP is not present", "common receive error: IMP is not present" }, said);
                Assert.Equal(0, Get<byte>(form, "EvaluateState"));
            });
        }

        [Fact]
        public void TemperatureAnalysis()
        {
            Run((form, imp, said) =>
            {
                FillData(form);
                Click(form, "TemperatureAnalysisItem_Click");
                FormTempGradient dlg = Get<FormTempGradient>(form, "dlgTemperatureGradientAnalysis");
                // Choosing the gradient redraws the main chart with the gradient title.
                Get<RadioButton>(dlg, "radioButtonGradient").Checked = true;
                Assert.StartsWith("Temperature gradient", Get<ZedGraphControl>(form, "zg1").GraphPane.Title.Text);
                dlg.Close();
            });
        }
    }
}
