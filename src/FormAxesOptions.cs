/*
 * Modal dialog that edits one axis range. The caller sets Min, Max, ShowAbsoluteTime and the two
 * Auto check boxes, calls ShowDialog, and on OK reads Min and Max back. Load fills the text boxes
 * as numbers or as date/time text, and OK parses them back the same way.
 */
using System;
using System.Windows.Forms;
using ZedGraph;

namespace IMPServer
{
	/// <summary>
	/// Formular to configure chart-axis limits in IMP2Text.
	/// Use mouse double-click on the axis in the graphic
	/// </summary>
	public partial class FormAxesOptions : Form
	{
		public FormAxesOptions()
		{
			InitializeComponent();
			// Enter runs the OK handler. OK has no DialogResult of its own, so the dialog closes
			// only when btnOK_Click sets it after both values parse.
			AcceptButton = btnOK;
			btnCancel.DialogResult = DialogResult.Cancel;

		}

		public double Max;
		public double Min;
		public bool ShowAbsoluteTime;

		private void FormAxesOptions_Load(object sender, System.EventArgs e)
		{
		  if(ShowAbsoluteTime)
		  {
		    XDate xDate = new XDate(Min);
		    DateTime d = (DateTime)xDate;
			textBoxMinimum.Text = d.Hour.ToString() + ":" + d.Minute.ToString();
		    textBoxMinimum.Text =  d.ToString();
		    textBoxMinimum.SelectionStart = textBoxMinimum.Text.Length - 9;
		    textBoxMinimum.SelectionLength = 8;
		    xDate = new XDate(Max);
		    d = (DateTime)xDate;
		    textBoxMaximum.Text = d.Hour.ToString() + ":" + d.Minute.ToString();
		    textBoxMaximum.Text =  d.ToString();
		    textBoxMaximum.SelectionStart = textBoxMaximum.Text.Length - 9;
		    textBoxMaximum.SelectionLength = 8;
		  }
		  else
		  {
		    textBoxMinimum.Text = Min.ToString();
		    textBoxMaximum.Text = Max.ToString();
		  }
		}



		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(ShowAbsoluteTime)
			{
				try
				{
					// ZedGraph keeps dates as XDate doubles, so the parsed DateTime becomes an
					// XDate and then a double. If Min parses and Max fails, Min keeps its new
					// value while the dialog stays open.
					Min = (XDate)Convert.ToDateTime(textBoxMinimum.Text);
					Max = (XDate)Convert.ToDateTime(textBoxMaximum.Text);
					DialogResult = DialogResult.OK;
				}
				catch(Exception)
				{
					MessageBox.Show("Not a time");
				}
			}
			else try
			{
				Min = Convert.ToDouble(textBoxMinimum.Text);
				Max = Convert.ToDouble(textBoxMaximum.Text);
				DialogResult = DialogResult.OK;
			}
			catch(Exception)
			{
					MessageBox.Show("Not a number");
			}
		}

		/// <summary>
		/// Public so the caller can resync the text box after setting Checked directly, because
		/// setting Checked to its current value raises no CheckedChanged.
		/// </summary>
		public void checkBoxMinimumAuto_CheckedChanged(object sender, System.EventArgs e)
		{
		  textBoxMinimum.Enabled = !checkBoxMinimumAuto.Checked;
		}

		public void checkBoxMaximumAuto_CheckedChanged(object sender, System.EventArgs e)
		{
		  textBoxMaximum.Enabled = !checkBoxMaximumAuto.Checked;
		}

	}
}
