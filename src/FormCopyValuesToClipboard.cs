using System;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Shows the sensor values at the left (MVAlow) and right (MVAhigh) edge of the zoomed chart
    /// and copies one side, under the tab-separated sensor names in textBox1, to the clipboard.
    /// </summary>
    public partial class FormCopyValuesToClipboard : Form
    {
        public MeasureValueArray MVAlow = new MeasureValueArray();
        public MeasureValueArray MVAhigh = new MeasureValueArray();
        /// <summary>
        /// Number format for the values, e.g. "F2".
        /// </summary>
        public string FormatString = "F2";

        public FormCopyValuesToClipboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One value per sensor name in textBox1, tab-separated.
        /// </summary>
        private string ValuesLine(MeasureValueArray mva)
        {
            int n = textBox1.Text.Split('\t').Length;
            string[] values = new string[n];
            for (int i = 0; i < n; i++)
            {
                values[i] = mva[i].ToString(FormatString);
            }
            return string.Join("\t", values);
        }

        private void FormCopyValuesToClipboard_Load(object sender, EventArgs e)
        {
            textBoxLow.Text = ValuesLine(MVAlow);
            textBoxHigh.Text = ValuesLine(MVAhigh);
        }

        private void buttonCopy1_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(textBox1.Text + Environment.NewLine + textBoxLow.Text);
            DialogResult = DialogResult.OK;
        }

        private void buttonCopy2_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(textBox1.Text + Environment.NewLine + textBoxHigh.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
