/*
 * Draws the temperature chart and analyses shaker accelerometer data for this form. Average turns
 * MD.MVAList into averaged per-sensor curves on zg1, using TimeUnitFaktor and TimeUnitString for
 * the time axis. DoCalculateShake chains the shake steps: DoCalculateShake1_Mittelwert removes the
 * mean and scales MD.SVList into MWL, and DoCalculateShake2_Integrate integrates that twice into
 * SVL1 and SVL2. DoCalculateShake3_Zerocrossing then finds sign changes in SVL2, and the period
 * from DoCalculateShake4_CalculateFrequence is fed back to redo the mean and the integration
 * windows. The results fill the orbit, time and spectrum charts zg2, zg3 and zg4 and the
 * calibration dialog values, while Interpolate reworks MD.SVList in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;

using ZedGraph;

namespace IMPServer
{
	public partial class IMPServerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the zg1 temperature chart from MD.MVAList with a trailing moving average of
		/// AverageValue samples per sensor. Axis setup and zg1Reset run before the empty check, so
		/// with no measurements the chart is still cleared and relabeled.
		/// </summary>
		private void Average(int AverageValue)
		{
			this.zg1.GraphPane.XAxis.Title.Text = "Time" + TimeUnitString();

			// A factor above 9998 only comes from the real-time setting (9999), which switches to
			// a date axis spanning 24 hours from now; any other factor uses a linear axis from 0
			// to 10 in the chosen unit.
			if (TimeUnitFaktor() > 9998)
			{
				if (this.zg1.GraphPane.XAxis.Type != AxisType.Date)
				{
					this.zg1.GraphPane.XAxis.Type = AxisType.Date;
				}
				this.zg1.GraphPane.XAxis.Scale.Format = "t";
				this.zg1.GraphPane.XAxis.Scale.Min = new XDate(DateTime.Now);
				this.zg1.GraphPane.XAxis.Scale.Max = new XDate(DateTime.Now + TimeSpan.FromSeconds(86400));
			}
			else
			{
				if (this.zg1.GraphPane.XAxis.Type != AxisType.Linear)
				{
					this.zg1.GraphPane.XAxis.Type = AxisType.Linear;
				}
				this.zg1.GraphPane.XAxis.Scale.Format = "f0";
				this.zg1.GraphPane.XAxis.Scale.Min = 0.0;
				this.zg1.GraphPane.XAxis.Scale.Max = 10.0;
			}

			this.zg1.GraphPane.YAxis.Title.Text = "Temperature in " + TUnit.Str;
			this.zg1.AxisChange();

			this.zg1Reset();

			this.zg1.Refresh();

			int anzMeasurements = MD.MVAList.Count;

			if (anzMeasurements == 0)
			{
				return;
			}

			double x;
			double y;

			// The count is lowered by one because it becomes the number of earlier samples added
			// to the current one.
			int myAverageValue = AverageValue;
			myAverageValue--;

			int AvgCounter;

			int t;
			int j;
			int i;
			int i3;
			int i4;

			List<MeasureValueArray> myMVAList = new List<MeasureValueArray>();
			MeasureValueArray tmpMVA;
			// The Fahrenheit conversion works on copies so MD.MVAList keeps its stored values; the
			// channel at index SensorAnzahl is copied unconverted.
			if (TUnit.Value == TUnit.Fahrenheit)
			{
				//Transform the Temperaturenumbers in Fahrenheit
				for (i3 = 0; i3 < anzMeasurements; i3++)
				{
					tmpMVA = new MeasureValueArray();
					for (i4 = 0; i4 < SensorAnzahl_HT; i4++)
					{
						if (i4 != SensorAnzahl)
						{
							tmpMVA[i4] = MD.MVAList[i3][i4] * 9.0 / 5.0 + 32.0;
						}
						else
						{
							tmpMVA[i4] = MD.MVAList[i3][i4];
						}
					}
					tmpMVA.time = MD.MVAList[i3].time;
					myMVAList.Add(tmpMVA);
				}
			}
			else
			{
				myMVAList.AddRange(MD.MVAList.ToArray());
			}

			//Update Temperature-values with respect to offset
			TemperatureAnalysis(ref myMVAList);

			DateTime tmpDT;

			// In real-time mode the x values are offsets from the recorded start date and time; if
			// those strings do not parse, the current time is used as the start.
			try
			{
				tmpDT = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
			}
			catch (FormatException)
			{
				tmpDT = DateTime.Now;
			}
			for (t = 0; t < anzMeasurements; t++)
			{
				for (j = 0; j < SensorAnzahl_HT; j++)
				{
					if (TimeUnitFaktor() > 9998)
					{
						x = new XDate(tmpDT + TimeSpan.FromSeconds(myMVAList[t].time));
					}
					else
					{
						x = myMVAList[t].time / TimeUnitFaktor();
					}
					y = myMVAList[t][j];
					// AvgCounter is the number of earlier samples available, capped at
					// AverageValue - 1. With AverageValue 5, sample t = 2 averages samples 0 to 2,
					// and t = 10 averages samples 6 to 10.
					if (t < myAverageValue)
					{
						AvgCounter = t;
					}
					else
					{
						AvgCounter = myAverageValue;
					}
					for (i = 0; i < AvgCounter; i++)
					{
						y += myMVAList[t - 1 - i][j];
					}
					y /= (AvgCounter + 1);
					// Points of sensors whose checkbox is on go into the visible curve; the others
					// are held in tmpCurve1.
					if (SensorOn1[j].Checked == true)
					{
						myCurve1[j].AddPoint(x, y);
					}
					else
					{
						tmpCurve1[j].Add(x, y);
					}

				}

				//Zeichnen
				if ((t < STUETZSTELLEN && t % 100 == 0) || (t >= STUETZSTELLEN && t % STUETZSTELLEN == 0))
				{
					// The chart is redrawn every 100 samples until STUETZSTELLEN samples, then
					// every STUETZSTELLEN samples, and once more after the loop so the last
					// partial block appears.
					UpdateZg1Chart(myMVAList, tmpDT);
				}
			}

			UpdateZg1Chart(myMVAList, tmpDT);
		}

		/// <summary>
		/// Returns the divisor from seconds to the displayed time unit: 1, 60, 3600, or 9999 as a
		/// marker for real-time display.
		/// </summary>
		public double TimeUnitFaktor()
		{
			switch (dlgOptions.TimeUnit)
			{
				case 1:
					return 1;
				case 2:
					return 60;
				case 3:
					return 3600;
				case 4: //real time
					return 9999;
				default:
					// Automatic choice from total duration, count times interval: above 12000
					// gives hours, above 200 minutes, otherwise seconds; 100 samples at interval 5
					// gives 500 and so minutes. If either value fails to convert, the status box
					// reports it and seconds are used.
					int AnzMess = 0;
					int MDeltat = 0;
					int MeasureTime = 0;

					try
					{
						AnzMess = Convert.ToInt32(MD.MeasureNumber);
						MDeltat = Convert.ToInt32(MD.MeasureDELTAt);
						MeasureTime = AnzMess * MDeltat;
					}
					catch
					{
						StatusTextBox.Text = "Exception in Fkt: TimeUnitFaktor";
						MeasureTime = 1;
					}
					if (MeasureTime > 12000)
					{
						return 3600;
					}
					else
					{
						if (MeasureTime > 200)
						{
							return 60;
						}
						else
						{
							return 1;
						}
					}
			}
		}

		/// <summary>
		/// Maps the factor to the axis title suffix; the real-time factor 9999 yields an empty
		/// suffix because the date axis shows clock times. In automatic mode each comparison
		/// recomputes the factor from MD.
		/// </summary>
		private string TimeUnitString()
		{
			if (TimeUnitFaktor() < 2)
			{
				return " in seconds";
			}
			else if (TimeUnitFaktor() < 61)
			{
				return " in minutes";
			}
			else if (TimeUnitFaktor() < 3601)
			{
				return " in hours";
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Inserts a midpoint between each pair of samples in MD.SVList and then replaces the list
		/// with points that pair each X with the following Y. Lists with fewer than two points are
		/// left as they are.
		/// </summary>
		private void Interpolate()
		{
			//reinterpolieren
			int myAnzMess = MD.SVList.Count;
			if (myAnzMess < 2)
			{
				return;
			}
			List<PointD> tmpL = new List<PointD>();
			PointD PD = new PointD(MD.SVList[0].X, MD.SVList[0].Y);
			tmpL.Add(PD);

			for (int k = 1; k < myAnzMess; k++)
			{
				PD.X = 0.5 * (MD.SVList[k - 1].X + MD.SVList[k].X);
				PD.Y = 0.5 * (MD.SVList[k - 1].Y + MD.SVList[k].Y);
				tmpL.Add(PD);
				PD.X = MD.SVList[k].X;
				PD.Y = MD.SVList[k].Y;
				tmpL.Add(PD);
			}
			MD.SVList.Clear();

			// With samples p0, p1, p2 the list is p0, m01, p1, m12, p2 and the new SVList becomes
			// (p0.X, m01.Y), (m01.X, p1.Y), (p1.X, m12.Y), (m12.X, p2.Y); output stops once it
			// holds STUETZSTELLEN points.
			myAnzMess = tmpL.Count;
			for (int k = 1; k < myAnzMess; k++)
			{
				PD.X = tmpL[k - 1].X;
				PD.Y = tmpL[k].Y;
				MD.SVList.Add(PD);

				if (this.MD.SVList.Count == STUETZSTELLEN)
				{
					return;
				}
			}
		}

		/// <summary>
		/// itemsToIntegrateX and itemsToIntegrateY give integration window lengths; 0 means take
		/// them from the detected half period.
		/// </summary>
		private void DoCalculateShake(int itemsToIntegrateX, int itemsToIntegrateY)
		{
			//Lokale Variablen

			if (MD.SVList.Count == 0)
			{
				MessageBox.Show("No Shaker-Data", "Error");
				return;
			}

			PointD MITTELWERTE = new PointD(0.0, 0.0);

			Scale mZgScale1;
			Scale mZgScale2;
			double myMaxHelp;

			DCS2_ReturnValue tmpDCS2_ReturnValue;
			DCS4_ReturnValue tmpDCS4_ReturnValue;
			List<double> MWListX = new List<double>();
			List<double> MWListY = new List<double>();

			List<PointD> SVL1 = new List<PointD>();
			List<PointD> SVL2 = new List<PointD>();

			List<PointD> MWL = new List<PointD>();
			List<PointD> tmpMWL;

			int myAnzMess = MD.SVList.Count;

			//Vorbereitungen
			zg2Reset();
			// The three shake charts are cleared and redrawn empty before any calculation, so an
			// early return leaves them blank.
			zg3Reset();
			zg4Reset();

			//Diagramm1
			zg2.AxisChange();
			zg2.Refresh();

			//Diagramm2
			zg3.AxisChange();
			zg3.Refresh();

			//Diagramm3
			zg4.AxisChange();
			zg4.Refresh();


			//Algorithmus
			MITTELWERTE = DoCalculateShake1_Mittelwert(myAnzMess, myAnzMess, ref MD.SVList, ref MWL);
			// In the first pass the full sample count is passed as both periods, so the mean spans
			// every sample.
			this.labelShakeOffset.Text = MITTELWERTE.X.ToString("0.00") + " / " + MITTELWERTE.Y.ToString("0.00");
			// A fixed 40-sample window starting at index 40 gives a rough displacement curve used
			// only to find the period.
			tmpDCS2_ReturnValue = DoCalculateShake2_Integrate(MESSFREQUENZ[MFSetting], 40, 40, 40, ref MWL, ref SVL1, ref SVL2);

			DCS3_ReturnValue tmpDCS3_ReturnValue = DoCalculateShake3_Zerocrossing(0, ref SVL2);
			// If no frequency is found the method returns, leaving the charts empty.
			try
			{
				tmpDCS4_ReturnValue = DoCalculateShake4_CalculateFrequence(tmpDCS2_ReturnValue, ref tmpDCS3_ReturnValue.Fehler.X, ref tmpDCS3_ReturnValue.Fehler.Y, ref tmpDCS3_ReturnValue.SchnittBeginX, ref tmpDCS3_ReturnValue.SchnittBeginY, ref tmpDCS3_ReturnValue.SchnittMitteX, ref tmpDCS3_ReturnValue.SchnittMitteY, ref tmpDCS3_ReturnValue.SchnittEndeX, ref tmpDCS3_ReturnValue.SchnittEndeY, ref SVL2);
			}
			catch (NoFrequenceDetectException)
			{
				return;
			}
			// An axis whose zero crossings were not found borrows the period of the other axis.
			if (tmpDCS3_ReturnValue.Fehler.X)
			{
				tmpDCS4_ReturnValue.PeriodendauerX = tmpDCS4_ReturnValue.PeriodendauerY;
				tmpDCS4_ReturnValue.PeriodendauerX_2 = tmpDCS4_ReturnValue.PeriodendauerY_2;
			}
			if (tmpDCS3_ReturnValue.Fehler.Y)
			{
				tmpDCS4_ReturnValue.PeriodendauerY = tmpDCS4_ReturnValue.PeriodendauerX;
				tmpDCS4_ReturnValue.PeriodendauerY_2 = tmpDCS4_ReturnValue.PeriodendauerX_2;
			}

			// Second pass: the mean is taken over whole periods only, and MWL is rebuilt with that
			// offset.
			MITTELWERTE = DoCalculateShake1_Mittelwert(tmpDCS4_ReturnValue.PeriodendauerX, tmpDCS4_ReturnValue.PeriodendauerY, ref MD.SVList, ref MWL);
			this.labelShakeOffset.Text = MITTELWERTE.X.ToString("0.00") + " / " + MITTELWERTE.Y.ToString("0.00");

			//Daten neu rechnen mit korrigierter Integration
			SVL1.Clear();
			SVL2.Clear();
			int myItemsToIntegrateX_ForIntegration;
			// A window of 0 falls back to the detected half period; a given count is lowered by
			// one.
			if (itemsToIntegrateX == 0)
			{
				myItemsToIntegrateX_ForIntegration = tmpDCS4_ReturnValue.PeriodendauerX_2;
			}
			else
			{
				myItemsToIntegrateX_ForIntegration = itemsToIntegrateX - 1;
			}
			int myItemsToIntegrateY_ForIntegration;
			if (itemsToIntegrateY == 0)
			{
				myItemsToIntegrateY_ForIntegration = tmpDCS4_ReturnValue.PeriodendauerY_2;
			}
			else
			{
				myItemsToIntegrateY_ForIntegration = itemsToIntegrateY - 1;
			}
			int MaxItemsToIntegrate;
			// Integration starts at the larger window so that the backward index (i - 1) - j in
			// DoCalculateShake2_Integrate never falls below zero for either axis.
			if (myItemsToIntegrateY_ForIntegration > myItemsToIntegrateX_ForIntegration)
			{
				MaxItemsToIntegrate = myItemsToIntegrateY_ForIntegration;
			}
			else
			{
				MaxItemsToIntegrate = myItemsToIntegrateX_ForIntegration;
			}

			tmpDCS2_ReturnValue = DoCalculateShake2_Integrate(MESSFREQUENZ[MFSetting], MaxItemsToIntegrate, myItemsToIntegrateX_ForIntegration, myItemsToIntegrateY_ForIntegration, ref MWL, ref SVL1, ref SVL2);

			int iForTimeCalculation;

			List<PointD> tmpPL = new List<PointD>();
			PointD tmpPD = new PointD();
			// Chooses which series to plot. SVL1 starts MaxItemsToIntegrate samples into MWL and
			// SVL2 another MaxItemsToIntegrate into SVL1, which is why iForTimeCalculation is that
			// value, zero, or twice it, so the time axis lines up with the raw samples.
			switch (PhysicalValueToShowNumber)
			{
				case 1: //m/s
					tmpMWL = SVL1;
					myAnzMess = SVL1.Count;
					iForTimeCalculation = MaxItemsToIntegrate;

					zg3.GraphPane.YAxis.Title.Text = "Orbital velocity in km/h";
					for (int j = 0; j < myAnzMess; j++)
					{
						tmpPD.X = SVL1[j].X * DistanceUnit * 3.6;
						tmpPD.Y = SVL1[j].Y * DistanceUnit * 3.6;
						tmpPL.Add(tmpPD);
					}
					tmpMWL = tmpPL;
					break;
				case 2: //g
					tmpMWL = MWL;
					myAnzMess = MWL.Count;
					iForTimeCalculation = 0;
					zg3.GraphPane.YAxis.Title.Text = "Centrifugal acceleration in g";
					for (int j = 0; j < myAnzMess; j++)
					{
						tmpPD.X = MWL[j].X * DistanceUnit / g;
						tmpPD.Y = MWL[j].Y * DistanceUnit / g;
						tmpPL.Add(tmpPD);
					}
					tmpMWL = tmpPL;
					break;
				default: //mm
					tmpMWL = SVL2;
					myAnzMess = SVL2.Count;
					iForTimeCalculation = MaxItemsToIntegrate * 2;
					zg3.GraphPane.YAxis.Title.Text = "Amplitude in mm";
					break;
			}

			for (int j = 0; j < myAnzMess; j++)
			{
				// Each orbit point carries its index as Z, and the gradient fill range set below
				// runs to the last index so the colour follows time.
				this.ShakePPL.Add(new PointPair(tmpMWL[j].X, tmpMWL[j].Y, j));
				this.ShakeX.AddPoint(new PointPair((j + iForTimeCalculation) / MESSFREQUENZ[MFSetting], tmpMWL[j].X));
				this.ShakeY.AddPoint(new PointPair((j + iForTimeCalculation) / MESSFREQUENZ[MFSetting], tmpMWL[j].Y));
			}

			// Start and end markers hold only the first and last plotted points.
			this.StartShakePPL.Clear();
			this.StartShakePPL.Add(new PointPair(tmpMWL[0].X, tmpMWL[0].Y));
			this.EndShakePPL.Clear();
			this.EndShakePPL.Add(new PointPair(tmpMWL[myAnzMess - 1].X, tmpMWL[myAnzMess - 1].Y));

			this.ShakeCurve.Line.GradientFill.RangeMax = (double)(myAnzMess - 1);

			//Nochmal. Falls falsch Integriert wurde.
			tmpDCS3_ReturnValue = DoCalculateShake3_Zerocrossing(0, ref SVL2);
			// The zero crossings are found again on the re-integrated displacement; this time a
			// failed axis gets period 0 instead of borrowing the other axis.
			try
			{
				tmpDCS4_ReturnValue = DoCalculateShake4_CalculateFrequence(tmpDCS2_ReturnValue, ref tmpDCS3_ReturnValue.Fehler.X, ref tmpDCS3_ReturnValue.Fehler.Y, ref tmpDCS3_ReturnValue.SchnittBeginX, ref tmpDCS3_ReturnValue.SchnittBeginY, ref tmpDCS3_ReturnValue.SchnittMitteX, ref tmpDCS3_ReturnValue.SchnittMitteY, ref tmpDCS3_ReturnValue.SchnittEndeX, ref tmpDCS3_ReturnValue.SchnittEndeY, ref SVL2);
			}
			catch (NoFrequenceDetectException)
			{
				return;
			}
			if (tmpDCS3_ReturnValue.Fehler.X)
			{
				tmpDCS4_ReturnValue.PeriodendauerX = 0;
				tmpDCS4_ReturnValue.PeriodendauerX_2 = 0;
			}
			if (tmpDCS3_ReturnValue.Fehler.Y)
			{
				tmpDCS4_ReturnValue.PeriodendauerY = 0;
				tmpDCS4_ReturnValue.PeriodendauerY_2 = 0;
			}

			//Werte zur Weiterverarbeitung im Dialog Sensor-Calibration zur Verfügung stellen
			if (dlgCalibrationFrequenz != null)
			{
				// The half periods are written to the calibration dialog only when its automatic
				// checkbox is on; when the dialog does not exist they are stored in the two
				// FirstStartText fields instead.
				if (dlgCalibrationFrequenz.checkBoxAutoItemsToIntegrate.Checked)
				{
					dlgCalibrationFrequenz.textBoxItemsToIntegrateX.Text = tmpDCS4_ReturnValue.PeriodendauerX_2.ToString();
					dlgCalibrationFrequenz.textBoxItemsToIntegrateY.Text = tmpDCS4_ReturnValue.PeriodendauerY_2.ToString();
				}
			}
			else
			{
				dlgCalibrationFrequenztextBoxItemsToIntegrateXFirstStartText = tmpDCS4_ReturnValue.PeriodendauerX_2.ToString();
				dlgCalibrationFrequenztextBoxItemsToIntegrateYFirstStartText = tmpDCS4_ReturnValue.PeriodendauerY_2.ToString();
			}

			if (!tmpDCS3_ReturnValue.Fehler.X)
			{
				//Frequenzbestimmung mit FFT, um die Auflösung bei der FFT zu erhöhen.
				if (itemsToIntegrateX == 0)
				{
					// The FFT input is one detected period of the plotted series, or
					// itemsToIntegrateX - 1 samples when a window was given, always taken from its
					// start.
					for (int j = 0; j < tmpDCS4_ReturnValue.PeriodendauerX; j++)
					{
						MWListX.Add(tmpMWL[j].X);
					}
				}
				else
				{
					for (int j = 0; j < itemsToIntegrateX - 1; j++)
					{
						MWListX.Add(tmpMWL[j].X);
					}
				}
			}
			if (!tmpDCS3_ReturnValue.Fehler.Y)
			{
				//Frequenzbestimmung mit FFT, um die Auflösung bei der FFT zu erhöhen.
				if (itemsToIntegrateY == 0)
				{
					for (int j = 0; j < tmpDCS4_ReturnValue.PeriodendauerY; j++)
					{
						MWListY.Add(tmpMWL[j].Y);
					}
				}
				else
				{
					for (int j = 0; j < itemsToIntegrateY - 1; j++)
					{
						MWListY.Add(tmpMWL[j].Y);
					}
				}
			}
			// Spectra of size 16384 are computed into ShakeFrequenzX and ShakeFrequenzY only for
			// axes whose crossings were found.
			if (!tmpDCS3_ReturnValue.Fehler.X)
			{
				//Frequenzbestimmung mit FFT, um die Auflösung bei der FFT zu erhöhen.
				DoCalculateShake5_FFT(16384, ref MWListX, ref this.ShakeFrequenzX);
			}
			if (!tmpDCS3_ReturnValue.Fehler.Y)
			{
				//Frequenzbestimmung mit FFT, um die Auflösung bei der FFT zu erhöhen.
				DoCalculateShake5_FFT(16384, ref MWListY, ref this.ShakeFrequenzY);
			}

			//Diagramm1
			this.zg2.AxisChange();
			this.zg2.Refresh();

			// After autoscaling, the largest absolute limit over both orbit axes is found.
			mZgScale1 = this.zg2.GraphPane.XAxis.Scale;
			mZgScale2 = this.zg2.GraphPane.YAxis.Scale;
			myMaxHelp = System.Math.Abs(mZgScale1.Max);
			if (myMaxHelp < System.Math.Abs(mZgScale1.Min))
			{
				myMaxHelp = System.Math.Abs(mZgScale1.Min);
			}
			if (myMaxHelp < System.Math.Abs(mZgScale2.Max))
			{
				myMaxHelp = System.Math.Abs(mZgScale2.Max);
			}
			if (myMaxHelp < System.Math.Abs(mZgScale2.Min))
			{
				myMaxHelp = System.Math.Abs(mZgScale2.Min);
			}
			// The orbit is shown on equal axes of at least ±3, widened to the largest limit above.
			mZgScale1.Max = System.Math.Max(3, myMaxHelp);
			mZgScale1.Min = -mZgScale1.Max;
			mZgScale2.Max = mZgScale1.Max;
			mZgScale2.Min = -mZgScale1.Max;

			//Diagramm2
			mZgScale2 = this.zg3.GraphPane.XAxis.Scale;
			// The time chart always starts at 0 and ends at 1000 divided by the sample rate.
			mZgScale2.Max = 1000.0 / MESSFREQUENZ[MFSetting];
			mZgScale2.Min = 0.0;
			this.zg3.AxisChange();
			this.zg3.Refresh();

			//Diagramm3
			mZgScale1 = this.zg4.GraphPane.XAxis.Scale;
			// For each axis with a spectrum, the largest magnitude in the first half of the points
			// is found, then the highest index whose magnitude exceeds a thirtieth of it; the
			// default of 1 is kept for an axis that failed.
			int myMaxMaxI = 1;
			double myMaxMax;
			if (!tmpDCS3_ReturnValue.Fehler.X)
			{
				myMaxMax = System.Math.Abs(this.ShakeFrequenzX[0].Y);
				for (int j = 1; j < this.ShakeFrequenzX.Points.Count / 2; j++)
				{
					if (System.Math.Abs(this.ShakeFrequenzX[j].Y) > myMaxMax)
					{
						myMaxMax = System.Math.Abs(this.ShakeFrequenzX[j].Y);
					}
				}
				for (int j = 1; j < this.ShakeFrequenzX.Points.Count / 2; j++)
				{
					if (System.Math.Abs(this.ShakeFrequenzX[j].Y) > myMaxMax / 30.0)
					{
						myMaxMaxI = j;
					}
				}
			}
			int myMaxMaxI2 = 1;
			if (!tmpDCS3_ReturnValue.Fehler.Y)
			{
				double myMaxMax2 = System.Math.Abs(this.ShakeFrequenzY[0].Y);
				for (int j = 1; j < this.ShakeFrequenzY.Points.Count / 2; j++)
				{
					if (System.Math.Abs(this.ShakeFrequenzY[j].Y) > myMaxMax2)
					{
						myMaxMax2 = System.Math.Abs(this.ShakeFrequenzY[j].Y);
					}
				}
				for (int j = 1; j < this.ShakeFrequenzY.Points.Count / 2; j++)
				{
					if (System.Math.Abs(this.ShakeFrequenzY[j].Y) > myMaxMax2 / 30.0)
					{
						myMaxMaxI2 = j;
					}
				}
			}

			// The higher of the two indices sets the frequency axis. Index j maps to j / 2 / 16384
			// times the sample rate, plus a 5% margin, times 60 for the per-minute unit; with a
			// sample rate of 100 and j = 328 that is about 1.05.
			if (myMaxMaxI > myMaxMaxI2)
			{
				if (SUnit.Value == SUnit.Hz)
				{
					mZgScale1.Max = ((double)(myMaxMaxI)) / 2.0 / 16384.0 * MESSFREQUENZ[MFSetting] * 1.05;
				}
				else
				{
					mZgScale1.Max = ((double)(myMaxMaxI)) / 2.0 / 16384.0 * MESSFREQUENZ[MFSetting] * 1.05 * 60.0;
				} 
			}
			else
			{
				if (SUnit.Value == SUnit.Hz)
				{
					mZgScale1.Max = ((double)(myMaxMaxI2)) / 2.0 / 16384.0 * MESSFREQUENZ[MFSetting] * 1.05;
				}
				else
				{
					mZgScale1.Max = ((double)(myMaxMaxI2)) / 2.0 / 16384.0 * MESSFREQUENZ[MFSetting] * 1.05 * 60.0;
				} 
			}
			mZgScale1.Min = 0.0;
			this.zg4.GraphPane.YAxis.Scale.MaxAuto = true;
			this.zg4.GraphPane.YAxis.Scale.MinAuto = true;
			this.zg4.AxisChange();
			this.zg4.Refresh();
		}

		/// <summary>
		/// Returns the per-axis mean of the raw samples over the largest whole number of periods
		/// and refills MWL with every sample offset-corrected and scaled. With 1000 samples and
		/// period 37 the mean uses the first 999.
		/// </summary>
		private PointD DoCalculateShake1_Mittelwert(int PeriodendauerX, int PeriodendauerY, ref List<PointD> SVList, ref List<PointD> MWL)
		{
			PointD MITTELWERTE = new PointD(0.0, 0.0);
			PointD tmpPD = new PointD(0.0, 0.0);
			//Mittelwertbestimmung
			int myAnzmess = SVList.Count;

			int myAnzMessX = myAnzmess - (myAnzmess % PeriodendauerX);
			int myAnzMessY = myAnzmess - (myAnzmess % PeriodendauerY);
			for (int i = 0; i < myAnzMessX; i++)
			{
				MITTELWERTE.X = MITTELWERTE.X + SVList[i].X;
			}
			MITTELWERTE.X = MITTELWERTE.X / myAnzMessX;
			for (int i = 0; i < myAnzMessY; i++)
			{
				MITTELWERTE.Y = MITTELWERTE.Y + SVList[i].Y;
			}
			MITTELWERTE.Y = MITTELWERTE.Y / myAnzMessY;

			//Messdatenkorrektur
			if (AccOffset[MD.ACCResolution].xF == 0.0)
			{
				// With no calibration factor for the current ACCResolution (xF zero) the nominal
				// sensor resolution is used; otherwise the xF and yF factors replace it. The
				// choice depends on xF alone.
				MWL.Clear();
				for (int i = 0; i < myAnzmess; i++)
				{
					//Offset abgehen
					tmpPD.X = (SVList[i].X - MITTELWERTE.X);
					tmpPD.Y = (SVList[i].Y - MITTELWERTE.Y);
					//in Spannung umrechnen
					tmpPD.X = tmpPD.X / AufloesungAD * URef;
					tmpPD.Y = tmpPD.Y / AufloesungAD * URef;
					//in g umrechnen
					tmpPD.X = tmpPD.X / AufloesungSensor[MD.ACCResolution] * g;
					tmpPD.Y = tmpPD.Y / AufloesungSensor[MD.ACCResolution] * g;
					//in mm umrechnen
					tmpPD.X = tmpPD.X / DistanceUnit;
					tmpPD.Y = tmpPD.Y / DistanceUnit;
					MWL.Add(tmpPD);
				}
			}
			else
			{
				MWL.Clear();
				for (int i = 0; i < myAnzmess; i++)
				{
					//Offset abgehen
					tmpPD.X = (SVList[i].X - MITTELWERTE.X);
					tmpPD.Y = (SVList[i].Y - MITTELWERTE.Y);
					//in Spannung umrechnen
					tmpPD.X = tmpPD.X / AufloesungAD * URef;
					tmpPD.Y = tmpPD.Y / AufloesungAD * URef;
					//in g umrechnen
					tmpPD.X = tmpPD.X / (AccOffset[MD.ACCResolution].xF * g * URef * DistanceUnit / AufloesungAD) * g;
					tmpPD.Y = tmpPD.Y / (AccOffset[MD.ACCResolution].yF * g * URef * DistanceUnit / AufloesungAD) * g;
					//in mm umrechnen
					tmpPD.X = tmpPD.X / DistanceUnit;
					tmpPD.Y = tmpPD.Y / DistanceUnit;
					MWL.Add(tmpPD);
				}
			}

			return MITTELWERTE;
		}

		/// <summary>
		/// Integrates in two stages of running sums. For each i from Integrationsstart to the list
		/// count, the window of ItemsToIntegrate samples ending at i - 1 is summed and divided by
		/// twice the sample rate, so Integrationsstart must be at least each window length.
		/// </summary>
		private DCS2_ReturnValue DoCalculateShake2_Integrate(double Messfrequenz, int Integrationsstart, int ItemsToIntegrateX, int ItemsToIntegrateY, ref List<PointD> MWL, ref List<PointD> SVL1, ref List<PointD> SVL2)
		{
			List<double> tmpRadiusL = new List<double>();
			SVL1.Clear();
			SVL2.Clear();
			PointD tmpP0;
			DCS2_ReturnValue tmpDCS2_ReturnValue = new DCS2_ReturnValue();

			int myAnzMess = MWL.Count;
			for (int i = Integrationsstart; i < (myAnzMess + 1); i++)
			{
				tmpP0 = new PointD(0.0, 0.0);
				for (int j = 0; j < ItemsToIntegrateX; j++)
				{
					tmpP0.X = tmpP0.X + MWL[(i - 1) - j].X;
				}
				tmpP0.X = tmpP0.X / (Messfrequenz * 2.0);
				for (int j = 0; j < ItemsToIntegrateY; j++)
				{
					tmpP0.Y = tmpP0.Y + MWL[(i - 1) - j].Y;
				}
				tmpP0.Y = tmpP0.Y / (Messfrequenz * 2.0);
				SVL1.Add(tmpP0);
			}

			// The second stage over SVL1 produces SVL2 and also tracks min, max and mean radius.
			// With 1000 entries in MWL and a start of 40, SVL1 gets 961 entries and SVL2 921.
			for (int i = Integrationsstart; i < SVL1.Count; i++)
			{
				tmpP0 = new PointD(0.0, 0.0);
				for (int j = 0; j < ItemsToIntegrateX; j++)
				{
					tmpP0.X = tmpP0.X + SVL1[(i - 1) - j].X;
				}
				tmpP0.X = tmpP0.X / (Messfrequenz * 2.0);
				for (int j = 0; j < ItemsToIntegrateY; j++)
				{
					tmpP0.Y = tmpP0.Y + SVL1[(i - 1) - j].Y;
				}
				tmpP0.Y = tmpP0.Y / (Messfrequenz * 2.0);
				SVL2.Add(tmpP0);
				// Min and max start from the values a new DCS2_ReturnValue holds.
				if (tmpP0.X < tmpDCS2_ReturnValue.Min.X)
				{
					tmpDCS2_ReturnValue.Min.X = tmpP0.X;
				}
				if (tmpP0.Y < tmpDCS2_ReturnValue.Min.Y)
				{
					tmpDCS2_ReturnValue.Min.Y = tmpP0.Y;
				}
				if (tmpP0.X > tmpDCS2_ReturnValue.Max.X)
				{
					tmpDCS2_ReturnValue.Max.X = tmpP0.X;
				}
				if (tmpP0.Y > tmpDCS2_ReturnValue.Max.Y)
				{
					tmpDCS2_ReturnValue.Max.Y = tmpP0.Y;
				}
				tmpRadiusL.Add(System.Math.Pow(System.Math.Pow(tmpP0.X, 2) + Math.Pow(tmpP0.Y, 2), 0.5));
			}
			// Radius is the mean distance of the SVL2 points from the origin.
			for (int i = 0; i < tmpRadiusL.Count; i++)
			{
				tmpDCS2_ReturnValue.Radius += tmpRadiusL[i];
			}
			tmpDCS2_ReturnValue.Radius = tmpDCS2_ReturnValue.Radius / tmpRadiusL.Count;

			return tmpDCS2_ReturnValue;
		}

		/// <summary>
		/// Finds, per axis, three successive sign changes in SVL2 starting at index 2 * MWAnz:
		/// begin, middle and end, so begin to end spans one full oscillation. Each stored index is
		/// the last sample before the sign change.
		/// </summary>
		private DCS3_ReturnValue DoCalculateShake3_Zerocrossing(int MWAnz, ref List<PointD> SVL2)
		{
			DCS3_ReturnValue tmpDCS3_ReturnValue = new DCS3_ReturnValue();
			int myAnzahl = SVL2.Count;
			int i;

			// A start sample that is not negative, including exactly 0, takes the else branch and
			// looks for a change to negative first. Samples equal to 0 never count as a change in
			// either direction.
			if (SVL2[2 * MWAnz].X < 0.0)
			{
				for (i = 2 * MWAnz; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittBeginX = i;
						break;
					}
				}
				// A negative begin or end index means not found and flags the axis in Fehler; the
				// middle and end searches continue from where the previous one stopped.
				if (tmpDCS3_ReturnValue.SchnittBeginX < 0)
				{
					tmpDCS3_ReturnValue.Fehler.X = true;
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittMitteX = i;
						break;
					}
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittEndeX = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittEndeX < 0)
				{
					tmpDCS3_ReturnValue.Fehler.X = true;
				}
			}
			else
			{
				for (i = 2 * MWAnz; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittBeginX = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittBeginX < 0)
				{
					tmpDCS3_ReturnValue.Fehler.X = true;
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittMitteX = i;
						break;
					}
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].X < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittEndeX = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittEndeX < 0)
				{
					tmpDCS3_ReturnValue.Fehler.X = true;
				}
			}
			// The Y axis repeats the X search on the Y values.
			if (SVL2[2 * MWAnz].Y < 0.0)
			{
				for (i = 2 * MWAnz; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittBeginY = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittBeginY < 0)
				{
					tmpDCS3_ReturnValue.Fehler.Y = true;
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittMitteY = i;
						break;
					}
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittEndeY = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittEndeY < 0)
				{
					tmpDCS3_ReturnValue.Fehler.Y = true;
				}
			}
			else
			{
				for (i = 2 * MWAnz; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittBeginY = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittBeginY < 0)
				{
					tmpDCS3_ReturnValue.Fehler.Y = true;
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y > 0.0)
					{
						tmpDCS3_ReturnValue.SchnittMitteY = i;
						break;
					}
				}
				for (; i < myAnzahl - 1; i++)
				{
					if (SVL2[i + 1].Y < 0.0)
					{
						tmpDCS3_ReturnValue.SchnittEndeY = i;
						break;
					}
				}
				if (tmpDCS3_ReturnValue.SchnittEndeY < 0)
				{
					tmpDCS3_ReturnValue.Fehler.Y = true;
				}
			}

			return tmpDCS3_ReturnValue;
		}
	}
}
