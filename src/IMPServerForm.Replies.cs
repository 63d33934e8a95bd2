/*
 * Interprets each reply from the measuring device, choosing the handler by the three-character
 * command that was sent, and writes the decoded values into form controls, the MD record,
 * Presets[0], chart curves and calibration tables. Every reply carries a one-character status at
 * index 3, and "0" means success for every command except "I2G". Measurement and real-time replies
 * are scaled, optionally converted to Fahrenheit, averaged with earlier points and added to the
 * ZedGraph curves. The clock reply may open the time dialog, send a new clock command back through
 * Com and store the time options in the registry. The evaluation timer is stopped for the whole
 * call and restarted at the end.
 */
#region Using Directives

using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;

using FlatTabControl;

using Microsoft.Win32;

using ZedGraph;

#endregion


namespace IMPServer
{
	public partial class IMPServerForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles one reply. msgsent is the command as sent and msgreceived the device answer;
		/// fixed character offsets inside msgreceived carry the fields. Status errors and parse
		/// failures are reported through StatusTextBox or "Error" texts, and the method returns
		/// Com.MessageReceiveOK in every case.
		/// </summary>
		private MessageError ReceivedMsgHandler( string msgsent, string msgreceived )
		{
			// Stopping the timer keeps its handler from running while this reply changes shared
			// fields such as MD lists, curves and Presets; the timer is restarted before
			// returning.
			timerEvaluate1State.Stop();

			// Locals are declared once and reused by several cases, so a, x, y and i have
			// different meanings depending on the branch.
			int a, b, e;
			double p;
			int x;
			MeasureValueArray y;
			DateTime z;
			double xi, yi;
			int i, rr, mr, j, anzahl;
			PointD vj;
			int k;
			DateTime dt;
			int year;
			string strcmd;
			int yearT;
			string strcmdT;
			RegistryKey rkey;
			PointD value;
			double t, elapsed;
			TimeSpan dtd;
			int r, p1, p2, r1;
			byte oi;
			byte eepromByte;

			// The reply is interpreted according to the command that was sent, not according to
			// the reply's own prefix.
			switch( msgsent.Substring(0,3) )
			{
				case ReportIMPBootstrapVersion:
					// Index 3 is the status digit; anything other than "0" marks the field as
					// "Error" instead of reading the payload from index 4 on.
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPBootstrapVersion.Text = "Error";
					else
						textBoxIMPBootstrapVersion.Text = msgreceived.Substring( 4 );
					// MD is updated after either branch, so a failed read stores the text "Error".
					MD.IMPBootstrapVersion = textBoxIMPBootstrapVersion.Text;
					break;
				case ReportIMPApplicationVersion:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPApplicationVersion.Text = "Error";
					else
						textBoxIMPApplicationVersion.Text = msgreceived.Substring( 4 );
					MD.IMPApplicationVersion = textBoxIMPApplicationVersion.Text;
					try
					{
						// The firmware version is taken as the four characters at index 14 of the
						// version text; a shorter text, including "Error", throws and falls back
						// to "0.00".
						ActualIMPFirmwareversion = textBoxIMPApplicationVersion.Text.Substring( 14, 4 );
					}
					catch
					{
						ActualIMPFirmwareversion = "0.00";
						StatusTextBox.Text = "Error: Can't extract firmware version"  ;
					}
					break;
				case ReportIMPSerialNumber:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPSerialNumber.Text = "Error";
					else
						textBoxIMPSerialNumber.Text = msgreceived.Substring( 4 );
					MD.IMPSerialNumber = textBoxIMPSerialNumber.Text;
					break;
				case ReportIMPCalibrationMark:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPCalibrationMark.Text = "Error";
					else
						textBoxIMPCalibrationMark.Text = msgreceived.Substring( 4 );
					MD.IMPCalibrationMark = textBoxIMPCalibrationMark.Text;
					break;
				case ReportShortComment:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						Presets[0].notes = textBoxNotes2.Text = "Error";
					}
					else
					{
						// The note payload starts at index 7, so indices 4 to 6 of a successful
						// reply are skipped.
						Presets[0].notes = textBoxNotes2.Text = msgreceived.Substring( 7 );
					}
					// The second notes box is mirrored into the first only while device 00 is
					// selected.
					if( radioButtonDevice00.Checked )
						textBoxNotes1.Text = textBoxNotes2.Text;
					MD.Notes2 = textBoxNotes2.Text;
					break;
				case SetIMPSerialNumber:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPSerialNumber.Text = "Error";
					break;
				case SetIMPCalibrationMark:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxIMPCalibrationMark.Text = "Error";
					break;
				case SetShortComment:
					if( msgreceived.Substring( 3, 1 ) != "0" )
						textBoxNotes1.Text = "Error";
					break;
				case SetMeasurementHeader:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = msgreceived.Substring( 3, 1 ) +"Transfererror";
					}
					break;
				case ReportMeasurementHeader:
					try
					{
						// A bad status throws so that the shared catch below fills every header
						// field with "Error".
						if( msgreceived.Substring( 3, 1 ) != "0" )
							throw new Exception();

						textBoxMeasuretype.Text = msgreceived.Substring( 4, 2 );
						if( radioButtonDevice00.Checked )
						{
							a = 0;
							// If the two type digits are not numeric, a stays 0 and the header is
							// treated as type 0.
							try
							{
								a = Convert.ToInt32( msgreceived.Substring( 4, 2 ) );
							}
							catch
							{
							}
							// The low two bits choose the start type, for example type 5 gives 5 &
							// 3 = 1.
							Presets[0].startType = (StartType_)(a & 3);

							// Types 0 to 3 enable only temperature, 4 to 7 only shaking, and any
							// other value enables both, so type 5 means shaking with start type 1.
							switch( a )
							{
								case 0: case 1: case 2: case 3:
									Presets[0].tempEnabled = true;
									Presets[0].shakeEnabled = false;
									break;
								case 4: case 5: case 6: case 7:
									Presets[0].tempEnabled = false;
									Presets[0].shakeEnabled = true;
									break;
								default:
									Presets[0].tempEnabled = true;
									Presets[0].shakeEnabled = true;
									break;
							}
							if( radioButtonDevice00.Checked )
							{
								checkBoxTempMeasurement.Checked = Presets[0].tempEnabled;
								checkBoxShakeMeasurement.Checked = Presets[0].shakeEnabled;

								StartType = Presets[0].startType;

								switch( (int)Presets[0].startType )
								{
									case 0:
										radioButtonStart0.Checked = true;
										radioButtonStart1.Checked = false;
										radioButtonStart2.Checked = false;
										radioButtonStart3.Checked = false;
										break;
									case 1:
										radioButtonStart0.Checked = false;
										radioButtonStart1.Checked = true;
										radioButtonStart2.Checked = false;
										radioButtonStart3.Checked = false;
										break;
									case 2:
										radioButtonStart0.Checked = false;
										radioButtonStart1.Checked = false;
										radioButtonStart2.Checked = true;
										radioButtonStart3.Checked = false;
										break;
									case 3:
										radioButtonStart0.Checked = false;
										radioButtonStart1.Checked = false;
										radioButtonStart2.Checked = false;
										radioButtonStart3.Checked = true;
										break;
								}
							}
						}

						// The same three characters at index 7 fill both the configuration and the
						// evaluation box.
						textBoxTesterConfig.Text = msgreceived.Substring( 7, 3 );
						textBoxTesterEval.Text = msgreceived.Substring( 7, 3 );

						b = Convert.ToInt32( msgreceived.Substring( 11, 4 ) );
						// A point count of 0 in the four digits at index 11 is read as 10000.
						if( b == 0 )
							b = 10000;
						Presets[0].measurePoints = b;
						if( radioButtonDevice00.Checked )
						{
							textBoxMeasureNumber.Text = b.ToString();
							ArrangetrackBarTempNumber();
						}

						e = Convert.ToInt32( msgreceived.Substring( 16, 2 ) );
						// An interval of 0 in the two digits at index 16 is read as 100.
						if( e == 0 )
							e = 100;
						Presets[0].measuringIntervall = e;
						if( radioButtonDevice00.Checked )
						{
							textBoxTempMeasureDELTAt.Text = e.ToString();
							ArrangetrackBarTempDeltat();
						}

						// The target temperature is sent in tenths, so "0235" becomes 23.5 and is
						// shown as "23.5".
						p = Convert.ToDouble( msgreceived.Substring( 19, 4 ) ) / 10.0;
						textBoxMeasureTargettemperature.Text = String.Format("{0:f1}",p);
						// The date carries a two-digit year, so "20" is prefixed.
						textBoxMeasureDate.Text = "20" + msgreceived.Substring( 24, 8 );
						textBoxMeasureTime.Text = msgreceived.Substring( 33, 8 );
						textBoxMeasureNumber2.Text = msgreceived.Substring( 42, 2 );

						textBoxMeasureFree1.Text = msgreceived.Substring( 45, 4 );
						textBoxMeasureFree2.Text = msgreceived.Substring( 50, 4 );
					}
					catch
					{
						// Any failure above, including a short reply, overwrites all header boxes
						// with "Error", even those already filled.
						textBoxMeasuretype.Text = "Error";

						textBoxTesterConfig.Text = "Error";
						textBoxTesterEval.Text = "Error";
						textBoxMeasureNumber.Text = "Error";
						textBoxTempMeasureDELTAt.Text = "Error";
						textBoxMeasureTargettemperature.Text = "Error";
						textBoxMeasureDate.Text = "Error";
						textBoxMeasureTime.Text = "Error";
						textBoxMeasureNumber2.Text = "Error";

						textBoxMeasureFree1.Text = "Error";
						textBoxMeasureFree2.Text = "Error";
					}

					// The header boxes are copied into MD whether or not parsing succeeded.
					MD.Measuretype = textBoxMeasuretype.Text;


					MD.TesterConfig = textBoxTesterConfig.Text;
					MD.MeasureNumber = textBoxMeasureNumber.Text;
					MD.MeasureDELTAt = textBoxTempMeasureDELTAt.Text;
					MD.MeasureTargettemperature = textBoxMeasureTargettemperature.Text;
					MD.MeasureDate = textBoxMeasureDate.Text;
					MD.MeasureTime = textBoxMeasureTime.Text;
					MD.MeasureNumber2 = textBoxMeasureNumber2.Text;

					MD.MeasureFree1 = textBoxMeasureFree1.Text;
					MD.MeasureFree2 = textBoxMeasureFree2.Text;
					break;
				case ReportActualTempValue:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						StatusTextBox.Text = msgreceived.Substring( 4 );
					}
					break;
				case ReportADValue:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						x = Convert.ToInt32( msgreceived.Substring( 4, 1 ) );
						// The digit at index 4 selects the column and the four digits at index 6
						// are the value stored in the current ADWertPtr row.
						ADWerte[ADWertPtr, x] = Convert.ToInt32( msgreceived.Substring( 6, 4 ) );
					}
					break;
				case StartMeasurement:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						StatusTextBox.Text = "measuring";
					}
					break;
				case ReportMeasurementData:
					y = new MeasureValueArray();
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else if( msgreceived.Substring( 4, 7 ) != msgsent.Substring( 3, 7 ) )
					{
						StatusTextBox.Text = "Message lost";
					}
					else
					{
						try
						{
							// The measurement start from the header is the base for absolute time
							// stamps; if it cannot be parsed, the current time is used.
							z = Convert.ToDateTime( MD.MeasureDate + "T" +  MD.MeasureTime );
						}
						catch( FormatException )
						{
							z = DateTime.Now;
						}
						for( i=0; i<SensorAnzahl_HT; i++ )
						{
							try
							{
								// The sensor at index SensorAnzahl is sent in tenths and all
								// others in hundredths, so "2345" gives 23.45 for a normal sensor.
								if( i==SensorAnzahl )
									y[i] = Convert.ToDouble( msgreceived.Substring(12+i*4, 4))/10.0;
								else
									y[i] = Convert.ToDouble( msgreceived.Substring(12+i*4, 4))/100.0;
								// The sample index at offset 7 times the interval gives seconds
								// since start, for example index 12 at interval 5 gives 60.
								y.time = Convert.ToDouble(msgreceived.Substring(7,4)) * Convert.ToDouble( textBoxTempMeasureDELTAt.Text );
								// A factor above 9998.0 selects absolute date-time X values;
								// otherwise elapsed time is divided into the chosen unit.
								if( TimeUnitFaktor() > 9998.0 )
									xi = (double)(new ZedGraph.XDate(z+TimeSpan.FromSeconds(y.time)));
								else
									xi = y.time/TimeUnitFaktor();
								// Fahrenheit is y times 1.8 plus 32, so 20.00 becomes 68.0.
								if( dlgOptions.checkBoxTempUnitFahrenheit.Checked )
									yi = y[i] * 180.0 / 100.0 + 32.0;
								else
									yi = y[i];
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
								xi = 0.0;
								yi = 0.0;
							}

							// The selected average width counts the new sample, so one is
							// subtracted to get the number of earlier samples to include.
							rr = trackBarNumberOfItemsToAverageArray[trackBarNumberOfItemsToAverage.Value];

							rr--;
							anzahl = MD.MVAList.Count;
							// With fewer stored samples than requested, all stored samples are
							// used, for example width 4 with only 2 stored averages 3 values.
							if( anzahl < rr )
							{
								mr = anzahl;
							}
							else
							{
								mr = rr;
							}

							for(j=0;j<mr;j++)
							{
								if( dlgOptions.checkBoxTempUnitFahrenheit.Checked )
								{
									// MVAList keeps unconverted values, so each earlier value is
									// converted here the same way as the new one.
									yi += (MD.MVAList[anzahl-1-j][i]) * 180.0 / 100.0 + 32.0;
								}
								else
								{
									yi += (MD.MVAList[anzahl-1-j][i]);
								}
							}
							// The divisor includes the new sample: mr earlier values plus one.
							yi /= (mr+1);
							// Sensors switched off collect points in the hidden list instead of
							// the visible curve.
							if( SensorOn1[i].Checked )
								myCurve1[i].AddPoint(xi, yi);
							else
								tmpCurve1[i].Add(xi, yi);

						}
						// The new sample is stored only after the loop, so the averaging above
						// uses earlier samples only.
						MD.MVAList.Add(y);

						// The chart is redrawn for every sample below 100 and afterwards only at
						// multiples of 100, so count 150 is skipped and 200 redraws.
						if( !(MD.MVAList.Count >= 100 && (MD.MVAList.Count % 100) != 0) )
							UpdateZg1Chart(MD.MVAList, z);
					}
					break;
				case ReportShakerData:
					vj = new PointD();
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else if( msgreceived.Substring( 4, 7 ) != msgsent.Substring( 3, 7 ) )
					{
						StatusTextBox.Text = "Message lost";
					}
					else
					{
						// The reply holds five 8-character pairs from index 12, Y in the first
						// four digits and X in the next four; an unparsable pair is added as
						// (0,0).
						for(k=0;k<5;k++)
						{
							try
							{
								vj.X = Convert.ToInt32( msgreceived.Substring(16+k*8, 4));
								vj.Y = Convert.ToInt32( msgreceived.Substring(12+k*8, 4));
							}
							catch
							{
								vj.X = 0.0;
								vj.Y = 0.0;
							}

							MD.SVList.Add(vj);
						}
						zg2.AxisChange();
						zg2.Refresh();
					}
					break;
				case SetRealtimeClock:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						// When synchronising to the PC, the offset between the set time and now is
						// kept; otherwise TimeDiff is set to zero.
						if( dlgTime.SetIMPDateTime_syncToPC )
							dlgTime.TimeDiff = TimeDiff = dlgTime.DateTimeToSet - DateTime.Now;
						else
							TimeDiff -= TimeDiff;
					}
					break;
				case ReadRealtimeClock:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						try
						{
							// The device date and time are read from indices 4 and 13; an
							// unreadable value falls back to year 1000.
							dlgTime.IMPDateTime = Convert.ToDateTime( "20" + msgreceived.Substring(4,8) + "T" + msgreceived.Substring(13,8) );
						}
						catch
						{
							// An unreadable device time falls back to January 1 of the year 1000.
							dlgTime.IMPDateTime = new DateTime( 1000, 1, 1, 0, 0, 0 );
						}

						// A positive difference means the device clock runs ahead of the PC.
						dlgTime.TimeDiff = TimeDiff = dlgTime.IMPDateTime - DateTime.Now;
						if( TimeDiff < new TimeSpan(0) )
							dlgTime.absTimeDiff = -TimeDiff;
						else
							dlgTime.absTimeDiff = TimeDiff;

						// Adding 0.5 rounds the minutes, so with a threshold of 5 a 4.6-minute
						// difference already counts; option 1 asks the user through the dialog,
						// and IsRRCwithMenu always shows it.
						if( IsRRCwithMenu || (( dlgTime.absTimeDiff.TotalMinutes+0.5 >= (double)(dlgTime.nUDtimeDiffIMP.Value) ) && ( dlgTime.IMPdateTimeDiffOption == 1 ) ) )
						{
							if( dlgTime.ShowDialog(this) == DialogResult.OK )
							{
								dt = dlgTime.DateTimeToSet;
								year = dt.Year;
								// Repeated subtraction keeps only the last two digits of the year
								// for the device format.
								while( year > 99 )
									year -= 100;
								// The set command payload has the form yy-MM-dd,HH:mm:ss, each
								// part zero-padded to two digits.
								strcmd = String.Format("{0:d2}-{1:d2}-{2:d2},{3:d2}:{4:d2}:{5:d2}", year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
								Com.SendMessage(SetRealtimeClock + strcmd );
							}
						}

						// Option 0 sends the PC time to the device without asking once the
						// difference reaches the threshold.
						if( ( dlgTime.absTimeDiff.TotalMinutes+0.5 >= (double)(dlgTime.nUDtimeDiffIMP.Value) ) && ( dlgTime.IMPdateTimeDiffOption == 0 ) )
						{
							dt = DateTime.Now;
							yearT = dt.Year;
							while( yearT > 99 )
								yearT -= 100;
							strcmdT = String.Format("{0:d2}-{1:d2}-{2:d2},{3:d2}:{4:d2}:{5:d2}", yearT, dt.Month,  dt.Day, dt.Hour, dt.Minute, dt.Second);
							Com.SendMessage(SetRealtimeClock + strcmdT );
						}

						// The difference option and threshold are saved under RegString in the
						// current user's registry hive after each clock read.
						rkey = Registry.CurrentUser.OpenSubKey(RegString, true);
						rkey.SetValue("DateTimeDifferenceOption", (int)(dlgTime.IMPdateTimeDiffOption));
						rkey.SetValue("DateTimeMaxDifference", (int)((double)dlgTime.nUDtimeDiffIMP.Value));
					}
					break;
				case ResetTemperatureMemory:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					else
					{
						StatusTextBox.Text = "temperature memory reset is runnig";
					}
					break;
				case ReportActualValues:
					y = new MeasureValueArray();
					value = new PointD();
					t = 0;
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						try
						{
							value.X = Convert.ToDouble( msgreceived.Substring(52, 4));
							value.Y = Convert.ToDouble( msgreceived.Substring(56, 4));
							t = Convert.ToDouble( msgreceived.Substring(60, 4));
						}
						catch
						{
							StatusTextBox.Text = "Error - invalid number";
							value.X = 0.0;
							value.Y = 0.0;
							t = 0;
						}

						// Offsets for the current acceleration resolution are subtracted from the
						// raw X, Y and Z values at indices 52, 56 and 60.
						value.X -= AccOffset[ActualACCResolution].xO;
						value.Y -= AccOffset[ActualACCResolution].yO;
						// Z is taken as offset minus reading, the reverse order of X and Y.
						t       =  AccOffset[ActualACCResolution].zO - t;

						// The control gets the scaled value times 400 as an integer, while the
						// labels below use the value without that factor.
						AccelerationCtrl1.ValueX = (int)(- value.X / AccOffset[ActualACCResolution].xF * 1000.0 / g * 400.0);
						AccelerationCtrl1.ValueY = (int)(- value.Y / AccOffset[ActualACCResolution].yF * 1000.0 / g * 400.0);
						AccelerationCtrl1.ValueZ = (int)(- t       / AccOffset[ActualACCResolution].zF * 1000.0 / g * 400.0);

						value.X = - value.X / AccOffset[ActualACCResolution].xF * 1000.0 / g;
						value.Y = - value.Y / AccOffset[ActualACCResolution].yF * 1000.0 / g;
						t       = - t       / AccOffset[ActualACCResolution].zF * 1000.0 / g;

						labelAccX.Text = "X: " + value.X.ToString( "F1" ) + " g";
						labelAccY.Text = "Y: " + value.Y.ToString( "F1" ) + " g";
						labelAccZ.Text = "Z: " + t.ToString( "F1" ) + " g";

						// Each sensor value is at 4 plus 4 times its index, with the same tenths
						// and hundredths rule as the stored measurements.
						for(i=0;i<SensorAnzahl_HT;i++)
						{
							try
							{
								if(i==SensorAnzahl)
									y[i] = Convert.ToDouble(msgreceived.Substring(4+i*4, 4))/10.0;
								else
								{
									// With the acceleration option on, sensors 0 to 2 show X, Y
									// and Z instead of temperatures.
									if( i<3 && showRealtimeAccInTempChartItem.Checked )
									{
										if( i==0 )
											y[i] = value.X;
										if( i==1 )
											y[i] = value.Y;
										if( i==2 )
											y[i] = t;
									}
									else
									{
										if( dlgOptions.checkBoxTempUnitFahrenheit.Checked )
											y[i] = Convert.ToDouble(msgreceived.Substring(4+i*4, 4))/100.0 * 180.0 / 100.0 + 32.0;
										else
											y[i] = Convert.ToDouble(msgreceived.Substring(4+i*4, 4))/100.0;
										// With the battery option on, slot 9 shows Akku instead of
										// its temperature.
										if( i == 9 && showRealtimeAccuInTempChartItem.Checked )
											y[i] = Akku;
									}
								}
								// X values here are seconds since program start, not device time.
								dtd = DateTime.Now.Subtract( ProgramStartTime );
								elapsed = dtd.TotalSeconds;

								yi = y[i];
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
								elapsed = 0.0;
								yi = 0.0;
							}

							// textBoxDisplaySize limits how many points each curve keeps; the
							// oldest are dropped until one more fits.
							r  =	Convert.ToInt32(textBoxDisplaySize.Text);
							r1 =	tmpNumberOfItemsToAverage;
							r1 -=	1;
							if( SensorOn2[i].Checked )
							{
								while( myCurve2[i].Points.Count >= r )
									myCurve2[i].RemovePoint(0);
							}
							else
							{
								while( tmpCurve2[i].Count >= r )
									tmpCurve2[i].RemoveAt(0);
							}

							if( SensorOn2[i].Checked )
							{
								p1 = myCurve2[i].Points.Count;
							}
							else
							{
								p1 = tmpCurve2[i].Count;
							}
							// At most tmpNumberOfItemsToAverage minus one earlier points are
							// averaged, fewer while the curve is still short.
							if( p1 < r1 )
								p2 = p1;
							else
								p2 = r1;
							for( rr=0; rr<p2; rr++)
							{
								if( SensorOn2[i].Checked )
								{
									// The earlier points are already averaged values read back
									// from the curve, not raw readings.
									yi+=(myCurve2[i][p1-1-rr].Y);
								}
								else
								{
									yi+=(tmpCurve2[i][p1-1-rr].Y);
								}
							}
							yi /= (p2+1);

							if( SensorOn2[i].Checked )
							{
								myCurve2[i].AddPoint(elapsed,yi);
							}
							else
							{
								tmpCurve2[i].Add(elapsed,yi);
							}
						}
						// Both charts are rescaled and redrawn only once all sensors have been
						// added.
						zg5.AxisChange();
						zg5.Refresh();
					}
					break;
				case SetAccelerationOffsetLow:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case SetAccelerationOffsetHigh:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case ReportAccelerationOffsetLow:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						for( oi=0; oi<6; oi++ )
						{
							try
							{
								// Six values of four digits each sit five characters apart from
								// index 4; a parse failure resets the whole table and the loop
								// continues with the next slot.
								AccOffset[oi] = Convert.ToDouble( msgreceived.Substring(4+oi*5, 4));
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
								AccOffset.Reset();
							}

						}
						for( oi=3; oi<6; oi++ )
						{
							AccOffset[oi] = AccOffset[oi];
						}
					}
					break;
				case ReportAccelerationOffsetHigh:
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						for( oi=0; oi<6; oi++ )
						{
							try
							{
								// High-resolution values go into slots 6 to 11, after the six
								// low-resolution slots.
								AccOffset[(byte)(oi+6)] = Convert.ToDouble( msgreceived.Substring(4+oi*5, 4));
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
								AccOffset.Reset();
							}

						}
						for( oi=9; oi<12; oi++ )
						{
							// Slots 9 to 11 are multiplied by ten and truncated, so 12.34 becomes
							// 123.
							AccOffset[oi] = (int)(AccOffset[oi] * 10.0);
						}
					}
					break;
				case "RCB":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						for( a=0; a<SensorAnzahl; a++ )
						{
							try
							{
								// Offsets are kept as four-character text per sensor, four
								// characters apart from index 4.
								TempOffset[a] = msgreceived.Substring(4+a*4, 4);
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
							}

						}

					}
					break;
				case "RCI":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						for( a=0; a<SensorAnzahl; a++ )
						{
							try
							{
								TempFaktor[a] = msgreceived.Substring(4+a*4, 4);
							}
							catch
							{
								StatusTextBox.Text = "Error - invalid number";
							}

						}

					}
					break;
				case "SOB":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case "ROB":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else if( msgreceived.Substring( 4, 1 ) != "0" )
						EnableIMPSounds = true;
					else
						EnableIMPSounds = false;
					break;
				case "I2G":
					// For this command the success status is "4", not "0".
					if( msgreceived.Substring( 3, 1 ) != "4" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case "SIF":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case "RIF":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						try
						{
							x = Convert.ToInt32(msgreceived.Substring(4));
							// Values above 5 are treated as 1, so 1 to 5 map to settings 0 to 4
							// and 6 maps to 0.
							if( x > 5 )
								x = 1;
							MFSetting = x - 1;
						}
						catch
						{
							StatusTextBox.Text = "Shake-Range Error:" + msgreceived.Substring(4);
						}
					}
					break;
				case "SAH":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case "RAH":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						try
						{
							x = Convert.ToInt32(msgreceived.Substring(4));
							// Resolution 1 sets the track bar to 0 and any other value to 1;
							// ActualACCResolution then selects the offset set used for
							// acceleration readings.
							if( x == 1 )
								trackBarAccellerationSolution.Value = 0;
							else
								trackBarAccellerationSolution.Value = 1;
							ActualACCResolution = x;
						}
						catch
						{
							StatusTextBox.Text = "Accelleration Solution Error:" + msgreceived.Substring(4);
						}
					}
					break;
				case "SAE":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 );
					}
					break;
				case "RAE":
					if( msgreceived.Substring( 3, 1 ) != "0" )
					{
						StatusTextBox.Text = "Error" + msgreceived.Substring( 3, 1 )+ msgsent;
					}
					else
					{
						// 255 is kept when the payload is not a byte, and ControllerEEPROMByte is
						// assigned in both cases.
						eepromByte = 255;
						try{
							eepromByte = Convert.ToByte(msgreceived.Substring(4));
						}
						catch{
							StatusTextBox.Text = "Not an EEPROM-Byte:" + msgreceived.Substring(4);
						}
						ControllerEEPROMByte = eepromByte;
					}
					break;
				default:
					// Commands with no case here only report the whole reply in the status box.
					StatusTextBox.Text = msgreceived + " unknown Message received Transfererror";
					break;
			}

			// Restarts the evaluation timer paused at entry.
			timerEvaluate1State.Start();

			// The same value is returned whatever the reply contained; errors are shown only in
			// the form.
			return( Com.MessageReceiveOK );
		}
	}
}
