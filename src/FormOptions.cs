using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IMPServer
{
	/// <summary>
	/// Options dialog (Settings > Options, and at start when no port is saved). The main form
	/// fills and reads the controls itself; Cancel puts back the values they had when shown.
	/// </summary>
	public partial class FormOptions : Form
	{
		public bool ComPortChanged;
		/// <summary>
		/// Set by the start-up case: the port list preselects "No IMP connected" and gets the focus.
		/// </summary>
		public bool ComPortToSet;

		private CheckBox[] checkBoxes;
		private bool[] savedChecks;
		private decimal savedAverage;
		private int savedTimeUnit;
		private string savedPort;

		public FormOptions()
		{
			InitializeComponent();
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			checkBoxes = new CheckBox[] { checkBoxDateFormatlong, checkBoxTimeFormatlong,
				checkBoxPrintProtocolwithDetails, checkBoxNeverShowIMPInfo, checkBoxMinimizeToTray,
				checkBoxMeasureOrderShakeFirst, checkBoxShakeUnitRPM, checkBoxTempUnitFahrenheit,
				checkBoxShowHumidityTempSensor };
			savedChecks = new bool[checkBoxes.Length];
		}

		/// <summary>
		/// 1 s, 2 min, 3 h, 4 real time, 0 automatic.
		/// </summary>
		public int TimeUnit
		{
			get
			{
				if (radioButtonSeconds.Checked) return 1;
				if (radioButtonMinutes.Checked) return 2;
				if (radioButtonHours.Checked) return 3;
				if (radioButtonRealTime.Checked) return 4;
				return 0;
			}
			set
			{
				radioButtonSeconds.Checked = value == 1;
				radioButtonMinutes.Checked = value == 2;
				radioButtonHours.Checked = value == 3;
				radioButtonRealTime.Checked = value == 4;
				radioButtonAutomatic.Checked = value < 1 || value > 4;
			}
		}

		private void FormOptions_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible) return;
			string port = cmbPortName.Text;
			cmbPortName.Items.Clear();
			cmbPortName.Items.AddRange(SerialPort.GetPortNames());
			cmbPortName.Items.Add("No IMP connected");
			if (ComPortToSet && port == "") port = "No IMP connected";
			cmbPortName.Text = port;
			savedPort = port;
			for (int i = 0; i < checkBoxes.Length; i++) savedChecks[i] = checkBoxes[i].Checked;
			savedAverage = NumericUpDownAverage.Value;
			savedTimeUnit = TimeUnit;
			if (ComPortToSet) cmbPortName.Select();
		}

		private void FormOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				ComPortChanged = cmbPortName.Text != savedPort;
			}
			else
			{
				cmbPortName.Text = savedPort;
				for (int i = 0; i < checkBoxes.Length; i++) checkBoxes[i].Checked = savedChecks[i];
				NumericUpDownAverage.Value = savedAverage;
				TimeUnit = savedTimeUnit;
			}
			ComPortToSet = false;
		}
	}
}
