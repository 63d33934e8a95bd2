/*
 * Turns the crossing positions of a recorded shake curve into frequency, amplitude, diameter and
 * rotation-direction labels, and builds a magnitude spectrum of one period on a ZedGraph curve.
 * Reduces the logged list MD.MVAList into a temperature and humidity protocol: mean, minimum,
 * maximum, population deviation, start and end time, and duration. It also handles the dialog
 * controls: sensor visibility checkboxes for the two graphs zg1 and zg5, display size validation,
 * trackbars that derive measure timing and acceleration ranges, and a timer that polls the battery
 * and shows the device clock. Most steps read shared form state such as MESSFREQUENZ[MFSetting],
 * SensorAnzahl and the label arrays, and write their results straight into labels.
 */
using System;
using System.Runtime;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;

using ZedGraph;


namespace IMPServer
{
    /// <summary>
    /// Zusammenfassung für IMPServerForm.
    ///

    /// IMPServer Softwarebestandteile:
    /// IMPServer.cs:   Hauptprogramm für das Starten aller Formen, Audruck des Protokolls, FFT. Wird von Form1.cs aufgerufen
    /// Options.cs:     sämtliche Einstellungen. Frequenz des IMP Servers, Farben der Kurven. Alle Menues
    /// ShakeVibration.cs:  sämtliche Shake und Vibrate Befehle, inklusive Shake-Kurventransformationen           
    /// temp.cs:        Temperaturbefehle
    /// PCcontrol.cs:   Lade- , Speicher und Vergleichsfunktionen für XML Dateien
    /// IMPcontrol.cs:  Lade- , Speicherfunktionen vom und zum EEPROM des Servers
    /// Porgramme.cs:   Starten der Service-Software und Upgrade-Software
    /// Menulistbox.cs: Editor Formulare für Menu, ListBox, Kurven, Sequenz und Shake
    /// IMPserver.Designer.cs: Designdatei für IMPServerForm
    ///
    /// </summary>
    public partial class IMPServerForm : System.Windows.Forms.Form
    {
        #region Shake Calculation

        /// <summary>
        /// Derives X and Y frequencies from the distance between the begin and end crossings of
        /// each curve, writes frequency, amplitude and radius labels, and returns the point counts.
        /// A span over 500 points counts as a failed detection for that axis. If both axes fail,
        /// the frequency label is set first and a NoFrequenceDetectException is thrown, so the
        /// amplitude and radius labels keep their old text. Direction and angle are worked out only
        /// when both axes are valid.
        /// </summary>
        private DCS4_ReturnValue DoCalculateShake4_CalculateFrequence(DCS2_ReturnValue DCS2_RV, ref bool FehlerX, ref bool FehlerY,
          ref int SchnittBeginX, ref int SchnittBeginY,
          ref int SchnittMitteX, ref int SchnittMitteY,
          ref int SchnittEndeX, ref int SchnittEndeY, ref List<PointD> SVL2
          )
        {
            // Defaults of 5.0 make the correction factors below exactly zero, so an axis with no
            // detected frequency gets uncorrected amplitudes.
            double FrequenzX = 5.0;
            double FrequenzY = 5.0;
            bool ShakeDiameterValid = false;
            bool DrehrichtungCCW = false;              // Drehrichtung des Shake per Default im Uhrzeigersinn, im Kurvendiagramm entgegen
            double WinkelRichtungOffset = 0.0;        // Default Winkel, an dem die X-Kurve den  positiven y-Wert schneidet
            double WinkelRichtungOffsetShift = 0.0;   // Range + -
            int Stuetzstellen = SchnittEndeX - SchnittBeginX;
            int brutto_Stuetzstellen = SchnittEndeY - SchnittBeginY;
            // Rounds half a period up, for example 101 points gives (int)(50.5 + .5) = 51.
            int fourier_Stuetzstellen = (int)(Stuetzstellen / 2.0 + .5);                //Fourierauswertung wird in zwei Operationen mit jeweils der Hälfte der Stützstellen gemacht
            int brutto_fourier_Stuetzstellen = (int)(brutto_Stuetzstellen / 2.0 + .5);     //Fourierauswertung wird in zwei Operationen mit jeweils der Hälfte der Stützstellen gemacht

            // These checks only add failures; a caller may already have set FehlerX or FehlerY,
            // and neither is ever cleared here.
            if (Stuetzstellen > 500) FehlerX = true;
            if (brutto_Stuetzstellen > 500) FehlerY = true;

            if (FehlerX)
            {
                if (FehlerY)
                {
                    labelShakeFrequenz.Text = "no detect / no detect";    
                    throw new NoFrequenceDetectException("No XY-Frequence detect");                        
                }
                labelShakeStuetzstellen.Text = " -  / " + brutto_Stuetzstellen.ToString("0");
                // Frequency is the sampling rate divided by the points in one period; for example
                // 1000 samples per second over 100 points shows 10.0 Hz, or 600.0 rpm.
                if (SUnit.Value == SUnit.Hz)
                    labelShakeFrequenz.Text = "no detect / " + (MESSFREQUENZ[MFSetting] / brutto_Stuetzstellen).ToString("0.0 Hz");
                else
                    labelShakeFrequenz.Text = "no detect / " + (MESSFREQUENZ[MFSetting] / brutto_Stuetzstellen * 60.0).ToString("0.0 rpm");
            }
            else
            {
                if (FehlerY)
                {
                    labelShakeStuetzstellen.Text = Stuetzstellen.ToString("0") + " /  - ";
                    if (SUnit.Value == SUnit.Hz)
                        labelShakeFrequenz.Text = (MESSFREQUENZ[MFSetting] / Stuetzstellen).ToString("0.0 Hz") + " / no detect";                    
                    else
                        labelShakeFrequenz.Text = (MESSFREQUENZ[MFSetting] * 60.0 / Stuetzstellen).ToString("0.0 rpm") + " / no detect";                    
                }
                else
                {
                    labelShakeStuetzstellen.Text = Stuetzstellen.ToString("0") + " / " + brutto_Stuetzstellen.ToString("0");
                    if (SUnit.Value == SUnit.Hz)
                        labelShakeFrequenz.Text = (MESSFREQUENZ[MFSetting] / Stuetzstellen).ToString("0.0 Hz") + " / " + (MESSFREQUENZ[MFSetting] / brutto_Stuetzstellen).ToString("0.0 Hz");
                    else
                        labelShakeFrequenz.Text = (MESSFREQUENZ[MFSetting] / Stuetzstellen * 60.0).ToString("0.0 rpm") + " / " + (MESSFREQUENZ[MFSetting] / brutto_Stuetzstellen * 60.0).ToString("0.0 rpm");

                    // Only this branch overwrites the 5.0 defaults, so both frequencies are real
                    // values only when both axes were detected.
                    FrequenzX = MESSFREQUENZ[MFSetting] / Stuetzstellen;
                    FrequenzY = MESSFREQUENZ[MFSetting] / brutto_Stuetzstellen;

                    ShakeDiameterValid = true;
                    // Integer midpoint between the begin and middle crossings of X, for example
                    // begin 10 and middle 60 gives index 35.
                    int SchnittBeginXY_halbe_Strecke = (SchnittMitteX - SchnittBeginX) / 2 + SchnittBeginX; // Ort bei 25% X-Wert
                    bool Y_is_positiv = SVL2[SchnittBeginXY_halbe_Strecke].X > 0.0;                        // X-Anteil bei 25%x-Strecke positiv?
                    bool X_is_negativ = SVL2[SchnittBeginX].Y < 0.0;                                       // X-Wert am Beginn der Kurve negativ?
                    // Counter clockwise when the two sign tests disagree, clockwise when both are
                    // true or both are false.
                    DrehrichtungCCW = !(Y_is_positiv == X_is_negativ);                                    // bei 25% sehen ist der Y-Wert bereits negativ?  (Begin der X-Kurve)

                    // The curve that crosses first is the reference; the phase lag of the other
                    // one is scaled to 180° over half a period.
                    if (SchnittBeginX < SchnittBeginY)                                                       //wenn X-Wert vor Y-Wert bei 50% den Nulldurchgang hat
                    {
                        if (DrehrichtungCCW)
                        {
                            WinkelRichtungOffset = -180.0 * (SchnittMitteX - SchnittBeginY) / (SchnittMitteX - SchnittBeginX);
                        }
                        else
                        {
                            // Example: X begins at 10, X middle at 60, Y begins at 35 gives 180 *
                            // 25 / 50 = 90°, with a shift of 90 / 50 = 1.8°.
                            WinkelRichtungOffset = 180.0 * (SchnittBeginY - SchnittBeginX) / (SchnittMitteX - SchnittBeginX);
                        }
                        // Uncertainty in degrees for a crossing error of half a point, since one
                        // point equals 180 / (half period) degrees.
                        WinkelRichtungOffsetShift = 90.0 / (SchnittMitteX - SchnittBeginX);
                    }
                    else
                    {
                        if (DrehrichtungCCW)
                        {
                            WinkelRichtungOffset = -180.0 * (SchnittMitteY - SchnittBeginX) / (SchnittMitteY - SchnittBeginY);
                        }
                        else
                        {
                            WinkelRichtungOffset = 180.0 * (SchnittBeginX - SchnittBeginY) / (SchnittMitteY - SchnittBeginY);
                        }
                        WinkelRichtungOffsetShift = 90.0 / (SchnittMitteY - SchnittBeginY);
                    }
                }
            }
            // Linear correction by frequency: 0 at 5 Hz, and for example 0.01 * (0.25 * 25 - 1.25)
            // = 0.05, so +5% at 25 Hz. Below 5 Hz the factor turns negative.
            double RadiusFehler = 0.01 * ((.25 * FrequenzX - 1.25));
            double AmplitudeXFehler = 0.01 * ((.25 * FrequenzY - 1.25));
            // Uses the mean of both frequencies, since 0.125 * (FX + FY) equals 0.25 times their
            // average.
            double DurchmesserFehler = 0.01 * ((.125 * (FrequenzX + FrequenzY) - 1.25));

            if (ShakeDiameterValid)
            {
                // The radius and direction are only shown when both axes were detected; otherwise
                // the label and tooltip are cleared.
                double RadiusDouble = DCS2_RV.Radius * (1.0 + DurchmesserFehler);
                //******************  2015 05 12  : neuer völlig neue Ansatz zur Filterung der Drehrichtung
                if (DrehrichtungCCW)
                {
                    labelShakeRadius.Text = RadiusDouble.ToString("0.00 mm ");
                    toolTipAll.SetToolTip(labelShakeRadius, "Direction: counter clockwise (" + WinkelRichtungOffset.ToString("0.0°") + "±" + WinkelRichtungOffsetShift.ToString("F1") + "°)");
                }
                else
                {
                    labelShakeRadius.Text = RadiusDouble.ToString("0.00 mm ");
                    toolTipAll.SetToolTip(labelShakeRadius, "Direction: clockwise (" + WinkelRichtungOffset.ToString("0.0°") + "±" + WinkelRichtungOffsetShift.ToString("F1") + "°)");
                }
            }
            else
            {
                labelShakeRadius.Text = "";
                toolTipAll.SetToolTip(labelShakeRadius, "");
            }

            // Peak to peak span of each axis, corrected by the other axis factor as written; the
            // labels then show half of it as amplitude.
            double AmplitudeX = (DCS2_RV.Max.X - DCS2_RV.Min.X) * (1.0 + RadiusFehler);
            double AmplitudeY = (DCS2_RV.Max.Y - DCS2_RV.Min.Y) * (1.0 + AmplitudeXFehler);
                        
            if (FehlerX)
            {
                labelShakeAmlitude.Text = " -  / " + (AmplitudeY / 2.0).ToString("0.00mm");
            }
            else
            {
                if (FehlerY)
                {
                    labelShakeAmlitude.Text = (AmplitudeX / 2.0).ToString("0.00mm") + " /  - ";
                }
                else
                {
                    labelShakeAmlitude.Text = (AmplitudeX / 2.0).ToString("0.00mm") + " / " + (AmplitudeY / 2.0).ToString("0.00mm");
                }
            }

            // Returns the period lengths and half lengths of both axes for the Fourier steps that
            // follow.
            return new DCS4_ReturnValue(Stuetzstellen, fourier_Stuetzstellen, brutto_Stuetzstellen, brutto_fourier_Stuetzstellen);

        }
        
        /// <summary>
        /// Fills a zero-padded buffer of 2 * FFTZahl values from the period samples, transforms it
        /// in place with FFT, and adds one spectrum point per even index below FFTZahl to
        /// ShakeFrequenz. Periode is read cyclically through jj % Periode.Count, so an empty list
        /// throws DivideByZeroException.
        /// </summary>
        void DoCalculateShake5_FFT(uint FFTZahl, ref List<double> Periode, ref LineItem ShakeFrequenz)
        {
            // Twice the transform size, because the result interleaves real and imaginary parts.
            double[] fourier_Zahlenreihe_re = new double[FFTZahl * 2];
            double[] fourier_Zahlenreihe_im = new double[FFTZahl * 2];

            #region fourieranalyse

            // jetzt muessen noch Nullen reinmarschieren

            for (int jj = 0; jj < 2 * FFTZahl; jj++)
            {
                fourier_Zahlenreihe_re[jj] = 0.0;
            }

            // Only even indices below FFTZahl receive samples; all other slots keep the zero from
            // the loop above.
            for (int jj = 0; jj < FFTZahl; jj += 2)
            {
                fourier_Zahlenreihe_re[jj] = Periode[jj % Periode.Count];
            }

            for (int hgz = 0; hgz < fourier_Zahlenreihe_re.Count(); hgz++)
            {
                // The FFT call works on the _im array, so the prepared values are copied into it.
                fourier_Zahlenreihe_im[hgz] = fourier_Zahlenreihe_re[hgz];
            }

            // Um die FFT auf reelle Sichtung zu zwingen wurde FFT geaendert
            FFT(fourier_Zahlenreihe_im, FFTZahl, 1);

            // nun besteht das Ergebnis wieder alternieren aus Real und Imaginaerteil der Summe 


            for (int hgz = 0; hgz < FFTZahl; hgz+=2)
            {
                // 2*FFTZahl = 1Sekunde
                //Resultate jedoch alternierend Real/Imaginaer
                if (SUnit.Value == SUnit.Hz)
                    ShakeFrequenz.AddPoint((double)hgz / 4.0 / FFTZahl * MESSFREQUENZ[MFSetting], Math.Pow(Math.Pow(fourier_Zahlenreihe_im[hgz], 2.0) + Math.Pow(fourier_Zahlenreihe_im[hgz + 1], 2.0), .5) / 4000);
                else
                    ShakeFrequenz.AddPoint((double)hgz / 4.0 / FFTZahl * MESSFREQUENZ[MFSetting] * 60.0, Math.Pow(Math.Pow(fourier_Zahlenreihe_im[hgz], 2.0) + Math.Pow(fourier_Zahlenreihe_im[hgz + 1], 2.0), .5) / 4000);
            }
            #endregion fourieranalyse
        }
        


        #endregion Shake Calculation


        #region Protokoll Berechnung

        /// <summary>
        /// Builds the protocol summary from MD.MVAList: per-sensor mean, deviation, minimum and
        /// maximum, the humidity channel at index SensorAnzahl, an overall air mean with
        /// homogeneity deviation, and the time fields read from the header text boxes. It returns
        /// at once on an empty log. A bad date, time or interval shows a message and stops, leaving
        /// the statistics labels already written.
        /// </summary>
        public void DoProtocol()
        {
            int i, j;
            int logvalues = MD.MVAList.Count;
            if (logvalues == 0) return;

            // nun hier eine Textkonvertierung durchfuehren
            List<MeasureValueArray> MVAList2 = new List<MeasureValueArray>();
            // For Fahrenheit a converted copy is built so the statistics and labels share one
            // unit; every channel except index SensorAnzahl, which is humidity, gets F = C * 9 / 5
            // + 32.
            if (TUnit.Value == TUnit.Fahrenheit)
            {

                for (i = 0; i < logvalues; i++)
                {
                    MeasureValueArray NewMVA = new MeasureValueArray();
                    for (j = 0; j < SensorAnzahl_HT; j++)
                    {
                        if (j != SensorAnzahl)
                        {
                            NewMVA[j] = MD.MVAList[i][j] * 9.0 / 5.0 + 32.0;
                        }
                        else
                        {
                            NewMVA[j] = MD.MVAList[i][j];
                        }
                    }
                    // Carries the sample time over unchanged, since only the sensor values are
                    // converted.
                    NewMVA.time = MD.MVAList[i].time;
                    MVAList2.Add(NewMVA);
                }
            }
            else
                MVAList2.AddRange(MD.MVAList.ToArray());

            MeasureValueArray Mean = new MeasureValueArray();
            MeasureValueArray Max = new MeasureValueArray();
            MeasureValueArray Min = new MeasureValueArray();
            MeasureValueArray Varianz = new MeasureValueArray();

            //Feldvariablen belegen
            for (j = 0; j < SensorAnzahl_HT; j++)
            {
                // Seeds minimum and maximum from the first row, so a single row yields Min = Max =
                // that row.
                Max[j] = MVAList2[0][j];
                Min[j] = MVAList2[0][j];
            }

            //Der Wert temp_mean wird erst einmal aufaddiert

            for (i = 0; i < logvalues; i++)
            {
                //Luftkanal
                for (j = 0; j < SensorAnzahl; j++)
                {
                    if (MVAList2[i][j] < Min[j]) Min[j] = MVAList2[i][j];
                    if (MVAList2[i][j] > Max[j]) Max[j] = MVAList2[i][j];
                    Mean[j] = Mean[j] + MVAList2[i][j];
                    // Mean.time is used as a running sum over all air sensors and rows; it is
                    // divided by both counts further down to give the overall air mean.
                    Mean.time = Mean.time + MVAList2[i][j];
                }

                //Luftfeuchtigkeit
                for (j = SensorAnzahl; j < SensorAnzahl_HT; j++)
                {
                    if (MVAList2[i][j] < Min[j]) Min[j] = MVAList2[i][j];
                    if (MVAList2[i][j] > Max[j]) Max[j] = MVAList2[i][j];
                    Mean[j] = Mean[j] + MVAList2[i][j];
                }

            }
            for (j = 0; j < SensorAnzahl; j++)
            {
                // Turns the per-sensor sum into a mean; column 2 receives a placeholder here that
                // the deviation loop below replaces.
                Mean[j] /= logvalues;
                LabelSensorSummary[j, 0].Text = Sensorname[j];
                LabelSensorSummary[j, 1].Text = Mean[j].ToString("0.0") + TUnit.Str;
                LabelSensorSummary[j, 2].Text = '±'.ToString();
                LabelSensorSummary[j, 3].Text = Min[j].ToString("0.0") + TUnit.Str;
                LabelSensorSummary[j, 4].Text = "/";
                LabelSensorSummary[j, 5].Text = Max[j].ToString("0.0") + TUnit.Str;
            }
            // After the loop j equals SensorAnzahl, so this and the next two labels refer to the
            // humidity channel only.
            Mean[j] /= logvalues;

            LabelHumidityMinMaxValue.Text = Min[j].ToString("0.0") + "% / " + Max[j].ToString("0.0") + "%";
            LabelHumidityMeanvalue.Text = Mean[j].ToString("0.0") + "%";

            // Example: 10 sensors and 100 rows give a sum of 1000 values, and dividing by 100 and
            // then by 10 gives their overall mean.
            Mean.time /= logvalues;
            Mean.time /= SensorAnzahl;
            // Min.time and Max.time start at the overall mean, so the loop below finds the lowest
            // minimum and highest maximum over all air sensors.
            Min.time = Mean.time;
            Max.time = Mean.time;

            //Maximal und Minimalwert für Luft bestimmen
            string Sensor_Min, Sensor_Max;
            Sensor_Min = "";
            Sensor_Max = "";
            for (j = 0; j < SensorAnzahl; j++)
            {
                // Strict comparisons keep the first sensor on a tie; if all values are equal no
                // sensor name is attached.
                if (Min[j] < Min.time)
                {
                    Min.time = Min[j];
                    Sensor_Min = " (Sensor:" + Sensorname[j] + ")";
                }
                if (Max[j] > Max.time)
                {
                    Max.time = Max[j];
                    Sensor_Max = " (Sensor:" + Sensorname[j] + ")";
                }
            }

            LabelTempMeanvalue.Text = Mean.time.ToString("0.0") + TUnit.Str;
            LabelTempMinValue.Text = Min.time.ToString("0.0") + TUnit.Str + Sensor_Min;
            LabelTempMaxValue.Text = Max.time.ToString("0.0") + TUnit.Str + Sensor_Max;


            //Varianz von Temperaturen
            for (i = 0; i < logvalues; i++)
            {
                //Luftkanal
                for (j = 0; j < SensorAnzahl; j++)
                {
                    // Each sensor is measured against its own mean, while Varianz.time pools all
                    // air values against the overall mean, so it also reflects differences between
                    // sensors.
                    Varianz[j] = Varianz[j] + (MVAList2[i][j] - Mean[j]) * (MVAList2[i][j] - Mean[j]);
                    Varianz.time = Varianz.time + (MVAList2[i][j] - Mean.time) * (MVAList2[i][j] - Mean.time);
                }

                //Luftfeuchtigkeit
                for (j = SensorAnzahl; j < SensorAnzahl_HT; j++)
                {
                    Varianz[j] = Varianz[j] + (MVAList2[i][j] - Mean[j]) * (MVAList2[i][j] - Mean[j]);
                }

            } //Ende Varianzsummierung

            // A Celsius temperature difference is shown in kelvin, while Fahrenheit differences
            // keep the °F unit.
            string DeviationUnit = TUnit.Value == TUnit.Fahrenheit ? TUnit.Str : "K";
            for (j = 0; j < SensorAnzahl; j++)
            {
                // Population standard deviation (divided by n, not n - 1), in K or in °F.
                Varianz[j] = Math.Pow(Varianz[j] / logvalues, .5);
                LabelSensorSummary[j, 2].Text = " " + '±'.ToString() + Varianz[j].ToString("0.00") + DeviationUnit;
            }
            // Same as above for the humidity channel, at index SensorAnzahl after the loop.
            Varianz[j] = Math.Pow(Varianz[j] / logvalues, .5);
            LabelHumidityMeanvalue.Text = LabelHumidityMeanvalue.Text + " " + '±'.ToString() + Varianz[j].ToString("0.0") + "%";

            // The / SensorAnzahl matches the ten sensor assumption in the mean above.
            Varianz.time = Math.Pow(Varianz.time / logvalues / SensorAnzahl, .5);
            LabelTempVarianz.Text = "Standard deviation (homogeneity): " + '±' + Varianz.time.ToString("0.00") + DeviationUnit;


            // StartDatum und Endedatum im Datumsformat

            DateTime StartDateTime;
            try
            {
                // Joins the date and time text with a "T" into one ISO 8601 style string; a text
                // that does not parse raises FormatException.
                StartDateTime = Convert.ToDateTime(textBoxMeasureDate.Text + "T" + textBoxMeasureTime.Text);
            }
            catch (FormatException e)
            {
                MessageBox.Show(e.Message, "Measurement Header Time Error");
                return;
            }
            DateTime NowDateTime = DateTime.Now;
            // The duration is the sample interval in seconds times the count. A non-numeric
            // interval stops the protocol as a bad start time does.
            TimeSpan mm;
            try
            {
                // Example: an interval of 60 seconds over 1500 values gives 90000 seconds, an end
                // time one day and one hour after the start.
                mm = TimeSpan.FromSeconds(Convert.ToDouble(textBoxTempMeasureDELTAt.Text) * logvalues);
            }
            catch (FormatException e)
            {
                MessageBox.Show(e.Message, "Measurement Header DELTAt Error");
                return;
            }
            DateTime EndeDateTime = StartDateTime + mm;

            LabelTempValueNumber.Text = logvalues.ToString() + " Values * " + SensorAnzahl.ToString() + " Sensors";
            // The print time of the protocol is the local clock, not a measured value.
            labelDateTime.Text =
               NowDateTime.Year.ToString("d4") + "-" +
               NowDateTime.Month.ToString("d2") + "-" +
               NowDateTime.Day.ToString("d2") + " / " +
               NowDateTime.Hour.ToString("d2") + ":" +
               NowDateTime.Minute.ToString("d2");

            LabelTempStartDateTime.Text =
            StartDateTime.Year.ToString("d4") + "-" +
            StartDateTime.Month.ToString("d2") + "-" +
            StartDateTime.Day.ToString("d2") + "  " +
            StartDateTime.Hour.ToString("d2") + ":" +
            StartDateTime.Minute.ToString("d2") + ":" +
            StartDateTime.Second.ToString("d2");

            LabelTempStopDateTime.Text =
            EndeDateTime.Year.ToString("d4") + "-" +
            EndeDateTime.Month.ToString("d2") + "-" +
            EndeDateTime.Day.ToString("d2") + "  " +
            EndeDateTime.Hour.ToString("d2") + ":" +
            EndeDateTime.Minute.ToString("d2") + ":" +
            EndeDateTime.Second.ToString("d2");


            // Text-Angeben  Zeitdauer

            string TimeSpanString = "";
            // Builds the text from largest unit to smallest by prepending. 90000 seconds gives " 1
            // Days 1 Hours 0 Minutes"; seconds show only below one minute.
            if (mm.TotalMinutes < 1.0) TimeSpanString = " " + mm.Seconds.ToString() + " Seconds" + TimeSpanString;
            if (mm.TotalMinutes >= 1.0) TimeSpanString = " " + mm.Minutes.ToString() + " Minutes" + TimeSpanString;
            if (mm.TotalHours >= 1.0) TimeSpanString = " " + mm.Hours.ToString() + " Hours" + TimeSpanString;
            if (mm.TotalDays >= 1.0) TimeSpanString = " " + mm.Days.ToString("0") + " Days" + TimeSpanString;
            LabelTempDuration.Text = TimeSpanString;
            // The target box is empty until a header is read; the target is not rated.
            double target = 0;
            try { target = Convert.ToDouble(textBoxMeasureTargettemperature.Text) / 10.0; } catch (FormatException) { }
            LabelTempTestPassed_Failed.Text = "Test finished";
        }

        /// <summary>
        /// Blanks every label that DoProtocol and the shake calculation fill, so an empty protocol
        /// can be shown.
        /// </summary>
        public void DoVoidProtocol()
        {
            int i;

            for (i = 0; i < SensorAnzahl; i++)
            {
                LabelSensorSummary[i, 0].Text = "";
                LabelSensorSummary[i, 1].Text = "";
                LabelSensorSummary[i, 2].Text = "";
                LabelSensorSummary[i, 3].Text = "";
                LabelSensorSummary[i, 4].Text = "";
                LabelSensorSummary[i, 5].Text = "";
            }
            LabelHumidityMinMaxValue.Text = "";
            LabelHumidityMeanvalue.Text = "";

            LabelTempMeanvalue.Text = "";
            LabelTempMinValue.Text = "";
            LabelTempMaxValue.Text = "";

            for (i = 0; i < SensorAnzahl; i++)
            {
                LabelSensorSummary[i, 2].Text = "";
            }
            LabelHumidityMeanvalue.Text = "";

            LabelTempVarianz.Text = "";
            LabelTempValueNumber.Text = "";

            labelDateTime.Text = "";

            LabelTempStartDateTime.Text = "";

            LabelTempStopDateTime.Text = "";

            LabelTempDuration.Text = "";

            // A single space rather than an empty string, unlike the other labels.
            LabelTempTestPassed_Failed.Text = " ";

            labelShakeFrequenz.Text = "";
            labelShakeAmlitude.Text = "";
            labelShakeRadius.Text = "";
            label32.Text = "";

            labelOffset.Text = "";
            labelItems.Text = "";
        }

        #endregion Protokoll Berechnung


        #region Control kurz info vor langem rechenintensivem Hauptrun

        /// <summary>
        /// The sensor index is the two characters at positions 6 and 7 of the checkbox name, so a
        /// name that is shorter or lacks digits there throws before anything is toggled.
        /// </summary>
        private void SensorXcheckBox1_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            byte SensorNr = Convert.ToByte(checkBox.Name.Substring(6, 2));
            SensorXcheckBox1(SensorNr);
            // Rescales the axes and redraws once after the toggle.
            zg1.AxisChange();
            zg1.Refresh();
        }

        /// <summary>
        /// Toggles one curve on graph zg1. Hiding moves a clone of its points into tmpCurve1 and
        /// empties the live list; showing puts a clone back and empties the store. Checked is read
        /// as the current visible state and inverted here, so calling it twice restores the curve.
        /// The index SensorAnzahl is the humidity curve, whose right axis Y2 is hidden and shown
        /// with it.
        /// </summary>
        private void SensorXcheckBox1(int SensorNr)
        {
            if (SensorOn1[SensorNr].Checked)      //check-Box  Ein/Aus
            {
                //clone in tmp
                IPointListEdit ip = myCurve1[SensorNr].Points as IPointListEdit;
                // A curve whose points are not editable is left as is, and the checkbox is not
                // changed.
                if (ip == null) return;
                tmpCurve1[SensorNr] = ip.Clone() as IPointListEdit;
                ip.Clear();
                SensorOn1[SensorNr].Checked = false;
                if (SensorNr == SensorAnzahl)
                    zg1.GraphPane.Y2Axis.IsVisible = false;

            }
            else
            {
                // Restores from a clone and clears the store, so the store is empty again while
                // the curve is visible.
                myCurve1[SensorNr].Points = tmpCurve1[SensorNr].Clone() as IPointListEdit;
                tmpCurve1[SensorNr].Clear();
                SensorOn1[SensorNr].Checked = true;
                if (SensorNr == SensorAnzahl)
                    zg1.GraphPane.Y2Axis.IsVisible = true;

            }
        }

        /// <summary>
        /// Sets every curve on zg1 to the state of the master checkbox, toggling only those that
        /// differ so stored points are not overwritten. The range ends at SensorAnzahl_HT when the
        /// humidity temperature sensor option is on, otherwise at SensorAnzahl_H.
        /// </summary>
        void checkBox1All_CheckedChanged(object sender, EventArgs e)
        {
            int ix;
            int SensorZahl;

            //wenn Checkbox für Feuchtigkeit Häkchen dann
            if (dlgOptions.checkBoxShowHumidityTempSensor.Checked)
                SensorZahl = SensorAnzahl_HT;              //Alle Kurven freigeben
            else
                SensorZahl = SensorAnzahl_H;               //Temperaturen und Luftfeuchtigkeit

            if (checkBox1All.Checked)
            {
                for (ix = 0; ix < SensorZahl; ix++)
                {
                    if (SensorOn1[ix].Checked == false)
                    {
                        SensorXcheckBox1(ix);
                    }
                }
            }
            else
            {
                for (ix = 0; ix < SensorZahl; ix++)
                {
                    if (SensorOn1[ix].Checked == true)
                    {
                        SensorXcheckBox1(ix);
                    }
                }
            }
            zg1.AxisChange();
            zg1.Refresh();
        }


        /// <summary>
        /// Same as SensorXcheckBox1_Click, for the second graph zg5 and its SensorOn2 checkboxes.
        /// </summary>
        private void SensorXcheckBox2_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            byte SensorNr = Convert.ToByte(checkBox.Name.Substring(6, 2));
            SensorXcheckBox2(SensorNr);
            zg5.AxisChange();
            zg5.Refresh();
        }

        /// <summary>
        /// Same hide and restore logic as SensorXcheckBox1, on myCurve2 and tmpCurve2 of graph zg5.
        /// </summary>
        private void SensorXcheckBox2(int SensorNr)
        {
            if (SensorOn2[SensorNr].Checked)      //check-Box  Ein/Aus
            {
                //clone in tmp
                IPointListEdit ip = myCurve2[SensorNr].Points as IPointListEdit;
                if (ip == null) return;
                tmpCurve2[SensorNr] = ip.Clone() as IPointListEdit;
                ip.Clear();
                SensorOn2[SensorNr].Checked = false;
                if (SensorNr == SensorAnzahl)
                    zg5.GraphPane.Y2Axis.IsVisible = false;

            }
            else
            {
                myCurve2[SensorNr].Points = tmpCurve2[SensorNr].Clone() as IPointListEdit;
                tmpCurve2[SensorNr].Clear();
                SensorOn2[SensorNr].Checked = true;
                if (SensorNr == SensorAnzahl)
                    zg5.GraphPane.Y2Axis.IsVisible = true;

            }
        }

        /// <summary>
        /// Same master toggle as checkBox1All_CheckedChanged, for graph zg5.
        /// </summary>
        void checkBox2All_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            int SensorZahl;
            //wenn Checkbox für Feuchtigkeit Häkchen dann
            if (dlgOptions.checkBoxShowHumidityTempSensor.Checked)
                SensorZahl = SensorAnzahl_HT;              //Alle Kurven freigeben
            else
                SensorZahl = SensorAnzahl_H;               //Temperaturen und Luftfeuchtigkeit

            if (checkBox2All.Checked)
            {
                for (i = 0; i < SensorZahl; i++)
                {
                    if (SensorOn2[i].Checked == false)
                    {
                        SensorXcheckBox2(i);
                    }
                }
            }
            else
            {
                for (i = 0; i < SensorZahl; i++)
                {
                    if (SensorOn2[i].Checked == true)
                    {
                        SensorXcheckBox2(i);
                    }
                }
            }
            zg5.AxisChange();
            zg5.Refresh();
        }

        private void textBoxDisplaySize_Enter(object sender, EventArgs e)
        {
            //Aufgrund eines Einganges des Memo's wird der Puffer geschrieben.
            //sollte der User eine falsche Zahl schreiben, kann TextChanged auf den
            //Puffer zuruezgreifen.
            textBoxDisplaySizeBuffer = textBoxDisplaySize.Text;
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 86400 seconds; anything else, including an empty box,
        /// restores the last accepted text and shows a message. Restoring the text raises this
        /// handler again, and that pass succeeds with the buffered value.
        /// </summary>
        private void textBoxDisplaySize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int ddrawsize = Convert.ToInt32(textBoxDisplaySize.Text);
                if (ddrawsize < 1) throw new Exception("number is zero or negativ");
                if (ddrawsize > 86400) throw new Exception("number is greater then 86400");

                //Es opfert kostentechnisch unwesendlichen Pufferplatz, bei korrekter Eingabe den Buffer
                //auf letzen formell korrekten Wert zu ueberschreiben
                textBoxDisplaySizeBuffer = textBoxDisplaySize.Text;
            }
            catch (Exception)
            {
                textBoxDisplaySize.Text = textBoxDisplaySizeBuffer;
                MessageBox.Show("choose a value between 1 seconds and 86400 seconds (one day)", "wrong input");
            }
        }

        #endregion

        #region auf spezielle
        private void trackBarTempNumber_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar position is an index into the table of allowed counts; the total time
            // is recalculated right after.
            textBoxMeasureNumber.Text = trackBarTempNumberArray[trackBarTempNumber.Value].ToString();
            CalcTime();
        }

        private void trackBarTempDeltat_ValueChanged(object sender, EventArgs e)
        {
            textBoxTempMeasureDELTAt.Text = trackBarTempDeltatArray[trackBarTempDeltat.Value].ToString();
            CalcTime();
        }

        private void trackBarShakeDeltat_ValueChanged(object sender, EventArgs e)
        {
            // Shares the full recalculation, since every field depends on both the interval and
            // the diameter trackbar.
            trackBarShakeDiameter_ValueChanged(null, null);
        }

        /// <summary>
        /// Derives the shake interval, total time, diameter range, sampling rate and the frequency
        /// and acceleration ranges from the two trackbars. The interval index runs in reverse, so
        /// the rightmost trackbar position picks table entry 0.
        /// </summary>
        private void trackBarShakeDiameter_ValueChanged(object sender, EventArgs e)
        {
            Double aktD, maxD, maxF, maxFmax, signalF;      //Graphische Anzeige, Samplingrate

            int Wertpos = trackBarShakeDeltat.Maximum - trackBarShakeDeltat.Value;

            // Example: a table value of 3 gives 2^4 / 8 = 2.00.
            double Timeline = (Math.Pow(2.0, trackBarShakeDeltatArray[Wertpos] + 1) / 8.0) ;

            if (dlgOptions.checkBoxShakeUnitRPM.Checked)
                textBoxShakeMeasureRange.Text = trackBarShakeRangeRpmArray[Wertpos];
            else
                textBoxShakeMeasureRange.Text = trackBarShakeRangeHzArray[Wertpos];

            textBoxShakeMeasureDELTAt.Text = string.Format("{0:f2}", Timeline);

            double ui_MeasureNumber = 1000;
            try
            {
                // Falls back to 1000 when the count does not parse, so the total time then equals
                // the interval.
                ui_MeasureNumber = Convert.ToDouble(textBoxShakeMeasureNumber.Text);
            }
            catch { }
            textBoxShakeTotalTime.Text = string.Format("{0:f2} seconds", Timeline * ui_MeasureNumber / 1000);

            textBoxShakeMeasureDiameter.Text = trackBarShakeDiameterArray[trackBarShakeDiameter.Value];

            // Each trackbar step is a factor of sqrt(2); at value 6 the diameter is 1 and the
            // upper limit maxD2 is 2.
            aktD = Math.Pow(2.0, ((double)trackBarShakeDiameter.Value - 6.0) / 2.0);
            double minD2 = Math.Pow(2.0, ((double)trackBarShakeDiameter.Value - 5.0) / 2.0);
            double maxD2 = Math.Pow(2.0, ((double)trackBarShakeDiameter.Value - 4.0) / 2.0);
            textBoxDiameterRange.Text = RDTS(aktD) + " - " + RDTS(maxD2);
            // Reuses Timeline for the sampling period: Wertpos 7 gives 1, so a sampling rate of
            // 1000.
            Timeline = Math.Pow(2.0, ((double)Wertpos - 7.0) / 2.0);
            double samplingrate0 = (1000.0 / Timeline);
            textBoxSamplingRate.Text = samplingrate0.ToString("F0");

            maxD = samplingrate0 / 500.0;          //Abbasierend auf Vibrationsfrequenz 500Hz wird die maxD errechnet
            maxFmax = samplingrate0 / 5.0f;        //Abbasierend auf Vibrationsfrequenz   5Hz wird die maxFmax errechnet
            textBoxMaxF_Range.Text = maxD.ToString("F1") + " - " + maxFmax.ToString("F0");
            // π² · f² · D / 4905 equals (2πf)² · (D / 2) / 9810, the peak acceleration of a circle
            // of diameter D divided by 9810.
            maxF = maxD * maxD * aktD * Math.PI * Math.PI / 4905.0;                  //Die Maximalekseleration wird abhängig von der VibrationsFreq und der DIameterAUswahl errechnet
            signalF = maxFmax * maxFmax * maxD2 * Math.PI * Math.PI / 4905.0;
            textBoxShakeMeasureMaxAccelerationRange.Text = RDTS(maxF) + " - " + RDTS(signalF);

            // Example at a sampling rate of 1000: 4 / 3 * 1000 / 250 = 5.3 and 0.75 * 1000 / 62.5
            // = 12.0.
            maxD = 4.0 / 3.0f * samplingrate0 / 250.0f;      //Abbasierend auf Vibrationsfrequenz 375Hz wird die maxD errechnet
            maxFmax = 0.75f * samplingrate0 / 62.5f;        //Abbasierend auf Vibrationsfrequenz  0.75Hz wird die maxFmax errechnet
            textBoxF_Range.Text = maxD.ToString("F1") + " - " + maxFmax.ToString("F1");
            maxF = maxD * maxD * aktD * Math.PI * Math.PI / 4905.0;
            signalF = maxFmax * maxFmax * maxD2 * Math.PI * Math.PI / 4905.0;
            textBoxShakeMeasureAccelerationRange.Text = RDTS(maxF) + " - " + RDTS(signalF);
                        
            // The trailing period moves to the label of the chosen setting, so it marks which
            // trackbar side is active.
            if (signalF > 1.5)
            {
                trackBarAccellerationSolution.Value = 0;
                labelSensorResolutionHigh.Text = "Frequency (range)";
                labelSensorResolutionLow.Text = "Amplitude (range).";
            }
            else
            {
                trackBarAccellerationSolution.Value = 1;
                labelSensorResolutionHigh.Text = "Frequency (range).";
                labelSensorResolutionLow.Text = "Amplitude (range)";
            }
        }

        /// <summary>
        /// Picks decimals by size: 123.4 gives "123", 12.34 gives "12.3", 1.234 gives "1.23",
        /// 0.1234 gives "0.123". Negative numbers always fall into the three-decimal case.
        /// </summary>
        private string RDTS(double z)
        {
            if (z >= 100.0) return z.ToString("F0");
            if (z >= 10.0) return z.ToString("F1");
            if (z >= 1.0) return z.ToString("F2");
            else
                return z.ToString("F3");
        }

        /// <summary>
        /// Multiplies the count by the interval in seconds and writes a compact duration; on bad
        /// input it shows a message and leaves the old total.
        /// </summary>
        private void CalcTime()
        {
            int ntmp, deltatTmp;
            //berechne Zeitdauer:
            try
            {
                ntmp = Convert.ToInt32(textBoxMeasureNumber.Text);
            }
            catch
            {
                MessageBox.Show("invalid measure item number");
                return;
            }
            try
            {
                deltatTmp = Convert.ToInt32(textBoxTempMeasureDELTAt.Text);
            }
            catch
            {
                MessageBox.Show("invalid Delta-t");
                return;
            }
            TimeSpan gesZeit = TimeSpan.FromSeconds(ntmp * deltatTmp);
            string gesZeitString = "";

            // Prepends from smallest to largest unit, with seconds shown only below one hour: 3000
            // s gives "50m 0s ", 7200 s gives "2h 0m ".
            if (gesZeit.TotalHours < 1.0)
            {
                gesZeitString = gesZeit.Seconds.ToString() + "s " + gesZeitString;
            }
            if (gesZeit.TotalMinutes >= 1.0)
            {
                gesZeitString = gesZeit.Minutes.ToString() + "m " + gesZeitString;
            }
            if (gesZeit.TotalHours >= 1.0)
            {
                gesZeitString = gesZeit.Hours.ToString() + "h " + gesZeitString;
            }
            if (gesZeit.TotalDays >= 1.0)
                gesZeitString = gesZeit.Days.ToString("0") + "d " + gesZeitString;
            textBoxTempTotalTime.Text = gesZeitString;
        }

        private void ArrangetrackBarTempNumber()
        {
            // Unlike CalcTime this parse is not guarded, so a non-numeric text throws
            // FormatException to the caller.
            int ntmp = Convert.ToInt32(textBoxMeasureNumber.Text);
            int nx;
            double Lhelp = 0.0f;
            // Stops at the first midpoint between neighbouring entries that reaches the value. For
            // a table {10, 100, 1000} and 60, the midpoint 55 is passed and 550 stops the loop, so
            // position 1 is chosen.
            for (nx = 1; nx < trackBarTempNumberArray.Length; nx++)
            {
                Lhelp = (trackBarTempNumberArray[nx] - trackBarTempNumberArray[nx - 1]) * 0.5f + trackBarTempNumberArray[nx - 1];
                if (Lhelp >= ntmp) break;
            }

            // If no midpoint is reached the loop ends at Length, giving the last position; values
            // up to the first midpoint give position 0.
            trackBarTempNumber.Value = nx - 1;
        }

        private void ArrangetrackBarTempDeltat()
        {
            // Same midpoint search as ArrangetrackBarTempNumber, on the interval table; a
            // non-numeric text throws here as well.
            int dt = Convert.ToInt32(textBoxTempMeasureDELTAt.Text);
            int nx;
            double Lhelp = 0.0f;
            for (nx = 1; nx < trackBarTempDeltatArray.Length; nx++)
            {
                Lhelp = (trackBarTempDeltatArray[nx] - trackBarTempDeltatArray[nx - 1]) * 0.5f + trackBarTempDeltatArray[nx - 1];
                if (Lhelp >= dt) break;
            }

            trackBarTempDeltat.Value = nx - 1;
        }

        #endregion auf spezielle

        #region Control immer
        /// <summary>
        /// Uhr des IMP wird 1mal pro sekunde nachgelesen und im klartext angezeigt
        /// </summary>
        private void timerDateTime_Tick(object sender, EventArgs e)
        {
            // Polling runs only while the device menu is enabled; otherwise the clock fields are
            // not updated either.
            if (IMPMainmenuItem.Enabled)
            {
                if (Com.IsIMPPresent)
                {
                    IsRRCwithMenu = false;
                    // The battery is read only when the value report returns 0; the AD reading is
                    // divided by 100 to give volts.
                    if (Com.SendMessage(ReportActualValues) == 0)
                    {
                        Com.SendMessage("RAD0");
                        Akku = ADWerte[ADWertPtr, 0] / 100.0;
                        if (akkuAnzeige)
                        {
                            buttonAkku.Text = "Battery\n\rStatus:\n\r" + Akku.ToString("F2") + "V";
                        }
                        else
                        {
                            buttonAkku.Text = "Battery\n\rStatus";
                        }
                        // Red up to 4.04 V, yellow above 4.04 V, green above 4.2 V; for example
                        // 4.10 V shows yellow.
                        buttonAkku.BackColor = Color.FromArgb(244, 138, 138);
                        if (Akku > 4.04) buttonAkku.BackColor = Color.FromArgb(235, 225, 158);
                        if (Akku > 4.2) buttonAkku.BackColor = Color.FromArgb(158, 215, 158);
                    }
                }

                // The shown device time is the local clock plus the stored offset TimeDiff, so it
                // updates even when no device answers.
                DateTime dt = DateTime.Now + TimeDiff;
                if (dlgOptions.checkBoxDateFormatlong.Checked)
                    textBoxIMPDate.Text = dt.Date.ToLongDateString();
                else
                    textBoxIMPDate.Text = dt.Date.ToShortDateString();
                if (dlgOptions.checkBoxTimeFormatlong.Checked)
                    textBoxIMPTime.Text = dt.ToLongTimeString();
                else
                    textBoxIMPTime.Text = dt.ToShortTimeString();
            }
        }

        #endregion Control immer
    }
}
