using System;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Developer password prompt. No password exists: every entry is refused, so ShowDialog
	/// never returns OK.
	/// </summary>
	public partial class FormPassword : Form
	{
		public FormPassword()
		{
			InitializeComponent();
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		private void FormPassword_VisibleChanged(object sender, EventArgs e)
		{
			textBoxPassword.Clear();
			labelReply.Text = "";
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			textBoxPassword.Clear();
			labelReply.Text = "Wrong password.";
		}
	}
}
