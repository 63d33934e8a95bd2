using System;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Shows where the sensors sit on the IMP.
	/// </summary>
	public partial class FormSensoren : Form
	{
		public FormSensoren()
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
