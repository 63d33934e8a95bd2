/*
 * Checks both kinds of start. Without a saved port, the start asks through the Options dialog and
 * runs unconnected. With a saved port, Harness.Connected passes device, form and dialogs to a
 * callback that checks the connection.
 */
using System.Windows.Forms;
using Xunit;

namespace IMPServer.Tests
{
    [Collection("form")]
    public class StartTests
    {
        [Fact]
        public void StartWithoutSavedPortAsksForItAndRunsWithoutDevice()
        {
            Harness.Reset();
            using (Dialogs dialogs = new Dialogs(f => DialogResult.OK))
            using (IMPServerForm form = Harness.Start())
            {
                Assert.Contains(dialogs.Seen, s => s.Contains("No IMP connected"));
                Assert.Equal("Selnovik Measurement Plate - Server: NOT connected", form.Text);
            }
        }

        [Fact]
        public void StartWithSavedPortConnectsAndReadsTheImpHeader()
        {
            Harness.Connected((device, form, dialogs) =>
            {
                Assert.EndsWith(device.Port, form.Text);
                Assert.True(form.Com.IsIMPPresent);
                Assert.Equal("IMP Firmware V0.70", Harness.Get<TextBox>(form, "textBoxIMPApplicationVersion").Text);
                // The device log must contain this line, proving the form sent it during the
                // start.
                Assert.Contains("> RAE014", device.Log);
            });
        }
    }
}
