using System;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Shows the program name and version (TextStr, set by the main form).
	/// </summary>
	public partial class FormAbout : Form
	{
		public FormAbout()
		{
			InitializeComponent();
			AcceptButton = buttonOK;
			CancelButton = buttonOK;
		}

		public string TextStr
		{
			get { return labelText.Text; }
			set { labelText.Text = value; }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
