/*
 * Opens the measurement that MeasurementFile saved once per class and checks the work done on it
 * without a device: saving and reopening, the ways of opening a file, CSV export, the analysis
 * modes, cropping, printing, the summary, smoothing and the chart tools. Each test gets a fresh
 * registry from Reset and its own Dialogs watcher, and reassigns answer to choose how later
 * dialogs close. Private handlers and fields are reached by name through the Harness reflection
 * helpers. The handlers are called directly, so each call has finished its work when it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using static IMPServer.Tests.Harness;

namespace IMPServer.Tests
{
    // The stand-in's measurement (type 8: temperature and shake), loaded once and saved as .imp.
    public sealed class MeasurementFile
    {
        /// <summary>
        /// A new temp folder for each fixture instance; xUnit builds the fixture once for the
        /// class, so every test reads this same file, and a test that edits a file edits a copy.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(TempDir(), "m.imp");

        /// <summary>
        /// Every dialog is answered OK so the load runs through its confirmations; the form is then
        /// disposed, and only the saved file is left for the tests.
        /// </summary>
        public MeasurementFile()
        {
            using (Device device = new Device())
            {
                // These are the settings Harness.Connected uses, so Start finds the device on its
                // saved port.
                Reset("COMPort", device.Port, "DateTimeDifferenceOption", 2);
                using (new Dialogs(f => DialogResult.OK))
                using (IMPServerForm form = Start())
                {
                    // WriteToFile runs as soon as this click returns, so it saves whatever the
                    // load handler has put in the form by then.
                    Click(form, "buttonLoadMeasureData_Click");
                    Call(form, "WriteToFile", new FileStream(Path, FileMode.Create));
                }
            }
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another; they share the registry key and
    /// Application.OpenForms, which ServiceMenuTests also uses.
    /// </summary>
    [Collection("form")]
    public class OfflineJobsTests : IClassFixture<MeasurementFile>, IDisposable
    {
        private readonly string file;
        private readonly Dialogs dialogs;
        /// <summary>
        /// Read at each watcher tick, so a test that reassigns it changes the reply for every
        /// dialog that opens after that.
        /// </summary>
        private Func<Form, DialogResult> answer = f => DialogResult.OK;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from reset settings and
        /// a watcher of its own, which Dispose stops.
        /// </summary>
        public OfflineJobsTests(MeasurementFile data)
        {
            file = data.Path;
            Reset();
            // The lambda reads the field on each call; passing answer itself would fix the
            // delegate held at construction, and later reassignments would have no effect.
            dialogs = new Dialogs(f => answer(f));
        }

        public void Dispose() => dialogs.Dispose();

        /// <summary>
        /// Starts without a file, then calls OpenFile directly; the short pump lets the UI work
        /// queued by the load run before the test asserts.
        /// </summary>
        private static IMPServerForm Open(string path)
        {
            IMPServerForm form = Start();
            Call(form, "OpenFile", path);
            Pump(100);
            return form;
        }

        // Presses a file dialog's own Save/Open button, as its user does.
        private static DialogResult Accept(Form f)
        {
            (f.AcceptButton as Button)?.PerformClick();
            // Dialogs with no accept button, such as message boxes, simply close with OK.
            return DialogResult.OK;
        }

        /// <summary>
        /// MD is read with Get, which tries a field first and falls back to a property of that
        /// name.
        /// </summary>
        private static List<MeasureValueArray> Values(IMPServerForm form) => Get<MeasureData>(form, "MD").MVAList;
        private static ZedGraphControl Chart(IMPServerForm form, string name = "zg1") => Get<ZedGraphControl>(form, name);
        private static string Text(IMPServerForm form, string name) => Get<Control>(form, name).Text;

        [Fact]
        public void SavedFileOpensAgainWithItsChecksumAndTheVersionGate()
        {
            // A copy in its own folder, so the patches below leave the shared file unchanged.
            string copy = Path.Combine(TempDir(), "copy.imp");
            answer = Accept;
            using (IMPServerForm form = Open(file))
            {
                Assert.Equal(100, Values(form).Count);
                Assert.Equal("IMP00042", Text(form, "textBoxIMPSerialNumber"));
                // Accept presses the dialog's own Save button, so the name set here is the one the
                // form writes to.
                Get<SaveFileDialog>(form, "dlgSaveFile").FileName = copy;
                Click(form, "SaveFileMenuItem_Click");
                // The same bytes as the fixture's file: saving what was opened writes the file
                // exactly as before.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                Assert.DoesNotContain(dialogs.Seen, s => s.StartsWith("Data corrupt"));
            }
            // A changed value breaks the checksum; a newer version asks first, Cancel keeps the old data.
            Patch(copy, "IMP00042", "IMP00043");
            using (IMPServerForm form = Open(copy))
            {
                // Only the serial changed and the stored checksum did not, yet the later check on
                // the serial shows the data still loaded after this warning.
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Data corrupt"));
                Patch(copy, "1.3.0.0", "1.9.0.0");
                // Cancel at the newer-version question must leave the data of the earlier load,
                // which still has the patched serial.
                answer = f => DialogResult.Cancel;
                Call(form, "OpenFile", copy);
                Assert.Equal("IMP00043", Text(form, "textBoxIMPSerialNumber"));
                answer = f => DialogResult.OK;
                Call(form, "OpenFile", copy);
                // With OK the file loads, and the question has quoted the program's version and
                // the file's version.
                Assert.Contains(dialogs.Seen, s => s.Contains("This version: 1.3.0.0") && s.Contains("File version: 1.9.0.0"));
                Assert.Contains(copy, form.Text);
            }
        }

        [Fact]
        public void OpensByCommandLineMenuRecentListAndDrop()
        {
            // Starting at the temp root lets the check after the menu open see the setting change
            // to the file's own folder.
            Reset("PathIMP", Path.GetTempPath()); // the test runner has no entry assembly
            answer = Accept;
            // The path is given as Program.Main gives a command-line file.
            using (IMPServerForm form = Start(file))
                Assert.Equal(100, Values(form).Count);
            using (IMPServerForm form = Start())
            {
                Get<OpenFileDialog>(form, "dlgOpenFile").FileName = file;
                Click(form, "OpenFileMenuItem_Click");
                Assert.Equal(100, Values(form).Count);
                // Opening through the menu stores the folder of the opened file.
                Assert.Equal(Path.GetDirectoryName(file), Setting("PathIMP"));
                // Clearing the list makes the next load visible by the count coming back to 100.
                Values(form).Clear();
                ToolStripMenuItem recent = Get<ToolStripMenuItem>(form, "RecentFilesMenuItem");
                recent.ShowDropDown(); // opening the menu builds its entries
                // Both opens before this used the same file, so the first recent entry points at
                // it.
                recent.DropDownItems[0].PerformClick();
                Assert.Equal(100, Values(form).Count);
                Assert.DoesNotContain(dialogs.Seen, s => s.Contains("could not"));

                Values(form).Clear();
                // drag is passed to both DragEnter and DragDrop, so the drop sees the effect
                // DragEnter set; DragOver gets a fresh copy.
                DragEventArgs drag = Drag(file), other = Drag("a.csv");
                Call(form, "IMPServerForm_DragEnter", form, drag);
                Assert.Equal(DragDropEffects.Copy, drag.Effect);
                Call(form, "IMPServerForm_DragOver", form, Drag(file));
                Call(form, "IMPServerForm_DragDrop", form, drag);
                Assert.Equal(100, Values(form).Count);
                Assert.StartsWith("m\n\r\n\r", Text(form, "DDLabel")); // the notes preview
                Call(form, "IMPServerForm_DragEnter", form, other);
                // The other name is refused at DragEnter.
                Assert.Equal(DragDropEffects.None, other.Effect);
            }
        }

        [Fact]
        public void CsvRowsAndSummaryInCelsiusAndFahrenheitKeepHumidityInPercent()
        {
            answer = Accept;
            foreach (bool fahrenheit in new[] { false, true })
            {
                // bool.ToString gives "False" or "True"; Reset also restores the presets and
                // clears the other settings on each pass.
                Reset("OptionTemperatureUnit", fahrenheit.ToString());
                string csv = Path.Combine(TempDir(), "m.csv");
                using (IMPServerForm form = Open(file))
                {
                    Get<SaveFileDialog>(form, "dlgSaveFile").FileName = csv;
                    Click(form, "ExportFileMenuItem_Click");
                    string[] lines = File.ReadAllLines(csv);
                    // The header names the columns: number, time, ten temperature columns in the
                    // chosen unit and the humidity column in %.
                    Assert.Contains("#; hh:mm:ss; " + string.Concat(Enumerable.Repeat(fahrenheit ? "°F;" : "°C;", 10)) + "%;", lines);
                    // Data rows are numbered with four digits from 1, so "0001;" is the first
                    // sample; cells after ';' are padded, hence the Trim below.
                    string[] row = Array.Find(lines, l => l.StartsWith("0001;")).Split(';');
                    MeasureValueArray first = Values(form)[0];
                    // Column 2 is sensor 0; in Fahrenheit it is C * 9 / 5 + 32, so 20 °C gives 68,
                    // formatted "00.00" as "68.00".
                    Assert.Equal((fahrenheit ? first[0] * 9 / 5 + 32 : first[0]).ToString("00.00"), row[2].Trim());
                    // Column 12 is value 10 of the sample, written unconverted in both units.
                    Assert.Equal(first[10].ToString("00.00"), row[12].Trim()); // humidity
                    // The summary's standard deviations: K in °C, °F in °F.
                    Assert.EndsWith(fahrenheit ? "°F" : "K", Get<Control[,]>(form, "LabelSensorSummary")[0, 2].Text);
                    Assert.EndsWith(fahrenheit ? "°F" : "K", Text(form, "LabelTempVarianz"));
                }
            }
        }

        [Fact]
        public void AnalysisModesRedrawTheTemperatureChart()
        {
            using (IMPServerForm form = Open(file))
            {
                List<MeasureValueArray> v = Values(form);
                ZedGraphControl zg1 = Chart(form);
                // The test takes v[1].time as the sample step; average is the mean of all ten
                // sensors at sample 2, not of sensor 0 over time.
                double dt = v[1].time, average = 0;
                for (int i = 0; i < 10; i++)
                    average += v[2][i] / 10;
                // At point 2 of sensor 0: the value, the backward difference, the second
                // difference, the sum of the first three values times the step, and the value less
                // the ten-sensor mean. With values 20, 21, 23 and step 10 these are 23, 0.2, 0.01
                // and 640.
                double[] expected = { v[2][0], (v[2][0] - v[1][0]) / dt, (v[2][0] - 2 * v[1][0] + v[0][0]) / dt / dt,
                    (v[0][0] + v[1][0] + v[2][0]) * dt, v[2][0] - average };
                string[] titles = { "Temperature in", "First", "Second", "Integration", "Temperature -" };
                for (int mode = 0; mode < 5; mode++)
                {
                    // The handler tells the mode from its sender, so each picture box is passed in
                    // turn.
                    Call(form, "switchCalculationX_Click", Get<PictureBox>(form, "pictureBox" + mode), EventArgs.Empty);
                    Assert.StartsWith(titles[mode], zg1.GraphPane.YAxis.Title.Text);
                    Assert.Equal(expected[mode], zg1.GraphPane.CurveList[0].Points[2].Y, 6);
                }
                // A single sample has no change over time and spans no time.
                v.RemoveRange(1, v.Count - 1);
                // By the titles above, modes 2 and 3 are the second difference and the
                // integration; both must give 0 for a lone point.
                for (int mode = 2; mode < 4; mode++)
                {
                    Call(form, "switchCalculationX_Click", Get<PictureBox>(form, "pictureBox" + mode), EventArgs.Empty);
                    Assert.Equal(0, zg1.GraphPane.CurveList[0].Points[0].Y);
                }
            }
        }

        [Fact]
        public void CropKeepsTheShownAreaAndMovesTheStart()
        {
            // Yes answers the crop's confirmation.
            answer = f => DialogResult.Yes;
            using (IMPServerForm form = Open(file))
            {
                List<MeasureValueArray> v = Values(form);
                double first = v[0][0];
                // The first five characters of the start time, hours and minutes.
                string measureStart = Text(form, "textBoxMeasureTime").Substring(0, 5);
                Click(form, "CropMeasureData_Click"); // the whole measurement shown: all of it stays
                // The three values are compared as one array, so a failure shows all of them.
                Assert.Equal(new object[] { 100, first, measureStart }, new object[] { v.Count, v[0][0], Text(form, "textBoxMeasureTime") });
                // Sample 21 sits at 210 s, the first sample inside the zoom from 205 s to 505 s.
                double kept = v[21][0];
                MeasureData md = Get<MeasureData>(form, "MD");
                string start = DateTime.Parse(md.MeasureDate + "T" + md.MeasureTime).AddSeconds(210).ToString("HH:mm");
                // That area holds the samples at 210, 220 ... 500 s: (500 - 210) / 10 + 1 = 30 of
                // them.
                Zoom(form, 205, 505);
                Click(form, "CropMeasureData_Click");
                Assert.Equal(30, v.Count);
                Assert.Equal(kept, v[0][0]);
                // The kept samples are timed again from the new start, so the second one is at 10
                // s.
                Assert.Equal(10, v[1].time);
                Assert.Equal(start, Text(form, "textBoxMeasureTime"));
                Assert.Equal(30, Chart(form).GraphPane.CurveList[0].Points.Count);
            }
        }

        [Fact]
        public void PrintPreviewRendersTheProtocolAndTheChartPages()
        {
            answer = f => DialogResult.Cancel;
            // Connected's own watcher answers Cancel as well; the asserts read this class's
            // watcher, which records the same dialogs.
            Connected((device, form, connectedDialogs) => // the IMP info panel is shown only while connected
            {
                Call(form, "OpenFile", file);
                Pump(100);
                Click(form, "PrintPreviewMenuItem_Click");
                // What Mono's preview leaves on the document once it has painted its pages (painting
                // needs a printer; without one it opens one error box after another).
                Get<PrintDocument>(form, "printDoc").PrintController = new PrintControllerWithStatusDialog(new PreviewPrintController());
                // Printing after the preview goes through the controller set above, with its
                // status dialog.
                Click(form, "PrintFileMenuItem_Click");
                Assert.Contains(dialogs.Seen, s => s.Contains("Page 1") && s.Contains("Close"));
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Print: Print"));
                Assert.False(Get<PrintDocument>(form, "printDoc").PrintController.IsPreview); // Print Protocol after the preview goes to the printer
                TabControl tabs = Get<TabControl>(form, "tabControl1");
                tabs.SelectedIndex = 1; // printed from the Temperature / Humidity details tab
                form.Enabled = false; // as Mono leaves the form while its preview makes the pages
                for (int page = 0; page < 4; page++) // a job with details, then two jobs without: the protocol page alone
                {
                    // Details are printed for pages 0 and 1; pages 2 and 3 are jobs without them.
                    Get<FormOptions>(form, "dlgOptions").checkBoxPrintProtocolwithDetails.Checked = page < 2;
                    using (Bitmap bitmap = new Bitmap(850, 1100))
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White); // paper, not the transparent black a new bitmap starts as
                        // A page of 850 by 1100 with margins from 50 to 800 across and 50 to 1050
                        // down.
                        var e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                        Call(form, "printDoc_PrintPage", form, e); // as Print Protocol calls it
                        // Only the first page of the job with details asks for another page.
                        Assert.Equal(page == 0, e.HasMorePages);
                        int ink = 0, right = 0; // the summary's texts, on page 1 below the title; and ink right of the margin
                        // Counts dark pixels on every second row and column of the area where the
                        // summary's texts stand; over 300 means text was drawn.
                        for (int x = 40; x < 640; x += 2)
                            for (int y = 350; y < 580; y += 2)
                                ink += bitmap.GetPixel(x, y).R < 128 ? 1 : 0;
                        // The strip right of the right margin must stay white on every page.
                        for (int x = 800; x < 850; x++)
                            for (int y = 0; y < 1100; y += 2)
                                right += bitmap.GetPixel(x, y).R < 128 ? 1 : 0;
                        Assert.True(ink > 300, "page " + page + ": " + ink);
                        Assert.Equal(0, right); // the images are drawn at their resolution
                        int title = 0;
                        // A row through the title; by the assert below, the second page of the job
                        // with details has no title and the others all do.
                        for (int x = 130; x < 480; x += 2)
                            title += bitmap.GetPixel(x, 75).R < 128 ? 1 : 0;
                        Assert.Equal(page != 1, title > 0);
                    }
                }
                // Printing leaves the form's state as the test set it: the info item checked and
                // the details tab selected.
                Assert.True(Get<ToolStripMenuItem>(form, "ShowIMPInfoItem").Checked);
                Assert.Equal(1, tabs.SelectedIndex);
                tabs.SelectedIndex = 0;
                Assert.True(Get<Button>(form, "buttonLoadMeasureData").Visible);
            });
        }

        [Fact]
        public void SummaryAndChartsShowTheMeasurement()
        {
            using (IMPServerForm form = Open(file))
            {
                List<MeasureValueArray> v = Values(form);
                double mean = 0;
                foreach (MeasureValueArray m in v)
                    mean += m[0] / v.Count;
                // Reset left the unit in Celsius, so the mean of sensor 0 is shown with one
                // decimal and °C.
                Assert.Equal(mean.ToString("0.0") + "°C", Get<Control[,]>(form, "LabelSensorSummary")[0, 1].Text);
                Assert.Contains("100 Values * 10 Sensors", Dialogs.AllText(form));
                Assert.Equal("150.0 rpm / 150.0 rpm", Text(form, "labelShakeFrequenz"));
                // The frequency spectrum is the Fourier transform of the samples: 1, 2, 3, 4, then zeros.
                LineItem spectrum = new LineItem("");
                // The eight entries with 8u and the check below give the length-8 transform of 1,
                // 2, 3, 4 followed by zeros.
                Call(form, "DoCalculateShake5_FFT", 8u, new List<double> { 1, 0, 2, 0, 3, 0, 4, 0 }, spectrum);
                for (int k = 0; k < 4; k++)
                {
                    double re = 0, im = 0;
                    for (int n = 0; n < 4; n++)
                    {
                        re += (n + 1) * Math.Cos(2 * Math.PI * k * n / 8);
                        im += (n + 1) * Math.Sin(2 * Math.PI * k * n / 8);
                    }
                    // Each bin is the magnitude over 4000; at k = 0 the sum is 1 + 2 + 3 + 4 = 10,
                    // so 0.0025. Only the first four bins are checked.
                    Assert.Equal(Math.Sqrt(re * re + im * im) / 4000, spectrum.Points[k].Y, 9);
                }
                foreach (string name in new[] { "zg1", "zg2", "zg3", "zg4" })
                {
                    ZedGraphControl zg = Chart(form, name);
                    Assert.True(zg.GraphPane.CurveList[0].Points.Count >= 100, name);
                    // Same compares Mono's record of the tab page's window with the Parent of the
                    // chart's own record.
                    Assert.Same(Hwnd(zg.Parent), Hwnd(zg).GetType().GetProperty("Parent").GetValue(Hwnd(zg), null)); // shown in its page
                }
            }
        }

        [Fact]
        public void SmoothingAndSensorBoxesChangeTheCurves()
        {
            using (IMPServerForm form = Open(file))
            {
                List<MeasureValueArray> v = Values(form);
                Get<TrackBar>(form, "trackBarNumberOfItemsToAverage").Value = 2;
                // The MouseUp handler applies the trackbar's value; the number of values it
                // averages is read back from the text box, not assumed from the value 2.
                Call(form, "trackBarNumberOfItemsToAverage_MouseUp", null, Mouse(MouseButtons.Left, 0, 0));
                int n = int.Parse(Text(form, "textBoxNumberOfItemsToAverage"));
                double y = 0;
                for (int i = 0; i < n; i++)
                    y += v[10 - i][0] / n; // the mean of the last n values
                Assert.Equal(y, Chart(form).GraphPane.CurveList[0].Points[10].Y, 9);

                CheckBox box = Get<CheckBox[]>(form, "SensorOn1")[0];
                // Called directly, the handler still turns the box's check off, and the sensor's
                // curve is emptied; a second call restores all 100 points.
                Call(form, "SensorXcheckBox1_Click", box, EventArgs.Empty);
                Assert.False(box.Checked);
                Assert.Equal(0, Chart(form).GraphPane.CurveList[0].Points.Count);
                Call(form, "SensorXcheckBox1_Click", box, EventArgs.Empty);
                Assert.True(box.Checked);
                Assert.Equal(100, Chart(form).GraphPane.CurveList[0].Points.Count);
            }
        }

        [Fact]
        public void AxisDialogCopyValuesAndZoomReadout()
        {
            // The axis dialog gets a fixed range of 10 to 50 and confirms it with its own OK; the
            // copy dialog copies by its first button.
            answer = f =>
            {
                if (f is FormAxesOptions)
                {
                    Get<CheckBox>(f, "checkBoxMinimumAuto").Checked = Get<CheckBox>(f, "checkBoxMaximumAuto").Checked = false;
                    Get<TextBox>(f, "textBoxMinimum").Text = "10";
                    Get<TextBox>(f, "textBoxMaximum").Text = "50";
                    Get<Button>(f, "btnOK").PerformClick();
                }
                if (f is FormCopyValuesToClipboard)
                    Get<Button>(f, "buttonCopy1").PerformClick();
                return DialogResult.OK;
            };
            using (IMPServerForm form = Open(file))
            {
                ZedGraphControl zg1 = Chart(form);
                RectangleF chart = zg1.GraphPane.Chart.Rect;
                // A double-click 5 pixels left of the plot area, at half its height, lands on the
                // Y axis and opens the axis dialog.
                Call(form, "zg1_DoubleClick", zg1, Mouse(MouseButtons.Left, chart.Left - 5, chart.Top + chart.Height / 2));
                Assert.Equal(10, zg1.GraphPane.YAxis.Scale.Min);
                Assert.Equal(50, zg1.GraphPane.YAxis.Scale.Max);

                Zoom(form, 205, 505);
                Click(form, "CopyValuesToClipboard_Click");
                string copied = Clipboard.GetText();
                Assert.StartsWith("A01\tH01", copied);
                // The copied text holds a line that starts with sensor 0 of sample 20 to two
                // decimals.
                Assert.Contains(Environment.NewLine + Values(form)[20][0].ToString("F2") + "\t", copied);

                Click(form, "ShowZoomAreaValues_Click");
                // The readout changes the layout, so the plot rectangle is computed again before
                // it is used.
                zg1.AxisChange();
                chart = zg1.GraphPane.Chart.Rect;
                // With no button held, the readout shows one point: a whole number and two numbers
                // with two decimals.
                Call(form, "zg1_MouseMoveEvent", zg1, Mouse(MouseButtons.None, chart.Left + chart.Width / 4, chart.Top + chart.Height / 2));
                // The readout is the text object the form tags with this string.
                TextObj readout = (TextObj)zg1.GraphPane.GraphObjList.Find(o => "wiederfind".Equals(o.Tag));
                Assert.Matches(@"^\( \d+ ; \d+\.\d\d ; \d+\.\d\d \)$", readout.Text);
                Call(form, "zg1_MouseDownEvent", zg1, Mouse(MouseButtons.Left, 0, 0));
                // Moving with the left button down after the press shows the pressed point, the
                // current one and their difference.
                Call(form, "zg1_MouseMoveEvent", zg1, Mouse(MouseButtons.Left, chart.Left + chart.Width / 2, chart.Top + chart.Height / 3));
                Assert.Contains(" ) - ( ", readout.Text);
                Assert.Contains(" ) = ( ", readout.Text);
            }
        }

        // Drags the mouse over zg1 from second `from` to second `to`, as the user zooms.
        private static void Zoom(IMPServerForm form, double from, double to)
        {
            // Seconds divided by this factor give the X axis unit, and GeneralTransform turns an
            // axis value into a pixel.
            double factor = (double)Call(form, "TimeUnitFaktor");
            ZedGraphControl zg1 = Chart(form);
            RectangleF chart = zg1.GraphPane.Chart.Rect;
            PointF start = zg1.GraphPane.GeneralTransform(from / factor, 0, CoordType.AxisXYScale);
            PointF end = zg1.GraphPane.GeneralTransform(to / factor, 0, CoordType.AxisXYScale);
            // The control's own protected mouse methods run its zoom, not the form's handlers; the
            // drag runs from just inside the top to just inside the bottom.
            Call(zg1, "OnMouseDown", Mouse(MouseButtons.Left, start.X, chart.Top + 1));
            Call(zg1, "OnMouseMove", Mouse(MouseButtons.Left, end.X, chart.Bottom - 1));
            Call(zg1, "OnMouseUp", Mouse(MouseButtons.Left, end.X, chart.Bottom - 1));
            // The zoomed X range must start and end within 3 s of the seconds asked for.
            Assert.InRange(zg1.GraphPane.XAxis.Scale.Min * factor, from - 3, from + 3);
            Assert.InRange(zg1.GraphPane.XAxis.Scale.Max * factor, to - 3, to + 3);
        }

        /// <summary>
        /// One click and no wheel; the coordinates are cut to whole pixels.
        /// </summary>
        private static MouseEventArgs Mouse(MouseButtons button, double x, double y) => new MouseEventArgs(button, 1, (int)x, (int)y, 0);

        private static DragEventArgs Drag(string name)
        {
            // A file drop of one name with no keys held, allowing Copy, with the effect starting
            // at None.
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { name }), 0, 100, 100, DragDropEffects.Copy, DragDropEffects.None);
        }

        private static void Patch(string path, string from, string to)
        {
            // Latin-1 maps each byte to one character and back, so all other bytes stay as they
            // were; both replacements in this file keep the length, so nothing moves.
            System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);
            File.WriteAllBytes(path, latin1.GetBytes(latin1.GetString(File.ReadAllBytes(path)).Replace(from, to)));
        }

        // Mono's record of a control's window.
        private static object Hwnd(Control control)
        {
            // The type is internal to Mono's Windows Forms, so it and its static lookup are
            // reached by reflection.
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            return hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { control.Handle });
        }
    }
}
