using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Shown on its own thread during a download. Cancel (or the close box) returns
    /// DialogResult.Cancel, from which the form sets cancelReadProcess; the form hides the
    /// dialog when the download ends.
    /// </summary>
    public partial class FormCancel : Form
    {
        /// <summary>
        /// The form that started the download; set by IMPServerForm.UserInterfaceFkt.
        /// </summary>
        public IMPServerForm theIMPServerForm;

        public FormCancel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form hides the dialog from the download thread, then aborts the dialog's thread.
        /// Mono hangs on a hide from another thread, and a modal loop cut short by the abort leaves
        /// the dialog modal, so the next download's ShowDialog throws: the dialog's own thread ends
        /// its loop, as a hide does on .NET, and the hide waits until it has ended.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!value && IsHandleCreated && InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { DialogResult = DialogResult.OK; });
                while (Modal)
                    System.Threading.Thread.Sleep(10);
                return;
            }
            base.SetVisibleCore(value);
        }

        /// <summary>
        /// Mono disables every open form while a modal dialog runs and enables them again only when
        /// its loop ends, which the form's abort of the dialog's thread cuts short; so the hidden
        /// dialog hands the form back enabled.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && theIMPServerForm != null)
                theIMPServerForm.BeginInvoke((MethodInvoker)delegate { theIMPServerForm.Enabled = true; });
        }
    }
}
