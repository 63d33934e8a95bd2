using System;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Short help on the main views.
	/// </summary>
	public partial class FormHelp : Form
	{
		public FormHelp()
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
