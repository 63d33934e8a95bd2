/*
 * Manages device calibration from the main form, reading and writing a small set of EEPROM bytes
 * and dates that record calibration validity and warning state. SetCalibrationDate writes these
 * values. CheckCalibrationIntervall reads the temperature set back, decides whether the current
 * week needs a warning, and stores the week it warned in so the same week is not warned twice. The
 * frequency and temperature dialogs are opened modeless and drive the form through event
 * callbacks, which rebuild MD.SVList or a rescaled copy of MD.MVAList and redraw. SaveAdjustedFile
 * puts its rescaled list into MD.MVAList only for the save, then puts the original back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Collections.Generic;


namespace IMPServer
{
    /// <summary>
    /// Main Application
    /// </summary>
    public partial class IMPServerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes validity, warning weeks, warn mode, calibration date and verifying date for the
        /// temperature set (Temp_Shake true) or the shake set. The group is repeated while the user
        /// answers Retry after a failure. Validity and warning weeks are taken from
        /// dlgSetCalibrationDate, not from the parameters.
        /// </summary>
        public void SetCalibrationDate(DateTime NewCalibrationDate, CalibrationWarnType_ CalibrationWarnType, Boolean Temp_Shake)
        {
            // Becomes true when any write of the current attempt fails.
            bool NoWriteErr = false;
            DialogResult dlgRes = DialogResult.None;

            if (Temp_Shake)
            {   // Temperature
                // Each pass attempts all six writes even after one fails, and a single error box
                // covers them all. Retry repeats the whole group, not just the failed write.
                do
                {
                    NoWriteErr = false;
                    dlgRes = DialogResult.None;
                    if (!SetEEPROMByte(TEMP_CALIBRATION_EXP, (byte)dlgSetCalibrationDate.numericUpDownCalibrationValidity.Value))    // Kal. Gültigkeit
                        NoWriteErr= true;
                    // Byte 15 is read back by CheckCalibrationIntervall as the number of warning
                    // weeks before expiry.
                    if (!SetEEPROMByte(15, (byte)dlgSetCalibrationDate.numericUpDownWarningWeeks.Value))    // Warnungsintervall
                        NoWriteErr = true;
                    if (!SetEEPROMByte(TEMP_CALIBRATION_WARN_STATUS, (byte)CalibrationWarnType))    // Warnmodus für das Kal.Intervall
                        NoWriteErr = true;
                    if (!SaveDateToEEPROM(TEMP_CALIBRATION_YEARHIGH, NewCalibrationDate))    // Kal. gelesen am vorbelegen
                        NoWriteErr = true;
                    // The verifying date gets the same date as the calibration date.
                    if (!SaveDateToEEPROM(TEMP_VERIFYING_YEARHIGH, NewCalibrationDate))      // Verify gelesen am auf Heute setzen
                        NoWriteErr = true;
                    // CheckCalibrationIntervall compares byte 6 with the current warning week,
                    // which is always 1 or more. Resetting it to 0 lets the first warning week of
                    // the new period raise a warning.
                    if (!SetEEPROMByte(6, 0)) // Warnung noch nicht an den Kunden ausgegeben
                        NoWriteErr = true;
                    if (NoWriteErr)
                        dlgRes = MessageBox.Show("Set Temperature Calibration", "Data Write Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                } while (dlgRes == DialogResult.Retry);

                // dlgRes is reset to None at the start of each pass and only set on failure, so it
                // is None after a fully successful pass and Cancel after giving up.
                if (dlgRes == DialogResult.Cancel)
                    return;
                // MessageBox.Show takes the text first and the caption second, so the calibration
                // name is the body and the success marker is the title.
                MessageBox.Show("Set Temperature Calibration", ">>> Succsessful <<<");
            }
            else
            {   // Shake
                // Same sequence for the shake set, with bytes 25 and 7 used where the temperature
                // branch uses 15 and 6.
                do
                {
                    NoWriteErr = false;
                    dlgRes = DialogResult.None;
                    if (!SetEEPROMByte(SHAKE_CALIBRATION_EXP, (byte)dlgSetCalibrationDate.numericUpDownCalibrationValidity.Value))    // Kal. Gültigkeit
                        NoWriteErr = true;
                    if (!SetEEPROMByte(25, (byte)dlgSetCalibrationDate.numericUpDownWarningWeeks.Value))    // Warnungsintervall
                        NoWriteErr = true;
                    if (!SetEEPROMByte(SHAKE_CALIBRATION_WARN_STATUS, (byte)CalibrationWarnType))    // Warnmodus für das Kal.Intervall
                        NoWriteErr = true;
                    if (!SaveDateToEEPROM(SHAKE_CALIBRATION_YEARHIGH, NewCalibrationDate))    // Kal. gelesen am vorbelegen
                        NoWriteErr = true;
                    if (!SaveDateToEEPROM(SHAKE_VERIFYING_YEARHIGH, NewCalibrationDate))      // Verify gelesen am auf Heute setzen
                        NoWriteErr = true;
                    // Cleared together with the shake values, as byte 6 is in the temperature
                    // branch.
                    if (!SetEEPROMByte(7, 0)) // Warnung noch nicht an den Kunden ausgegeben
                        NoWriteErr = true;
                    if (NoWriteErr)
                        dlgRes = MessageBox.Show("Set Shake Calibration", "Data Write Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
                } while (dlgRes == DialogResult.Retry);

                if (dlgRes == DialogResult.Cancel)
                    return;
                MessageBox.Show("Set Shake Calibration", ">>> Succsessful <<<");
            }
        }
        /// <summary>
        /// Kalibrierintervall überprüfen
        /// </summary>
        /// <returns>false, wenn bei der Abfrage im EEPROM ein Fehler aufgetreten ist</returns>
        bool CheckCalibrationIntervall()
        {
            // Filled from EEPROM below: validity in month units, warning weeks, warn mode and the
            // week number of the last shown warning.
            byte isMonthIn = 0;
            byte WeekToNotifyWarnTo = 0;
            byte NotifyMode = 0;
            byte WeekToLatestNotifyWarning = 0;

            // TimeDiff shifts the local clock. Only the date part is kept, so all comparisons
            // below are in whole days.
            DateTime tmpNow = DateTime.Now + TimeDiff;
            DateTime Today = new DateTime(tmpNow.Year, tmpNow.Month, tmpNow.Day);
            DateTime TempCalibrationDate = DateTime.Now;

            // Both are reset first, so an early return after a failed read leaves DateTime's
            // minimum here rather than a stale date. Only the temperature date is loaded in this
            // method.
            LastTempCalibration = new DateTime(1, 1, 1);
            LastShakeCalibration = new DateTime(1, 1, 1);

            // alle während der Kalibrierung von der Waage in den EEPROM gelegten Parameter auslesen

            if (!GetEEPROMByte(TEMP_CALIBRATION_EXP, ref isMonthIn))    // Gültigkeit in 30,4 Tage Einheiten abfragen
                return false;
            // Each failed read returns false at once, so a later value is not read and no warning
            // is shown.
            if (!GetEEPROMByte(15, ref WeekToNotifyWarnTo))    // wie viele Wochen vor Ablauf der Gültigkeit gewarnt wird abfragen
                return false;
            if (!GetEEPROMByte(TEMP_CALIBRATION_WARN_STATUS, ref NotifyMode)) // Warnmodus abfragen
                return false;
            if (!LoadDateFromEEPROM(TEMP_CALIBRATION_YEARHIGH, ref TempCalibrationDate))    // Kal. am abfragen   
                return false;
            // Stored before the remaining reads so it is set even if reading byte 6 fails.
            LastTempCalibration = TempCalibrationDate;      // für den Fall das man eine Warnung wegdrücken will, muss das letzte Kalibrierdatum bekannt sein
            if (!GetEEPROMByte(6, ref WeekToLatestNotifyWarning)) // in eine Woche wurde letztmals angezeigt
                return false;

            // Months are converted at 30.4 days and rounded to the nearest day. For example, 12
            // gives 364.8 + 0.5, which truncates to 365 days after the calibration date.
            DateTime CalibrationValidity = TempCalibrationDate + new TimeSpan((int)(isMonthIn * 30.4 + 0.5), 0, 0, 0);
            // Warning starts 7·weeks − 1 days before expiry. With 4 weeks that is 27 days before.
            // With 0 weeks the span is −1 day, so WarnDate falls one day after expiry.
            DateTime WarnDate = CalibrationValidity - new TimeSpan((7 * WeekToNotifyWarnTo) - 1, 0, 0, 0);
            // Before the warning window there is nothing to check or store.
            if (Today < WarnDate)
                return true;

            byte WeekToNotifyNow;
            // Days since the window opened, capped at 1750 so the week number computed next stays
            // within a byte (1750 / 7 + 1 = 251).
            int i = (int)((Today - WarnDate).TotalDays);
            if (i > 7 * 250)
                i = 7 * 250;
            // Days 0–6 of the window are week 1, days 7–13 week 2, and so on.
            WeekToNotifyNow = (byte)(i / 7 + 1);

            // Mode 1 never warns. Mode 2 warns only after the validity date has passed. Any other
            // value warns throughout the window.
            if (NotifyMode == 1)    // Warnung NIE ausgeben
                return true;
            else if ((NotifyMode == 2) && (Today <= CalibrationValidity))
                return true;        // Warnung erst nach Ablauf der Kalibrierung ausgeben

            // A week whose number matches the stored one has already been warned about, so each
            // week warns at most once.
            if (WeekToNotifyNow == WeekToLatestNotifyWarning)
                return true;

            //Warnung	        
            dlgCalibrationIntervall = new FormWarnCalibrationIntervall();
            // Weeks left, counted from the warning week. With 4 warning weeks: week 1 gives k = 4
            // and week 4 gives k = 1, which includes the expiry day (day 27). Week 5 starts the
            // day after expiry and gives k = 0, so the expired text is shown.
            int k = WeekToNotifyWarnTo - WeekToNotifyNow + 1;
            if (k > 0)
                dlgCalibrationIntervall.label2.Text = String.Format("IMP Calibration expires in {0} week(s).", k.ToString());
            else
                dlgCalibrationIntervall.label2.Text = String.Format("IMP Calibration has been expired!");

            dlgCalibrationIntervall.checkBoxNeverWarnAgain.Checked = false;
            // Modal, so the code below runs only after the user closes the warning.
            dlgCalibrationIntervall.ShowDialog(this);

            // Recorded whether or not the checkbox was ticked, so this week is not warned again
            // either way.
            if (!SetEEPROMByte(6, WeekToNotifyNow)) // zuletzt angezeigte Warnung festhalten
                return false;

            // Ticking the box before expiry switches to mode 2, so a warning comes back once the
            // date passes. Ticking it after expiry switches to mode 1, which never warns.
            if (dlgCalibrationIntervall.checkBoxNeverWarnAgain.Checked)
            {
                // gewünschtes Warnungsverhalten in die Waage schreiben
                if (Today <= CalibrationValidity)
                {
                    if (!SetEEPROMByte(TEMP_CALIBRATION_WARN_STATUS, 2))
                        return false;
                }
                else
                {
                    if (!SetEEPROMByte(TEMP_CALIBRATION_WARN_STATUS, 1))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the frequency calibration dialog modeless and subscribes the form's callbacks to
        /// its four events. It then sets Config_Eval_Mode to EvaluationMode, rearranges the
        /// controls and shows tabPage3 before the dialog appears.
        /// </summary>
        private void CalibrationFrequenzItem_Click(object sender, System.EventArgs e)
        {
            dlgCalibrationFrequenz = new FormJustifyFrequence();

            dlgCalibrationFrequenz.SetCalibrationFrequenzEvent += new SetCalibrationFrequenzMessageHandler(SetCalibrationFrequenz);
            dlgCalibrationFrequenz.SetPhysicalValueToShowEvent += new SetPhysicalValueToShowMessageHandler(SetPhysicalValueToShow);
            dlgCalibrationFrequenz.SetItemsToIntegrateEvent += new SetItemsToIntegrateMessageHandler(SetItemsToIntegrate);
            // The close callback clears dlgCalibrationFrequenz. SetCalibrationFrequenz reads its
            // controls, so it relies on the dialog still being open.
            dlgCalibrationFrequenz.CloseFormCalibrationFrequenzEvent += new CloseFormCalibrationFrequenzMessageHandler(CloseFormCalibrationFrequenz);

            // Config_Eval_Mode auf Kalibrieren stellen
            
            Config_Eval_Mode = EvaluationMode;   
            OrganizeControls(Config_Eval_Mode);

            this.tabControl1.SelectTab(this.tabPage3);
            // Shown with the form as owner but not modal, so the form keeps handling the dialog's
            // events while it is open.
            dlgCalibrationFrequenz.Show(this);
        }

        private void CloseFormCalibrationFrequenz()
        {
            dlgCalibrationFrequenz = null;
        }

        /// <summary>
        /// Stores the chosen value selector and recalculates with both integration arguments at
        /// zero.
        /// </summary>
        private void SetPhysicalValueToShow(int value)
        {
            PhysicalValueToShowNumber = value;
            DoCalculateShake(0, 0);
        }

        /// <summary>
        /// Passes the two values from the dialog straight to DoCalculateShake.
        /// </summary>
        private void SetItemsToIntegrate(int valueX, int valueY)
        {
            DoCalculateShake(valueX, valueY);
        }

        /// <summary>
        /// Builds a synthetic shake signal: on each axis, three sine components from the dialog
        /// fields are summed into STUETZSTELLEN samples in MD.SVList, then the shake calculation
        /// runs on it.
        /// </summary>
        private void SetCalibrationFrequenz()
        {
            PointD SVx = new PointD(0.0, 0.0);
            PointD DVx = new PointD(0.0, 0.0);
            PointD SVy = new PointD(0.0, 0.0);
            PointD DVy = new PointD(0.0, 0.0);

            MD.Measuretype = "04";

            // MFSetting indexes MESSFREQUENZ, which sets the time step between samples below.
            MFSetting = dlgCalibrationFrequenz.trackBarMFSetting.Value;

            MD.ACCResolution = dlgCalibrationFrequenz.trackBarAccellerationSolution2.Value;

            // A zero x factor for the selected resolution is treated as not yet set. Both
            // resolution entries, all three axes, are then filled from AufloesungAD,
            // AufloesungSensor, g, URef and DistanceUnit.
            if (AccOffset[MD.ACCResolution].xF == 0.0)
            {
                AccOffset[0].xF = AccOffset[0].yF = AccOffset[0].zF = AufloesungAD * AufloesungSensor[0] / g / URef / DistanceUnit;
                AccOffset[1].xF = AccOffset[1].yF = AccOffset[1].zF = AufloesungAD * AufloesungSensor[1] / g / URef / DistanceUnit;
            }

            // With the factor from above, xF·g·URef·DistanceUnit/AufloesungAD reduces to
            // AufloesungSensor[r]. The result is then 0.0025·g/(AufloesungSensor[r]·DistanceUnit),
            // the divisor that turns the synthetic values into sample units.
            double AccOffset_2 = 0.0025 / (AccOffset[MD.ACCResolution].xF * g * URef * DistanceUnit / AufloesungAD) * g / DistanceUnit;

            // Acceleration Acc = Beschleunigung
            double Amplitude_ACCX = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeX1.Text);
            double Amplitude_ACCY = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeY1.Text);
            double Frequenz_ACCX = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzX1.Text);
            double Frequenz_ACCY = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzY1.Text);
            double Phase_ACCX = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseX1.Text);
            double Phase_ACCY = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseY1.Text);

            double Amplitude_ACCX2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeX2.Text);
            double Amplitude_ACCY2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeY2.Text);
            double Frequenz_ACCX2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzX2.Text);
            double Frequenz_ACCY2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzY2.Text);
            double Phase_ACCX2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseX2.Text);
            double Phase_ACCY2 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseY2.Text);

            double Amplitude_ACCX3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeX3.Text);
            double Amplitude_ACCY3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxAmplitudeY3.Text);
            double Frequenz_ACCX3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzX3.Text);
            double Frequenz_ACCY3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxFrequenzY3.Text);
            double Phase_ACCX3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseX3.Text);
            double Phase_ACCY3 = Convert.ToDouble(dlgCalibrationFrequenz.textBoxPhaseY3.Text);
            // ----------------------------------------------

            Phase_ACCX = Phase_ACCX / 180.0 * Math.PI;
            Phase_ACCY = Phase_ACCY / 180.0 * Math.PI;

            Phase_ACCX2 = Phase_ACCX2 / 180.0 * Math.PI;
            Phase_ACCY2 = Phase_ACCY2 / 180.0 * Math.PI;

            Phase_ACCX3 = Phase_ACCX3 / 180.0 * Math.PI;
            Phase_ACCY3 = Phase_ACCY3 / 180.0 * Math.PI;

            // ----------------------------------------------

            double Frequenz_ACCX_singleValue = 2 * Math.PI * Frequenz_ACCX;
            double Frequenz_ACCY_singleValue = 2 * Math.PI * Frequenz_ACCY;

            double Frequenz_ACCX_singleValue2 = 2 * Math.PI * Frequenz_ACCX2;
            double Frequenz_ACCY_singleValue2 = 2 * Math.PI * Frequenz_ACCY2;

            double Frequenz_ACCX_singleValue3 = 2 * Math.PI * Frequenz_ACCX3;
            double Frequenz_ACCY_singleValue3 = 2 * Math.PI * Frequenz_ACCY3;


            // Cleared so the list holds only the newly generated samples.
            MD.SVList.Clear();

            // Sample i lies at time i/MESSFREQUENZ[MFSetting]. Each term is −A·ω²·sin(ωt − φ), the
            // second time derivative of A·sin(ωt − φ), scaled by AccOffset_2. For A = 1 and f = 1
            // Hz the peak before scaling is ω² ≈ 39.48.
            for (int i = 0; i < STUETZSTELLEN; i++)
            {
                DVx.X = Amplitude_ACCX / AccOffset_2 *
                                Frequenz_ACCX_singleValue * Frequenz_ACCX_singleValue *
                               -1 *
                                Math.Sin(Frequenz_ACCX_singleValue * i / MESSFREQUENZ[MFSetting] - Phase_ACCX);
                DVx.Y = Amplitude_ACCY / AccOffset_2 *
                                Frequenz_ACCY_singleValue * Frequenz_ACCY_singleValue *
                               -1 *
                                Math.Sin(Frequenz_ACCY_singleValue * i / MESSFREQUENZ[MFSetting] - Phase_ACCY);

                DVx.X += Amplitude_ACCX2 / AccOffset_2 *
                                Frequenz_ACCX_singleValue2 * Frequenz_ACCX_singleValue2 *
                               -1 *
                                Math.Sin(Frequenz_ACCX_singleValue2 * i / MESSFREQUENZ[MFSetting] - Phase_ACCX2);
                DVx.Y += Amplitude_ACCY2 / AccOffset_2 *
                                Frequenz_ACCY_singleValue2 * Frequenz_ACCY_singleValue2 *
                               -1 *
                                Math.Sin(Frequenz_ACCY_singleValue2 * i / MESSFREQUENZ[MFSetting] - Phase_ACCY2);

                DVx.X += Amplitude_ACCX3 / AccOffset_2 *
                                Frequenz_ACCX_singleValue3 * Frequenz_ACCX_singleValue3 *
                               -1 *
                                Math.Sin(Frequenz_ACCX_singleValue3 * i / MESSFREQUENZ[MFSetting] - Phase_ACCX3);
                DVx.Y += Amplitude_ACCY3 / AccOffset_2 *
                                Frequenz_ACCY_singleValue3 * Frequenz_ACCY_singleValue3 *
                               -1 *
                                Math.Sin(Frequenz_ACCY_singleValue3 * i / MESSFREQUENZ[MFSetting] - Phase_ACCY3);
                // The summed x and y values are copied into SVx before it is added to the list.
                SVx.X = DVx.X;
                SVx.Y = DVx.Y;

                MD.SVList.Add(SVx);
            }
            DoCalculateShake(0, 0);
        }

        //*******************************************************
        // Temperaturkalibrierung
        //*******************************************************
        private void CalibrationTempItem_Click(object sender, System.EventArgs e)
        {
            // Opens the temperature calibration dialog. Its apply event redraws the chart through
            // SetCalibrationTemp, and its save event runs SaveAdjustedFile.
            dlgCalibrationTemperature = new FormJustifyTemperature();

            dlgCalibrationTemperature.SetCalibrationTempEvent += new SetCalibrationTempMessageHandler(SetCalibrationTemp);
            dlgCalibrationTemperature.SaveAdjustedFileEvent += new SaveAdjustedFileMessageHandler(SaveAdjustedFile);

            // With offset "0" and factor "1000", the removal step in SetCalibrationTemp computes
            // (v − 0)·1000/1000 and leaves values unchanged. These defaults are set before the two
            // requests go out on Com.
            for (int i = 0; i < SensorAnzahl; i++)
            {
                TempOffset[i] = "0";
                TempFaktor[i] = "1000";
            }
            Com.SendMessage("RCB");
            Com.SendMessage("RCI");

            // Config_Eval_Mode auf Kalibrieren stellen

            Config_Eval_Mode = EvaluationMode;
            OrganizeControls(Config_Eval_Mode);

            // The dialog is shown modeless after tabPage2 is selected, so the chart stays visible
            // while new values are tried.
            this.tabControl1.SelectTab(this.tabPage2);
            dlgCalibrationTemperature.Show(this);
        }

        /// <summary>
        /// Redraws the chart from MD.MVAList after removing the stored offsets and factors and
        /// applying the new ones from the dialog. Each sensor is smoothed with a trailing moving
        /// average.
        /// </summary>
        private void SetCalibrationTemp()
        {
            int anzahl = MD.MVAList.Count;
            if (anzahl == 0)
                return;

            double x, y;

            // Window size is looked up from the trackbar position. It is reduced by one because
            // the loop adds that many earlier samples to the current one: a window of 5 adds 4
            // previous values.
            int mw = trackBarNumberOfItemsToAverageArray[trackBarNumberOfItemsToAverage.Value];
            mw--;                                       // es darf nicht mit sich selbst gemittelt werden

            // Sensorwerte in mm umrechnen. Sicherstellen, das der Temperatur-Offset gleich bleibt

            CalibrationMVAList = new List<MeasureValueArray>();
            // Removes the stored offset (in hundredths) and factor (per thousand). For raw 2.50
            // with offset "50" and factor "1250": (2.50 − 0.5)·1000/1250 = 1.6.
            for (int k = 0; k < MD.MVAList.Count; k++)
            {
                MeasureValueArray tmpMVA = new MeasureValueArray();
                tmpMVA.time = MD.MVAList[k].time;
                for (int i = 0; i < SensorAnzahl; i++)
                    tmpMVA[i] = (MD.MVAList[k][i] - Convert.ToDouble(TempOffset[i]) * 0.01) * 1000.0 / Convert.ToDouble(TempFaktor[i]);

                // Entries SensorAnzahl and 11 are copied without scaling.
                tmpMVA[SensorAnzahl] = MD.MVAList[k][SensorAnzahl];
                tmpMVA[11] = MD.MVAList[k][11];

                CalibrationMVAList.Add(tmpMVA);
            }

            // The chart is reset before any points are added, so only the new curves appear.
            zg1Reset();

            List<MeasureValueArray> tmpMVAL = new List<MeasureValueArray>();

            // neu berechnete Offsets und Faktoren darauf verrechnen

            for (int k = 0; k < anzahl; k++)
            {
                MeasureValueArray tmpMVA = new MeasureValueArray();
                // Applies the new factor times DistanceUnit plus the new offset in hundredths.
                // Continuing the example, with factor 1.1, DistanceUnit 1 and offset 20: 1.6·1.1 +
                // 0.2 = 1.96. Indices 0–9 are written explicitly, independent of SensorAnzahl.
                tmpMVA[0] = CalibrationMVAList[k][0] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI0.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO0.Text) * 0.01;
                tmpMVA[1] = CalibrationMVAList[k][1] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI1.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO1.Text) * 0.01;
                tmpMVA[2] = CalibrationMVAList[k][2] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI2.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO2.Text) * 0.01;
                tmpMVA[3] = CalibrationMVAList[k][3] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI3.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO3.Text) * 0.01;
                tmpMVA[4] = CalibrationMVAList[k][4] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI4.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO4.Text) * 0.01;
                tmpMVA[5] = CalibrationMVAList[k][5] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI5.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO5.Text) * 0.01;
                tmpMVA[6] = CalibrationMVAList[k][6] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI6.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO6.Text) * 0.01;
                tmpMVA[7] = CalibrationMVAList[k][7] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI7.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO7.Text) * 0.01;
                tmpMVA[8] = CalibrationMVAList[k][8] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI8.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO8.Text) * 0.01;
                tmpMVA[9] = CalibrationMVAList[k][9] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI9.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO9.Text) * 0.01;
                tmpMVA[SensorAnzahl] = CalibrationMVAList[k][SensorAnzahl];
                tmpMVA[11] = CalibrationMVAList[k][11];

                tmpMVA.time = CalibrationMVAList[k].time;

                tmpMVAL.Add(tmpMVA);
            }

            DateTime msgTime;
            try
            {
                // Date and time are joined with "T" for parsing. Only a FormatException falls back
                // to the current time.
                msgTime = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
            }
            catch (FormatException)
            {
                msgTime = DateTime.Now;
            }

            for (int k = 0; k < anzahl; k++)
            {
                // Draws SensorAnzahl_HT sensors, not SensorAnzahl.
                for (int i = 0; i < SensorAnzahl_HT; i++)
                {
                    // A TimeUnitFaktor above 9998 plots absolute dates from msgTime plus the
                    // sample's seconds. Otherwise time is divided by that factor.
                    if (TimeUnitFaktor() > 9998)
                        x = new XDate(msgTime + TimeSpan.FromSeconds(tmpMVAL[k].time));
                    else
                        x = tmpMVAL[k].time / TimeUnitFaktor();

                    y = tmpMVAL[k][i];
                    int zaehler;

                    // The first samples have fewer predecessors. At k = 2 with mw = 4, only 2
                    // earlier values are added and the sum is divided by 3.
                    if (k < mw)
                        zaehler = k;
                    else
                        zaehler = mw;

                    for (int j = 0; j < zaehler; j++)
                    {
                        y += tmpMVAL[k - 1 - j][i];
                    }

                    y /= zaehler + 1;
                    

                    // Points of unchecked sensors go to tmpCurve1 instead of myCurve1.
                    if (SensorOn1[i].Checked)
                        myCurve1[i].AddPoint(x, y);
                    else
                        tmpCurve1[i].Add(x, y);
                }
                // && binds before ||. The chart refreshes every 100 samples below STUETZSTELLEN
                // and every STUETZSTELLEN samples after that, and the call after the loop draws
                // the rest.
                if (k < STUETZSTELLEN && k % 100 == 0 || k >= STUETZSTELLEN && k % STUETZSTELLEN == 0)
                    UpdateZg1Chart(tmpMVAL, msgTime);
            }
            UpdateZg1Chart(tmpMVAL, msgTime);
        }

        /// <summary>
        /// Repeats the rescaling of SetCalibrationTemp without smoothing, then writes the result
        /// through WriteToFile to a file the user chooses.
        /// </summary>
        private void SaveAdjustedFile()
        {
            int anzahl = MD.MVAList.Count;
            if (anzahl == 0)
                return;

            // Sensorwerte in mm umrechnen. Sicherstellen, das der Temperatur-Offset gleich bleibt

            CalibrationMVAList = new List<MeasureValueArray>();
            for (int k = 0; k < MD.MVAList.Count; k++)
            {
                MeasureValueArray tmpMVA = new MeasureValueArray();
                tmpMVA.time = MD.MVAList[k].time;
                for (int i = 0; i < SensorAnzahl; i++)
                    tmpMVA[i] = (MD.MVAList[k][i] - Convert.ToDouble(TempOffset[i]) * 0.01) * 1000.0 / Convert.ToDouble(TempFaktor[i]);

                tmpMVA[SensorAnzahl] = MD.MVAList[k][SensorAnzahl];
                tmpMVA[11] = MD.MVAList[k][11];

                CalibrationMVAList.Add(tmpMVA);
            }


            List<MeasureValueArray> tmpMVAL = new List<MeasureValueArray>();

            // neu berechnete Offsets und Faktoren darauf verrechnen
            for (int i = 0; i < anzahl; i++)
            {
                MeasureValueArray tmpMVA = new MeasureValueArray();
                tmpMVA[0] = CalibrationMVAList[i][0] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI0.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO0.Text) * 0.01;
                tmpMVA[1] = CalibrationMVAList[i][1] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI1.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO1.Text) * 0.01;
                tmpMVA[2] = CalibrationMVAList[i][2] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI2.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO2.Text) * 0.01;
                tmpMVA[3] = CalibrationMVAList[i][3] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI3.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO3.Text) * 0.01;
                tmpMVA[4] = CalibrationMVAList[i][4] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI4.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO4.Text) * 0.01;
                tmpMVA[5] = CalibrationMVAList[i][5] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI5.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO5.Text) * 0.01;
                tmpMVA[6] = CalibrationMVAList[i][6] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI6.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO6.Text) * 0.01;
                tmpMVA[7] = CalibrationMVAList[i][7] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI7.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO7.Text) * 0.01;
                tmpMVA[8] = CalibrationMVAList[i][8] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI8.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO8.Text) * 0.01;
                tmpMVA[9] = CalibrationMVAList[i][9] * Convert.ToDouble(dlgCalibrationTemperature.textBoxNewI9.Text) * DistanceUnit + Convert.ToDouble(dlgCalibrationTemperature.textBoxNewO9.Text) * 0.01;
                tmpMVA[SensorAnzahl] = CalibrationMVAList[i][SensorAnzahl];
                tmpMVA[11] = CalibrationMVAList[i][11];

                tmpMVA.time = CalibrationMVAList[i].time;

                tmpMVAL.Add(tmpMVA);
            }

            // The rescaled list replaces MD.MVAList during the save dialog and write. It is put
            // back at the end whether or not the dialog was confirmed.
            List<MeasureValueArray> origMVAL = MD.MVAList;
            MD.MVAList = tmpMVAL;

            // The key under the current user is created if missing. PathIMP gives the start
            // folder, with the root of drive C as fallback.
            RegistryKey _settings = Registry.CurrentUser.OpenSubKey(RegString);
            if (_settings == null)
                _settings = Registry.CurrentUser.CreateSubKey(RegString);

            if (_settings.GetValue("PathIMP") != null)
                dlgSaveFile.InitialDirectory = (string)_settings.GetValue("PathIMP");
            else
                dlgSaveFile.InitialDirectory = "c:\\";
            dlgSaveFile.Filter = "Adjusted IMP File|*.imp2";
            dlgSaveFile.DefaultExt = "imp2";
            try
            {
                // Proposes the open file's name between the last backslash and the last ".imp",
                // for example "C:\data\run1.imp" gives "run1". A name without ".imp" gives a
                // negative length, throws, and leaves the name empty.
                dlgSaveFile.FileName = dlgOpenFile.FileName.Substring(dlgOpenFile.FileName.LastIndexOf('\\') + 1, dlgOpenFile.FileName.LastIndexOf(".imp") - dlgOpenFile.FileName.LastIndexOf('\\') - 1);
            }
            catch
            {
                dlgSaveFile.FileName = "";
            }

            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                // SaveFileDialog.OpenFile returns a FileStream, which is what the cast expects.
                WriteToFile((FileStream)dlgSaveFile.OpenFile());
            }
            MD.MVAList = origMVAL;
        }

        //*******************************************************
        // Gewünschte Berechnung auswählen (Amplitude Beschleunigung/Geschwindigkeit/Weg)
        void switchCalculationX_Click(object sender, EventArgs e)
        {
            // Only PictureBox senders are handled. Other senders are ignored.
            PictureBox p = sender as PictureBox;
            if (p != null)
            {
                // Nummer der angeklickten PictureBox ermitteln
                int FormItem = Convert.ToInt32(p.Name.Substring(10));

                // All borders are cleared first so only the clicked box is highlighted. Numbers
                // other than 1–4 highlight box 0.
                pictureBox0.BorderStyle = BorderStyle.None;
                pictureBox1.BorderStyle = BorderStyle.None;
                pictureBox2.BorderStyle = BorderStyle.None;
                pictureBox3.BorderStyle = BorderStyle.None;
                pictureBox4.BorderStyle = BorderStyle.None;

                switch (FormItem)
                {
                    case 1:
                        pictureBox1.BorderStyle = BorderStyle.Fixed3D;
                        break;
                    case 2:
                        pictureBox2.BorderStyle = BorderStyle.Fixed3D;
                        break;
                    case 3:
                        pictureBox3.BorderStyle = BorderStyle.Fixed3D;
                        break;
                    case 4:
                        pictureBox4.BorderStyle = BorderStyle.Fixed3D;
                        break;
                    default:
                        pictureBox0.BorderStyle = BorderStyle.Fixed3D;
                        break;
                }

                // The number is cast to Analysis unchanged. The averaging is then recomputed using
                // the count in textBoxNumberOfItemsToAverage.
                CalculationSelection = (Analysis)FormItem;
                Average(Convert.ToInt32(textBoxNumberOfItemsToAverage.Text));
            }
        }

        private void TemperatureAnalysisItem_Click(object sender, EventArgs e)
        {
            // Opens the gradient analysis dialog modeless, with its event wired to
            // ShowTemperatureAnalysis.
            dlgTemperatureGradientAnalysis = new FormTempGradient();
            dlgTemperatureGradientAnalysis.ShowGradientTempEvent += new ShowGradientTempMessageHandler(ShowTemperatureAnalysis);

            dlgTemperatureGradientAnalysis.Show(this);
        }
    } // IMPServerForm
} // IMPServer
