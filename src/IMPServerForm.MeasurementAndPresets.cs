/*
 * Runs a measurement device over the serial link `Com` and keeps numbered user presets of the
 * form's measurement settings. buttonConfigureIMP_Click sends a header and ranges built from the
 * controls, then the start command. Data comes back either in one blocking loop
 * (buttonLoadMeasureData_Click) or step by step in timerEvaluate1State_Tick. Both read the
 * temperature data in windows [DataListBegin, DataListEnd) up to MaxData, and the shaker data as
 * one window of 101 points. Presets pass from the controls into `Presets` through ReadSettings,
 * are written to a tab-separated file in the application-data folder, and are pushed back into the
 * controls when a device radio button is checked. Helpers for an in-place FFT and for EEPROM bytes
 * and dates complete the file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Generic;

namespace IMPServer
{
	public partial class IMPServerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores any changed preset first. It may show a warning, then stamps the current time,
		/// date and a measure type code into the header text boxes, sends the header and ranges,
		/// and starts the measurement with the delay from the chosen start type. The three text
		/// boxes are restored afterwards, so the form keeps showing the values of the loaded data
		/// and not those just sent.
		/// </summary>
		private void buttonConfigureIMP_Click(object sender, System.EventArgs e)
		{
			CompareActualSettings();

			RegistryKey R;
			// The key is created when missing, so the GetValue call below always has a key to
			// read.
			R = Registry.CurrentUser.OpenSubKey(RegString);
			if (R == null)
			{
				R = Registry.CurrentUser.CreateSubKey(RegString);				
			}

			if (R.GetValue("NeverAgainWarnMeasureData") != null)
			{
				// The stored text is the bool.ToString form written below; Boolean.Parse throws on
				// any other text.
				dlgWarnMeasureData.checkBoxNeverWarnAgain.Checked = Boolean.Parse((string)R.GetValue("NeverAgainWarnMeasureData"));
			}
			else
			{
				dlgWarnMeasureData.checkBoxNeverWarnAgain.Checked = false;
			}
			if (!dlgWarnMeasureData.checkBoxNeverWarnAgain.Checked)
			{
				if (dlgWarnMeasureData.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				if (dlgWarnMeasureData.checkBoxNeverWarnAgain.Checked)
				{
					// Reopened with write access, because OpenSubKey without the flag returns a
					// read-only key.
					R = Registry.CurrentUser.OpenSubKey(RegString, true);
					R.SetValue("NeverAgainWarnMeasureData", dlgWarnMeasureData.checkBoxNeverWarnAgain.Checked.ToString());
				}
			}
			SetCommentItem_Click(null, null);

			// The trackbar runs the opposite way to trackBarShakeDeltatArray, so the leftmost
			// position picks the last entry in the table.
			int index = trackBarShakeDeltat.Maximum - trackBarShakeDeltat.Value;

			// Both checkboxes are tested first, so when both are set only this block runs. The
			// temperature-only and shake-only blocks below are the same apart from their type
			// codes.
			if (checkBoxShakeMeasurement.Checked && checkBoxTempMeasurement.Checked)
			{
				// Only the TimeDelay and Button start types need a delay text. OnTime and
				// OnTargetTemperature pass this check even with empty boxes.
				if ((StartType == StartType_.TimeDelay && textBoxStartDelay.Text == "") ||
					(StartType == StartType_.Button && textBoxStartButtonDelay.Text == ""))
				{
					StatusTextBox.Text = "invalid start time";
					return;
				}
				string oldTextBoxMeasuretype = textBoxMeasuretype.Text;
				string oldTextBoxMeasureTime = textBoxMeasureTime.Text;
				string oldTextBoxMeasureDate = textBoxMeasureDate.Text;
				System.DateTime now = System.DateTime.Now;
				// Zero-padded hour and minute, for example 9:05 becomes "09:05". The date uses a
				// four-digit year and two-digit month and day, joined by dashes.
				textBoxMeasureTime.Text = string.Format("{0:d2}:{1:d2}", now.Hour, now.Minute);
				textBoxMeasureDate.Text = string.Format("{0:d4}-{1:d2}-{2:d2}", now.Year, now.Month, now.Day);
				if (dlgOptions.checkBoxMeasureOrderShakeFirst.Checked)
				{
					// The code depends on the options dialog's order checkbox and on
					// radioButtonStart1. A button start always gets the odd code of each pair.
					textBoxMeasuretype.Text = radioButtonStart1.Checked ? "13" : "12";
				}
				else
				{
					textBoxMeasuretype.Text = radioButtonStart1.Checked ? "09" : "08";
				}
				setNewFrequenceMeasureRange();
				setDiameterMeasureRange();
				setPredefinedTempMeasureValues();
				// The && chain stops at the first call that returns false, so no later setting is
				// sent and no start command goes out.
				if (SetMeasurementHeaderFkt() &&
					setFrequenceMeasureRange(trackBarShakeDeltatArray[index]) &&
					setAccellerationSolution())
				{
					if (radioButtonStart1.Checked)
					{
						Com.SendMessage(StartMeasurement + textBoxStartButtonDelay.Text);
					}
					else
					{
						Com.SendMessage(StartMeasurement + textBoxStartDelay.Text);
					}
				}
				textBoxMeasuretype.Text = oldTextBoxMeasuretype;
				textBoxMeasureTime.Text = oldTextBoxMeasureTime;
				textBoxMeasureDate.Text = oldTextBoxMeasureDate;
				return;
			}

			if (checkBoxTempMeasurement.Checked)
			{
				if ((StartType == StartType_.TimeDelay && textBoxStartDelay.Text == "") ||
					(StartType == StartType_.Button && textBoxStartButtonDelay.Text == ""))
				{
					StatusTextBox.Text = "invalid start time";
					return;
				}
				string oldTextBoxMeasuretype = textBoxMeasuretype.Text;
				string oldTextBoxMeasureTime = textBoxMeasureTime.Text;
				string oldTextBoxMeasureDate = textBoxMeasureDate.Text;
				System.DateTime now = System.DateTime.Now;
				textBoxMeasureTime.Text = string.Format("{0:d2}:{1:d2}", now.Hour, now.Minute);
				textBoxMeasureDate.Text = string.Format("{0:d4}-{1:d2}-{2:d2}", now.Year, now.Month, now.Day);
				textBoxMeasuretype.Text = radioButtonStart1.Checked ? "01" : "00";
				setNewFrequenceMeasureRange();
				setDiameterMeasureRange();
				setPredefinedTempMeasureValues();
				if (SetMeasurementHeaderFkt() &&
					setFrequenceMeasureRange(trackBarShakeDeltatArray[index]) &&
					setAccellerationSolution())
				{
					if (radioButtonStart1.Checked)
					{
						Com.SendMessage(StartMeasurement + textBoxStartButtonDelay.Text);
					}
					else
					{
						Com.SendMessage(StartMeasurement + textBoxStartDelay.Text);
					}
				}
				textBoxMeasuretype.Text = oldTextBoxMeasuretype;
				textBoxMeasureTime.Text = oldTextBoxMeasureTime;
				textBoxMeasureDate.Text = oldTextBoxMeasureDate;
				return;
			}

			if (checkBoxShakeMeasurement.Checked)
			{
				if ((StartType == StartType_.TimeDelay && textBoxStartDelay.Text == "") ||
					(StartType == StartType_.Button && textBoxStartButtonDelay.Text == ""))
				{
					StatusTextBox.Text = "invalid start time";
					return;
				}
				string oldTextBoxMeasuretype = textBoxMeasuretype.Text;
				string oldTextBoxMeasureTime = textBoxMeasureTime.Text;
				string oldTextBoxMeasureDate = textBoxMeasureDate.Text;
				System.DateTime now = System.DateTime.Now;
				textBoxMeasureTime.Text = string.Format("{0:d2}:{1:d2}", now.Hour, now.Minute);
				textBoxMeasureDate.Text = string.Format("{0:d4}-{1:d2}-{2:d2}", now.Year, now.Month, now.Day);
				textBoxMeasuretype.Text = radioButtonStart1.Checked ? "05" : "04";
				setNewFrequenceMeasureRange();
				setDiameterMeasureRange();
				setPredefinedTempMeasureValues();
				if (SetMeasurementHeaderFkt() &&
					setFrequenceMeasureRange(trackBarShakeDeltatArray[index]) &&
					setAccellerationSolution())
				{
					if (radioButtonStart1.Checked)
					{
						Com.SendMessage(StartMeasurement + textBoxStartButtonDelay.Text);
					}
					else
					{
						Com.SendMessage(StartMeasurement + textBoxStartDelay.Text);
					}
				}
				textBoxMeasuretype.Text = oldTextBoxMeasuretype;
				textBoxMeasureTime.Text = oldTextBoxMeasureTime;
				textBoxMeasureDate.Text = oldTextBoxMeasureDate;
				return;
			}

			// Reached only when neither measurement checkbox is set.
			Com.SendMessage("AMS0");
		}

		/// <summary>
		/// Reads the header, ranges and resolution back from the device, then chooses by
		/// MD.Measuretype. Types 0, 8 and 12 get a chunked temperature readout, and types 4, 8 and
		/// 12 get the 101-point shaker readout, so 8 and 12 run both. Any other type reads only the
		/// header data.
		/// </summary>
		private void buttonLoadMeasureData_Click(object sender, System.EventArgs e)
		{
			labelDateTime.Hide();
			progressBarLoadMeasureData.Show();

			zg1Reset();
			MD.MVAList.Clear();
			zg2Reset();
			MD.SVList.Clear();

			if (Com.IsIMPPresent)
			{
				this.Text = ("Selnovik Measurement Plate - Server: " + CutTo(dlgOptions.cmbPortName.Text, ":"));
			}
			else
			{
				this.Text = ("Selnovik Measurement Plate - Server: NOT connected");
			}
			SetupToolTipText(false);

			// ErrorHdl1 closes the port and shows a message, but this method goes on with the next
			// request.
			if (Com.MessageReceiveOK != GetMeasurementHeader())
			{
				ErrorHdl1();
			}

			if (Com.MessageReceiveOK != GetFrequenceMeasureRange())
			{
				ErrorHdl1();
			}

			if (Com.MessageReceiveOK != getAccellerationSolution())
			{
				ErrorHdl1();
			}
			GetNewFrequenceMeasureRange();
			GetDiameterMeasureRange();
			getPredefinedTempMeasureValues();
			MD.ACCResolution = ActualACCResolution;

			GetCommentItem_Click(null, null);

			byte tempint = System.Convert.ToByte(MD.Measuretype);
				DoVoidProtocol();
			switch (tempint)
			{
				case 0:
				case 8:
				case 12:
					cancelReadProcess = false;

					// The cancel dialog runs modally on its own thread. This thread keeps reading
					// and checks cancelReadProcess after each chunk.
					ParameterizedThreadStart pts = new ParameterizedThreadStart(UserInterfaceFkt);
					Thread t = new Thread(pts);
					t.Start(this);

					// Windows have at most Teil points. For example, if MaxData were 250 and Teil
					// 100, the reads would cover 0-100, 100-200 and 200-250.
					MaxData = System.Convert.ToInt32(textBoxMeasureNumber.Text);
					DataListBegin = 0;
					if (MaxData < Teil)
					{
						DataListEnd = MaxData;
					}
					else
					{
						DataListEnd = Teil;
					}

						do
						{
							if (!GetMeasurementData())
							{
								ErrorHdl1();
								break;
							}
							// Stops after the window that reaches MaxData, before the window is
							// moved past the end.
							if (DataListEnd >= MaxData)
							{
								break;
							}

							DataListBegin = DataListEnd;
							if (MaxData < DataListBegin + Teil)
							{
								DataListEnd = MaxData;
							}
							else
							{
								DataListEnd = DataListBegin + Teil;
							}
						}
						while (!cancelReadProcess);
						// Runs after a finished, failed or cancelled read alike.
						DoProtocol();

						// Hides the cancel dialog through the form's Invoke once reading has
						// ended, whatever the reason.
						MethodInvoker mi = delegate
						{
							dlgCancel.Hide();
						};

						this.Invoke(mi);
						t.Abort();
					break;
			}
			switch (tempint)
			{
				case 4:
				case 8:
				case 12:
					labelDateTime.Hide();
					progressBarLoadMeasureData.Show();

					DataListBegin = 0;
					// The shaker readout is always 101 points, read as one window, then
					// interpolated and evaluated.
					DataListEnd = MaxData = 101;
					if (!GetShakerData())
					{
						ErrorHdl1();
					}
					Interpolate();
					DoCalculateShake(0, 0);
					break;
			}
			CurrentOpenedFileVersion = "Current Data is't yet been saved";
			progressBarLoadMeasureData.Hide();
			labelDateTime.Show();
			GetIMPHeaderMainmenuItem_Click(null, null);
			SetupToolTipText(true);
		}

		/// <summary>
		/// Runs on the thread started by buttonLoadMeasureData_Click. ShowDialog blocks that thread
		/// until the dialog closes. Cancel sets cancelReadProcess, and the read loop acts on it
		/// only after its current chunk.
		/// </summary>
		public void UserInterfaceFkt(object IMPServerFormObject)
		{
			IMPServerForm TheIMPServerForm = IMPServerFormObject as IMPServerForm;
			if (TheIMPServerForm == null)
			{
				return;
			}
			dlgCancel.theIMPServerForm = TheIMPServerForm;
			dlgCancel.label1.Text = MD.MeasureNumber.ToString() + " data points";
			if (dlgCancel.ShowDialog() == DialogResult.Cancel)
			{
				cancelReadProcess = true;
			}
			else
			{
				cancelReadProcess = false;
			}
		}

		/// <summary>
		/// Runs the same readout as buttonLoadMeasureData_Click, one step per tick, with
		/// EvaluateState as the step number. State 1 reads the header. State 2 sets up the first
		/// window. State 3 reads a window and moves it on until DataListEnd reaches MaxData. State
		/// 4 reads the 101 shaker points. State 5 evaluates and resets to 0. A busy port goes to
		/// ErrorHdl2 for a retry, and a failed reply goes to ErrorHdl1, which stops the sequence.
		/// </summary>
		private void timerEvaluate1State_Tick(object sender, System.EventArgs e)
		{
			// Ignores a tick that was already queued when the timer was switched off.
			if (!timerEvaluate1State.Enabled)
			{
				return;
			}
			// Switched off during the step, so a slow device exchange can't start the next tick.
			// Each successful step switches it on again before advancing.
			timerEvaluate1State.Enabled = false;
			switch (EvaluateState)
			{
				case 1:
					if (Com.MessageReceiveOK != GetMeasurementHeader())
					{
						ErrorHdl1();
						return;
					}
					timerEvaluate1State.Enabled = true;
					EvaluateState++;
					break;
				case 2:
					if (!Com.IsNothingToDo)
					{
						ErrorHdl2();
						return;
					}

					GetCommentItem_Click(null, null);


					MaxData = System.Convert.ToInt32(textBoxMeasureNumber.Text);
					DataListBegin = 0;
					zg1Reset();
					MD.MVAList.Clear();
					if (MaxData < Teil)
					{
						DataListEnd = MaxData;
					}
					else
					{
						DataListEnd = Teil;
					}
					timerEvaluate1State.Enabled = true;
					EvaluateState++;
					break;
				case 3:
					if (!Com.IsNothingToDo)
					{
						ErrorHdl2();
						return;
					}
					if (!GetMeasurementData())
					{
						ErrorHdl1();
						return;
					}
					
					// Moves the window to the next Teil points, clipped at MaxData, in the same
					// way as the blocking loop.
					if (DataListEnd < MaxData)
					{
						DataListBegin = DataListEnd;
						if (MaxData < DataListBegin + Teil)
						{
							DataListEnd = MaxData;
						}
						else
						{
							DataListEnd = DataListBegin + Teil;
						}
					}
					else
					{
						timerEvaluate1State.Enabled = true;
						EvaluateState++;
					}
					break;
				case 4:
					if (!Com.IsNothingToDo)
					{
						ErrorHdl2();
						return;
					}

					labelDateTime.Hide();
					progressBarLoadMeasureData.Show();
					// The button shows "Cancel" while the shaker data loads, and state 5 restores
					// its caption.
					buttonLoadMeasureData.Text = "Cancel";					
					zg2Reset();
					MD.SVList.Clear();

					DataListBegin = 0;
					DataListEnd = MaxData = 101;
					if (!GetShakerData())
					{
						ErrorHdl1();
						return;
					}

					timerEvaluate1State.Enabled = true;
					EvaluateState++;
					break;
				case 5:
					if (!Com.IsNothingToDo)
					{
						ErrorHdl2();
						return;
					}
					timerEvaluate1State.Enabled = false;
					EvaluateState = 0;
					Interpolate();
					DoCalculateShake(0,0);
					DoProtocol();

					progressBarLoadMeasureData.Hide();
					labelDateTime.Show();
					buttonLoadMeasureData.Text = "Load Measure Data";
					break;
				default:
					EvaluateState = 0;
					break;
			}
		}

		/// <summary>
		/// Stops the state machine and drops the connection after a reply that was not
		/// MessageReceiveOK.
		/// </summary>
		private void ErrorHdl1()
		{
			timerEvaluate1State.Enabled = false;
			EvaluateState = 0;
			Com.Clear();
			Com.ClosePort();
			MessageBox.Show("IMP is not present", "common receive error");
		}

		/// <summary>
		/// A busy port is retried on later ticks. After 10 consecutive failures the
		/// transfer is abandoned and the port is closed.
		/// </summary>
		private void ErrorHdl2()
		{
			TimeoutCounter++;
			if (TimeoutCounter == 10)
			{
				TimeoutCounter = 0;
				timerEvaluate1State.Enabled = false;
				EvaluateState = 0;
				Com.Clear();
				Com.ClosePort();
				MessageBox.Show("IMP is not present", "common transfer error");
				return;
			}
			// Below the limit the timer is switched on again, so the same EvaluateState step
			// repeats on the next tick.
			timerEvaluate1State.Enabled = true;
		}

		private void SWAP(ref double a, ref double b)
		{
			double dum = (a);
			(a) = (b); (b) = (dum);
		}

		/// <summary>
		/// In-place radix-2 complex FFT on `data`, which holds number_of_complex_samples
		/// interleaved real/imaginary pairs. The recurrence assumes a power-of-two count. isign
		/// gives the sign of the exponent, and no scaling is applied, so a forward then inverse
		/// pass returns the input times the sample count.
		/// </summary>
		private void FFT(double[] data, uint number_of_complex_samples, int isign)
		{
			uint n = number_of_complex_samples * 2;
			uint mmax, m, j, istep;
			uint i;

			// First pass: bit-reversal reordering. The indices i and j count from 1 to match the
			// recurrence, so the pair at i holds its real value at i - 1 and its imaginary value at
			// i, as in the butterflies below. Each swap exchanges two such pairs.
			j = 1;
			for (i = 1; i < n; i += 2)
			{
				if (j > i)
				{
					SWAP(ref data[j - 1], ref data[i - 1]);
					SWAP(ref data[j], ref data[i]);
				}
				m = n >> 1;
				while (m >= 2 && j > m)
				{
					j -= m;
					m >>= 1;
				}
				j += m;
			}
			// Each pass merges pairs of transforms of mmax/2 complex points into transforms of
			// mmax points, with mmax = 2, 4, 8, … until it reaches n.
			for (mmax = 2; n > mmax; mmax = istep)
			{
				istep = mmax << 1;
				double temp;
				double wr, wstp, wpi, wi, theta;
				theta = isign * (2.0 * Math.PI / mmax);
				temp = Math.Sin(0.5 * theta);
				// wstp = -2·sin²(θ/2) = cos θ - 1 and wpi = sin θ. Each step multiplies the
				// twiddle factor (wr, wi) by e^{iθ} without calling Sin or Cos per step. For mmax
				// = 2, θ = ±π, so wstp = -2.
				wstp = -2d * temp * temp;
				wpi = Math.Sin(theta);
				wr = 1d;
				wi = 0d;
				for (m = 1; m < mmax; m += 2)
				{
					for (i = m; i <= n; i += istep)
					{
						j = i + mmax;
						// Complex product of the twiddle factor with the pair at j, followed by
						// the butterfly: pair j becomes pair i minus the product, and pair i
						// becomes pair i plus it.
						double tr1 = (wr * data[j - 1]) - (wi * data[j]);
						double ti1 = (wr * data[j]) + (wi * data[j - 1]);
						data[j - 1] = data[i - 1] - tr1;
						data[j] = data[i] - ti1;
						data[i - 1] += tr1;
						data[i] += ti1;
					}
					// temp keeps the old wr, because the wi update on the next line needs the
					// value from before this step.
					wr = (temp = wr) * wstp - wi * wpi + wr;
					wi = wi * wstp + temp * wpi + wi;
				}
			}
		}

		/// <summary>
		/// The device number is the part of the control name after its first 17 characters, made
		/// zero-based for the time arrays. A second press on an already checked button within
		/// 15,000,000 ticks (1.5 s, at 100 ns per tick) opens the rename dialog for the 1-based
		/// preset.
		/// </summary>
		void RadioButtonDevice_MouseDown(object sender, System.EventArgs e)
		{
			DateTime timeNow = DateTime.Now;
			RadioButton RB = sender as RadioButton;
			if (RB == null)
			{
				return;
			}
			int DeviceNr = Convert.ToInt32(RB.Name.Substring(17));
			DeviceNr--;
			if (RB.Checked)
			{
				if (((timeNow - RadioButtonDeviceMouseDownTime[DeviceNr]) < new TimeSpan(15000000L)))
				{
					ChangePresetsName(DeviceNr + 1);
				}
			}
			RadioButtonDeviceMouseDownTime[DeviceNr] = timeNow;
		}

		/// <summary>
		/// Same as the MouseDown handler but with its own time array, so two quick releases also
		/// open the rename dialog.
		/// </summary>
		void RadioButtonDevice_MouseUp(object sender, System.EventArgs e)
		{
			DateTime timeNow = DateTime.Now;
			RadioButton RB = sender as RadioButton;
			if (RB == null)
			{
				return;
			}
			int DeviceNr = Convert.ToInt32(RB.Name.Substring(17));
			DeviceNr--;
			if (RB.Checked)
			{
				if (((timeNow - RadioButtonDeviceMouseUpTime[DeviceNr]) < new TimeSpan(15000000L)))
				{
					ChangePresetsName(DeviceNr + 1);
				}
			}
			RadioButtonDeviceMouseUpTime[DeviceNr] = timeNow;

		}

		/// <summary>
		/// Nr is 1-based, and 0 is ignored; DeviceButton is indexed Nr - 1. On OK the current
		/// control values are first captured into the preset, then the new name is applied, the
		/// file is rewritten and the caption updated. If ReadSettings fails, the preset, file and
		/// caption stay unchanged.
		/// </summary>
		private void ChangePresetsName(int Nr)
		{
			if (Nr == 0)
			{
				return;
			}
			dlgPresetsName.textBoxName.Text = Presets[Nr].name;
			dlgPresetsName.textBoxName.Focus();
			dlgPresetsName.textBoxName.Select();
			dlgPresetsName.textBoxName.SelectAll();
			if (dlgPresetsName.ShowDialog(this) == DialogResult.OK)
			{
				if (ReadSettings(ref Presets[Nr]) == true)
				{
					Presets[Nr].name = dlgPresetsName.textBoxName.Text;
					SavePresettingsToFile();
					DeviceButton[Nr - 1].Text = Presets[Nr].name;
				}
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws on empty or non-numeric text, which leads to the message and
		/// false. newPresettings is replaced only after every field has converted, so a failure
		/// leaves it as it was.
		/// </summary>
		private bool ReadSettings(ref Presettings newPresettings)
		{
			try
			{
				// Starts from the given preset, so the fields that no box shows (name, evaluation
				// number) keep their values.
				Presettings Pre = new Presettings(newPresettings);

				Pre.startType = StartType;
				Pre.startDelay = Convert.ToInt32(textBoxStartDelay.Text);
				Pre.startButtonDelay = Convert.ToInt32(textBoxStartButtonDelay.Text);
				Pre.tempEnabled = checkBoxTempMeasurement.Checked;
				Pre.measurePoints = Convert.ToInt32(textBoxMeasureNumber.Text);
				Pre.measuringIntervall = Convert.ToInt32(textBoxTempMeasureDELTAt.Text);
				Pre.shakeEnabled = checkBoxShakeMeasurement.Checked;
				Pre.frequencyRange = trackBarShakeDeltat.Value;
				Pre.amplitudeRange = trackBarShakeDiameter.Value;
				Pre.notes = textBoxNotes1.Text;
				Pre.tester = textBoxMeasureTester.Text;

				newPresettings = Pre;
				return true;
			}
			catch
			{
				MessageBox.Show("Can't save Settings", "Wrong Settings");
				return false;
			}
		}

		/// <summary>
		/// Unlike the mouse handlers, the number is not decremented, because Presets is indexed
		/// from 1. Checking a button makes it the current preset and loads it into the controls.
		/// Unchecking one stores any edits through CompareActualSettings.
		/// </summary>
		private void RadioButtonDevice_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton RB = sender as RadioButton;
			if (RB == null)
			{
				return;
			}
			int DeviceNr = Convert.ToInt32(RB.Name.Substring(17));
			if (RB.Checked)
			{
				PresettingsNr = DeviceNr;
				RadioButtonDevice_CheckedChanged(PresettingsNr);
			}
			else
			{
				CompareActualSettings();
			}
		}

		/// <summary>
		/// Preset 0 is never compared or saved. The controls are read into a copy that keeps the
		/// stored name; when != reports a difference, the copy replaces the stored preset and the
		/// whole file is rewritten.
		/// </summary>
		private void CompareActualSettings()
		{
			if (PresettingsNr == 0)
			{
				return;
			}
			Presettings newPresettings = new Presettings(Presets[PresettingsNr]);

			if (ReadSettings(ref newPresettings) == true)
			{
				newPresettings.name = Presets[PresettingsNr].name;
				if (Presets[PresettingsNr] != newPresettings)
				{
					Presets[PresettingsNr] = newPresettings;
					SavePresettingsToFile();
				}
			}
		}

		/// <summary>
		/// Pushes a stored preset into the controls. A startType outside the four cases still sets
		/// StartType but leaves the start radio buttons as they were.
		/// </summary>
		private void RadioButtonDevice_CheckedChanged(int DeviceNr)
		{
			StartType = Presets[DeviceNr].startType;			
			switch (Presets[DeviceNr].startType)
			{
				case StartType_.TimeDelay:
					radioButtonStart0.Checked = true;
					radioButtonStart1.Checked = false;
					radioButtonStart2.Checked = false;
					radioButtonStart3.Checked = false;
					break;
				case StartType_.Button:
					radioButtonStart0.Checked = false;
					radioButtonStart1.Checked = true;
					radioButtonStart2.Checked = false;
					radioButtonStart3.Checked = false;
					break;
				case StartType_.OnTime:
					radioButtonStart0.Checked = false;
					radioButtonStart1.Checked = false;
					radioButtonStart2.Checked = true;
					radioButtonStart3.Checked = false;
					break;
				case StartType_.OnTargetTemperature:
					radioButtonStart0.Checked = false;
					radioButtonStart1.Checked = false;
					radioButtonStart2.Checked = false;
					radioButtonStart3.Checked = true;
					break;
			}

			// Delays are shown zero-padded to three digits, for example 5 becomes "005".
			textBoxStartDelay.Text = Presets[DeviceNr].startDelay.ToString("D3");
			textBoxStartButtonDelay.Text = Presets[DeviceNr].startButtonDelay.ToString("D3");
			checkBoxTempMeasurement.Checked = Presets[DeviceNr].tempEnabled;
			textBoxMeasureNumber.Text = Presets[DeviceNr].measurePoints.ToString();
			ArrangetrackBarTempNumber();
			textBoxTempMeasureDELTAt.Text = Presets[DeviceNr].measuringIntervall.ToString();
			ArrangetrackBarTempDeltat();
			checkBoxShakeMeasurement.Checked = Presets[DeviceNr].shakeEnabled;
			// TrackBar.Value throws ArgumentOutOfRangeException for a stored range outside the
			// track bar's Minimum..Maximum.
			trackBarShakeDeltat.Value = Presets[DeviceNr].frequencyRange;
			trackBarShakeDiameter.Value = Presets[DeviceNr].amplitudeRange;
			textBoxNotes1.Text = Presets[DeviceNr].notes;
			textBoxMeasureTester.Text = Presets[DeviceNr].tester;
		}

		/// <summary>
		/// Always rewrites the whole presets file, because FileMode.Create truncates it. If the
		/// user cancels the open retries, the stream stays null and only the message is shown.
		/// </summary>
		private void SavePresettingsToFile()
		{
			Stream einStream = null;

			string filename = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "UsrMePre.txt");
			OpenWritePresettingsFile(ref filename, ref einStream);
			if (einStream != null)
			{
				SavePresettingsFile(einStream);
				einStream.Close();
				return;
			}
			MessageBox.Show("File could not opened", "Error", MessageBoxButtons.OK);
		}


		/// <summary>
		/// Each Retry calls itself again, until the open succeeds or the user picks Cancel. Cancel
		/// leaves einStream as passed in.
		/// </summary>
		private void OpenWritePresettingsFile(ref string filename, ref Stream einStream)
		{
			try
			{
				einStream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite);
			}
			catch
			{
				if (DialogResult.Retry == MessageBox.Show("File may be opend", "File open error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning))
				{
					OpenWritePresettingsFile(ref filename, ref einStream);
				}
			}
		}

		/// <summary>
		/// Writes the file name and creation lines, a version section with "1", then the
		/// PRESETTINGS marker line, a header row and one row per preset from 1 to SensorAnzahl_HT -
		/// 1. LoadPresettingsFile expects this layout, with the rows starting two non-empty lines
		/// after the marker.
		/// </summary>
		private void SavePresettingsFile(Stream einStream)
		{
			StreamWriter writer = new StreamWriter(einStream, Encoding.Default);

			writer.Write(string.Format("\">> {0}\"\r\n", FILENAME));
			// "{0:r}" is the RFC 1123 date pattern.
			writer.Write(string.Format("\"Created: {0:r}\"\r\n", DateTime.Now));
			writer.Write("\r\n\r\n");


			writer.Write(string.Format("\"{0}\"\r\n", VERSION));
			writer.Write("1");
			writer.Write("\r\n\r\n");

			writer.Write(string.Format("\"{0}\"\r\n", PRESETTINGS));
			writer.Write("Nr\tName\tTester\tStart\tDelay\tBDelay\tTempEn\tNumber\tInterv\tShakeEn\tFreq\tRadius\tEvalNum\tNotes");

			for (int i = 1; i < SensorAnzahl_HT; i++)
			{
				writer.Write("\r\n");
				writer.Write(i.ToString("D2") + "\t");
				writer.Write(Presets[i].name + "\t");
				writer.Write(Presets[i].tester + "\t");
				writer.Write(((int)Presets[i].startType).ToString() + "\t");
				writer.Write(Presets[i].startDelay.ToString() + "\t");
				writer.Write(Presets[i].startButtonDelay.ToString() + "\t");
				writer.Write(Presets[i].tempEnabled.ToString() + "\t");
				writer.Write(Presets[i].measurePoints.ToString() + "\t");
				writer.Write(Presets[i].measuringIntervall.ToString() + "\t");
				writer.Write(Presets[i].shakeEnabled.ToString() + "\t");
				writer.Write(Presets[i].frequencyRange.ToString() + "\t");
				writer.Write(Presets[i].amplitudeRange.ToString() + "\t");
				writer.Write(Presets[i].evaluationNumber.ToString() + "\t");
				// The tab after the notes gives every row 14 tab-terminated fields, so the loader
				// finds a tab for each of its 14 entries.
				writer.Write(Presets[i].notes + "\t");
			}
			writer.Write("\r\n");
			writer.Close();
		}


		/// <summary>
		/// If the user answers Cancel when the file can't be read, a template UsrMePre.org from the
		/// program's base directory is copied into the application-data folder, then opened.
		/// File.Copy throws when the target already exists; that is reported, and the open is tried
		/// again either way.
		/// </summary>
		private void LoadPresettings()
		{
			Stream einStream = null;
			string filename = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "UsrMePre.txt");

			if (!OpenReadPresettingsFile(ref filename, ref einStream))
			{
				try
				{
					File.Copy(Thread.GetDomain().BaseDirectory + @"\UsrMePre.org", filename);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			if (einStream == null)
			{
				try
				{
					einStream = File.Open(filename, FileMode.Open, FileAccess.Read);
				}
				catch
				{
				}
			}

			if (einStream != null)
			{
				LoadPresettingsFile(einStream);
				einStream.Close();
				return;
			}
			MessageBox.Show("File could not opened", "Error", MessageBoxButtons.OK);
		}

		/// <summary>
		/// Returns true only when the file opened. Retry repeats the attempt, while Cancel returns
		/// false with einStream left null.
		/// </summary>
		private bool OpenReadPresettingsFile(ref string filename, ref Stream einStream)
		{
			try
			{
				einStream = File.Open(filename, FileMode.Open, FileAccess.Read);
				return true;
			}
			catch
			{
				if (DialogResult.Retry == MessageBox.Show(
					"No measure presettings found\r\n\r\nUse \"Cancel\" to Create a new\r\nuser defined measure presettings file",
					"File open error",
					MessageBoxButtons.RetryCancel,
					MessageBoxIcon.Warning))
				{
					return OpenReadPresettingsFile(ref filename, ref einStream);
				}
			}
			return false;
		}

		/// <summary>
		/// Splits the text into non-empty lines at each "\r\n". It finds the first line containing
		/// the PRESETTINGS marker, skips the header row and parses NumberOfUserPresettings rows
		/// into Presets[1…]. It returns false on a wrong row number or a conversion error. Presets
		/// stored before the failing row keep their new values. It returns true when no marker is
		/// found, leaving Presets untouched.
		/// </summary>
		private bool LoadPresettingsFile(Stream einStream)
		{
			string eineZeile;
			string fileString = "";
			int Pos;
			List<string> TheLines = new List<string> { };
			Presettings newPresettings;
			StreamReader reader = new StreamReader(einStream, Encoding.Default);
			try
			{
				try
				{
					fileString = reader.ReadToEnd();
				}
				catch (Exception ex)
				{
					MessageBox.Show("Internal Error 0000: " + ex.Message);
				}
			}
			finally
			{
				reader.Close();
			}


			do
			{
				// Only "\r\n" ends a line, so a lone "\n" stays inside the line text.
				Pos = fileString.IndexOf("\r\n");
				if (Pos > -1)
				{
					eineZeile = fileString.Substring(0, Pos);
					fileString = fileString.Remove(0, Pos + "\r\n".Length);
					if (eineZeile != "")
					{
						TheLines.Add(eineZeile);
					}
				}
				else
				{
					if (fileString != "")
					{
						TheLines.Add(fileString);
					}
					break;
				}
			}
			while (fileString != "");

			for (int TheLinesIndex = 0; TheLinesIndex < TheLines.Count - SensorAnzahl_HT; TheLinesIndex++)
			{
				if (TheLines[TheLinesIndex].IndexOf(PRESETTINGS) > -1)
				{
					try
					{
						// For example, with the marker at line index 4, the header is at 5 and the
						// first row is at 6, going into Presets[1].
						for (int PresetIndex = 1, ThisLinesIndex = TheLinesIndex + 2; ThisLinesIndex < TheLinesIndex + 2 + NumberOfUserPresettings; ThisLinesIndex++, PresetIndex++)
						{
							newPresettings = new Presettings();
							eineZeile = TheLines[ThisLinesIndex];
							for (int EntryIndex = 0; EntryIndex < 14; EntryIndex++)
							{
								Pos = eineZeile.IndexOf("\t");
								if (Pos > -1)
								{
									switch (EntryIndex)
									{
										case 0:
											// The first field must equal the row's 1-based
											// position, or the whole load stops.
											if (PresetIndex != Convert.ToInt32(eineZeile.Substring(0, Pos)))
											{
												return false;
											}
											break;
										case 1:
											newPresettings.name = eineZeile.Substring(0, Pos);
											break;
										case 2:
											newPresettings.tester = eineZeile.Substring(0, Pos);
											break;
										case 3:
											newPresettings.startType = (StartType_)Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 4:
											newPresettings.startDelay = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 5:
											newPresettings.startButtonDelay = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 6:
											newPresettings.tempEnabled = Convert.ToBoolean(eineZeile.Substring(0, Pos));
											break;
										case 7:
											newPresettings.measurePoints = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 8:
											newPresettings.measuringIntervall = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 9:
											newPresettings.shakeEnabled = Convert.ToBoolean(eineZeile.Substring(0, Pos));
											break;
										case 10:
											newPresettings.frequencyRange = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 11:
											newPresettings.amplitudeRange = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 12:
											newPresettings.evaluationNumber = Convert.ToInt32(eineZeile.Substring(0, Pos));
											break;
										case 13:
											newPresettings.notes = eineZeile.Substring(0, Pos);
											break;
									}
									// Drops the field and its tab, so the next IndexOf finds the
									// following field.
									eineZeile = eineZeile.Remove(0, Pos + "\t".Length);
								}
								else
								{
									newPresettings.amplitudeRange = Convert.ToInt32(eineZeile);
									if (EntryIndex < 9)
									{
										return false;
									}
								}
							}
							// A preset is replaced only after all 14 entries of its row have been
							// read.
							Presets[PresetIndex] = newPresettings;
						}
					}
					catch (Exception)
					{
						return false;
					}
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// The byte value does not come from the return value of SendMessage. It is read from
		/// ControllerEEPROMByte after the reply is handled, so it is only valid when SendMessage
		/// returns MessageReceiveOK.
		/// </summary>
		public bool GetEEPROMByte(byte Adress, ref byte Data)
		{
			// The address is sent as three zero-padded digits, for example 7 gives "RAE007".
			if (Com.SendMessage("RAE" + Adress.ToString("D3")) == Com.MessageReceiveOK)
			{
				Data = ControllerEEPROMByte;
				return true;
			}
			return false;
		}

		public bool SetEEPROMByte(byte Adress, byte Data)
		{
			// The address and data are each sent as three zero-padded digits separated by commas,
			// for example address 12 and data 5 end in ",012,005".
			if (Com.SendMessage("SAEROBERT," + Adress.ToString("D3") + "," + Data.ToString("D3")) == Com.MessageReceiveOK)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads four consecutive bytes: the year divided by 100, the year modulo 100, the month
		/// and the day, so the year is bByte + aByte * 100. It stops with false at the first failed
		/// read or at a rejected value.
		/// </summary>
		public bool LoadDateFromEEPROM(byte Address, ref DateTime EEPROMDate)
		{
			byte aByte = 0;
			byte bByte = 1;
			byte cByte = 1;
			byte dByte = 1;
			if (!GetEEPROMByte(Address, ref aByte)) { return false; }
			if (!GetEEPROMByte((byte)(Address + 1), ref bByte)) { return false; }
			if (!GetEEPROMByte((byte)(Address + 2), ref cByte)) { return false; }
			if (!GetEEPROMByte((byte)(Address + 3), ref dByte)) { return false; }
			if (cByte > SensorAnzahl_HT) { return false; }
			if (dByte > 31) { return false; }
			// The DateTime constructor throws for a day that the month doesn't have, or for a zero
			// month or day, and this turns into false.
			try
			{
				EEPROMDate = new DateTime(bByte + aByte * 100, cByte, dByte);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Year / 100d is a double that the byte cast truncates, so year 1999 gives 19 and 1999 %
		/// 100 gives 99. Writes stop at the first failure, and the bytes already written stay in
		/// the EEPROM.
		/// </summary>
		public bool SaveDateToEEPROM(byte Address, DateTime EEPROMDate)
		{
			byte aByte = (byte)(EEPROMDate.Year / 100d);
			byte bByte = (byte)(EEPROMDate.Year % 100);
			byte cByte = (byte)(EEPROMDate.Month);
			byte dByte = (byte)(EEPROMDate.Day);
			if (!SetEEPROMByte(Address, aByte)) { return false; }
			if (!SetEEPROMByte((byte)(Address + 1), bByte)) { return false; }
			if (!SetEEPROMByte((byte)(Address + 2), cByte)) { return false; }
			if (!SetEEPROMByte((byte)(Address + 3), dByte)) { return false; }
			return true;
		}

	}
}
