/*
 * Handles the save, CSV export and print commands of the form's file menu, plus the tool tips that
 * describe the device and the predefined measuring settings. Saving writes the measurement in
 * `MD`, the acceleration offsets and the predefined settings to an .imp file as a fixed sequence
 * of `BinaryFormatter` records, with a one-byte XOR checksum from `CalcChecksum`. Exporting writes
 * a semicolon-separated text report, converting temperatures to Fahrenheit when that unit is
 * active. Both dialogs remember their last folder in the current user's registry under
 * `RegString`. They also share `dlgSaveFile`, whose `FileName` is read inside the writers before
 * it is reset to the bare name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace IMPServer
{
    public partial class IMPServerForm : Form
    {
        #region public Form view area

        #region Events

        /// <summary>
        /// Builds three tool tip texts: device data for the evaluation group and tab control,
        /// predefined temperature settings for the temperature, humidity and `zg1` views, and
        /// predefined shake settings for the shake group and the `zg2` to `zg4` graphs.
        /// </summary>
        private void SetupToolTipText(bool Available)
        {
            string strAll;

            // With `Available` false, the device tool tip becomes empty, but the predefined texts
            // below are still rebuilt.
            if (!Available)
                strAll = string.Empty;
            else
            {
                // A `DateTime` of 1/1/1 is the default value and serves as "no calibration date",
                // so those lines are left out; an empty `CurrentOpenedFileVersion` likewise omits
                // the file version section.
                strAll = ">>> Measure IMP characteristics <<<\r\nSerial Number: " + MD.IMPSerialNumber +
                                             "\r\nApplication Version: " + MD.IMPApplicationVersion +
                                             "\r\nBootstrap Version: " + MD.IMPBootstrapVersion +
                                             "\r\nCalibration Mark: " + MD.IMPCalibrationMark + "\r\n";
                // fill calibration
                if (LastTempCalibration != new DateTime(1, 1, 1))
                    strAll += String.Format("Last Temperature Calibration: {0}\r\n", LastTempCalibration.ToLongDateString());
                if (LastShakeCalibration != new DateTime(1, 1, 1))
                    strAll += String.Format("Last Shake Calibration: {0}\r\n", LastShakeCalibration.ToLongDateString());

                if (CurrentOpenedFileVersion != "")
                    strAll += ">>> File Version <<<\r\n" + CurrentOpenedFileVersion;
            }
            toolTipAll.SetToolTip(groupBoxEvaluate, strAll);
            toolTipAll.SetToolTip(tabControl1, strAll);

            // build predefined string
            if (predefinedTempMeasureDELTAt > -1 && predefinedTempMeasureNumber > -1)
            {
                // Total time is points times interval in seconds, written only with the units that
                // matter. Example: 90 points at 60 s gives 5400 s; seconds are skipped because
                // TotalHours is 1.5, minutes give "30m ", hours prepend "1h ", so the text is "1h
                // 30m ".
                TimeSpan MessZeitSpan = TimeSpan.FromSeconds(predefinedTempMeasureNumber * predefinedTempMeasureDELTAt);
                string TimeStr = "";
                // Each step prepends its part, so the result reads from largest to smallest unit;
                // seconds appear only below one hour.
                if (MessZeitSpan.TotalHours < 1)
                    TimeStr = MessZeitSpan.Seconds + "s " + TimeStr;
                if (MessZeitSpan.TotalMinutes >= 1)
                    TimeStr = MessZeitSpan.Minutes + "m " + TimeStr;
                if (MessZeitSpan.TotalHours >= 1)
                    TimeStr = MessZeitSpan.Hours + "h " + TimeStr;
                if (MessZeitSpan.TotalDays >= 1)
                    TimeStr = MessZeitSpan.Days.ToString("0") + "d " + TimeStr;
                // This text box is set only when both predefined values are present; the else
                // branch leaves its old text in place.
                textBoxTempTotalTime.Text = TimeStr;

                // set status description
                strAll = "Predefined Settings\r\n";
                strAll += "-----------------------------------------------\r\n";
                strAll += "Measure points: " + predefinedTempMeasureNumber.ToString() + "\r\n";
                strAll += "Measuring interval: " + predefinedTempMeasureDELTAt.ToString() + "\r\n";
                strAll += "Total measuring time: " + TimeStr;
            }
            else
            {
                strAll = "Predefined Settings:\r\n";
                strAll += "-----------------------------------------------\r\n";
                strAll += "not supported of File Versions < 1.2.0.1";
            }
            toolTipAll.SetToolTip(groupBoxEvalTemp, strAll);
            toolTipAll.SetToolTip(groupBoxHumidity, strAll);
            toolTipAll.SetToolTip(zg1, strAll);

            // A value of -1 in either predefined shake field means the settings are not present,
            // which the message below ties to file versions below 1.2.0.1.
            if (predefinedShakeDeltat > -1 && predefinedShakeDiameter > -1)
            {
                // set status description
                strAll = "Predefined Settings\r\n";
                strAll += "-----------------------------------------------\r\n";
                // `predefinedShakeDeltat` is an index into the RPM and Hz range arrays, chosen by
                // the unit option, and into `trackBarShakeDeltatArray`; `predefinedShakeDiameter`
                // indexes the diameter array.
                if (dlgOptions.checkBoxShakeUnitRPM.Checked)
                    strAll += "Frequency (range): " + trackBarShakeRangeRpmArray[predefinedShakeDeltat] + "\r\n";
                else
                    strAll += "Frequency (range): " + trackBarShakeRangeHzArray[predefinedShakeDeltat] + "\r\n";
                strAll += "Amplitude (range): " + trackBarShakeDiameterArray[predefinedShakeDiameter] + "\r\n";
                // Measuring time is 2^(n+1)/8 seconds, where n comes from
                // `trackBarShakeDeltatArray`; for n = 3 that is 16/8, shown as "2.00 seconds".
                strAll += "Total measuring time: " + string.Format("{0:f2} seconds", Math.Pow(2, trackBarShakeDeltatArray[predefinedShakeDeltat] + 1) / 8);
            }
            else
            {
                strAll = "Predefined Settings:\r\n";
                strAll += "-----------------------------------------------\r\n";
                strAll += "not supported of File Versions < 1.2.0.1";
            }
            toolTipAll.SetToolTip(groupBoxEvalShake, strAll);
            toolTipAll.SetToolTip(zg2, strAll);
            toolTipAll.SetToolTip(zg3, strAll);
            toolTipAll.SetToolTip(zg4, strAll);
        }

        #endregion Events

        #region Dateimenü

        //--Speichern
        private void SaveFileMenuItem_Click(object sender, EventArgs e)
        {
            // The key is first opened read-only and created if absent, so the lookup of the stored
            // folder never runs on a null key; without a stored "PathIMP" the dialog starts at
            // c:\.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegString);
            if (rk == null) rk = Registry.CurrentUser.CreateSubKey(RegString);
            if (rk.GetValue("PathIMP") != null)
                dlgSaveFile.InitialDirectory = (string)rk.GetValue("PathIMP");
            else
                dlgSaveFile.InitialDirectory = @"c:\";

            dlgSaveFile.Filter = "IMP File|*.imp";
            dlgSaveFile.DefaultExt = "imp";
            DialogResult speicherNeuerFall = dlgSaveFile.ShowDialog();
            if (speicherNeuerFall == DialogResult.OK)
            {
                String saveFileName = dlgSaveFile.FileName;
                // Reopened with write access, because the first handle may be read-only; it stores
                // only the folder part of the chosen path for the next save.
                rk = Registry.CurrentUser.OpenSubKey(RegString, true);
                // The separator of the running system: on Mono the dialog gives '/' paths, where '\\' is not found.
                rk.SetValue("PathIMP", saveFileName.Substring(0, saveFileName.LastIndexOf(Path.DirectorySeparatorChar)));
                // Strips folder and extension to get the bare name. For example, C:\data\run1.imp
                // stores "C:\data" and yields "run1"; a name starting with '.' has iEnd 0 and
                // keeps its dot.
                saveFileName = saveFileName.Substring(saveFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                int iEnd = saveFileName.LastIndexOf('.');
                if (iEnd > 0) saveFileName = saveFileName.Substring(0, iEnd);
                // `WriteToFile` reads `dlgSaveFile.FileName` for the window title and recent-file
                // list, so it must run before the next line replaces the full path with the bare
                // name.
                WriteToFile((FileStream)(dlgSaveFile.OpenFile()));  // AKTION!
                dlgSaveFile.FileName = saveFileName;
            }
        }

        /// <summary>
        /// Writes one record per `Serialize` call, and the record order and types form the file
        /// layout, so any reader must take them back in exactly this sequence. A null stream only
        /// shows a message box. Only a `SerializationException` is caught and printed to the
        /// console; the `finally` block closes the stream in every case.
        /// </summary>
        private void WriteToFile(FileStream myFileStream)
        {
            if (myFileStream != null)
            {
                BinaryFormatter myFormatter = new BinaryFormatter();
                try
                {
                    // The constant double is the first record, followed by the program version
                    // string.
                    myFormatter.Serialize(myFileStream, 3.1415);      // Header
                    myFormatter.Serialize(myFileStream, VersionStr);

                    // An empty measure type is set to "0" before the checksum is computed, so the
                    // checksum and the stored `Measuretype` see the same value.
                    if (MD.Measuretype == "") MD.Measuretype = "0";
                    // The checksum is computed with the running program's `VersionStr`, so every
                    // version-gated part of `CalcChecksum` that this version reaches is included.
                    myFormatter.Serialize(myFileStream, CalcChecksum(VersionStr));      // secure area
                    myFormatter.Serialize(myFileStream, MD.Notes2);
                    myFormatter.Serialize(myFileStream, textBoxNotes3.Text);
                    myFormatter.Serialize(myFileStream, MD.IMPApplicationVersion);
                    myFormatter.Serialize(myFileStream, MD.IMPBootstrapVersion);
                    myFormatter.Serialize(myFileStream, MD.IMPCalibrationMark);
                    myFormatter.Serialize(myFileStream, MD.IMPSerialNumber);

                    // Calibration Date
                    myFormatter.Serialize(myFileStream, LastTempCalibration);
                    myFormatter.Serialize(myFileStream, LastShakeCalibration);

                    // Six low-range offset values, then six high-range values, in x, y, z order
                    // with the F value before the O value for each axis.
                    myFormatter.Serialize(myFileStream, AccOffset.Low.xF);
                    myFormatter.Serialize(myFileStream, AccOffset.Low.xO);
                    myFormatter.Serialize(myFileStream, AccOffset.Low.yF);
                    myFormatter.Serialize(myFileStream, AccOffset.Low.yO);
                    myFormatter.Serialize(myFileStream, AccOffset.Low.zF);
                    myFormatter.Serialize(myFileStream, AccOffset.Low.zO);

                    myFormatter.Serialize(myFileStream, AccOffset.High.xF);
                    myFormatter.Serialize(myFileStream, AccOffset.High.xO);
                    myFormatter.Serialize(myFileStream, AccOffset.High.yF);
                    myFormatter.Serialize(myFileStream, AccOffset.High.yO);
                    myFormatter.Serialize(myFileStream, AccOffset.High.zF);
                    myFormatter.Serialize(myFileStream, AccOffset.High.zO);

                    myFormatter.Serialize(myFileStream, MD.MeasureDate);
                    myFormatter.Serialize(myFileStream, MD.MeasureDELTAt);
                    myFormatter.Serialize(myFileStream, MD.MeasureFree1);
                    myFormatter.Serialize(myFileStream, MD.MeasureFree2);
                    myFormatter.Serialize(myFileStream, MD.MeasureNumber);
                    myFormatter.Serialize(myFileStream, MD.MeasureNumber2);
                    myFormatter.Serialize(myFileStream, MD.MeasureTargettemperature);
                    myFormatter.Serialize(myFileStream, MD.MeasureTime);
                    myFormatter.Serialize(myFileStream, MD.Measuretype);
                    myFormatter.Serialize(myFileStream, MD.TesterConfig);

                    // Acceleration Sensor Range String
                    myFormatter.Serialize(myFileStream, MFSetting);

                    // Acceleration Sensor Resolution
                    myFormatter.Serialize(myFileStream, MD.ACCResolution);

                    // Predefined States (V1.2.0.1)
                    myFormatter.Serialize(myFileStream, predefinedShakeDiameter);
                    myFormatter.Serialize(myFileStream, predefinedShakeDeltat);
                    myFormatter.Serialize(myFileStream, predefinedTempMeasureDELTAt);
                    myFormatter.Serialize(myFileStream, predefinedTempMeasureNumber);

                    // Shake points are stored as a count followed by a count×4 array; columns 0
                    // and 2 hold X, and columns 1 and 3 hold Y.
                    myFormatter.Serialize(myFileStream, MD.SVList.Count);
                    double[,] SVData = new double[MD.SVList.Count, 4];
                    for (int i = 0; i < MD.SVList.Count; i++)
                    {
                        SVData[i, 0] = MD.SVList[i].X;
                        SVData[i, 1] = MD.SVList[i].Y;
                        SVData[i, 2] = MD.SVList[i].X;
                        SVData[i, 3] = MD.SVList[i].Y;
                    }
                    myFormatter.Serialize(myFileStream, SVData);

                    myFormatter.Serialize(myFileStream, MD.MVAList.Count);
                    // Temperature rows are stored as a count followed by a
                    // count×(SensorAnzahl_HT+1) array, with sensor values in columns
                    // 0..SensorAnzahl_HT-1 and the row's time in the last column.
                    SVData = new double[MD.MVAList.Count, SensorAnzahl_HT + 1];
                    for (int i = 0; i < MD.MVAList.Count; i++)
                    {
                        SVData[i, SensorAnzahl_HT] = MD.MVAList[i].time;
                        for (int j = 0; j < SensorAnzahl_HT; j++)
                            SVData[i, j] = MD.MVAList[i][j];
                    }
                    myFormatter.Serialize(myFileStream, SVData);
                }
                catch (SerializationException ex)
                {
                    Console.WriteLine("Failed to serialize. Reason: " + ex.Message);
                }
                finally
                {
                    myFileStream.Close();
                }

                // The title and recent-file list are updated after the try block, so they change
                // even when a serialization error was caught and printed.
                this.Text = "Selnovik Measurement Plate - Server: " + dlgSaveFile.FileName;
                SaveRecentFiles(dlgSaveFile.FileName);
            }
            else
                MessageBox.Show("File could not saved", "Error", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Starts from 11 and XORs in a byte from each included value: each character of a string
        /// counts by its low 8 bits, and each number by its `(byte)` cast. Because XOR is
        /// order-independent, the order of steps does not change the result. A check that
        /// recomputes the sum must cover the same values and the same version gates. The `ref`
        /// arguments require `MD`'s members to be fields or variables, not properties.
        /// </summary>
        byte CalcChecksum(string FileVersion)          // calculating checksum of all data - trick to prove secure file.
        {
            byte checkSum = 11;
            CalcStrChecksum(ref checkSum, ref FileVersion);
            CalcStrChecksum(ref checkSum, ref MD.IMPApplicationVersion);
            CalcStrChecksum(ref checkSum, ref MD.IMPBootstrapVersion);
            CalcStrChecksum(ref checkSum, ref MD.IMPCalibrationMark);
            CalcStrChecksum(ref checkSum, ref MD.IMPSerialNumber);
            CalcStrChecksum(ref checkSum, ref MD.MeasureDELTAt);
            CalcStrChecksum(ref checkSum, ref MD.MeasureFree1);
            CalcStrChecksum(ref checkSum, ref MD.MeasureFree2);
            CalcStrChecksum(ref checkSum, ref MD.MeasureNumber);
            CalcStrChecksum(ref checkSum, ref MD.MeasureNumber2);
            CalcStrChecksum(ref checkSum, ref MD.MeasureTargettemperature);
            CalcStrChecksum(ref checkSum, ref MD.MeasureTime);
            CalcStrChecksum(ref checkSum, ref MD.Measuretype);

            // MeasureValueElementArray
            checkSum ^= (byte)MD.MVAList.Count;
            // For each temperature row, the time and then each of the `SensorAnzahl_HT` values
            // contribute their `(byte)` cast, after the row count itself.
            for (int i = 0; i < MD.MVAList.Count; i++)
            {
                checkSum ^= (byte)MD.MVAList[i].time;
                for (int j = 0; j < SensorAnzahl_HT; j++)
                    checkSum ^= (byte)MD.MVAList[i][j];
            }

            CalcStrChecksum(ref checkSum, ref MD.Notes2);
            
            // ShakeValues
            checkSum ^= (byte)MD.SVList.Count;
            // Each shake point contributes X and Y twice, matching the four columns written by
            // `WriteToFile`.
            for (int i = 0; i < MD.SVList.Count; i++)
            {
                checkSum ^= (byte)MD.SVList[i].X;
                checkSum ^= (byte)MD.SVList[i].Y;
                checkSum ^= (byte)MD.SVList[i].X;
                checkSum ^= (byte)MD.SVList[i].Y;
            }

            CalcStrChecksum(ref checkSum, ref MD.TesterConfig);
                                                        
            // Range
            checkSum ^= (byte)AccOffset.Low.xF;
            checkSum ^= (byte)AccOffset.Low.xO;
            checkSum ^= (byte)AccOffset.Low.yF;
            checkSum ^= (byte)AccOffset.Low.yO;
            checkSum ^= (byte)AccOffset.Low.zF;
            checkSum ^= (byte)AccOffset.Low.zO;

            // Solder
            string sSolder = "Platzhalter";
            // These fixed values are XORed in pairs, and XORing the same byte twice leaves the sum
            // unchanged.
            CalcStrChecksum(ref checkSum, ref sSolder);
            CalcStrChecksum(ref checkSum, ref sSolder);
            double dZahl = 0.1415;
            checkSum ^= (byte)dZahl;
            checkSum ^= (byte)dZahl;
            int iZahl = 3;
            checkSum ^= (byte)iZahl;
            checkSum ^= (byte)iZahl;

            // Version Ready?
            int[] version = ConvertVersionNumber(FileVersion, 4);
            if (CompareVersionStrings(FileVersion, "1.0.8.0", 4) >= 0)      // Range String
            {
                checkSum ^= (byte)MFSetting;

                // AccSensor 
                checkSum ^= (byte)MD.ACCResolution;
            }
            if (CompareVersionStrings(FileVersion, "1.1.2.3", 4) >= 0)      // Range High
            {
                checkSum ^= (byte)AccOffset.High.xF;
                checkSum ^= (byte)AccOffset.High.xO;
                checkSum ^= (byte)AccOffset.High.yF;
                checkSum ^= (byte)AccOffset.High.yO;
                checkSum ^= (byte)AccOffset.High.zF;
                checkSum ^= (byte)AccOffset.High.zO;
            }
            if (CompareVersionStrings(FileVersion, "1.2.0.1", 4) >= 0)      // predefined data
            {
                checkSum ^= (byte)predefinedShakeDiameter;
                checkSum ^= (byte)predefinedShakeDeltat;
                checkSum ^= (byte)predefinedTempMeasureDELTAt;
                checkSum ^= (byte)predefinedTempMeasureNumber;
            }
            if (CompareVersionStrings(FileVersion, "1.3.0.0", 4) >= 0)      // Notes3
            {
                string strBarCode = textBoxNotes3.Text;
                CalcStrChecksum(ref checkSum, ref strBarCode);
            }

            // The result depends only on the values and the version gates, not on which file it is
            // written to.
            return checkSum;
        }

        /// <summary>
        /// XORs each character's low byte into `sum`. For example, with `sum` at 11, "AB" gives
        /// 11^65 = 74, then 74^66 = 8. An empty string leaves `sum` unchanged, and a null string
        /// throws on `Length`.
        /// </summary>
        void CalcStrChecksum(ref byte sum, ref string str)
        {
            for (int i = 0; i < str.Length; i++)
                sum ^= (byte)str[i];
        }

        //--Exportieren
        private void ExportFileMenuItem_Click(object sender, EventArgs e)
        {
            Stream outStream = null;
            // Same registry pattern as saving, but the export folder is kept separately under
            // "PathCSV".
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(RegString);
            if (rk == null) rk = Registry.CurrentUser.CreateSubKey(RegString);
            if (rk.GetValue("PathCSV") != null)
                dlgSaveFile.InitialDirectory = (string)rk.GetValue("PathCSV");
            else
                dlgSaveFile.InitialDirectory = @"c:\";

            dlgSaveFile.Filter = "Comma separated values textfiles|*.csv";
            dlgSaveFile.DefaultExt = "csv";
            DialogResult speicherNeuerFall = dlgSaveFile.ShowDialog();
            if (speicherNeuerFall == DialogResult.OK)
            {
                // `OpenCSVFile` leaves `outStream` null when the user cancels after an open error,
                // and in that case neither the registry nor the file name is touched.
                OpenCSVFile(ref outStream);
                if (outStream != null)
                {
                    String saveFileName = dlgSaveFile.FileName;
                    rk = Registry.CurrentUser.OpenSubKey(RegString, true);
                    rk.SetValue("PathCSV", saveFileName.Substring(0, saveFileName.LastIndexOf(Path.DirectorySeparatorChar)));
                    saveFileName = saveFileName.Substring(saveFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    int iEnd = saveFileName.LastIndexOf('.');
                    if (iEnd > 0) saveFileName = saveFileName.Substring(0, iEnd);
                    // `ExportData` writes `dlgSaveFile.FileName` into the report header, so it
                    // runs before the file name is cut down to its bare form.
                    ExportData(outStream);
                    dlgSaveFile.FileName = saveFileName;
                    outStream.Close();
                }
                else
                    MessageBox.Show("File could not opened", "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Any exception from opening the file triggers a Retry/Cancel prompt. Retry calls this
        /// method again, adding a stack frame each time; Cancel returns with the stream unchanged.
        /// </summary>
        private void OpenCSVFile(ref Stream einStream)
        {
            try
            {
                einStream = dlgSaveFile.OpenFile();
            }
            catch
            {
                if (DialogResult.Retry == MessageBox.Show("File may be opend", "File open error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning))
                    OpenCSVFile(ref einStream);
            }
        }

        /// <summary>
        /// Writes the report as text in the system default encoding: header, device and calibration
        /// data, start, stop and duration, then summary and raw-data sections chosen by the measure
        /// type bits. If the start date cannot be parsed, it closes the writer and reports that no
        /// data was written.
        /// </summary>
        private void ExportData(Stream einStream)
        {
            int anz = MD.MVAList.Count;
            int i, j, upperLimit;
            List<MeasureValueArray> MVAList = new List<MeasureValueArray>();

            // Under Fahrenheit, new rows hold converted copies, for example 25 °C becomes
            // 25*9/5+32 = 77 °F; under Celsius, the rows of `MD.MVAList` are added as they are.
            if (TUnit.Value == TUnit.Fahrenheit)          // if Fahrenheit selected then write all data into file
            {
                for (i = 0; i < anz; i++)
                {
                    MeasureValueArray mva = new MeasureValueArray();
                    for (j = 0; j < SensorAnzahl_HT; j++)
                    {
                        // The column at index `SensorAnzahl` is humidity and is copied unchanged
                        // in %.
                        if (j != SensorAnzahl)
                            mva[j] = MD.MVAList[i][j] * 9d / 5d + 32d;
                        else
                            mva[j] = MD.MVAList[i][j];     // humidity stays in %
                    }
                    mva.time = MD.MVAList[i].time;
                    MVAList.Add(mva);
                }
            }
            else                                                        // if celsius
                MVAList.AddRange(MD.MVAList.ToArray());

            StreamWriter outputStream = new StreamWriter(einStream, System.Text.Encoding.Default);
            outputStream.Write(">> {0}\r\n", dlgSaveFile.FileName);   // Labelwriting
            outputStream.Write("Created: {0:r}\r\n\r\n", DateTime.Now);

            DateTime dtMeasureStart;
            try
            {
                // The date and time strings are joined with "T" and parsed together; a
                // `FormatException` here stops the export after only the file name and creation
                // time have been written.
                dtMeasureStart = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
            } 
            catch (FormatException)
            {       // the format is wrong, that means that the file can't be evaluated
                outputStream.Close();
                MessageBox.Show("no data written", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            outputStream.Write("{0} program version: {1}\r\n", ProgramStr, VersionStr);
            outputStream.Write("IMP Serial Number: {0}\r\n", MD.IMPSerialNumber);
            outputStream.Write("IMP Calibration Mark: {0}\r\n", MD.IMPCalibrationMark);
            if (LastTempCalibration != new DateTime(1, 1, 1))
                outputStream.Write("Last Temperature Calibration: {0}\r\n", LastTempCalibration.ToLongDateString());
            else
                outputStream.Write("Last Temperature Calibration: {0}\r\n", "unknown");
            if (LastShakeCalibration != new DateTime(1, 1, 1))
                outputStream.Write("Last Shake Calibration: {0}\r\n", LastShakeCalibration.ToLongDateString());
            else
                outputStream.Write("Last Shake Calibration: {0}\r\n", "unknown");
            outputStream.Write("IMP Application Version: {0}\r\n", MD.IMPApplicationVersion);
            outputStream.Write("IMP Bootstrap Version: {0}\r\n\r\n", MD.IMPBootstrapVersion);
            outputStream.Write("Initiated by: {0}\r\n", MD.TesterConfig);
            outputStream.Write("Notes: {0}\r\n\r\n", MD.Notes2);
            outputStream.Write("Protocolled: {0}\r\n", labelDateTime.Text);
            outputStream.Write("by: {0}\r\n", textBoxTesterEval.Text);
            outputStream.Write("Notes: {0}\r\n\r\n", textBoxNotes3.Text);

            // The stop time is the start plus interval times row count. For example, 120 rows at
            // 30 s give a 3600 s span and a stop one hour after the start.
            double fDelaT = Convert.ToDouble(MD.MeasureDELTAt);
            TimeSpan tst = TimeSpan.FromSeconds(fDelaT * anz);
            DateTime tst2 = dtMeasureStart + tst;

            string strDuration;

            outputStream.Write("Measure start at: {0}\r\n", dtMeasureStart.Year.ToString("d4") + "-" + dtMeasureStart.Month.ToString("d2") + "-" + dtMeasureStart.Day.ToString("d2") + "  " + dtMeasureStart.Hour.ToString("d2") + ":" + dtMeasureStart.Minute.ToString("d2") + ":" + dtMeasureStart.Second.ToString("d2"));
            outputStream.Write("Measure stop at: {0}\r\n", tst2.Year.ToString("d4") + "-" + tst2.Month.ToString("d2") + "-" + tst2.Day.ToString("d2") + "  " + tst2.Hour.ToString("d2") + ":" + tst2.Minute.ToString("d2") + ":" + tst2.Second.ToString("d2"));

            // Seconds are always shown, and larger units are prepended only when reached; 3725 s
            // gives " 1 Hours 2 Minutes 5 Seconds". The text also updates `LabelTempDuration` on
            // the form.
            strDuration = "";
            strDuration = " " + tst.Seconds + " Seconds" + strDuration;
            if (tst.TotalMinutes >= 1)
                strDuration = " " + tst.Minutes + " Minutes" + strDuration;
            if (tst.TotalHours >= 1)
                strDuration = " " + tst.Hours + " Hours" + strDuration;
            if (tst.TotalDays >= 1)
                strDuration = " " + tst.Days.ToString("0") + " Days" + strDuration;
            LabelTempDuration.Text = strDuration;

            // `Convert.ToByte` parses the measure type text, and only bits 4 and 8 are kept.
            // Example: "13" gives 13 & 12 = 12.
            byte Flag = Convert.ToByte(MD.Measuretype);
            Flag = (byte)(Flag & 12);

            // A flag of 0 means temperature only, 4 means shake only, and 8 or 12 means both, so
            // these two tests decide which summary and raw-data sections appear.
            if ((Flag == 0) || (Flag == 8) || (Flag == 12))
            {
                if (predefinedTempMeasureNumber > -1 && predefinedTempMeasureDELTAt > -1)
                    outputStream.Write("Temmperature values (Predefined: {0} seconds)\r\n", predefinedTempMeasureNumber.ToString() + " each " + predefinedTempMeasureDELTAt);
                else
                    outputStream.Write("Temmperature values\r\n");
                outputStream.Write("Duration: {0}\r\n", strDuration);
                outputStream.Write("{0} Values * {1} Sensors\r\n\r\n", MD.MeasureNumber, SensorAnzahl);

                outputStream.Write("Actual mean-temperature: {0}\r\n", LabelTempMeanvalue.Text);
                outputStream.Write("{0}\r\n", LabelTempVarianz.Text);
                outputStream.Write("Min-temperature: {0}\r\n", LabelTempMinValue.Text);
                outputStream.Write("Max-temperature: {0}\r\n\r\n", LabelTempMaxValue.Text);

                outputStream.Write("Actual mean-humidity: {0}\r\n", LabelHumidityMeanvalue.Text);
                outputStream.Write("Min/Max-humidity: {0}\r\n\r\n", LabelHumidityMinMaxValue.Text);
            }

            if ((Flag == 4) || (Flag == 8) || (Flag == 12))
            {
                // The shake duration is 2^(MFSetting-2) seconds in milliseconds; an `MFSetting` of
                // 3 gives 2000.
                outputStream.Write("Duration: {0:0} milliseconds\r\n", Math.Pow(2, MFSetting - 2) * 1000);
                outputStream.Write("1000 Values * 2 Sensors\r\n\r\n");

                if (predefinedShakeDeltat > -1 && predefinedShakeDiameter > -1)
                {
                    if (dlgOptions.checkBoxShakeUnitRPM.Checked)
                        outputStream.Write("Shake values (Predefined Range: {0})\r\n", trackBarShakeRangeRpmArray[predefinedShakeDeltat] + ", " + trackBarShakeDiameterArray[predefinedShakeDiameter]);
                    else
                        outputStream.Write("Shake values (Predefined Range: {0})\r\n", trackBarShakeRangeHzArray[predefinedShakeDeltat] + ", " + trackBarShakeDiameterArray[predefinedShakeDiameter]);
                }
                else
                    outputStream.Write("Shake values\r\n");
                outputStream.Write("Shake frequency (x/y): {0}\r\n", labelShakeFrequenz.Text);
                outputStream.Write("Shake amplitude (x/y): {0}\r\n", labelShakeAmlitude.Text);
                outputStream.Write("Shake radius: {0}\r\n\r\n", labelShakeRadius.Text);
            }

            outputStream.Write("\r\nCrude data\r\n");

            if ((Flag == 0) || (Flag == 8) || (Flag == 12))
            {
                outputStream.Write("\r\nTemperature / Humidity\r\n");
                i = 1;
                j = 0;
                outputStream.Write("Number; Time; ");
                // The humidity sensor's temperature column is exported only when that option is
                // checked; otherwise the loops stop at `SensorAnzahl_H`.
                if (dlgOptions.checkBoxShowHumidityTempSensor.Checked)
                    upperLimit = SensorAnzahl_HT;
                else
                    upperLimit = SensorAnzahl_H;        // without the humidity sensor's temperature
                for (j = 0; j < upperLimit; j++)
                {
                    outputStream.Write("{0}-Sensor{1}", Sensorname[j], ';');
                }
                outputStream.Write("\r\n");
                i = 1;
                j = 0;
                outputStream.Write("#; hh:mm:ss; ");
                for (j = 0; j < upperLimit; j++)
                {
                    // The unit row takes °F or °C from the options check box, while the value
                    // conversion above follows `TUnit.Value`.
                    if (j == SensorAnzahl)
                        outputStream.Write("%;");
                    else if (dlgOptions.checkBoxTempUnitFahrenheit.Checked)
                        outputStream.Write("°F;");
                    else
                        outputStream.Write("°C;");
                }
                outputStream.Write("\r\n\r\n");
                foreach (MeasureValueArray mva in MVAList)
                {
                    // `i` is incremented by this write, so `i - 2` on the next line is the
                    // zero-based row index. The first row (number 0001) gets offset 0 and shows
                    // the start time.
                    outputStream.Write("{0:0000}{1} ", i++, ';');
                    tst = TimeSpan.FromSeconds(fDelaT * (i - 2));
                    tst2 = dtMeasureStart + tst;
                    outputStream.Write(tst2.ToLongTimeString() + ';' + " ");
                    for (j = 0; j < upperLimit; j++)
                    {
                        outputStream.Write("{0:00.00}{1} ", mva[j], ';');
                    }
                    outputStream.Write("\r\n");
                }
            }

            if ((Flag == 4) || (Flag == 8) || (Flag == 12))
            {
                outputStream.Write("\r\nShake\r\n");
                // The shake section lists each point's X and Y in digits, then the sample count,
                // the sampling rate for `MFSetting`, the A/D data and the per-axis sensitivity in
                // mV/g.
                outputStream.Write("{0}{1}{2}{3}{4}\r\n", "Nr", ';', "X", ';', "Y");
                outputStream.Write("{0}{1}{2}{3}{4}\r\n", "#", ';', "DIGITS", ';', "DIGITS");
                i = 1;
                foreach (PointD point in MD.SVList)
                {
                    outputStream.Write("{0:0000}; ", i++);
                    outputStream.Write("{0:00.00}{1} ", point.X, ';');
                    outputStream.Write("{0:00.00}{1} ", point.Y, ';');
                    outputStream.Write("\r\n");
                }
                outputStream.Write("{0} Items at {1}Hz Sampling rate\r\n", STUETZSTELLEN, MESSFREQUENZ[MFSetting]);
                outputStream.Write("AD-Precision {0} Digit at {1} Volt AD-Reference\r\n", AufloesungAD, URef);
                // Sensitivity is the F factor for the stored resolution, times `g`, times `URef`
                // over `AufloesungAD`, rounded to whole mV/g.
                outputStream.Write("Acceleration sensor resolution (x-axis): {0:F0} mV/g\r\n", AccOffset[MD.ACCResolution].xF * g * URef / AufloesungAD);
                outputStream.Write("Acceleration sensor resolution (y-axis): {0:F0} mV/g\r\n", AccOffset[MD.ACCResolution].yF * g * URef / AufloesungAD);
            }
            // Closing the writer also closes the stream it wraps.
            outputStream.Close();
        }
        //--Druckvorschau
        private void PrintPreviewMenuItem_Click(object sender, EventArgs e)
        {
            // The document is printed only if the preview dialog returns OK.
            printPrevDlg.Document = printDoc;
            // Mono's preview control leaves its own controller on the document and does not replace
            // one of the same kind, so each job sets the plain one: a print after a preview reaches the
            // printer, and a preview after a print gets its pages.
            printDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
            if (printPrevDlg.ShowDialog() == DialogResult.OK)
                printDoc.Print();
        }

        private void PrintFileMenuItem_Click(object sender, EventArgs e)
        {
            // The standard controller is set before each print as well, in the same way as for the
            // preview.
            printDlg.Document = printDoc;
            printDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
            if (printDlg.ShowDialog() == DialogResult.OK)
                printDoc.Print();
        }

        #endregion Dateimenü
        #endregion public Form view area
    }
}
