/*
 * Loads measurement files into the form: the menu handlers and the recent-files list pick a path,
 * OpenFile opens a stream, and ReadFromFile deserializes the values in a fixed order. ReadFromFile
 * fills the shared measurement object MD, the text boxes, the offsets and the predefined settings,
 * then redraws and recalculates. The file's version string picks one of two stream layouts, and
 * inside the older layout it also decides which fields are present. ReadFromFileDD walks the same
 * layout but only returns note text and changes no form state. The version helpers compare dotted
 * version strings part by part, and ImpFileBinder limits which types deserialization may create.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ZedGraph;

namespace IMPServer
{
    public partial class IMPServerForm : Form
    {
        /// <summary>
        /// Resets the form by calling its Load handler directly, with null for both the sender and
        /// the event arguments.
        /// </summary>
        private void newIMPMenuItem_Click(object sender, EventArgs e)
        {
            IMPServerForm_Load(null, null);
        }

        private void OpenFileMenuItem_Click(object sender, EventArgs e)
        {
            // A null name makes OpenFile show the file dialog instead of opening a given path.
            OpenFile(null);
        }

        private void OpenRecentFileX_Click(object sender, EventArgs e)
        {
            // Only menu items are handled; any other sender is ignored. The path is taken as the
            // item text after its first five characters.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                OpenFile(item.Text.Substring(5));
            }
        }

        /// <summary>
        /// Wired to MouseDown on each recent-file item, next to the Click handler that opens the
        /// file. Only a right click removes entries. The confirmation dialog returns OK to clear
        /// the whole list or Yes to drop only the clicked entry; any other result changes nothing.
        /// </summary>
        private void RemoveRecentFileX_Click(object sender, MouseEventArgs e)
        {
          
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
               if (e.Button == MouseButtons.Right)
                {
                    // Tag holds the entry's zero-based index, set when the menu item is built
                    // below.
                    int i=(int)item.Tag;

                    dlgAllYesNo.labelFile.Text = item.Text.Substring(4);
                    DialogResult dr = dlgAllYesNo.ShowDialog(this);
                    if (dr == DialogResult.OK || dr == DialogResult.Yes)
                    {
                        string[] strFilesTemp;
                        if (dr == DialogResult.OK) // alle files enzfernen
                        {
                            // Clearing all entries writes an empty string into every slot, so
                            // every registry value is blanked rather than deleted.
                            strFilesTemp = new string[MaxRecentFileCount];
                            for (i = 0; i < MaxRecentFileCount; i++)
                            {
                                strFilesTemp[i] = "";
                            }
                        }
                        else // nur einen file entferne
                        {
                            // Shifts every later entry up one slot to close the gap and blanks the
                            // last slot. Example with MaxRecentFileCount 4 and Tag 1: i becomes 2,
                            // slot 1 gets slot 2, slot 2 gets slot 3, the loop ends at i = 4, and
                            // slot 3 is set to "".
                            strFilesTemp = LoadRecentFiles();
                            i++;
                            for ( ; i < MaxRecentFileCount; i++)
                            {
                                strFilesTemp[i - 1] = strFilesTemp[i];
                            }
                            strFilesTemp[i - 1] = "";
                        }
                        // Opened writable because every FileN value is rewritten below.
                        Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegString, true);
                        // The dropdown is rebuilt from scratch from the new array, so removed
                        // entries and their handlers go away with the old items.
                        RecentFilesMenuItem.DropDown.Items.Clear();
                        for (i = 0; i < MaxRecentFileCount; i++)
                        {

                            string strKey = "File" + i.ToString();
                            myKey.SetValue(strKey, strFilesTemp[i]);
                            // Empty slots are still written to the registry but get no menu item.
                            if (strFilesTemp[i] != "")
                            {
                                // Puts a separator before entries 3, 6, 9 and so on (zero-based),
                                // which splits the list into groups of three.
                                if (i % 3 == 0 && i != 0)
                                {
                                    ToolStripSeparator ToolStripMenuItemSep0 = new ToolStripSeparator();
                                    RecentFilesMenuItem.DropDown.Items.Add(ToolStripMenuItemSep0);
                                }
                                ToolStripMenuItem ToolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
                                ToolStripMenuItem0.Name = strKey;
                                // The text is the one-based position, three spaces and the path.
                                // Tag keeps the zero-based index for a later removal.
                                ToolStripMenuItem0.Text = (i + 1).ToString() + "   " + strFilesTemp[i];
                                ToolStripMenuItem0.Tag = i;
                                ToolStripMenuItem0.Click += new EventHandler(OpenRecentFileX_Click);
                                ToolStripMenuItem0.MouseDown += new MouseEventHandler(RemoveRecentFileX_Click);
                                RecentFilesMenuItem.DropDown.Items.Add(ToolStripMenuItem0);

                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// With a path, opens it directly and shows an error box if anything throws, including
        /// exceptions that ReadFromFile does not catch itself. With null, shows the open dialog
        /// first. Either way the stream passes to ReadFromFile, which closes it.
        /// </summary>
        private void OpenFile(string Dateiname)
        {
            FileStream myFileStream;
            if (Dateiname != null)
            {
                try
                {
                    myFileStream = new FileStream(Dateiname, FileMode.Open, FileAccess.Read);
                    ReadFromFile(myFileStream, Dateiname);
                    SetupToolTipText(true);
                }
                catch
                {
                    MessageBox.Show("File could not opened: " + Dateiname, "Error");
                    SetupToolTipText(false);
                }
                
            }
            else
            {
                // The key is created when missing, so the writable OpenSubKey after a successful
                // pick finds it.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegString);
                if (rk == null)
                {
                    rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegString);
                }
                // The last folder used is stored under "PathIMP". Without it, the dialog starts in
                // the folder of the running executable.
                if (rk.GetValue("PathIMP") != null)
                {
                    dlgOpenFile.InitialDirectory = (string)rk.GetValue("PathIMP");
                }
                else
                {
                    dlgOpenFile.
                        InitialDirectory = System.IO.Path.
                        GetDirectoryName(System.Reflection.
                        Assembly.GetEntryAssembly().
                        Location);
                }


                dlgOpenFile.Filter = "IMP Files|*.imp"
                    + "|IMP Adjusted Files|*.imp2"
                    + "|SDCard IMP Files|*.imp3"
                    + "|All IMP Files|*.imp;*.imp2;*.imp3"
                    + "|All Files|*.*";
                // FilterIndex is one-based, so 4 selects the fourth filter, "All IMP Files", which
                // matches all three IMP extensions.
                dlgOpenFile.FilterIndex = 4;


                // Process input if the user clicked OK.
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    if ((myFileStream = (FileStream)dlgOpenFile.OpenFile()) != null)
                    {
                        rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegString, true);
                        // Stores the folder part of the chosen file, everything before the last path separator,
                        // for the next dialog.
                        rk.SetValue("PathIMP", dlgOpenFile.FileName.Substring(0, dlgOpenFile.FileName.LastIndexOf(Path.DirectorySeparatorChar)));
                        ReadFromFile(myFileStream, dlgOpenFile.FileName);
                        SetupToolTipText(true);
                    }
                    else
                    {
                        MessageBox.Show("File could not opened", "Formaterror", MessageBoxButtons.OK);
                        SetupToolTipText(false);
                    }
                }
            }
        }

        private void ReadFromFile(FileStream myFileStream, string Dateiname)
        {
            BinaryFormatter b = new BinaryFormatter();
            // The binder rejects any type outside its list. A rejected type raises a
            // SerializationException, which ends up in the first catch below.
            b.Binder = new ImpFileBinder();
            try
            {
                // The first value is a marker that must be exactly 3.1415. Anything else is thrown
                // as InvalidCastException and reported as not a correct file.
                double sync = (double)b.Deserialize(myFileStream);
                if (sync != 3.1415)
                {

                    throw new InvalidCastException("not a correct *.imp-file");
                }
                string VersionsnumberFile = (string)b.Deserialize(myFileStream);
                // A file newer than the program triggers a warning. If the user cancels, the
                // method returns before any form state changes, and finally still closes the
                // stream.
                if (CompareVersionStrings(VersionsnumberFile, VersionStr, 4) > 0)
                {
                    if (WarnMessageFileversionIsGreaterThanProgramversion(VersionStr, VersionsnumberFile))
                    {
                        return;
                    }

                }
                byte tempChecksum=0;

                // Block layout: checksum and notes come first. The point list and the measurement
                // list each arrive as a count followed by a single double[,].
                if (CompareVersionStrings(VersionsnumberFile, "1.3.0.0", 4) >= 0)
                {
                    tempChecksum = (byte)b.Deserialize(myFileStream);
                    // The same notes string goes into two text boxes and MD.Notes2.
                    textBoxNotes1.Text = textBoxNotes2.Text = MD.Notes2 = (string)b.Deserialize(myFileStream);
                    textBoxNotes3.Text = (string)b.Deserialize(myFileStream);

                    textBoxIMPApplicationVersion.Text = MD.IMPApplicationVersion = (string)b.Deserialize(myFileStream);
                    textBoxIMPBootstrapVersion.Text = MD.IMPBootstrapVersion = (string)b.Deserialize(myFileStream);
                    textBoxIMPCalibrationMark.Text = MD.IMPCalibrationMark = (string)b.Deserialize(myFileStream);
                    textBoxIMPSerialNumber.Text = MD.IMPSerialNumber = (string)b.Deserialize(myFileStream);
                    LastTempCalibration = (DateTime)b.Deserialize(myFileStream);
                    LastShakeCalibration = (DateTime)b.Deserialize(myFileStream);

                    AccOffset.Low.xF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.xO = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.yF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.yO = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.zF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.zO = (double)b.Deserialize(myFileStream);
                    AccOffset.High.xF = (double)b.Deserialize(myFileStream);
                    AccOffset.High.xO = (double)b.Deserialize(myFileStream);
                    AccOffset.High.yF = (double)b.Deserialize(myFileStream);
                    AccOffset.High.yO = (double)b.Deserialize(myFileStream);
                    AccOffset.High.zF = (double)b.Deserialize(myFileStream);
                    AccOffset.High.zO = (double)b.Deserialize(myFileStream);

                    textBoxMeasureDate.Text = MD.MeasureDate = (string)b.Deserialize(myFileStream);
                    textBoxTempMeasureDELTAt.Text = MD.MeasureDELTAt = (string)b.Deserialize(myFileStream);
                    textBoxMeasureFree1.Text = MD.MeasureFree1 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureFree2.Text = MD.MeasureFree2 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureNumber.Text = MD.MeasureNumber = (string)b.Deserialize(myFileStream);
                    textBoxMeasureNumber2.Text = MD.MeasureNumber2 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureTargettemperature.Text = MD.MeasureTargettemperature = (string)b.Deserialize(myFileStream);
                    textBoxMeasureTime.Text =MD.MeasureTime= (string)b.Deserialize(myFileStream);
                    textBoxMeasuretype.Text = MD.Measuretype = (string)b.Deserialize(myFileStream);

                    textBoxTesterConfig.Text = MD.TesterConfig = (string)b.Deserialize(myFileStream);
                    MFSetting = (int)b.Deserialize(myFileStream);
                    MD.ACCResolution = (int)b.Deserialize(myFileStream);

                    predefinedShakeDiameter = (int)b.Deserialize(myFileStream);
                    predefinedShakeDeltat = (int)b.Deserialize(myFileStream);
                    predefinedTempMeasureDELTAt = (int)b.Deserialize(myFileStream);
                    predefinedTempMeasureNumber = (int)b.Deserialize(myFileStream);

                    int anz;
                    // Each row holds four columns. Columns 0 and 1 make the point; columns 2 and 3
                    // are read but not kept.
                    anz = (int)b.Deserialize(myFileStream);
                    double[,] tempd = new double[anz, 4];
                    tempd = (double[,])b.Deserialize(myFileStream);
                    MD.SVList.Clear();
                    for (int i = 0; i < anz; i++)
                    {
                        PointD value = new PointD(tempd[i, 0], tempd[i, 1]);
                        MD.SVList.Add(value);
                        double tempTime = tempd[i, 2];
                        double tempDelta = tempd[i, 3];
                    }

                    anz = (int)b.Deserialize(myFileStream);
                    // Each row holds SensorAnzahl_HT sensor values followed by the time in column
                    // SensorAnzahl_HT. Example with 3 sensors: columns 0 to 2 are sensor values
                    // and column 3 is the time.
                    tempd = new double[anz, SensorAnzahl_HT];
                    tempd = ((double[,])(b.Deserialize(myFileStream)));
                    MD.MVAList.Clear(); 
                    for (int j = 0; j < anz; j++)
                    {
                        var vv = new MeasureValueArray();
                        vv.time = tempd[j, SensorAnzahl_HT];
                        for (int i = 0; i < SensorAnzahl_HT; i++)
                        {
                            vv[i] = tempd[j, i];                            
                        }
                        MD.MVAList.Add(vv);
                        
                    }                    
                }
                else
                {
                    // Per-value layout: header strings first, then each measurement as its time
                    // followed by one double per sensor, then the notes and the point list.
                    textBoxIMPApplicationVersion.Text = MD.IMPApplicationVersion = (string)b.Deserialize(myFileStream);
                    textBoxIMPBootstrapVersion.Text = MD.IMPBootstrapVersion = (string)b.Deserialize(myFileStream);
                    textBoxIMPCalibrationMark.Text = MD.IMPCalibrationMark = (string)b.Deserialize(myFileStream);
                    textBoxIMPSerialNumber.Text = MD.IMPSerialNumber = (string)b.Deserialize(myFileStream);

                    textBoxMeasureDate.Text = MD.MeasureDate = (string)b.Deserialize(myFileStream);
                    textBoxTempMeasureDELTAt.Text = MD.MeasureDELTAt = (string)b.Deserialize(myFileStream);
                    textBoxMeasureFree1.Text = MD.MeasureFree1 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureFree2.Text = MD.MeasureFree2 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureNumber.Text = MD.MeasureNumber = (string)b.Deserialize(myFileStream);
                    textBoxMeasureNumber2.Text = MD.MeasureNumber2 = (string)b.Deserialize(myFileStream);
                    textBoxMeasureTargettemperature.Text =MD.MeasureTargettemperature= (string)b.Deserialize(myFileStream);
                    textBoxMeasureTime.Text =MD.MeasureTime= (string)b.Deserialize(myFileStream);
                    textBoxMeasuretype.Text = MD.Measuretype = (string)b.Deserialize(myFileStream);

                    int anz;
                    anz = (int)b.Deserialize(myFileStream);
                    MD.MVAList.Clear();
                    for (int j = 0; j < anz; j++)
                    {
                        var vv = new MeasureValueArray();
                        vv.time = (double)b.Deserialize(myFileStream);
                        for (int i = 0; i < SensorAnzahl_HT; i++)
                        {
                            vv[i] = (double)b.Deserialize(myFileStream);
                        }
                        MD.MVAList.Add(vv);
                    }
                    

                    textBoxNotes1.Text = textBoxNotes2.Text = MD.Notes2 = (string)b.Deserialize(myFileStream);

                    int anz2;
                    anz2 = (int)b.Deserialize(myFileStream);
                    MD.SVList.Clear();

                    for (int i = 0; i < anz2; i++)
                    {
                        // Each point is followed by two more doubles. They must be read to keep
                        // the stream in step, even though they are discarded.
                        PointD value = new PointD((double)b.Deserialize(myFileStream),
                        (double)b.Deserialize(myFileStream));
                        MD.SVList.Add(value);
                        double tempTime = (double)b.Deserialize(myFileStream);
                        double tempDelta = (double)b.Deserialize(myFileStream);
                    }

                    textBoxTesterConfig.Text = MD.TesterConfig = (string)b.Deserialize(myFileStream);
                    AccOffset.Low.xF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.xO = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.yF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.yO = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.zF = (double)b.Deserialize(myFileStream);
                    AccOffset.Low.zO = (double)b.Deserialize(myFileStream);
                    // These six values are read only to move past fields this reader does not use;
                    // their contents are dropped.
                    string dummy = (string)b.Deserialize(myFileStream);
                    dummy = (string)b.Deserialize(myFileStream);
                    double dummyD = (double)b.Deserialize(myFileStream);
                    dummyD = (double)b.Deserialize(myFileStream);
                    int dummyI = (int)b.Deserialize(myFileStream);
                    dummyI = (int)b.Deserialize(myFileStream);

                    if (VersionsnumberFile != "1.0.0.1")
                    {
                        tempChecksum = (byte)b.Deserialize(myFileStream);
                    }

                    if (CompareVersionStrings(VersionsnumberFile, "1.0.8.0", 4) >= 0)
                    {
                        MFSetting = (int)b.Deserialize(myFileStream);
                        MD.ACCResolution = (int)b.Deserialize(myFileStream);
                    }
                    else
                    {
                        MFSetting = 1;
                        MD.ACCResolution = 1;
                    }
                    if (CompareVersionStrings(VersionsnumberFile, "1.1.2.3", 4) >= 0)
                    {
                        AccOffset.High.xF = (double)b.Deserialize(myFileStream);
                        AccOffset.High.xO = (double)b.Deserialize(myFileStream);
                        AccOffset.High.yF = (double)b.Deserialize(myFileStream);
                        AccOffset.High.yO = (double)b.Deserialize(myFileStream);
                        AccOffset.High.zF = (double)b.Deserialize(myFileStream);
                        AccOffset.High.zO = (double)b.Deserialize(myFileStream);
                    }
                    else
                    {
                        AccOffset.High.xF = AufloesungSensor[0] * AufloesungAD / (g * URef * DistanceUnit); //Messbereich
                        AccOffset.High.xO = 560;
                        AccOffset.High.yF = AufloesungSensor[0] * AufloesungAD / (g * URef * DistanceUnit);
                        AccOffset.High.yO = 560;
                        AccOffset.High.zF = AufloesungSensor[0] * AufloesungAD / (g * URef * DistanceUnit);
                        AccOffset.High.zO = 560;
                        AccOffset.Low.xF = AufloesungSensor[1] * AufloesungAD / (g * URef * DistanceUnit);
                        AccOffset.Low.xO = 560;
                        AccOffset.Low.yF = AufloesungSensor[1] * AufloesungAD / (g * URef * DistanceUnit);
                        AccOffset.Low.yO = 560;
                        AccOffset.Low.zF = AufloesungSensor[1] * AufloesungAD / (g * URef * DistanceUnit);
                        AccOffset.Low.zO = 560;
                    }

                    if (CompareVersionStrings(VersionsnumberFile, "1.2.0.1", 4) >= 0)
                    {
                        predefinedShakeDiameter = (int)b.Deserialize(myFileStream);
                        predefinedShakeDeltat = (int)b.Deserialize(myFileStream);
                        predefinedTempMeasureDELTAt = (int)b.Deserialize(myFileStream);
                        predefinedTempMeasureNumber = (int)b.Deserialize(myFileStream);

                        LastTempCalibration = (DateTime)b.Deserialize(myFileStream);
                        LastShakeCalibration = (DateTime)b.Deserialize(myFileStream);

                    }
                    else
                    {
                        predefinedShakeDiameter = -1;
                        predefinedShakeDeltat = -1;
                        predefinedTempMeasureDELTAt = -1;
                        predefinedTempMeasureNumber = -1;

                        LastTempCalibration = new DateTime(1, 1, 1);
                        LastShakeCalibration = new DateTime(1, 1, 1);
                    }

                    // The old layout has no third notes field, so the box is cleared and text from
                    // a previous file does not remain.
                    textBoxNotes3.Text = "";
                }
                #region Checksum Check
                if (VersionsnumberFile != "1.0.0.1")
                {
                    if (CalcChecksum(VersionsnumberFile) != tempChecksum)
                    {
                        if (CompareVersionStrings(VersionsnumberFile, "1.1.3.0", 4) >= 0)
                        {
                            MessageBox.Show("File error", "Data corrupt");
                        }
                    }
                }
                
                #endregion

                this.Text = "Selnovik Measurement Plate - Server: " + Dateiname;
                // Reached only after every value was read, so a file that fails to read is not
                // added to the recent list.
                SaveRecentFiles(Dateiname);

                zg1Reset();
                zg2Reset();
                zg3Reset();
                zg4Reset();
                zg5Reset();
                zg6Reset();
                zg7Reset();

                Byte measureSensorType = 0;
                // Convert.ToByte throws if the measurement type text is not a whole number from 0
                // to 255. ReadFromFile does not catch that; it reaches OpenFile's catch only on
                // the path-based call.
                measureSensorType = Convert.ToByte(MD.Measuretype);


                // Types 0, 8 and 12 get temperature averaging and the protocol. Types 4, 8 and 12
                // get the shake calculation, so 8 and 12 get both.
                DoVoidProtocol();
                // Types 0, 8 and 12 get temperature averaging and the protocol. Types
                // 4, 8 and 12 get the shake calculation, so 8 and 12 get
                // both.
                switch (measureSensorType)
                {
                    case 0:
                    case 8:
                    case 12:
                        // The averaging width comes from the text box. Non-numeric text there
                        // throws a FormatException, which the catches below do not handle.
                        Average(Convert.ToInt32(textBoxNumberOfItemsToAverage.Text));
                        DoProtocol();
                        break;
                }

                switch (measureSensorType)
                {
                    case 4:
                    case 8:
                    case 12:
                        DoCalculateShake(0, 0);
                        break;

                }
                // Set last, so it records a version only when the whole load and the calculations
                // finished.
                CurrentOpenedFileVersion = VersionsnumberFile;

            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {

                // Binder rejections and malformed streams land here. The form may already hold
                // some of the values read before the failure.
                MessageBox.Show("Failed to deserialize. Reason: " + ex.Message);
            }
            catch (System.InvalidCastException ex)
            {
                // Covers a wrong marker value and any value whose stored type does not match the
                // cast expected at that position.
                MessageBox.Show("Failed to deserialize. Reason: " + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return after a cancelled version
                // warning.
                myFileStream.Close();
            }
        }

        /// <summary>
        /// Reads a file only to get its note text, for display without loading. It changes no form
        /// fields: everything read goes into locals or the throwaway MD0. Errors come back as
        /// message strings instead of dialogs. Unlike ReadFromFile, it shows no warning for newer
        /// file versions.
        /// </summary>
        private string ReadFromFileDD(FileStream myFileStream, string Dateiname)
        {
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new ImpFileBinder();
            try
            {
                double sync = (double)b.Deserialize(myFileStream);
                if (sync != 3.1415)
                {
                    throw new InvalidCastException("not a correct *.imp-file");
                }
                string VersionsnumberFile = (string)b.Deserialize(myFileStream);

                // Block-layout files keep both notes right after the checksum, so reading stops
                // after five values. The two notes are joined with "\n\r\n\r" between them.
                if (CompareVersionStrings(VersionsnumberFile, "1.3.0.0", 4) >= 0)
                {
                    byte tempChecksum = (byte)b.Deserialize(myFileStream);
                    string notesText = (string)b.Deserialize(myFileStream);
                    string notes3Text = (string)b.Deserialize(myFileStream);
                    return notesText + "\n\r\n\r" + notes3Text;
                }
                
                // For the per-value layout, every field is read in the same order as
                // ReadFromFile's old branch. The notes sit in the middle, and the rest is still
                // consumed, so a stream that breaks after them still returns an error message.
                string textBoxIMPApplicationVersionText = (string)b.Deserialize(myFileStream);
                string textBoxIMPBootstrapVersionText = (string)b.Deserialize(myFileStream);
                string textBoxIMPCalibrationMarkText = (string)b.Deserialize(myFileStream);
                string textBoxIMPSerialNumberText = (string)b.Deserialize(myFileStream);

                string textBoxMeasureDateText = (string)b.Deserialize(myFileStream);                
                string textBoxTempMeasureDELTAtText = (string)b.Deserialize(myFileStream);
                string textBoxMeasureFree1Text = (string)b.Deserialize(myFileStream);
                string textBoxMeasureFree2Text = (string)b.Deserialize(myFileStream);
                string textBoxMeasureNumberText = (string)b.Deserialize(myFileStream);
                string textBoxMeasureNumber2Text = (string)b.Deserialize(myFileStream);
                string textBoxMeasureTargettemperatureText = (string)b.Deserialize(myFileStream);
                string textBoxMeasureTimeText = (string)b.Deserialize(myFileStream);
                string textBoxMeasuretypeText = (string)b.Deserialize(myFileStream);

                int anz;
                anz = (int)b.Deserialize(myFileStream);

                MeasureData MD0 = new MeasureData();
                for (int j = 0; j < anz; j++)
                {
                    var vv = new MeasureValueArray();
                    vv.time = (double)b.Deserialize(myFileStream);
                    for (int i = 0; i < SensorAnzahl_HT; i++)
                    {
                        vv[i] = (double)b.Deserialize(myFileStream);
                    }
                    MD0.MVAList.Add(vv);
                }


                string textBoxNotes1Text = (string)b.Deserialize(myFileStream);

                int anz2;
                anz2 = (int)b.Deserialize(myFileStream);

                for (int i = 0; i < anz2; i++)
                {
                    PointD value = new PointD((double)b.Deserialize(myFileStream),
                        (double)b.Deserialize(myFileStream));
                    MD0.SVList.Add(value);
                    double tempTime = (double)b.Deserialize(myFileStream);
                    double tempDelta = (double)b.Deserialize(myFileStream);
                }

                string textBoxTesterConfigText = (string)b.Deserialize(myFileStream);
                double AccOffsetLowxF = (double)b.Deserialize(myFileStream);
                double AccOffsetLowxO = (double)b.Deserialize(myFileStream);
                double AccOffsetLowyF = (double)b.Deserialize(myFileStream);
                double AccOffsetLowyO = (double)b.Deserialize(myFileStream);
                double AccOffsetLowzF = (double)b.Deserialize(myFileStream);
                double AccOffsetLowzO = (double)b.Deserialize(myFileStream);
                string dummy = (string)b.Deserialize(myFileStream);
                dummy = (string)b.Deserialize(myFileStream);
                double dummyD = (double)b.Deserialize(myFileStream);
                dummyD = (double)b.Deserialize(myFileStream);
                int dummyI = (int)b.Deserialize(myFileStream);
                dummyI = (int)b.Deserialize(myFileStream);

                // The version gates below mirror those in ReadFromFile and consume the same
                // optional fields.
                if (VersionsnumberFile != "1.0.0.1")
                {
                    byte tempChecksum = (byte)b.Deserialize(myFileStream);
                }

                if (CompareVersionStrings(VersionsnumberFile, "1.0.8.0", 4) >= 0)
                {
                    int MFSettingtemp = (int)b.Deserialize(myFileStream);
                    int ACCResolutionTemp = (int)b.Deserialize(myFileStream);
                }
                if (CompareVersionStrings(VersionsnumberFile, "1.1.2.3", 4) >= 0)
                {
                    //richtungsabhängige Korrektur!
                    double AccOffsetHighxF = (double)b.Deserialize(myFileStream);
                    double AccOffsetHighxO = (double)b.Deserialize(myFileStream);
                    double AccOffsetHighyF = (double)b.Deserialize(myFileStream);
                    double AccOffsetHighyO = (double)b.Deserialize(myFileStream);
                    double AccOffsetHighzF = (double)b.Deserialize(myFileStream);
                    double AccOffsetHighzO = (double)b.Deserialize(myFileStream);
                }

                if (CompareVersionStrings(VersionsnumberFile, "1.2.0.1", 4) >= 0)
                {
                    int predefinedShakeDiametertemp = (int)b.Deserialize(myFileStream);
                    int predefinedShakeDeltattemp = (int)b.Deserialize(myFileStream);
                    int predefinedTempMeasureDELTAttemp = (int)b.Deserialize(myFileStream);
                    int predefinedTempMeasureNumbertemp = (int)b.Deserialize(myFileStream);
                    DateTime LastTempCalibrationTemp= (DateTime)b.Deserialize(myFileStream);
                    DateTime LastShakeCalibrationTemp= (DateTime)b.Deserialize(myFileStream);
                }
                return textBoxNotes1Text;

            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Binder rejections and malformed streams return this text instead of the notes.
                return "Failed to deserialize";
                
            }
            catch (System.InvalidCastException)
            {
                // A wrong marker or a mismatched value type returns this text.
                return "This is not an IMP-file";
            }
            finally
            {
                myFileStream.Close();
            }
        }

        /// <summary>
        /// Resets zoom and rescales the x axis of the first chart to the measurement times. The
        /// list must not be empty, because its first and last elements are read. Both y axes are
        /// set to pick their own range.
        /// </summary>
        private void UpdateZg1Chart(List<MeasureValueArray> MVAList, DateTime Messbegin)
        {
            zg1.GraphPane.ZoomStack.PopAll(zg1.GraphPane);

            Scale scale1, scaleLeft, scaleRight;
            scale1 = zg1.GraphPane.XAxis.Scale;
            scaleLeft = zg1.GraphPane.YAxis.Scale;
            scaleRight = zg1.GraphPane.Y2Axis.Scale;

            scaleLeft.MinAuto = true;
            scaleLeft.MaxAuto = true;
            scaleRight.MinAuto = true;
            scaleRight.MaxAuto = true;
            // Above a factor of 9998, the axis shows clock times: the measurement start plus each
            // record's time taken as seconds. Otherwise it shows elapsed time divided by the
            // factor.
            if (TimeUnitFaktor() > 9998)
            {
                if (zg1.GraphPane.XAxis.Type != AxisType.Date)
                {
                    zg1.GraphPane.XAxis.Type = AxisType.Date;
                }
                zg1.GraphPane.XAxis.Scale.Format = "t";
                scale1.Min = new XDate(Messbegin + TimeSpan.FromSeconds(MVAList[0].time));
                // The 1.02 factor adds a 2% margin past the last sample. In the date case it
                // stretches the offset from the start time, not the span from the first sample.
                scale1.Max = new XDate(Messbegin + TimeSpan.FromSeconds(MVAList[MVAList.Count - 1].time * 1.02));
            }
            else
            {
                if (zg1.GraphPane.XAxis.Type != AxisType.Linear)
                {
                    zg1.GraphPane.XAxis.Type = AxisType.Linear;
                }
                // Example for the linear case: last time 1000 and factor 60 give a maximum of 1000
                // * 1.02 / 60 = 17, shown with no decimals.
                zg1.GraphPane.XAxis.Scale.Format = "f0";
                scale1.Min = 0;
                scale1.Max = MVAList[MVAList.Count - 1].time * 1.02 / TimeUnitFaktor();
            }            
            zg1.GraphPane.XAxis.Title.Text = "Time" + TimeUnitString();

            // AxisChange recalculates the scales from the new settings, and Refresh then repaints
            // the control.
            zg1.AxisChange();
            zg1.Refresh();
        }

        #region Versionsnummernbehandlung
        /// <summary>
        /// Splits a dotted version into exactly PartCounter integers. Missing or non-numeric parts
        /// become 0 from the failing position onward. Examples with 4 parts: "1.3" gives 1,3,0,0
        /// and "1.x.5.0" gives 1,0,0,0. A null string throws from Split, which is outside the try.
        /// </summary>
        private int[] ConvertVersionNumber(string strVersionNumber,int PartCounter)
        {
            int[] number = new int[PartCounter];
            string[] stringParts;
            int i = 0;
            stringParts = strVersionNumber.Split(new Char[]{'.'});
            try
            {
                for (i = 0; i < PartCounter; i++)
                {
                    number[i] = Convert.ToInt32(stringParts[i]);
                }

            }
            catch
            {
                for ( ; i < PartCounter; i++)
                {
                    number[i] = 0;
                }
            }
            return number;
        }
        private int CompareVersionNumbers(int[] number1, int[] number2, int PartCounter)
        {
            int comparison = 0;
            for (int i = 0; i < PartCounter; i++)
            {
                comparison = number1[i] - number2[i];
                if (comparison != 0)
                {
                    return comparison;
                }
            }
            return 0;
        }
        public int CompareVersionStrings(string verStr1, string verStr2, int PartCounter)
        {
            return CompareVersionNumbers(ConvertVersionNumber(verStr1, PartCounter), ConvertVersionNumber(verStr2, PartCounter), PartCounter);
        }
        /// <summary>
        /// Returns true only when the dialog is cancelled, which tells the caller to stop loading.
        /// Any other result lets the load go on.
        /// </summary>
        private bool WarnMessageFileversionIsGreaterThanProgramversion(string VersionStr,string FileVersion)
        {
            dlgWarnVersion.labelProgram.Text = "This version: " + VersionStr;
            dlgWarnVersion.labelFile.Text = "File version: " + FileVersion;
            if (dlgWarnVersion.ShowDialog(this) == DialogResult.Cancel )
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Restricts deserialization to the primitive types that IMP files contain.
        /// </summary>
        private sealed class ImpFileBinder : System.Runtime.Serialization.SerializationBinder
        {
            private static readonly string[] AllowedTypes =
            {
                "System.Double", "System.String", "System.Int32", "System.Byte", "System.DateTime", "System.Double[,]"
            };

            /// <summary>
            /// Type and assembly must both match: the assembly name must begin with "mscorlib" and
            /// the type name must appear in the list. Everything else, including a null assembly
            /// name, throws. Type.GetType then resolves the name, including the two-dimensional
            /// array form "System.Double[,]".
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (assemblyName != null && assemblyName.StartsWith("mscorlib") && Array.IndexOf(AllowedTypes, typeName) >= 0)
                {
                    return Type.GetType(typeName);
                }
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in file: " + typeName);
            }
        }
    }
}
