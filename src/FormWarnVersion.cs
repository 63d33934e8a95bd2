using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Warns that a file comes from a newer program version. OK opens it anyway, Cancel stops
	/// the open. The main form fills labelProgram and labelFile.
	/// </summary>
	public partial class FormWarnVersion : Form
	{
		public FormWarnVersion()
		{
			InitializeComponent();
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}
	}
}
