using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace IMPServer.Tests
{
    /// <summary>The stand-in's measurement (type 8: temperature and shake), loaded once and saved as .imp.</summary>
    public sealed class MeasurementFile
    {
        public readonly string Path = System.IO.Path.Combine(Harness.TempDir(), "m.imp");

        public MeasurementFile()
        {
            using (Device device = new Device())
            {
                Harness.Reset("COMPort", device.Port, "DateTimeDifferenceOption", 2);
                using (new Dialogs(f => DialogResult.OK))
                using (IMPServerForm form = Harness.Start())
                {
                    Harness.Click(form, "buttonLoadMeasureData_Click");
                    Harness.Call(form, "WriteToFile", new FileStream(Path, FileMode.Create));
                }
            }
        }
    }

    [Collection("form")]
    public class OfflineJobsTests : IClassFixture<MeasurementFile>
    {
        private readonly string file;

        public OfflineJobsTests(MeasurementFile data)
        {
            file = data.Path;
            Harness.Reset();
        }

        private static IMPServerForm Open(string path, Dialogs dialogs)
        {
            IMPServerForm form = Harness.Start();
            Harness.Call(form, "OpenFile", path);
            Harness.Pump(100);
            return form;
        }

        /// <summary>Presses the file dialog's own Save/Open button as its user does; other dialogs get OK.</summary>
        private static DialogResult Accept(Form f)
        {
            foreach (Control c in All(f))
                if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                    ((Button)c).PerformClick();
            return DialogResult.OK;
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                    yield return grandchild;
            }
        }

        private static List<MeasureValueArray> Values(IMPServerForm form)
        {
            return Harness.Get<MeasureData>(form, "MD").MVAList;
        }

        private static ZedGraphControl Chart(IMPServerForm form, string name)
        {
            return Harness.Get<ZedGraphControl>(form, name);
        }

        [Fact]
        public void SavedFileOpensAgainWithItsChecksumAndTheVersionGate()
        {
            string copy = Path.Combine(Harness.TempDir(), "copy.imp");
            using (Dialogs dialogs = new Dialogs(Accept))
            using (IMPServerForm form = Open(file, dialogs))
            {
                Assert.Equal(100, Values(form).Count);
                Assert.Equal("IMP00042", Harness.Get<TextBox>(form, "textBoxIMPSerialNumber").Text);
                Assert.Equal("08", Harness.Get<Control>(form, "textBoxMeasuretype").Text);
                Assert.Contains(file, form.Text);
                Harness.Get<SaveFileDialog>(form, "dlgSaveFile").FileName = copy;
                Harness.Click(form, "SaveFileMenuItem_Click");
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
                Assert.DoesNotContain(dialogs.Seen, s => s.StartsWith("Data corrupt"));
            }
            // A changed value breaks the checksum; a newer version asks first, and Cancel keeps the old data.
            Patch(copy, "IMP00042", "IMP00043");
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Open(copy, dialogs))
            {
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Data corrupt"));
                Patch(copy, "1.3.0.0", "1.9.0.0");
                using (new Dialogs(f => DialogResult.Cancel))
                    Harness.Call(form, "OpenFile", copy);
                Assert.Equal("IMP00043", Harness.Get<TextBox>(form, "textBoxIMPSerialNumber").Text);
            }
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Open(copy, dialogs))
            {
                Assert.Contains(dialogs.Seen, s => s.Contains("This version: 1.3.0.0") && s.Contains("File version: 1.9.0.0"));
                Assert.Equal(100, Values(form).Count);
            }
        }

        [Fact]
        public void FileOpensFromCommandLineMenuRecentListAndDropWithNotesPreview()
        {
            Harness.Reset("PathIMP", Path.GetTempPath()); // the test runner has no entry assembly for the default folder
            using (Dialogs dialogs = new Dialogs(Accept))
            {
                using (IMPServerForm form = Harness.Start(file))
                    Assert.Equal(100, Values(form).Count);
                using (IMPServerForm form = Harness.Start())
                {
                    Harness.Get<OpenFileDialog>(form, "dlgOpenFile").FileName = file;
                    Harness.Click(form, "OpenFileMenuItem_Click");
                    Assert.Equal(100, Values(form).Count);
                    Assert.Equal(Path.GetDirectoryName(file), Harness.Setting("PathIMP"));
                    Values(form).Clear();
                    ToolStripItem recent = Harness.Get<ToolStripMenuItem>(form, "RecentFilesMenuItem").DropDownItems[0];
                    Assert.Equal("1   " + file, recent.Text);
                    recent.PerformClick();
                    Assert.Equal(100, Values(form).Count);

                    Values(form).Clear();
                    DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                    DragEventArgs drag = new DragEventArgs(data, 0, 100, 100, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
                    Call(form, "IMPServerForm_DragEnter", form, drag);
                    Assert.Equal(DragDropEffects.Copy, drag.Effect);
                    Call(form, "IMPServerForm_DragOver", form, new DragEventArgs(data, 0, 120, 110, DragDropEffects.Copy, DragDropEffects.None));
                    Call(form, "IMPServerForm_DragDrop", form, drag);
                    Assert.Equal(100, Values(form).Count);
                    Assert.StartsWith("m\n\r\n\r", Harness.Get<Control>(form, "DDLabel").Text);
                    Assert.DoesNotContain(dialogs.Seen, s => s.StartsWith("Error"));

                    DragEventArgs other = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "a.csv" }), 0, 1, 1, DragDropEffects.Copy, DragDropEffects.None);
                    Call(form, "IMPServerForm_DragEnter", form, other);
                    Assert.Equal(DragDropEffects.None, other.Effect);
                }
            }
        }

        [Fact]
        public void CsvExportWritesRowsInCelsiusAndFahrenheitWithHumidityInPercent()
        {
            foreach (bool fahrenheit in new[] { false, true })
            {
                Harness.Reset("OptionTemperatureUnit", fahrenheit.ToString());
                string csv = Path.Combine(Harness.TempDir(), "m.csv");
                using (Dialogs dialogs = new Dialogs(Accept))
                using (IMPServerForm form = Open(file, dialogs))
                {
                    Harness.Get<SaveFileDialog>(form, "dlgSaveFile").FileName = csv;
                    Harness.Click(form, "ExportFileMenuItem_Click");
                    string[] lines = File.ReadAllLines(csv);
                    // the degree sign follows the system's default encoding
                    Assert.Contains(lines, l => l.StartsWith("#; hh:mm:ss; ") && l.EndsWith(fahrenheit ? "F;" : "C;"));
                    string[] row = Array.Find(lines, l => l.StartsWith("0001;")).Split(';');
                    MeasureValueArray first = Values(form)[0];
                    double t = fahrenheit ? first[0] * 9 / 5 + 32 : first[0];
                    Assert.Equal(t.ToString("00.00"), row[2].Trim());
                    Assert.Equal(first[10].ToString("00.00"), row[12].Trim());
                }
            }
        }

        [Fact]
        public void AnalysisModesRedrawTheTemperatureChart()
        {
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Open(file, dialogs))
            {
                List<MeasureValueArray> v = Values(form);
                ZedGraphControl zg1 = Chart(form, "zg1");
                double dt = v[1].time, average = 0;
                for (int i = 0; i < 10; i++)
                    average += v[2][i] / 10;
                double[] expected = { v[2][0], (v[2][0] - v[1][0]) / dt, (v[2][0] - 2 * v[1][0] + v[0][0]) / dt / dt,
                    (v[0][0] + v[1][0] + v[2][0]) * dt, v[2][0] - average };
                string[] titles = { "Temperature in °C", "First derivation", "Second derivation", "Integration of temperature", "Temperature - Temperature average" };
                for (int mode = 0; mode < 5; mode++)
                {
                    Call(form, "switchCalculationX_Click", Harness.Get<PictureBox>(form, "pictureBox" + mode), EventArgs.Empty);
                    Assert.StartsWith(titles[mode], zg1.GraphPane.YAxis.Title.Text);
                    IPointList p = zg1.GraphPane.CurveList[0].Points;
                    Assert.Equal(expected[mode], p[2].Y, 6);
                }
            }
        }

        [Fact]
        public void CropKeepsTheShownAreaAndMovesTheStart()
        {
            using (Dialogs dialogs = new Dialogs(f => DialogResult.Yes))
            using (IMPServerForm form = Open(file, dialogs))
            {
                List<MeasureValueArray> v = Values(form);
                double kept = v[21][0];
                ZedGraphControl zg1 = Chart(form, "zg1");
                double factor = (double)Harness.Call(form, "TimeUnitFaktor");
                zg1.GraphPane.XAxis.Scale.Min = 200 / factor;
                zg1.GraphPane.XAxis.Scale.Max = 500 / factor;
                MeasureData md = Harness.Get<MeasureData>(form, "MD");
                string start = DateTime.Parse(md.MeasureDate + "T" + md.MeasureTime).AddSeconds(210).ToString("HH:mm");
                Harness.Click(form, "CropMeasureData_Click");
                Assert.Equal(30, v.Count);
                Assert.Equal(kept, v[0][0]);
                Assert.Equal(10, v[1].time);
                Assert.Equal(start, Harness.Get<Control>(form, "textBoxMeasureTime").Text);
                Assert.Equal(30, zg1.GraphPane.CurveList[0].Points.Count);
            }
        }

        [Fact]
        public void PrintPreviewRendersTheProtocolAndTheChartPages()
        {
            using (Dialogs dialogs = new Dialogs(f => DialogResult.Cancel))
            using (IMPServerForm form = Open(file, dialogs))
            {
                Harness.Click(form, "PrintPreviewMenuItem_Click");
                Harness.Click(form, "PrintFileMenuItem_Click");
                Assert.Contains(dialogs.Seen, s => s.Contains("Page 1") && s.Contains("Close"));
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Print: Print"));
                // No printer here: the page handler draws each page into a bitmap, as the preview would.
                for (int page = 0; page < 2; page++)
                    using (Bitmap bitmap = new Bitmap(850, 1100))
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        var e = new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                        Call(form, "printDoc_PrintPage", form, e);
                        Assert.Equal(page == 0, e.HasMorePages);
                    }
            }
        }

        [Fact]
        public void SummaryAndShakingChartsShowTheMeasurement()
        {
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Open(file, dialogs))
            {
                List<MeasureValueArray> v = Values(form);
                double mean = 0;
                foreach (MeasureValueArray m in v)
                    mean += m[0] / v.Count;
                Control[,] summary = Harness.Get<Control[,]>(form, "LabelSensorSummary");
                Assert.Equal(mean.ToString("0.0") + "°C", summary[0, 1].Text);
                Assert.Contains("100 Values * 10 Sensors", Dialogs.AllText(form));
                Assert.Equal("150.0 rpm / 150.0 rpm", Harness.Get<Control>(form, "labelShakeFrequenz").Text);
                Assert.True(Chart(form, "zg2").GraphPane.CurveList[0].Points.Count > 100);
                Assert.True(Chart(form, "zg3").GraphPane.CurveList[0].Points.Count > 100);
                Assert.True(Chart(form, "zg4").GraphPane.CurveList[0].Points.Count > 100);
            }
        }

        [Fact]
        public void SmoothingAndSensorBoxesChangeTheCurves()
        {
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Open(file, dialogs))
            {
                List<MeasureValueArray> v = Values(form);
                TrackBar bar = Harness.Get<TrackBar>(form, "trackBarNumberOfItemsToAverage");
                bar.Value = 2;
                Call(form, "trackBarNumberOfItemsToAverage_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                int n = int.Parse(Harness.Get<Control>(form, "textBoxNumberOfItemsToAverage").Text);
                double y = 0;
                for (int i = 0; i < n; i++)
                    y += v[10 - i][0] / n;
                IPointList points = Chart(form, "zg1").GraphPane.CurveList[0].Points;
                Assert.Equal(y, points[10].Y, 9);

                CheckBox box = Harness.Get<CheckBox[]>(form, "SensorOn1")[0];
                Call(form, "SensorXcheckBox1_Click", box, EventArgs.Empty);
                Assert.False(box.Checked);
                Assert.Equal(0, points.Count);
                Call(form, "SensorXcheckBox1_Click", box, EventArgs.Empty);
                Assert.True(box.Checked);
                Assert.Equal(100, Chart(form, "zg1").GraphPane.CurveList[0].Points.Count);
            }
        }

        [Fact]
        public void AxisDialogCopyValuesAndZoomReadoutWorkOnTheTemperatureChart()
        {
            string copied = null;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (f is FormAxesOptions)
                {
                    Harness.Get<CheckBox>(f, "checkBoxMinimumAuto").Checked = Harness.Get<CheckBox>(f, "checkBoxMaximumAuto").Checked = false;
                    Harness.Get<TextBox>(f, "textBoxMinimum").Text = "10";
                    Harness.Get<TextBox>(f, "textBoxMaximum").Text = "50";
                    Harness.Get<Button>(f, "not_btnOK").PerformClick();
                }
                if (f is FormCopyValuesToClipboard)
                    Harness.Get<Button>(f, "buttonCopy1").PerformClick();
                return DialogResult.OK;
            }))
            using (IMPServerForm form = Open(file, dialogs))
            {
                ZedGraphControl zg1 = Chart(form, "zg1");
                RectangleF chart = zg1.GraphPane.Chart.Rect;
                Call(form, "zg1_DoubleClick", zg1, new MouseEventArgs(MouseButtons.Left, 2, (int)chart.Left - 5, (int)(chart.Top + chart.Height / 2), 0));
                Assert.Equal(10, zg1.GraphPane.YAxis.Scale.Min);
                Assert.Equal(50, zg1.GraphPane.YAxis.Scale.Max);

                double factor = (double)Harness.Call(form, "TimeUnitFaktor");
                zg1.GraphPane.XAxis.Scale.Min = 200 / factor;
                zg1.GraphPane.XAxis.Scale.Max = 500 / factor;
                Harness.Click(form, "CopyValuesToClipboard_Click");
                copied = Clipboard.GetText();
                Assert.StartsWith("A01\tH01", copied);
                Assert.Contains(Environment.NewLine + Values(form)[20][0].ToString("F2") + "\t", copied);

                Harness.Click(form, "ShowZoomAreaValues_Click");
                zg1.AxisChange();
                chart = zg1.GraphPane.Chart.Rect;
                Call(form, "zg1_MouseMoveEvent", zg1, new MouseEventArgs(MouseButtons.None, 0, (int)(chart.Left + chart.Width / 4), (int)(chart.Top + chart.Height / 2), 0));
                TextObj readout = (TextObj)zg1.GraphPane.GraphObjList.Find(o => "wiederfind".Equals(o.Tag));
                Assert.True(readout.IsVisible);
                Assert.Matches(@"^\( \d+ ; \d+\.\d\d ; \d+\.\d\d \)$", readout.Text);
                Call(form, "zg1_MouseDownEvent", zg1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(form, "zg1_MouseMoveEvent", zg1, new MouseEventArgs(MouseButtons.Left, 0, (int)(chart.Left + chart.Width / 2), (int)(chart.Top + chart.Height / 3), 0));
                Assert.Contains(" ) - ( ", readout.Text);
                Assert.Contains(" ) = ( ", readout.Text);
            }
        }

        private static void Call(object target, string method, params object[] args)
        {
            Harness.Call(target, method, args);
        }

        private static void Patch(string path, string from, string to)
        {
            byte[] bytes = File.ReadAllBytes(path);
            byte[] a = System.Text.Encoding.ASCII.GetBytes(from), b = System.Text.Encoding.ASCII.GetBytes(to);
            for (int i = 0; i + a.Length <= bytes.Length; i++)
                if (bytes.AsSpanEquals(i, a))
                    Array.Copy(b, 0, bytes, i, b.Length);
            File.WriteAllBytes(path, bytes);
        }
    }

    static class ByteArrayExtensions
    {
        public static bool AsSpanEquals(this byte[] bytes, int at, byte[] what)
        {
            for (int k = 0; k < what.Length; k++)
                if (bytes[at + k] != what[k])
                    return false;
            return true;
        }
    }
}
