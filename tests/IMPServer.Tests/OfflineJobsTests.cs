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
