using System;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Shows the shaking direction the evaluation assumes.
	/// </summary>
	public partial class FormDirection : Form
	{
		public FormDirection()
		{
			InitializeComponent();
			AcceptButton = buttonOK;
			CancelButton = buttonOK;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
