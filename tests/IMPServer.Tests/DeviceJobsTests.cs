/*
 * Drives the server form's device jobs end to end. Each test gets a connected form and a simulated
 * device from Harness.Connected and calls the form's private handlers through Harness. It then
 * checks the requests the device logged ("> " lines, replies "< ") and the controls the replies
 * filled. The answer delegate decides how each modal dialog closes, and Dialogs.Seen is searched
 * for the texts shown. The serial test instead opens the form's port against Peer, a socat pty
 * pair whose far end sends scripted frames, so bad CRCs, wrong replies and silence can be forced.
 * The shared "form" collection makes xUnit run these tests one after another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IMPServer.Tests
{
    /// <summary>The device jobs against the stand-in (the serial rules against a scripted peer).</summary>
    [Collection("form")]
    public class DeviceJobsTests
    {
        static void WithDevice(Action<Device, IMPServerForm, Dialogs> test, Func<Form, DialogResult> answer = null)
        {
            Harness.Connected(test, answer);
        }

        /// <summary>
        /// Counts logged requests that begin with the given text. A prefix such as "RMD00," counts
        /// every such request whatever index follows. Regex.Escape keeps the request's characters
        /// literal.
        /// </summary>
        static int Count(string log, string request) { return Regex.Matches(log, "> " + Regex.Escape(request)).Count; }

        static Control C(object form, string name) { return Harness.Get<Control>(form, name); }

        /// <summary>
        /// Gives the number of seconds the clock shown in textBoxIMPTime is behind the PC. A box
        /// showing 10:00:00 at 10:00:02 gives about 2.
        /// </summary>
        static double SecondsBehind(IMPServerForm form) { return (DateTime.Now - DateTime.Parse(C(form, "textBoxIMPTime").Text)).TotalSeconds; }

        /// <summary>
        /// Sets the measurement kinds, the point count and tester ABC. It then runs the click
        /// handler of radioButtonStart0 as if the user had chosen it.
        /// </summary>
        static void Configure(IMPServerForm form, bool temp, bool shake, string points)
        {
            Harness.Get<CheckBox>(form, "checkBoxTempMeasurement").Checked = temp;
            Harness.Get<CheckBox>(form, "checkBoxShakeMeasurement").Checked = shake;
            C(form, "textBoxMeasureNumber").Text = points;
            C(form, "textBoxMeasureTester").Text = "ABC";
            Harness.Call(form, "radioButtonStartX_Click", C(form, "radioButtonStart0"), EventArgs.Empty);
        }

        [Fact]
        public void NewConnectionOptionsPortChangeAndServiceComPortItemConnectAndDisconnect()
        {
            // A second simulated device supplies the port. The answer delegate types that port
            // into the options dialog and says OK to every dialog, so the second device's log
            // shows where the form reconnects.
            using (Device other = new Device())
                WithDevice((device, form, dialogs) =>
                {
                    Harness.Click(form, "newIMPMenuItem_Click");
                    // A new connection queries the firmware again, so the log must hold two RFV
                    // requests by now.
                    Assert.Equal(2, Count(device.Log, "RFV"));
                    Harness.Click(form, "OptionsSettingsMenuItem_Click");
                    // After the options dialog the title ends with the second port, and that
                    // device was asked for its serial number.
                    Assert.EndsWith(other.Port, form.Text);
                    Assert.Contains("> RSN", other.Log);

                    // The COM port item toggles. The first click disconnects: it closes the port,
                    // disables the IMP menu and hides the IMP group.
                    Harness.Click(form, "COMPortMenuItem_Click");
                    Assert.Equal("Selnovik Measurement Plate - Server: NOT connected", form.Text);
                    Assert.False(form.Com.IsOpen || Harness.Get<ToolStripMenuItem>(form, "IMPMainmenuItem").Enabled);
                    Assert.False(C(form, "GroupIMP").Visible);
                    // The second click connects again, to the port chosen in the options rather
                    // than to the first device.
                    Harness.Click(form, "COMPortMenuItem_Click");
                    Assert.True(form.Com.IsIMPPresent && C(form, "GroupIMP").Visible);
                    Assert.EndsWith(other.Port, form.Text);
                    Assert.Equal(2, Count(other.Log, "RFV"));
                }, f => { if (f is FormOptions) ((FormOptions)f).cmbPortName.Text = other.Port; return DialogResult.OK; });
        }

        [Fact]
        public void InfoPanelPollsBatteryAndClockEverySecond()
        {
            WithDevice((device, form, dialogs) =>
            {
                // Lets the form's timers run for 2.5 s. Polling once a second gives two or three
                // battery reads (RAD0), and the limit of 4 allows for timer slack.
                Harness.Pump(2500);
                Assert.InRange(Count(device.Log, "RAD0"), 2, 4);
                // 4.09..4.15 V from the stand-in: yellow, between 4.04 and 4.2 V.
                Assert.Equal(Color.FromArgb(235, 225, 158).ToArgb(), C(form, "buttonAkku").BackColor.ToArgb());
                Assert.Equal(DateTime.Now.ToLongDateString(), C(form, "textBoxIMPDate").Text);
                // The displayed clock may be at most 2 s ahead of the PC or 3 s behind it.
                Assert.InRange(SecondsBehind(form), -2, 3);
            });
        }

        [Fact]
        public void ClockIsSetFromTheTimeDialogAndSyncedByTheDriftCheck()
        {
            // Picks an hour twelve hours away from the PC's, as two digits: 09 becomes 21 and 15
            // becomes 03. This puts the device clock far enough off to trigger the drift check
            // below.
            string hour = ((DateTime.Now.Hour + 12) % 24).ToString("D2");
            // The answer delegate fills the time dialog only once. Later FormTime dialogs, and
            // every other form, get Cancel.
            bool set = false;
            WithDevice((device, form, dialogs) =>
            {
                Harness.Click(form, "TimeIMPMenuItem_Click");
                // The filled time dialog sends SRC with today's date and the chosen hour.
                Assert.Contains("> SRC" + DateTime.Now.ToString("yy-MM-dd,") + hour + ":", device.Log);
                // Waits past one clock poll so the time box shows the new device time.
                Harness.Pump(1100);
                Assert.StartsWith(hour + ":", C(form, "textBoxIMPTime").Text);

                // At connect, option 1 asks (answered Done: nothing is sent), option 0 sets the PC's time.
                var dlgTime = Harness.Get<FormTime>(form, "dlgTime");
                dlgTime.IMPdateTimeDiffOption = 1;
                Harness.Call(form, "InitializeIMP", device.Port);
                // The drift message must have appeared, while SRC stays at the single request sent
                // by the dialog above.
                Assert.Contains(dialogs.Seen, s => s.Contains("time difference of more than"));
                Assert.Equal(1, Count(device.Log, "SRC"));
                dlgTime.IMPdateTimeDiffOption = 0;
                Harness.Call(form, "InitializeIMP", device.Port);
                Assert.Contains("> SRC" + DateTime.Now.ToString("yy-MM-dd,HH:"), device.Log);
                // The chosen option is kept in the settings.
                Assert.Equal(0, (int)Harness.Setting("DateTimeDifferenceOption"));
                Harness.Pump(1100);
                Assert.InRange(SecondsBehind(form), -2, 3);
            }, f =>
            {
                if (!(f is FormTime) || set)
                    return DialogResult.Cancel;
                // Runs the field's focus-enter handler, as a user entering the field would, before
                // the hour is typed and OK pressed.
                Harness.Call(f, "maskedTextBoxIMPDateTime_FokusEnter", f, EventArgs.Empty);
                C(f, "maskedTextBoxIMPHour").Text = hour;
                Harness.Click(f, "btnOK_Click");
                set = true;
                // Returns whatever result btnOK_Click left on the dialog.
                return f.DialogResult;
            });
        }

        [Fact]
        public void SoundsAreSwitchedOffAndReadBackOnTheImpMenu()
        {
            WithDevice((device, form, dialogs) =>
            {
                var sounds = Harness.Get<ToolStripMenuItem>(form, "TurnOnIMPSoundsMenuItem");
                // Each opening of the IMP menu reads the sound state from the device into the
                // checkmark; sounds start switched on.
                Harness.Click(form, "IMPMainmenuItem_DropDownOpening");
                Assert.True(sounds.Checked);
                Harness.Click(form, "TurnIMPSoundsOnItem_Click");
                Harness.Click(form, "IMPMainmenuItem_DropDownOpening");
                // The four lines must follow one another: SOB0 switches sounds off, then the ROB
                // reply ends in 0. \r is removed so line ends match on any platform.
                Assert.Contains("> SOB0\n< SOB0\n> ROB\n< ROB00", device.Log.Replace("\r", ""));
                Assert.False(sounds.Checked);
            });
        }

        [Fact]
        public void PresetIsSelectedRenamedAndSavedToItsFile()
        {
            Harness.Reset();
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UsrMePre.txt");
            // Rewrites the preset file before a form reads it. Row 03 gets tester XY and other
            // field values, and the field just before row 04 becomes 6.
            File.WriteAllText(file, File.ReadAllText(file).Replace("03\tUser 3\t\t0\t10\t5\tTrue\t10", "03\tUser 3\tXY\t1\t20\t7\tFalse\t200").Replace("\t0\t0\t0\t\t\r\n04", "\t0\t0\t6\t\t\r\n04"));
            // Every dialog answers OK, and the preset name dialog is first given the name "Lab A".
            using (new Dialogs(f => { if (f is FormPresetsName) ((FormPresetsName)f).textBoxName.Text = "Lab A"; return DialogResult.OK; }))
            {
                using (IMPServerForm form = Harness.Start())
                {
                    RadioButton[] buttons = Harness.Get<RadioButton[]>(form, "DeviceButton");
                    Assert.Equal("User 1", buttons[0].Text);
                    // Checking the third button loads preset 3 into the boxes: tester XY, a start
                    // delay of 7 shown as 007, and temperature measurement off.
                    buttons[2].Checked = true;
                    Assert.Equal("XY", C(form, "textBoxMeasureTester").Text);
                    Assert.Equal("007", C(form, "textBoxStartButtonDelay").Text);
                    Assert.False(Harness.Get<CheckBox>(form, "checkBoxTempMeasurement").Checked);
                    // The rename takes the one-based preset number, which here is the third
                    // button.
                    Harness.Call(form, "ChangePresetsName", 3);
                    Assert.Equal("Lab A", buttons[2].Text);
                    buttons[0].Checked = true;
                }
                // The evaluation number, which no box shows, is kept.
                Assert.Contains("03\tLab A\tXY\t1\t20\t7\tFalse\t200\t1\tTrue\t0\t0\t6\t", File.ReadAllText(file));
                // A new form reading the file shows the new name, so the name was written to the
                // file and not only to the button.
                using (IMPServerForm form = Harness.Start())
                    Assert.Equal("Lab A", Harness.Get<RadioButton[]>(form, "DeviceButton")[2].Text);
            }
        }

        [Fact]
        public void StartSendsTheMeasurementForEachKindAndStopSendsAms0()
        {
            // While this is true, the answer delegate presses Cancel.
            bool refuse = false;
            WithDevice((device, form, dialogs) =>
            {
                // Each kind has two letters, temperature then shake, followed by the type expected
                // in SMH. TF00 is temperature only, FT04 is shake only and TT08 is both.
                foreach (string kind in new[] { "TF00", "FT04", "TT08" })
                {
                    Configure(form, kind[0] == 'T', kind[1] == 'T', "25");
                    // Only requests logged after this point are checked.
                    int from = device.Log.Length;
                    Harness.Click(form, "buttonConfigureIMP_Click");
                    // The expected order is SSC00, then EEPROM writes to addresses 000 to 004,
                    // with 25 points written as 025 at 003 and 000 at 004. Next come the header
                    // with tester ABC, 0025 points and step 01, then SIF, SAH and finally AMS010.
                    // RAQ and RAD0 polls may fall in between and are filtered out.
                    Assert.Matches("^SSC00, SAEROBERT,000,[0-9]+ SAEROBERT,001,[0-9]+ SAEROBERT,002,001 SAEROBERT,003,025 SAEROBERT,004,000 SMH"
                        + kind.Substring(2) + ",ABC,0025,01,[^ ]+ SIF[1-5] SAH[01] AMS010$",
                        string.Join(" ", Regex.Matches(device.Log.Substring(from), "> ([^\r\n]*)").Cast<Match>().Select(m => m.Groups[1].Value).Where(r => r != "RAQ" && r != "RAD0")));
                }
                Assert.Contains(dialogs.Seen, s => s.Contains("deletes the measured data"));

                // Cancel in the warning dialog starts nothing; with no kind chosen Start stops.
                refuse = true;
                Harness.Click(form, "buttonConfigureIMP_Click");
                // Cancel on the warning leaves the header count at three, one per kind.
                Assert.Equal(3, Count(device.Log, "SMH"));
                refuse = false;
                C(form, "textBoxTempMeasureDELTAt").Text = "Error"; // as a header that could not be read leaves it
                Harness.Click(form, "buttonConfigureIMP_Click");
                // A delta-t that is not a number is reported as a format error and sends no
                // header.
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Formaterror: Error"));
                Assert.Equal(3, Count(device.Log, "SMH"));
                Configure(form, false, false, "25");
                // With neither kind checked, the button only stops: AMS0 is the last request and
                // reply.
                Harness.Click(form, "buttonConfigureIMP_Click");
                Assert.EndsWith("> AMS0\n< AMS0\n", device.Log.Replace("\r", ""));
            }, f => refuse ? DialogResult.Cancel : DialogResult.OK);
        }

        [Fact]
        public void HeaderRoundTripsFromSmhToRmhIntoTheFields()
        {
            WithDevice((device, form, dialogs) =>
            {
                // These boxes hold type, points, step, date, free text 1 and header number, with
                // the values to send.
                string[] boxes = { "textBoxMeasuretype", "textBoxMeasureNumber", "textBoxTempMeasureDELTAt", "textBoxMeasureDate", "textBoxMeasureFree1", "textBoxMeasureNumber2" };
                string[] values = { "12", "1000", "5", "2026-03-04", "ab", "07" };
                for (int i = 0; i < boxes.Length; i++)
                    C(form, boxes[i]).Text = values[i];
                C(form, "textBoxMeasureTester").Text = "KL";
                C(form, "textBoxMeasureTime").Text = "05:06";
                Assert.True((bool)Harness.Call(form, "SetMeasurementHeaderFkt"));
                // The tester is padded to three characters and the step to two digits. The date
                // goes as yy-MM-dd, and the time gains seconds.
                Assert.Matches("> SMH12,KL ,1000,05,-?[0-9]+,26-03-04,05:06:00,07,ab,", device.Log);
                // Clears every box except the header number, which keeps 07 for the read-back.
                for (int i = 0; i < 5; i++)
                    C(form, boxes[i]).Text = "";
                Harness.Call(form, "GetMeasurementHeader");
                // Free text 1 comes back padded to four characters.
                values[4] = "ab  ";
                Assert.Equal(values, boxes.Select(b => C(form, b).Text));
                // The header read also fills the evaluation tester box, still padded.
                Assert.Equal("KL ", C(form, "textBoxTesterEval").Text);
                Assert.StartsWith("05:06", C(form, "textBoxMeasureTime").Text);
            });
        }

        [Fact]
        public void LoadDownloadsTemperatureAndShakeDataAndCancelStopsIt()
        {
            WithDevice((device, form, dialogs) =>
            {
                Configure(form, true, true, "100");
                Harness.Click(form, "buttonConfigureIMP_Click");
                Harness.Click(form, "buttonLoadMeasureData_Click");
                // A 100-point run with both kinds must give exactly 100 record requests and 100
                // stored value sets.
                Assert.Equal(new[] { 100, 100 }, new[] { Count(device.Log, "RMD00,"), form.MD.MVAList.Count });
                Assert.Equal(22.7, form.MD.MVAList[0][0], 1);
                // Shake data is read up to index 0100 and yields more than 500 values.
                Assert.Contains("> RSD00,0100", device.Log);
                Assert.True(form.MD.SVList.Count > 500);

                // Cancel, on the dialog's own thread, stops the download; so it does a second time.
                Configure(form, true, false, "2000");
                // With 2000 points the download takes long enough to cancel it partway.
                Harness.Click(form, "buttonConfigureIMP_Click");
                var cancel = Harness.Get<FormCancel>(form, "dlgCancel");
                for (int run = 1; run <= 2; run++)
                {
                    int before = Count(device.Log, "RMD00,");
                    // Waits 300 ms and then until the dialog is shown and has a handle, so that
                    // Invoke has a thread to run on. Setting DialogResult on a modal form closes
                    // it, as a click would.
                    Thread canceller = new Thread(() =>
                    {
                        for (Thread.Sleep(300); !cancel.Visible || !cancel.IsHandleCreated; Thread.Sleep(20)) { }
                        cancel.Invoke((MethodInvoker)delegate { cancel.DialogResult = DialogResult.Cancel; });
                    });
                    canceller.Start();
                    Harness.Click(form, "buttonLoadMeasureData_Click");
                    // Waits up to 5 s for the canceller, so it cannot act during the next run.
                    canceller.Join(5000);
                    Assert.InRange(form.MD.MVAList.Count, 20, 1500);
                    // The download stopped partway, and every record requested in this run was
                    // stored.
                    Assert.Equal(form.MD.MVAList.Count, Count(device.Log, "RMD00,") - before);
                    // The dialog is closed again; the second run shows that it can be reused.
                    Assert.False(cancel.Modal);
                }
            }, f => DialogResult.OK);
        }

        [Fact]
        public void RealtimeViewShowsTheInclinationFromRaqWithTheOffsetsReadAtConnect()
        {
            WithDevice((device, form, dialogs) =>
            {
                Harness.Click(form, "RealtimeViewIMPMenuItem_Click");
                // After 1.3 s the offsets read at connect and at least one live reading have
                // arrived.
                Harness.Pump(1300);
                // Checks one offset and one factor from each of the two sets.
                Assert.Equal(new[] { 512.0, 8700.0, 512.0, 34700.0 }, new[] { form.AccOffset.Low.xO, form.AccOffset.Low.xF, form.AccOffset.High.zO, form.AccOffset.High.zF });
                var control = Harness.Get<AccelerationControl>(form, "AccelerationCtrl1");
                // The device lies nearly flat: Z is near 400, the tilt is small, and Z is labelled
                // 1.0 g.
                Assert.InRange(control.ValueZ, 380, 420);
                Assert.InRange(Math.Abs(control.InclinationX) + Math.Abs(control.InclinationY), 0, 6);
                Assert.Equal("Z: 1.0 g", C(form, "labelAccZ").Text);
                Assert.NotEqual(0, Harness.Get<ZedGraph.ZedGraphControl>(form, "zg5").GraphPane.CurveList[0].Points.Count);
            });
        }

        [Fact]
        public void SerialProtocolFramesChecksAndPairsReplies()
        {
            // No device is used here: Peer answers each request with the text given to Send,
            // framed as a device would frame it.
            Harness.Reset();
            using (Peer peer = new Peer())
            using (new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                var com = form.Com;
                Assert.True(com.OpenPort(peer.Port));
                // Frame: text, CRC, 0x1A; a CRC of 0x1A goes as 0x99, both ways.
                Assert.Equal(MessageError.MessageReceiveOK, peer.Send(com, "RBV", "RBV0Boot 9"));
                // The request RBV went out as its three ASCII bytes, then CRC 0x65, then 0x1A.
                Assert.Equal(new byte[] { 0x52, 0x42, 0x56, 0x65, 0x1A }, peer.Requests[0]);
                // The text after RBV0 becomes the bootstrap version.
                Assert.Equal("Boot 9", C(form, "textBoxIMPBootstrapVersion").Text);
                Assert.Equal(MessageError.MessageReceiveOK, peer.Send(com, "SSC00,A321", "SSC0"));
                // This 10-character request's CRC comes out as 0x1A, so 0x99 is sent before the
                // terminator.
                Assert.Equal(new byte[] { 0x99, 0x1A }, peer.Requests[1].Skip(10));
                Assert.Equal(MessageError.MessageReceiveOK, peer.Send(com, "RSC00", "RSC000,B260"));
                Assert.Equal("B260", C(form, "textBoxNotes2").Text);
                // A wrong CRC, a reply for another command, no reply at all.
                Assert.Equal(MessageError.MessageCRCError, peer.Send(com, "RIF", "RIF03", 1));
                // A correctly framed reply for RAH to an RIF request counts as wrong.
                Assert.Equal(MessageError.MessageIsWrong, peer.Send(com, "RIF", "RAH01"));
                Assert.Equal(MessageError.MessageTooShort, peer.Send(com, "RIF", "RI"));
                Stopwatch watch = Stopwatch.StartNew();
                // A null answer leaves Peer silent, and the call ends by timeout between 0.9 and 3
                // s.
                Assert.Equal(MessageError.MessageReceiveTimeOut, peer.Send(com, "RBV", null));
                Assert.InRange(watch.ElapsedMilliseconds, 900, 3000);
            }
        }

        /// <summary>The other end of a pty pair: answers each request frame with the reply given to Send.</summary>
        sealed class Peer : IDisposable
        {
            /// <summary>
            /// This is the pty path the form opens; this class reads and writes the other end,
            /// dir/peer.
            /// </summary>
            public readonly string Port;
            /// <summary>
            /// Holds each request frame with its CRC and 0x1A; the reader thread adds to it.
            /// </summary>
            public readonly List<byte[]> Requests = new List<byte[]>();
            readonly Process socat;
            readonly FileStream input, output;
            /// <summary>
            /// The frame to send for the next request; while it is null, Peer stays silent.
            /// </summary>
            byte[] reply;

            public Peer()
            {
                string dir = Harness.TempDir();
                Port = dir + "/port";
                // socat links two raw ptys with echo off, so bytes pass through unchanged.
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dir + "/peer pty,raw,echo=0,link=" + Port) { UseShellExecute = false });
                // Waits up to 5 s, in 50 steps of 100 ms, for both links to appear.
                for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(dir + "/peer")); i++)
                    Thread.Sleep(100);
                // The read and write streams share one pty end; the 1-byte buffer makes each write
                // go out at once.
                input = new FileStream(dir + "/peer", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                output = new FileStream(dir + "/peer", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                // A background thread does not keep the test process alive.
                new Thread(Run) { IsBackground = true }.Start();
            }

            public MessageError Send(SerialPortWithProtocol com, string request, string answer, byte crcError = 0)
            {
                // The reply is set before SendMessage, so the reader thread already has it when
                // the request's 0x1A arrives.
                reply = null;
                if (answer != null)
                {
                    // Uses the protocol's CRC: it starts at 0xA1 and takes each character's bits
                    // lowest first.
                    byte crc = 0xA1;
                    foreach (char c in answer)
                        for (int k = 0, d = c; k < 8; k++, d >>= 1)
                            crc = ((d ^ crc) & 1) == 1 ? (byte)(((crc ^ 0x18) >> 1) | 0x80) : (byte)(crc >> 1);
                    // A CRC of 0x1A would end the frame early, so it is swapped for 0x99 before
                    // crcError is applied.
                    reply = answer.Select(c => (byte)c).Concat(new[] { (byte)((crc == 0x1A ? 0x99 : crc) ^ crcError), (byte)0x1A }).ToArray();
                }
                return com.SendMessage(request);
            }

            void Run()
            {
                var frame = new List<byte>();
                // Reads until the stream ends or a read throws; either way the thread ends
                // quietly.
                try
                {
                    for (int b; (b = input.ReadByte()) >= 0; )
                    {
                        frame.Add((byte)b);
                        // Nothing is written while reply is null, and the bytes stay in frame.
                        if (b != 0x1A || reply == null)
                            continue;
                        Requests.Add(frame.ToArray());
                        frame.Clear();
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                output.Dispose();
                input.Dispose();
                socat.Kill();
                socat.WaitForExit();
            }
        }
    }
}
