/*
 * Service-menu handlers that drive the IMP through Com.SendMessage, building each command from
 * form text boxes and fixed command strings. They write and read EEPROM bytes for the predefined
 * temperature values, set and query the acceleration resolution, check and send the measurement
 * header, and start, stop and download measurements. Both start handlers follow the same order:
 * put a fixed measure type into its text box, push the ranges and the predefined values, and send
 * the start command only if the header, the frequency range and the resolution all succeed, then
 * put the measure type back. Data download is set up here and then run by timerEvaluate1State,
 * which pages through indexes with GetMeasurementData or GetShakerData. The options handler saves
 * settings to the registry, recomputes views whose units changed and reopens the port when it
 * changed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;

namespace IMPServer
{
	public partial class IMPServerForm : System.Windows.Forms.Form
	{
		#region Predefined temperature measurement range
		/// <summary>
		/// Writes DELTAt and the measure point count into three EEPROM bytes and returns false on
		/// the first step that fails.
		/// </summary>
		private bool setPredefinedTempMeasureValues()
		{
			// Firmware that compares below "0.69" gets nothing written, and the method returns
			// false.
			if (this.CompareVersionStrings(this.ActualIMPFirmwareversion, "0.69", 2) < 0) { return false; }
			
			byte DELTAt;
			int tempMeasureNumber;
			// A box that does not parse writes nothing; the header check that follows reports it.
			try
			{
				DELTAt = System.Convert.ToByte(this.textBoxTempMeasureDELTAt.Text);
				tempMeasureNumber = System.Convert.ToInt32(this.textBoxMeasureNumber.Text);
			} catch {
				return false;
			}
			// The count is split into base-100 digits rather than bytes, e.g. 1234 gives low 34
			// and high 12.
			byte TempMeasureNumberLow = (byte)(tempMeasureNumber%100);
			byte TempMeasureNumberHigh = (byte)(tempMeasureNumber/100);
			
			// The && chain stops at the first failed write, so the bytes after it keep their old
			// device values.
			return 	this.SetEEPROMByte(predefinedTempMeasureDELTAtAddr, DELTAt)				&&
					this.SetEEPROMByte(predefinedTempMeasureNumberAddrLow, TempMeasureNumberLow)	&&
					this.SetEEPROMByte(predefinedTempMeasureNumberAddrHigh, TempMeasureNumberHigh);
		}
		/// <summary>
		/// Reads back what setPredefinedTempMeasureValues wrote; both fields are reset to -1 first,
		/// so -1 marks a value that could not be read.
		/// </summary>
		private bool getPredefinedTempMeasureValues()
		{
			this.predefinedTempMeasureDELTAt = -1;
			this.predefinedTempMeasureNumber = -1;
			if (this.CompareVersionStrings(this.ActualIMPFirmwareversion, "0.69", 2) < 0) { return false; }
			
			byte loByte = 0;
			byte hiByte = 0;

			// DELTAt is stored as soon as its byte arrives, so a later failed read can leave
			// DELTAt valid while the number stays -1.
			if (this.GetEEPROMByte(predefinedTempMeasureDELTAtAddr, ref loByte)) {
				this.predefinedTempMeasureDELTAt = loByte;
				if (this.GetEEPROMByte(predefinedTempMeasureNumberAddrLow, ref loByte) &&
				    this.GetEEPROMByte(predefinedTempMeasureNumberAddrHigh, ref hiByte) ) {
					// Reverses the base-100 split, e.g. high 12 and low 34 give 1234.
					this.predefinedTempMeasureNumber = hiByte*100 + loByte;
					return true;
				}
			}
			return false;
		}
		#endregion
		
		#region Accelleration resolution triggered by menu
		private void setAccellerationSolutionItem_Click(object sender, System.EventArgs e)
		{
			this.setAccellerationSolution();
		}
		private void setAccellerationSolutionHighItem_Click(object sender, System.EventArgs e)
		{
			// Moves the slider to 1 only for the send and then restores it, so the menu choice
			// does not change the slider position.
			int old_slider = this.trackBarAccellerationSolution.Value;
			this.trackBarAccellerationSolution.Value = 1;
			this.setAccellerationSolution();
			this.trackBarAccellerationSolution.Value = old_slider;
		}
		private void setAccellerationSolutionLowItem_Click(object sender, System.EventArgs e)
		{
			int old_slider = this.trackBarAccellerationSolution.Value;
			this.trackBarAccellerationSolution.Value = 0;
			this.setAccellerationSolution();
			this.trackBarAccellerationSolution.Value = old_slider;
		}
		/// <summary>
		/// Slider value 0 sends "SAH1" and records resolution 1; any other value sends "SAH0" and
		/// records 0. ActualACCResolution changes only when the device answers OK.
		/// </summary>
		private bool setAccellerationSolution()
		{
			if (this.trackBarAccellerationSolution.Value == 0) {
				if (this.Com.SendMessage("SAH1") != this.Com.MessageReceiveOK) { return false; }
				this.ActualACCResolution = 1;
			} else {
				if (this.Com.SendMessage("SAH0") != this.Com.MessageReceiveOK) { return false; }
				this.ActualACCResolution = 0;
			}
			return true;
		}
		private void getAccellerationSolutionItem_Click(object sender, System.EventArgs e)
		{
			this.getAccellerationSolution();
		}
		/// <summary>
		/// Only sends the query; the caller gets the send status, not a resolution value.
		/// </summary>
		private MessageError getAccellerationSolution()
		{
			return this.Com.SendMessage("RAH");
		}
		#endregion
		
		#region Set General Driving Settings
		private void SetIMPHeaderItem_Click(object sender, System.EventArgs e)
		{
			this.Com.SendMessage("SFVMILLER,"	+ this.textBoxIMPSerialNumber.Text);
			string mark = this.textBoxIMPCalibrationMark.Text;
			// Keeps only the last three characters, e.g. "AB1234" becomes "234"; shorter marks are
			// sent as they are.
			if (mark.Length > 3) { mark = mark.Substring((mark.Length - 3), 3); }
			this.Com.SendMessage("SCMMILLER,"	+ mark);
			// Reads serial number and mark back so the form shows what the device actually stored.
			this.Com.SendMessage(ReportIMPSerialNumber);
			this.Com.SendMessage(ReportIMPCalibrationMark);
		}
		private void SetMeasurementHeaderItem_Click(object sender, System.EventArgs e)
		{
			this.SetMeasurementHeaderFkt();
		}
		/// <summary>
		/// Builds the header as comma-separated fields in a fixed order: type, tester, point count,
		/// DELTAt, target temperature, date, time, measure number, FREE1, FREE2. Any invalid field
		/// shows a message and returns false before anything is sent; some fields are also reset to
		/// a default.
		/// </summary>
		private bool SetMeasurementHeaderFkt()
		{
			String strHeader = "";
			int measureType;
			byte measureNumber;
			
			try
			{
				measureType = System.Convert.ToInt32(this.textBoxMeasuretype.Text);
			} catch {
				// An unparsable type becomes -1 so the range check below rejects it.
				measureType = -1;
			}
			if (measureType < 0 || measureType > 99) {
				System.Windows.Forms.MessageBox.Show("Type have to be a number between 0 and 99." +
                                                     "\n\rThe value is changed to default(0).",
                                                     "Formaterror: " + this.textBoxMeasuretype.Text);
				this.textBoxMeasuretype.Text = "0";
				return false;
			}
			strHeader += String.Format("{0:d2},", measureType);
			
			String tester = this.textBoxMeasureTester.Text;
			switch (tester.Length)
			{
				case 2:
					// Two-letter initials are padded with a space, e.g. "AB" becomes "AB ,", so
					// the tester field is always three characters.
					strHeader = strHeader + tester + " ,";
					break;
				case 3:
					strHeader = strHeader + tester + ",";
					break;
				default:
					System.Windows.Forms.MessageBox.Show("Tester have to consists of 2-3 characters." +
					                                     "\n\rPlease change tester initials",
					                                     "Formaterror: " + this.textBoxMeasureTester.Text);
					return false;
			}
			
			int measurepoints;
			try
			{
				measurepoints = System.Convert.ToInt32(this.textBoxMeasureNumber.Text);
			} catch {
				measurepoints = -1;
			}
			// Accepted point counts are 1 to 10000.
			if (measurepoints < 1 || measurepoints > 10000) {
				System.Windows.Forms.MessageBox.Show("Measurennumber have to be a number between 0 and 9999." +
				                                     "\n\rPlease change the number of measure points",
                                                     "Formaterror: " + this.textBoxMeasureNumber.Text);
				return false;
			}
			// 10000 is sent as 0 so the field fits four digits: "0000,".
			if (measurepoints == 10000) { measurepoints = 0; }
			strHeader += String.Format("{0:d4},", measurepoints);
			
			int dDeltat;
			try
			{
				dDeltat = System.Convert.ToInt32(this.textBoxTempMeasureDELTAt.Text);
				// A DELTAt of 100 is mapped to 0 before the range check, the same way 10000 points
				// becomes 0.
				if (dDeltat == 100) { dDeltat = 0; }
			} catch {
				dDeltat = -1;
			}
			if (dDeltat < 0 || dDeltat > 99) {
				System.Windows.Forms.MessageBox.Show("DELTAt have to be a number between 0 and 99." +
				                                     "\n\rPlease change the timedifference between measure points",
                                                     "Formaterror: " + this.textBoxTempMeasureDELTAt.Text);
				return false;
			}
			strHeader += String.Format("{0:d2},", dDeltat);
			
			double targettemperature;
			try
			{
				targettemperature = System.Convert.ToDouble(this.textBoxMeasureTargettemperature.Text,
				                                            NumberFormatInfo.InvariantInfo);
			} catch {
				// Unlike the other fields, an unparsable target temperature silently becomes 0.0,
				// passes the range check and is sent as "0".
				targettemperature = 0.0;
			}
			if (targettemperature < -9.9 || targettemperature > 999.9) {
				System.Windows.Forms.MessageBox.Show("Targettemperature have to be a value between -9.9 and 999.9" +
				                                     "\n\rThe value is changed to default(0).",
				                                     "Formaterror: " + this.textBoxMeasureTargettemperature.Text);
				this.textBoxMeasureTargettemperature.Text = "0";
				return false;
			}
			// Sent in tenths without a decimal point, e.g. 23.5 gives "235"; format f0 rounds any
			// further digits.
			strHeader += String.Format("{0:f0},", (targettemperature*10.0));
			
			DateTime dateValue = System.DateTime.Now;
			bool formatError = false;
			try {
				// The date and time boxes are joined with "T" and parsed as one value.
				dateValue = System.Convert.ToDateTime(this.textBoxMeasureDate.Text + "T" + this.textBoxMeasureTime.Text);
			} catch {
				formatError = true;
			}
			
			if (formatError) {
				System.Windows.Forms.MessageBox.Show("Format of Date and Time have to be: YYYY-MM-DD and HH:MM:SS" +
				                                     "\n\rThe value is changed to default(now)",
				                                     "Formaterror: " + this.textBoxMeasureDate.Text + " " + this.textBoxMeasureTime.Text);
				
				// On a parse failure both boxes are refilled with the current date and time in the
				// expected format, but the header is still not sent.
				dateValue = System.DateTime.Now;
				
				this.textBoxMeasureDate.Text = String.Format("{0:d4}-{1:d2}-{2:d2}",
				                                             dateValue.Year,
				                                             dateValue.Month,
				                                             dateValue.Day);
				this.textBoxMeasureTime.Text = String.Format("{0:d2}:{1:d2}:{2:d2}",
				                                             dateValue.Hour,
				                                             dateValue.Minute,
				                                             dateValue.Second);
				return false;
			}
			
			int shortYear = dateValue.Year;
			
			// Reduces the year to its last two digits by repeated subtraction, the same result as
			// Year % 100.
			for (; shortYear > 99; shortYear -= 100) {}
			
			strHeader += String.Format("{0:d2}-{1:d2}-{2:d2},{3:d2}:{4:d2}:{5:d2},",
			                           shortYear,
			                           dateValue.Month,
			                           dateValue.Day,
			                           dateValue.Hour,
			                           dateValue.Minute,
			                           dateValue.Second);
			
			try {
				measureNumber = System.Convert.ToByte(this.textBoxMeasureNumber2.Text);
			} catch {
				// An unparsable or out-of-range byte becomes 255, which the > 99 check below
				// rejects.
				measureNumber = 255;
			}
			if (measureNumber > 99) {
				System.Windows.Forms.MessageBox.Show("Measure number have to be a number between 0 and 99." +
				                                     "\n\rThe value is changed to default(1)",
                                                     "Formaterror: " + this.textBoxMeasureNumber2.Text);
				this.textBoxMeasureNumber2.Text = "1";
				return false;
			}
			strHeader += String.Format("{0:d2},", measureNumber);
			
			String free1 = this.textBoxMeasureFree1.Text;
			// Only length over four is rejected; shorter or empty text is sent unpadded.
			if (free1.Length > 4) {
				System.Windows.Forms.MessageBox.Show("FREE1 have to consists of 4 characters." +
				                                     "\n\rThe value is changed to default(Free)",
				                                     "Formaterror: " + this.textBoxMeasureFree1.Text);
				this.textBoxMeasureFree1.Text = "Free";
				return false;
			}
			strHeader = strHeader + free1 + ",";
			
			String free2 = this.textBoxMeasureFree2.Text;
			if (free2.Length > 4) {
				System.Windows.Forms.MessageBox.Show("FREE2 have to consists of 4 characters." +
				                                     "\n\rThe value is changed to default(Free)",
                                                     "Formaterror: " + this.textBoxMeasureFree2.Text);
				this.textBoxMeasureFree2.Text = "Free";
				return false;
			}
			strHeader += free2;
			
			// Returns true only when the device answers the header with OK.
			if (this.Com.SendMessage(SetMeasurementHeader + strHeader) != this.Com.MessageReceiveOK) { return false; }
			
			return true;
		}
		private void SetCommentItem_Click(object sender, System.EventArgs e)
		{
			// The comment is addressed to the measure number from textBoxMeasureNumber2 and is
			// sent unchecked.
			this.Com.SendMessage(SetShortComment + this.textBoxMeasureNumber2.Text + "," + this.textBoxNotes1.Text);
		}
		private void GetIMPHeaderMainmenuItem_Click(object sender, System.EventArgs e)
		{
			this.Com.SendMessage(ReportIMPBootstrapVersion);
			this.Com.SendMessage(ReportIMPApplicationVersion);
			this.Com.SendMessage(ReportIMPSerialNumber);
			this.Com.SendMessage(ReportIMPCalibrationMark);
		}
		private void GetMeasurementHeaderItem_Click(object sender, System.EventArgs e)
		{
			this.GetMeasurementHeader();
		}
		private MessageError GetMeasurementHeader()
		{
			return this.Com.SendMessage(ReportMeasurementHeader + this.textBoxMeasureNumber2.Text);
		}
		private void GetCommentItem_Click(object sender, System.EventArgs e)
		{
			this.GetComment();
		}
		private MessageError GetComment()
		{
			return this.Com.SendMessage(ReportShortComment + this.textBoxMeasureNumber2.Text);
		}
		#endregion
		
		#region Temperature Driving
		/// <summary>
		/// An empty delay box for the current StartType aborts before anything is sent.
		/// </summary>
		private void StartTempMeasurementItem_Click(object sender, EventArgs e)
		{
			if ((this.StartType == StartType_.TimeDelay && this.textBoxStartDelay.Text == "") ||
			    (this.StartType == StartType_.Button && this.textBoxStartButtonDelay.Text == "")) {
				this.StatusTextBox.Text = "invalid start time";
				return;
			}
			
			// The user's measure type is saved here and restored at the end on every path past the
			// delay check, because the header has to carry the fixed type 01 or 00.
			String measureType = this.textBoxMeasuretype.Text;
			if (this.radioButtonStart1.Checked) {
				this.textBoxMeasuretype.Text = "01";
			} else {
				this.textBoxMeasuretype.Text = "00";
			}
			// The results of these three calls are ignored; only the three calls in the condition
			// below decide whether the start command is sent.
			this.setNewFrequenceMeasureRange();
			this.setDiameterMeasureRange();
			this.setPredefinedTempMeasureValues();
			
			// The slider index is reversed when looking up the range, e.g. Maximum 4 and Value 1
			// select trackBarShakeDeltatArray[3].
			if (this.SetMeasurementHeaderFkt()                                                         &&
				this.setFrequenceMeasureRange(trackBarShakeDeltatArray[trackBarShakeDeltat.Maximum-trackBarShakeDeltat.Value]) &&
				this.setAccellerationSolution() ) {
				// The delay text is chosen by radioButtonStart1, while the empty-box check above
				// uses StartType.
				if (this.radioButtonStart1.Checked) {
					this.Com.SendMessage(StartMeasurement + this.textBoxStartButtonDelay.Text);
				} else {
					this.Com.SendMessage(StartMeasurement + this.textBoxStartDelay.Text);
				}
			}
			
			this.textBoxMeasuretype.Text = measureType;
		}
		private void StopTempMeasurementItem_Click(object sender, System.EventArgs e)
		{
			// Stopping sends the start command with a delay of "0".
			this.Com.SendMessage(StartMeasurement + "0");
		}
		private void GetTempMeasurementDataItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// MaxData, the total point count, is also the divisor for the progress bar in the
				// paging loops.
				this.MaxData = System.Convert.ToInt32(this.textBoxMeasureNumber.Text);
			} catch (FormatException) {
				this.StatusTextBox.Text = "invalid number of measure points";
				return;
			}
			// Only an idle state 0 is moved to 3; any other state is kept, and the timer continues
			// from it.
			if (this.EvaluateState == 0) { this.EvaluateState += 3; }
			this.buttonLoadMeasureData.Text = "Cancel";
			this.labelDateTime.Hide();
			this.progressBarLoadMeasureData.Show();
			this.DataListBegin = 0;
			this.zg1Reset();
			this.MD.MVAList.Clear();
			// The first page ends at MaxData or Teil-1, whichever is lower, e.g. Teil 100 and
			// MaxData 250 give indexes 0 to 98.
			if (this.MaxData < Teil) {
				this.DataListEnd = this.MaxData;
			} else {
				this.DataListEnd = (Teil-1);
			}
			this.timerEvaluate1State.Enabled = true;
		}
		/// <summary>
		/// Requests each index in [DataListBegin, DataListEnd) as a four-digit field after the
		/// measure number, e.g. "1,0042", and returns false at the first reply that is not OK.
		/// </summary>
		private bool GetMeasurementData()
		{
			int max = progressBarLoadMeasureData.Maximum;
			int value;
			String strIndex = "";
			String strMeasureIndex = this.textBoxMeasureNumber2.Text;
			
			for (int i = this.DataListBegin; i < this.DataListEnd; i++) {
				strIndex = String.Format("{0:d4}", i);
				if (this.Com.MessageReceiveOK != this.Com.SendMessage(ReportMeasurementData + strMeasureIndex + "," + strIndex)) { return false; }
				// Progress is scaled to the bar, e.g. Maximum 100, i 50 and MaxData 200 give 25.
				value = (int)(((double)(max * i))/((double)this.MaxData));
				progressBarLoadMeasureData.Value = value;
			}
			
			return true;
		}
		#endregion
		#region Shake driving
		/// <summary>
		/// Same sequence as the temperature start, but with measure types 05 and 04.
		/// </summary>
		private void StartShakeMeasurementItem_Click(object sender, System.EventArgs e)
		{
			if ((this.StartType == StartType_.TimeDelay && this.textBoxStartDelay.Text == "") ||
			    (this.StartType == StartType_.Button && this.textBoxStartButtonDelay.Text == "")) {
				this.StatusTextBox.Text = "invalid start time";
				return;
			}
			
			String measureType = this.textBoxMeasuretype.Text;
			if (this.radioButtonStart1.Checked) {
				this.textBoxMeasuretype.Text = "05";
			} else {
				this.textBoxMeasuretype.Text = "04";
			}
			this.setNewFrequenceMeasureRange();
			this.setDiameterMeasureRange();
			this.setPredefinedTempMeasureValues();
			
			if (this.SetMeasurementHeaderFkt()                                                         &&
				this.setFrequenceMeasureRange(trackBarShakeDeltatArray[trackBarShakeDeltat.Maximum-trackBarShakeDeltat.Value]) &&
				this.setAccellerationSolution() ) {
				if (this.radioButtonStart1.Checked) {
					this.Com.SendMessage(IMPServerForm.StartMeasurement + this.textBoxStartButtonDelay.Text);
				} else {
					this.Com.SendMessage(IMPServerForm.StartMeasurement + this.textBoxStartDelay.Text);
				}
			}
			
			this.textBoxMeasuretype.Text = measureType;
		}
		private void StopShakeMeasurementItem_Click(object sender, System.EventArgs e)
		{
			this.Com.SendMessage(StartMeasurement + "0");
		}
		private void GetShakeDataMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only an idle state 0 is moved to 4. Unlike the temperature download, MaxData and the
			// page bounds are not set here, so GetShakerData uses whatever values they already
			// hold.
			if (this.EvaluateState == 0) { this.EvaluateState += 4; }
			
			this.zg2Reset();
			this.MD.SVList.Clear();
			
			this.timerEvaluate1State.Enabled = true;
		}
		/// <summary>
		/// Same paging and progress calculation as GetMeasurementData, but with the shaker data
		/// command.
		/// </summary>
		private bool GetShakerData()
		{
			int max = progressBarLoadMeasureData.Maximum;
			int value;
			String strIndex = "";
			String strMeasureIndex = this.textBoxMeasureNumber2.Text;
			
			for (int i = this.DataListBegin; i < this.DataListEnd; i++) {
				strIndex = String.Format("{0:d4}", i);
				if (this.Com.MessageReceiveOK != this.Com.SendMessage(ReportShakerData + strMeasureIndex + "," + strIndex)) { return false; }
				value = (int)(((double)(max * i))/((double)this.MaxData));
				progressBarLoadMeasureData.Value = value;
			}
			
			return true;
		}
		#endregion
		
		private void GetActualTempItem_Click(object sender, System.EventArgs e)
		{
			this.Com.SendMessage("RAT9");
		}
		
		private void transferIMPControllerEEPROMByteMenuItem_Click(object sender, System.EventArgs e)
		{
			this.dlgTransferControllerEEPROMByte.ShowDialog(this);
		}
		
		private void OptionsSettingsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Old values are captured before the dialog opens so that only the changes are acted
			// on after OK.
			this.dlgOptions.ComPortChanged = false;
			int oldNumberOfItemsToAverage = (int)this.dlgOptions.NumericUpDownAverage.Value;
			bool tempUnitFahrenheit = this.dlgOptions.checkBoxTempUnitFahrenheit.Checked;
			bool shakeUnitRPM = this.dlgOptions.checkBoxShakeUnitRPM.Checked;
			int oldTimeUnit = this.dlgOptions.TimeUnit;
			if (this.dlgOptions.ShowDialog(this) == DialogResult.OK) {
				RegistryKey tmp;
				tmp = Registry.CurrentUser.OpenSubKey(this.RegString, true);
				// Checkbox states are stored as the strings "True" and "False".
				tmp.SetValue("OptionDateFormat", this.dlgOptions.checkBoxDateFormatlong.Checked.ToString());
				tmp.SetValue("OptionTimeFormat", this.dlgOptions.checkBoxTimeFormatlong.Checked.ToString());
				tmp.SetValue("OptionPrintProtocoldetails", this.dlgOptions.checkBoxPrintProtocolwithDetails.Checked.ToString());
				tmp.SetValue("OptionNeverShowIMPInfo", this.dlgOptions.checkBoxNeverShowIMPInfo.Checked.ToString());
				tmp.SetValue("OptionMinimizeToTray", this.dlgOptions.checkBoxMinimizeToTray.Checked.ToString());
				tmp.SetValue("OptionMeasureOrder", this.dlgOptions.checkBoxMeasureOrderShakeFirst.Checked.ToString());
				tmp.SetValue("OptionTemperatureUnit", this.dlgOptions.checkBoxTempUnitFahrenheit.Checked.ToString());
				tmp.SetValue("OptionShakingUnit", this.dlgOptions.checkBoxShakeUnitRPM.Checked.ToString());
				this.ShowIMPInfoItem.Checked = !this.dlgOptions.checkBoxNeverShowIMPInfo.Checked;
				this.OrganizeControls(this.Config_Eval_Mode);
				
				// A change of time unit, average count or temperature unit triggers a single
				// Average call at the end, using the count in textBoxNumberOfItemsToAverage.
				bool rereadData = false;
				if(oldTimeUnit != this.dlgOptions.TimeUnit) { rereadData = true; }
				if (oldNumberOfItemsToAverage != (int) this.dlgOptions.NumericUpDownAverage.Value) {
					this.ArrangetrackBarNumberOfItemsToAverage((int) this.dlgOptions.NumericUpDownAverage.Value);
					this.textBoxNumberOfItemsToAverage.Text = this.dlgOptions.NumericUpDownAverage.Value.ToString();
					rereadData = true;
				}
				
				if (tempUnitFahrenheit != this.dlgOptions.checkBoxTempUnitFahrenheit.Checked) {
					this.TUnit.Value = this.dlgOptions.checkBoxTempUnitFahrenheit.Checked;
					this.zg1.GraphPane.YAxis.Title.Text = "Temperature in " + this.TUnit.Str;
					this.zg5.GraphPane.YAxis.Title.Text = "Temperature in " + this.TUnit.Str;
					this.DoProtocol();
					rereadData = true;
				}
				if (rereadData) { this.Average(System.Convert.ToInt32(this.textBoxNumberOfItemsToAverage.Text)); }
				
				// A shake unit change relabels the frequency axis and recomputes the shake view.
				if (shakeUnitRPM != this.dlgOptions.checkBoxShakeUnitRPM.Checked) {
					this.SUnit.Value = this.dlgOptions.checkBoxShakeUnitRPM.Checked;
					this.zg4.GraphPane.XAxis.Title.Text = "Frequence in " + this.SUnit.Str;
					this.DoCalculateShake(0, 0);
				}
				
				if (this.dlgOptions.ComPortChanged) {
					String strOptionsPort = this.dlgOptions.cmbPortName.Text;
					// The chosen port text is saved before closing and written back afterwards, so
					// the dialog keeps showing the user's choice.
					this.Com.ClosePort();
					this.dlgOptions.cmbPortName.Text = strOptionsPort;
					// Choosing "No IMP connected" leaves the form disconnected; any other choice
					// reconnects with the text before ":".
					if (strOptionsPort == "No IMP connected") {
						this.DisconnectIMP();
						return;
					}
					InitializeIMP(CutTo(this.dlgOptions.cmbPortName.Text, ":"));
				}
			}
		}
		private void HelpMenuItem_Click(object sender, System.EventArgs e)
		{
			this.dlgHelp.ShowDialog(this);
		}
		private void SensorpositionsMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each click creates a new non-modal window and replaces the previous reference.
			this.dlgSensorpositions = new FormSensoren();
			this.dlgSensorpositions.Show(this);
		}
		private void ShakedirectionMenuItem_Click(object sender, System.EventArgs e)
		{
			this.dlgDirection = new FormDirection();
			this.dlgDirection.Show(this);
		}
		private void AboutMainmenuItem_Click(object sender, System.EventArgs e)
		{
			this.dlgAbout.TextStr = "IMP-Server " + this.VersionStr;
			this.dlgAbout.ShowDialog(this);
		}
		
		private void ClearStatusMainmenuItem_Click(object sender, System.EventArgs e)
		{
			StatusTextBox.Text = "";
		}
		
		private void buttonAkku_Click(object sender, System.EventArgs e)
		{
			// Flips akkuAnzeige and moves focus to GroupIMP instead of keeping it on the button.
			akkuAnzeige = !akkuAnzeige;
			this.GroupIMP.Focus();
			this.GroupIMP.Select();
		}		
	}
}
