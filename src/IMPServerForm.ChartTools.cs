/*
 * Chart tools for the measurement form: cropping the stored samples to the visible x-range,
 * copying edge values of the visible range to a dialog, a live cursor readout on the main chart,
 * and layout and small control handlers. Crop and copy share one mapping: the axis Min/Max become
 * a seconds offset from MD's start date and time, then a sample index by dividing by
 * MeasureDELTAt, clamped to curve 0's point count. The readout depends on three mouse handlers
 * sharing IsLeftMouseButtonPressed, TempAreaStartPoint and IsInvalidateNeeded. Resizing zg1 or zg5
 * starts timer1, which places the sensor checkboxes beside the legend entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ZedGraph;

namespace IMPServer
{
    public partial class IMPServerForm : Form
    {
        #region Crop Measure Data
        /// <summary>
        /// To reduce the measure data to the area being displayed on chart
        /// </summary>
        protected void CropMeasureData_Click(Object sender, EventArgs e)
        {
            // Any answer but Yes leaves the data untouched; after Yes the list is changed in place
            // and cannot be restored from memory.
            if (DialogResult.Yes == MessageBox.Show("Do you really want to reduce the original\n\rmeasure data to the displayed area?\n\r\n\rThere is no \"undo\"-feature for this function!\n\r(You have to reread all data from file/IMP\n\rto retore data which will now delete.)", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                double xMin;
                double xMax;
                ZedGraph.XDate tmpXDate1;
                ZedGraph.XDate tmpXDate2;
                DateTime tmpDateTime1;
                DateTime tmpDateTime2;
                DateTime tmpDateTime;

                try
                {
                    // Builds an ISO-like "date T time" string from the stored start. If it does
                    // not parse, the crop stops before any index is computed or any sample is
                    // removed.
                    tmpDateTime = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
                }
                catch (FormatException)
                {
                    MessageBox.Show("Messbegin ist nicht gültig", "Error");
                    return;
                }

                TimeSpan tmpTimeSpan;
                TimeSpan tmpTimeSpan1;
                TimeSpan tmpTimeSpan2;
                int iStart;
                int iEnd;

                // In the XDate case the axis values are chart dates, so each edge becomes a
                // DateTime and its distance from the start gives a whole-second offset. For
                // example, an axis edge 90 s after the start gives 90.
                if (TimeUnitFaktor() > 9998)	// TimeUnitFaktor is 9999 for hour:minute
                {
                    xMin = zg1.GraphPane.XAxis.Scale.Min;
                    xMax = zg1.GraphPane.XAxis.Scale.Max;
                    tmpXDate1 = (ZedGraph.XDate)xMin;
                    tmpXDate2 = (ZedGraph.XDate)xMax;
                    tmpDateTime1 = (DateTime)tmpXDate1;
                    tmpDateTime2 = (DateTime)tmpXDate2;
                    tmpTimeSpan1 = tmpDateTime1 - tmpDateTime;
                    tmpTimeSpan2 = tmpDateTime2 - tmpDateTime;
                    iStart = (int)tmpTimeSpan1.TotalSeconds;	// guess MVAList item to start
                    iEnd = (int)tmpTimeSpan2.TotalSeconds;		// guess MVAList item to end
                }
                else
                {
                    // Other time units keep plain numbers on the axis, and TimeUnitFaktor() scales
                    // them to the same seconds offset as the branch above.
                    iStart = (int)(zg1.GraphPane.XAxis.Scale.Min * TimeUnitFaktor());	// guess MVAList item to start
                    iEnd = (int)(zg1.GraphPane.XAxis.Scale.Max * TimeUnitFaktor());		// guess MVAList item to end
                }

                // Turns the seconds offset into a sample index, rounded up, so the first kept
                // sample lies inside the visible range; e.g. 25 s with DELTAt 10 gives 3, and 20 s
                // gives 2. Copying values from the clipboard uses plain integer division, so both
                // can give different indices for the same view.
                iStart = (int)Math.Ceiling(iStart / Convert.ToDouble(MD.MeasureDELTAt));	// iStart to point within existing MVAList
                // Rounds the end offset to the nearest sample instead of truncating. For example,
                // with DELTAt 10, 34 s gives (34 + 5) / 10 = 3.9, which truncates to 3, and 35 s
                // gives 4.
                iEnd = (int)((iEnd + 0.5 * Convert.ToDouble(MD.MeasureDELTAt)) / Convert.ToDouble(MD.MeasureDELTAt));	// iEnd to point within existing MVAList

                // Clamps both indices to 0 .. Count - 1 of curve 0, so a view panned past either
                // end still selects existing samples.
                if (iStart < 0) iStart = 0;
                if (iStart > zg1.GraphPane.CurveList[0].Points.Count - 1) iStart = zg1.GraphPane.CurveList[0].Points.Count - 1;	// set iStart to point within existing MVAList
                if (iEnd < 0) iEnd = 0;
                if (iEnd > zg1.GraphPane.CurveList[0].Points.Count - 1) iEnd = zg1.GraphPane.CurveList[0].Points.Count - 1;	// set iEnd to point within existing MVAList
                // Keeps at least two samples when the view is narrower than one step. With 100
                // points and both indices at 99, iStart becomes 98. With a single point both stay
                // 0.
                if (iEnd == iStart)	// check iStart and iEnd to be not equal
                {
                    if (iEnd < zg1.GraphPane.CurveList[0].Points.Count - 1)	// if iEnd is not last Item in MVAList add one
                    {
                        iEnd++;
                    }
                    else if (iStart > 0)	// else substract one from iStart if iStart is not first Item in MVAList
                    {
                        iStart--;
                    }

                }

                // The new start time is the old start plus iStart steps of DELTAt seconds. For
                // example, a start of 10:00, iStart 3 and DELTAt 10 give 10:00:30.
                Int64 tmpInt = iStart * Convert.ToInt32(MD.MeasureDELTAt) * TimeSpan.TicksPerSecond;

                tmpTimeSpan = new TimeSpan(tmpInt);

                tmpDateTime += tmpTimeSpan;	// add seconds to time of begin of measurement;

                // The date is stored as yyyy-MM-dd and the time as HH:mm, so seconds of the new
                // start are not kept in MD. 10:00:30 is stored as "10:00".
                MD.MeasureDate = tmpDateTime.Year.ToString("d4") + "-" + tmpDateTime.Month.ToString("d2") + "-" + tmpDateTime.Day.ToString("d2");
                MD.MeasureTime = tmpDateTime.Hour.ToString("d2") + ":" + tmpDateTime.Minute.ToString("d2");

                // Shows the same new start in the form's text boxes, so they stay consistent with
                // MD.
                textBoxMeasureDate.Text = tmpDateTime.Year.ToString("d4") + "-" + tmpDateTime.Month.ToString("d2") + "-" + tmpDateTime.Day.ToString("d2");
                textBoxMeasureTime.Text = tmpDateTime.Hour.ToString("d2") + ":" + tmpDateTime.Minute.ToString("d2");

                // The tail is removed first because removing the head shifts every index, after
                // which iEnd would no longer point at the intended sample. Walking backwards means
                // each RemoveAt leaves the indices still to be visited unchanged.
                for (int i = MD.MVAList.Count - 1; i > iEnd; i--)	// cut off end of MVAList
                {
                    MD.MVAList.RemoveAt(i);
                }
                for (int i = iStart - 1; i >= 0; i--)	// cut off begin of MVAList
                {
                    MD.MVAList.RemoveAt(i);
                }
                // Rebases the time values so the first kept sample is at 0 and each following one
                // is DELTAt later, matching the shifted start time.
                for (int i = 0; i < MD.MVAList.Count; i++)	// adjust time of MVAList before
                {
                    MD.MVAList[i].time = i * Convert.ToDouble(MD.MeasureDELTAt);
                }

                // Runs only after MVAList and the start date and time are updated, so the
                // following calls see the cropped data.
                zg1Reset();
                {
                    // box VoidData if DataType is TemperatureHumidityShake or Temperature or TemperatureAndHumidity
                    Byte tmp = 0;

                    tmp = Convert.ToByte(MD.Measuretype);

                    // Runs for every measure type, before the type-specific steps.
                    DoVoidProtocol();

                    // Measuretype 0, 8 and 12 get averaging and a protocol; 4, 8 and
                    // 12 get shake calculation. Type 8 and 12 get both.
                    if (tmp == 0 || tmp == 8 || tmp == 12)
                    {
                        // The averaging window comes from the text box, which the averaging
                        // trackbar keeps in step.
                        Average(Convert.ToInt32(textBoxNumberOfItemsToAverage.Text));
                        DoProtocol();
                    }
                    // calculate Shake if DataType is TemperatureHumidityShake or Shake
                    if (tmp == 4 || tmp == 8 || tmp == 12)
                    {
                        DoCalculateShake(0, 0);
                    }
                }
            }
            // Both the confirmed and the declined paths end here.
            return;
        }
        #endregion

        #region Show Zoom Area Values
        /// <summary>
        /// To toggle on/off display of zoom area
        /// </summary>
        protected void ShowZoomAreaValues_Click(Object sender, EventArgs e)
        {
            // Only flips the check state. zg1_MouseMoveEvent reads this flag on each move to
            // decide whether to show or hide the readout label.
            if (ShowZoomAreaItem.Checked)
            {
                ShowZoomAreaItem.Checked = false;
            }
            else
            {
                ShowZoomAreaItem.Checked = true;
            }
        }
        #endregion

        #region Copy Values to Clipboard
        /// <summary>
        /// To copy the temperature data to the clipboard
        /// </summary>
        protected void CopyValuesToClipboard_Click(Object sender, EventArgs e)
        {
            double xMin;
            double xMax;
            ZedGraph.XDate tmpXDate1;
            ZedGraph.XDate tmpXDate2;
            DateTime tmpDateTime1;
            DateTime tmpDateTime2;
            DateTime tmpDateTime;

            // An unparsable start date stops the copy before the dialog is filled.
            try
            {
                tmpDateTime = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
            }
            catch (FormatException)
            {
                MessageBox.Show("Messbegin ist nicht gültig", "Error");
                return;
            }

            // Any exception while indexing curves or points, for example an empty chart, is
            // reported as "no data" instead of propagating.
            try
            {
                TimeSpan tmpTimeSpan1;
                TimeSpan tmpTimeSpan2;
                int iStart;
                int iEnd;

                // Uses the same seconds-offset mapping as CropMeasureData_Click.
                if (TimeUnitFaktor() > 9998)	// TimeUnitFaktor is 9999 for hour:minute
                {
                    xMin = zg1.GraphPane.XAxis.Scale.Min;
                    xMax = zg1.GraphPane.XAxis.Scale.Max;
                    tmpXDate1 = (ZedGraph.XDate)xMin;
                    tmpXDate2 = (ZedGraph.XDate)xMax;
                    tmpDateTime1 = (DateTime)tmpXDate1;
                    tmpDateTime2 = (DateTime)tmpXDate2;
                    tmpTimeSpan1 = tmpDateTime1 - tmpDateTime;
                    tmpTimeSpan2 = tmpDateTime2 - tmpDateTime;
                    iStart = (int)tmpTimeSpan1.TotalSeconds;	// guess MVAList item to start
                    iEnd = (int)tmpTimeSpan2.TotalSeconds;		// guess MVAList item to end
                }
                else
                {
                    iStart = (int)(zg1.GraphPane.XAxis.Scale.Min * TimeUnitFaktor());	// guess MVAList item to start
                    iEnd = (int)(zg1.GraphPane.XAxis.Scale.Max * TimeUnitFaktor());		// guess MVAList item to end
                }
                // Integer division truncates toward zero, so an offset of -5 s with DELTAt 10
                // gives 0, and the clamp below then handles larger negative values.
                iStart /= Convert.ToInt32(MD.MeasureDELTAt);	// iStart to point within existing MVAList
                iEnd /= Convert.ToInt32(MD.MeasureDELTAt);		// iEnd to point within existing MVAList

                // Indices are clamped with curve 0's count and then used for every sensor's curve.
                if (iStart < 0) iStart = 0;
                if (iStart > zg1.GraphPane.CurveList[0].Points.Count - 1) iStart = zg1.GraphPane.CurveList[0].Points.Count - 1;	// set iStart to point within existing MVAList
                if (iEnd < 0) iEnd = 0;
                if (iEnd > zg1.GraphPane.CurveList[0].Points.Count - 1) iEnd = zg1.GraphPane.CurveList[0].Points.Count - 1;	// set iEnd to point within existing MVAList

                // Each sensor gets the Y value at the left visible edge (MVAlow) and at the right
                // visible edge (MVAhigh).
                for (int i = 0; i < SensorAnzahl; i++)
                {
                    if (SensorOn1[i].Checked)
                    {
                        dlgCopyValuesToClipboard.MVAlow[i] = zg1.GraphPane.CurveList[i].Points[iStart].Y;
                        dlgCopyValuesToClipboard.MVAhigh[i] = zg1.GraphPane.CurveList[i].Points[iEnd].Y;
                    }
                    else
                    {
                        // A sensor that is switched off reads from tmpCurve1 instead of the chart
                        // curve, so its values are still filled in.
                        dlgCopyValuesToClipboard.MVAlow[i] = tmpCurve1[i][iStart].Y;
                        dlgCopyValuesToClipboard.MVAhigh[i] = tmpCurve1[i][iEnd].Y;
                    }
                }
                // Fills the dialog with a fixed tab-separated header line and button captions, and
                // sets the number format to two decimals. The dialog is shown modally with this
                // form as owner.
                dlgCopyValuesToClipboard.textBox1.Text = "A01\tH01\tE07\tA12\tH12\tE02\tC03\tB07\tG07\tE11";
                dlgCopyValuesToClipboard.buttonCopy1.Text = "Left-hand side";
                dlgCopyValuesToClipboard.buttonCopy2.Text = "Right-hand side";
                dlgCopyValuesToClipboard.FormatString = "F2";
                dlgCopyValuesToClipboard.ShowDialog(this);
            }
            catch
            {
                MessageBox.Show("no data");
            }
        }
        #endregion

        #region Zoom Area

        #region zg1_Mouse.. Events
        /// <summary>
        /// Keeps a floating readout label on zg1 in step with the cursor. Returning false lets
        /// ZedGraph continue its own mouse handling, such as zooming.
        /// </summary>
        bool zg1_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (ShowZoomAreaItem.Checked)
            {
                PointF mousePt = new PointF(e.X, e.Y);
                // pane is null when the cursor is outside every chart rectangle; the else branch
                // below then hides the label.
                GraphPane pane = sender.MasterPane.FindChartRect(mousePt);
                if (pane != null)
                {
                    double _x, _y1, _y2, _y3;
                    // Converts the cursor's pixel position to axis values. The code below uses _x
                    // as the time value, _y2 as temperature and _y3 as humidity.
                    pane.ReverseTransform(mousePt, out _x, out _y1, out _y2, out _y3);

                    // reset text
                    foreach (GraphObj go in pane.GraphObjList)
                    {
                        ZedGraph.TextObj tmpZedGraphTextObj = go as ZedGraph.TextObj;
                        // Only the TextObj tagged "wiederfind" is updated. Other graph objects are
                        // skipped.
                        if (tmpZedGraphTextObj != null && tmpZedGraphTextObj.Tag.ToString() == "wiederfind") //"wiederfind" is name of TextObj
                        {
                            // While the left button is held, the label shows the current point,
                            // the anchor point and their difference. Otherwise the anchor is reset
                            // on every move, so it ends up at the last position seen before the
                            // button went down.
                            if (IsLeftMouseButtonPressed)
                            {
                                double dx = _x - TempAreaStartPoint.X;
                                double dy = _y2 - TempAreaStartPoint.Y;		// temperature
                                double dy1 = _y3 - HumAreaStartPoint.Y;		// humidity
                                DateTime tmpDateTime1 = (ZedGraph.XDate)_x;
                                DateTime tmpDateTime2 = (ZedGraph.XDate)TempAreaStartPoint.X;
                                TimeSpan dt = tmpDateTime1 - tmpDateTime2;
                                // The checkbox at index SensorAnzahl, after the sensor entries,
                                // decides whether humidity columns appear in the readout.
                                if (SensorOn1[SensorAnzahl].Checked)
                                {
                                    // TimeUnit 4 puts dates on the axis, so times are shown as
                                    // hour:minute without zero padding. For example, a span of 1 h
                                    // 5 min shows as 1:5, and any whole days of dt are not shown.
                                    if (dlgOptions.TimeUnit == 4)
                                    {
                                        tmpZedGraphTextObj.Text = "( " + tmpDateTime1.Hour.ToString("f0") + ":" + tmpDateTime1.Minute.ToString("f0") + "  ;  " + _y2.ToString("f2") + "  ;  " + _y3.ToString("f2") + " ) - ( " + tmpDateTime2.Hour.ToString("f0") + ":" + tmpDateTime2.Minute.ToString("f0") + "  ;  " + TempAreaStartPoint.Y.ToString("f2") + "  ;  " + HumAreaStartPoint.Y.ToString("f2") + " ) = ( " + dt.Hours.ToString("f0") + ":" + dt.Minutes.ToString("f0") + "  ;  " + dy.ToString("f2") + "  ;  " + dy1.ToString("f2") + " )";
                                    }
                                    else
                                    {
                                        tmpZedGraphTextObj.Text = "( " + _x.ToString("f0") + "  ;  " + _y2.ToString("f2") + "  ;  " + _y3.ToString("f2") + " ) - ( " + TempAreaStartPoint.X.ToString("f0") + "  ;  " + TempAreaStartPoint.Y.ToString("f2") + "  ;  " + HumAreaStartPoint.Y.ToString("f2") + " ) = ( " + dx.ToString("f0") + "  ;  " + dy.ToString("f2") + "  ;  " + dy1.ToString("f2") + " )";
                                    }
                                }
                                else
                                {
                                    if (dlgOptions.TimeUnit == 4)
                                    {
                                        tmpZedGraphTextObj.Text = "( " + tmpDateTime1.Hour.ToString("f0") + ":" + tmpDateTime1.Minute.ToString("f0") + "  ;  " + _y2.ToString("f2") + " ) - ( " + tmpDateTime2.Hour.ToString("f0") + ":" + tmpDateTime2.Minute.ToString("f0") + "  ;  " + TempAreaStartPoint.Y.ToString("f2") + " ) = ( " + dt.Hours.ToString("f0") + ":" + dt.Minutes.ToString("f0") + "  ;  " + dy.ToString("f2") + " )";
                                    }
                                    else
                                    {
                                        tmpZedGraphTextObj.Text = "( " + _x.ToString("f0") + "  ;  " + _y2.ToString("f2") + " ) - ( " + TempAreaStartPoint.X.ToString("f0") + "  ;  " + TempAreaStartPoint.Y.ToString("f2") + " ) = ( " + dx.ToString("f0") + "  ;  " + dy.ToString("f2") + " )";
                                    }
                                }
                            }
                            else
                            {
                                // Anchor for the next drag: TempAreaStartPoint holds the time and
                                // temperature, and HumAreaStartPoint.Y holds the humidity.
                                TempAreaStartPoint.X = _x;
                                TempAreaStartPoint.Y = _y2;
                                HumAreaStartPoint.X = _y1;
                                HumAreaStartPoint.Y = _y3;
                                DateTime tmpDateTime1 = (ZedGraph.XDate)_x;
                                if (SensorOn1[SensorAnzahl].Checked)
                                {
                                    if (dlgOptions.TimeUnit == 4)
                                    {
                                        tmpZedGraphTextObj.Text = "( " + tmpDateTime1.Hour.ToString("f0") + ":" + tmpDateTime1.Minute.ToString("f0") + " ; " + _y2.ToString("f2") + " ; " + _y3.ToString("f2") + " )";
                                    }
                                    else
                                    {
                                        tmpZedGraphTextObj.Text = "( " + _x.ToString("f0") + " ; " + _y2.ToString("f2") + " ; " + _y3.ToString("f2") + " )";
                                    }
                                }
                                else
                                {
                                    if (dlgOptions.TimeUnit == 4)
                                    {
                                        tmpZedGraphTextObj.Text = "( " + tmpDateTime1.Hour.ToString("f0") + ":" + tmpDateTime1.Minute.ToString("f0") + " ; " + _y2.ToString("f2") + " )";
                                    }
                                    else
                                    {
                                        tmpZedGraphTextObj.Text = "( " + _x.ToString("f0") + " ; " + _y2.ToString("f2") + " )";
                                    }
                                }
                            }
                            double x, y0, y;
                            // Cursor position as chart fractions 0..1. The y value is flipped
                            // because ChartFraction places 0 at the top.
                            x = (_x - pane.XAxis.Scale.Min) / (pane.XAxis.Scale.Max - pane.XAxis.Scale.Min);
                            y0 = (_y2 - pane.YAxis.Scale.Min) / (pane.YAxis.Scale.Max - pane.YAxis.Scale.Min);
                            y = 1 - y0;
                            double left, top;
                            // Offsets the label 3 % horizontally and 5 % vertically toward the
                            // chart centre, and aligns it so it grows toward the centre. With x =
                            // 0.8, left = 0.77 and AlignH is Right, so the text ends left of the
                            // cursor and stays inside the chart.
                            if (x < 0.5) left = x + 0.03; else left = x - 0.03;
                            if (y < 0.5) top = y + 0.05; else top = y - 0.05;
                            tmpZedGraphTextObj.Location = new Location(left, top, CoordType.ChartFraction);
                            if (x < 0.5) tmpZedGraphTextObj.Location.AlignH = ZedGraph.AlignH.Left;
                            else tmpZedGraphTextObj.Location.AlignH = ZedGraph.AlignH.Right;
                            if (y < 0.5) tmpZedGraphTextObj.Location.AlignV = ZedGraph.AlignV.Top;
                            else tmpZedGraphTextObj.Location.AlignV = ZedGraph.AlignV.Bottom;
                            tmpZedGraphTextObj.IsVisible = true;
                            // Only the label's area is invalidated instead of the whole control.
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)tmpZedGraphTextObj.Location.X, (int)tmpZedGraphTextObj.Location.Y, (int)tmpZedGraphTextObj.LayoutArea.Width, (int)tmpZedGraphTextObj.LayoutArea.Height);
                            zg1.Invalidate(rect);
                            // Records that a visible label exists, so the hide branches below
                            // invalidate at most once.
                            IsInvalidateNeeded = true;
                        }
                    }
                }
                else
                {
                    // The cursor left the chart area: hide the label once and clear the flag.
                    if (IsInvalidateNeeded)
                    {
                        foreach (GraphObj go in zg1.GraphPane.GraphObjList)
                        {
                            ZedGraph.TextObj tmpZedGraphTextObj = go as ZedGraph.TextObj;
                            if (tmpZedGraphTextObj != null && tmpZedGraphTextObj.Tag.ToString() == "wiederfind") //"wiederfind" is name of TextObj
                            {
                                tmpZedGraphTextObj.IsVisible = false;
                                System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)tmpZedGraphTextObj.Location.X, (int)tmpZedGraphTextObj.Location.Y, (int)tmpZedGraphTextObj.LayoutArea.Width, (int)tmpZedGraphTextObj.LayoutArea.Height);
                                zg1.Invalidate(rect);
                                IsInvalidateNeeded = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // The readout is switched off: hide a label still showing from earlier moves.
                if (IsInvalidateNeeded)
                {
                    foreach (GraphObj go in zg1.GraphPane.GraphObjList)
                    {
                        ZedGraph.TextObj tmpZedGraphTextObj = go as ZedGraph.TextObj;
                        if (tmpZedGraphTextObj != null && tmpZedGraphTextObj.Tag.ToString() == "wiederfind") //"wiederfind" is name of TextObj
                        {
                            tmpZedGraphTextObj.IsVisible = false;
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)tmpZedGraphTextObj.Location.X, (int)tmpZedGraphTextObj.Location.Y, (int)tmpZedGraphTextObj.LayoutArea.Width, (int)tmpZedGraphTextObj.LayoutArea.Height);
                            zg1.Invalidate(rect);
                            IsInvalidateNeeded = false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only the left button sets the drag flag used by zg1_MouseMoveEvent. Returning false
        /// leaves ZedGraph's default handling in place.
        /// </summary>
        bool zg1_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsLeftMouseButtonPressed = true;
            }
            return false;
        }
        /// <summary>
        /// Clears the drag flag, so the next move resets the anchor to the cursor.
        /// </summary>
        bool zg1_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsLeftMouseButtonPressed = false;
            }
            return false;
        }
        #endregion
        #endregion

        #region Other (no need to track)

        #region CutTo
        /// <summary>
        /// Returns the part of CutString before the first occurrence of CutTo, or the whole string
        /// when it does not occur. For example, ("12.5;x", ";") gives "12.5". An empty CutTo is
        /// found at index 0, so the result is an empty string.
        /// </summary>
        string CutTo(string CutString, string CutTo)
        {
            string RetString = "";
            int iP;

            iP = CutString.IndexOf(CutTo);
            if (iP < 0)
            {
                RetString = CutString;
            }
            else
            {
                RetString = CutString.Substring(0, iP);
            }
            return (RetString);
        }
        #endregion
        #region Average trackBarNumberOfItemsToAverage
        /// <summary>
        /// Saves the trackbar position and the text before a drag, so ValueChanged can restore the
        /// text and MouseUp can tell whether the position changed.
        /// </summary>
        void trackBarNumberOfItemsToAverage_MouseDown(Object sender, MouseEventArgs e)
        {
            lastTrackBarPos = trackBarNumberOfItemsToAverage.Value;
            strNumberOfItemsToAverage = textBoxNumberOfItemsToAverage.Text;
        }
        /// <summary>
        /// Averaging runs once on release and only if the position really changed, not on every
        /// intermediate value.
        /// </summary>
        void trackBarNumberOfItemsToAverage_MouseUp(Object sender, MouseEventArgs e)
        {
            if (lastTrackBarPos != trackBarNumberOfItemsToAverage.Value)
            {
                Average(Convert.ToInt32(textBoxNumberOfItemsToAverage.Text));
            }
        }
        /// <summary>
        /// Maps the trackbar index to its value in trackBarNumberOfItemsToAverageArray. Moving back
        /// to the starting position restores the text that was there before, which may be a value
        /// not in the array.
        /// </summary>
        void trackBarNumberOfItemsToAverage_ValueChanged(Object sender, EventArgs e)
        {
            if (lastTrackBarPos != trackBarNumberOfItemsToAverage.Value)
            {
                textBoxNumberOfItemsToAverage.Text = trackBarNumberOfItemsToAverageArray[trackBarNumberOfItemsToAverage.Value].ToString();
            }
            else
            {
                textBoxNumberOfItemsToAverage.Text = strNumberOfItemsToAverage;
            }
        }
        /// <summary>
        /// Selects the array entry nearest to numberOfItemsToAverage by comparing against the
        /// midpoints between neighbouring entries. For an array 1, 2, 5, 10, a request for 4 stops
        /// at midpoint 7.5 and selects index 2 (value 5), while 20 passes every midpoint and
        /// selects the last index. A one-entry array selects index 0.
        /// </summary>
        void ArrangetrackBarNumberOfItemsToAverage(int numberOfItemsToAverage)
        {
            int i;
            double halfVal = 0;


            for (i = 1; i < trackBarNumberOfItemsToAverageArray.Length; i++)
            {
                halfVal = (trackBarNumberOfItemsToAverageArray[i] - trackBarNumberOfItemsToAverageArray[i - 1]) / 2.0 + trackBarNumberOfItemsToAverageArray[i - 1];
                if (halfVal >= numberOfItemsToAverage)
                {
                    break;
                }
            }
            trackBarNumberOfItemsToAverage.Value = i - 1;
        }
        #endregion

        #region SetTempShake functions
        /// <summary>
        /// The button caption is "Stop" only when neither temperature nor shake measurement is
        /// checked, and "Start" in the other three cases. The visibility of both control groups
        /// then follows its own checkbox.
        /// </summary>
        void checkBoxMeasurement_CheckedChanged(Object sender, EventArgs e)
        {
            if (checkBoxTempMeasurement.Checked)
            {
                if (checkBoxShakeMeasurement.Checked)
                {
                    buttonConfigureIMP.Text = "Start";
                }
                else
                {
                    buttonConfigureIMP.Text = "Start";
                }
            }
            else
            {
                if (checkBoxShakeMeasurement.Checked)
                {
                    buttonConfigureIMP.Text = "Start";
                }
                else
                {
                    buttonConfigureIMP.Text = "Stop";
                }
            }
            SetTempMeasurementVisible(checkBoxTempMeasurement.Checked);
            SetShakeMeasurementVisible(checkBoxShakeMeasurement.Checked);
        }
        /// <summary>
        /// Shows or hides the temperature and humidity setting controls together.
        /// </summary>
        void SetTempMeasurementVisible(bool On_Off)
        {
            // temp/hum controls
            label3.Visible = label27.Visible = textBoxMeasureNumber.Visible = On_Off;
            trackBarTempNumber.Visible = On_Off;
            label4.Visible = label31.Visible = textBoxTempMeasureDELTAt.Visible = On_Off;
            trackBarTempDeltat.Visible = On_Off;
            label2.Visible = textBoxTempTotalTime.Visible = On_Off;
        }
        /// <summary>
        /// Shows or hides the shake setting controls together.
        /// </summary>
        void SetShakeMeasurementVisible(bool On_Off)
        {
            labelSensorResolutionHigh.Visible = textBoxShakeMeasureRange.Visible = On_Off;
            trackBarShakeDeltat.Visible = On_Off;
            labelSensorResolutionLow.Visible = textBoxShakeMeasureDiameter.Visible = On_Off;
            trackBarShakeDiameter.Visible = On_Off;
            label5.Visible = textBoxShakeTotalTime.Visible = On_Off;
        }
        #endregion

        #region tabPage3_SizeChanged arrange zg2-zg4 in tabPage3
        /// <summary>
        /// zg2 is a square as tall as the tab at the left. zg3 and zg4 share the remaining width as
        /// top and bottom halves. For example, at 800×300, zg2 is 300×300, zg3 is 500×150 at
        /// (300,0) and zg4 is 500×150 at (300,150).
        /// </summary>
        private void tabPage3_SizeChanged(object sender, EventArgs e)
        {
            zg2.Location = new Point(0, 0);
            zg2.Size = new Size(tabPage3.ClientRectangle.Height, tabPage3.ClientRectangle.Height);
            zg3.Location = new Point(tabPage3.ClientRectangle.Height, 0);
            zg3.Size = new Size(tabPage3.ClientRectangle.Width - tabPage3.ClientRectangle.Height, tabPage3.ClientRectangle.Height >> 1);
            zg4.Location = new Point(tabPage3.ClientRectangle.Height, (tabPage3.ClientRectangle.Height >> 1));
            zg4.Size = new Size(tabPage3.ClientRectangle.Width - tabPage3.ClientRectangle.Height, tabPage3.ClientRectangle.Height >> 1);
        }
        #endregion

        #region _SizeChanged arrange Sensor Controls
        /// <summary>
        /// Resizing starts timer1 instead of placing the checkboxes directly, so the placement runs
        /// from the timer's ticks.
        /// </summary>
        private void zg1_SizeChanged(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }
        private void zg5_SizeChanged(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }
        /// <summary>
        /// Keeps a tick from running again while a previous tick is still placing controls.
        /// </summary>
        bool timer1busy = false;
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timer1busy) return;
            timer1busy = true;

            // Splits the legend's height into SensorAnzahl_HT slots and puts each checkbox 10 px
            // right of the chart, centred in its slot and raised 11 px. For example, with the
            // legend at top 40, height 200 and 10 sensors, each slot is 20 px, box 0 is at 39 and
            // box 1 at 59.
            System.Drawing.RectangleF TextPosition = zg1.GraphPane.Legend.Rect;
            double diff = TextPosition.Bottom - TextPosition.Top;
            diff = diff / SensorAnzahl_HT;
            int x1;
            int y1;
            System.Drawing.Size s = zg1.Size;
            x1 = s.Width + zg1.Location.X + 10;
            for (y1 = 0; y1 < SensorAnzahl_HT; y1++)
            {
                SensorOn1[y1].Location = new System.Drawing.Point(x1, (int)(TextPosition.Top - 11 + diff / 2 + y1 * diff));
            }

            // Counts ticks over both charts. After six ticks from a count of 0, the timer stops
            // and the count is reset.
            timer1counter++;
            TextPosition = zg5.GraphPane.Legend.Rect;
            diff = TextPosition.Bottom - TextPosition.Top;
            diff = diff / SensorAnzahl_HT;
            x1 = zg5.Size.Width + zg5.Location.X + 10;
            for (y1 = 0; y1 < SensorAnzahl_HT; y1++)
            {
                SensorOn2[y1].Location = new System.Drawing.Point(x1, (int)(TextPosition.Top - 11 + diff / 2 + y1 * diff));
            }

            if (timer1counter > 5)
            {
                timer1.Enabled = false;
                timer1counter = 0;
            }

            timer1busy = false;
        }
        #endregion

        #region radioButtonStartX_Click
        /// <summary>
        /// Keeps the four start radio buttons mutually exclusive by hand. The name's character at
        /// index 16 onward, which follows the 16-character "radioButtonStart", is the number cast
        /// to StartType_. For example, radioButtonStart2 gives 2.
        /// </summary>
        private void radioButtonStartX_Click(object sender, EventArgs e)
        {
            RadioButton rb;

            rb = sender as RadioButton;
            if (rb != null)
            {
                radioButtonStart0.Checked = false;
                radioButtonStart1.Checked = false;
                radioButtonStart2.Checked = false;
                radioButtonStart3.Checked = false;
                rb.Checked = true;
                StartType = (StartType_)Convert.ToInt32(rb.Name.Substring(16));
            }
        }
        #endregion
        #region resize tabPage1
        /// <summary>
        /// Stretches the split container and the two note boxes to the tab size, keeping fixed
        /// margins and fixed-height note boxes at the bottom.
        /// </summary>
        private void tabPage1_Resize(object sender, EventArgs e)
        {
            splitContainer7.Size = new Size(tabPage1.ClientRectangle.Width - 18, tabPage1.ClientRectangle.Height - 154);
            textBoxNotes2.Location = new Point(100, tabPage1.ClientRectangle.Height - 119);
            textBoxNotes2.Size = new Size(tabPage1.ClientRectangle.Width - 472, 20);
            textBoxNotes3.Location = new Point(100, tabPage1.ClientRectangle.Height - 99);
            textBoxNotes3.Size = new Size(tabPage1.ClientRectangle.Width - 472, 80);
        }
        #endregion
        #region Set IRDA-Mode to ???
        /// <summary>
        /// The menu item's Tag selects the mode: "1" and "2" are used as given, and any other tag
        /// is treated as "0". After confirmation, "I2G" plus the mode is sent, and only a reply
        /// equal to Com.MessageReceiveOK counts as success.
        /// </summary>
        private void setIMPIRDAModeXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsi;
            tsi = sender as ToolStripMenuItem;
            if (tsi != null)
            {
                string modeString = tsi.Tag.ToString();
                string messageString;
                switch (modeString)
                {
                    case "1":
                        messageString = "Set IRDA-Mode to \"Gateway (IMP is Infrared Interface)\"";
                        break;
                    case "2":
                        messageString = "Set IRDA-Mode to \"IRDA & USB\"";
                        break;
                    default:
                        messageString = "Set IRDA-Mode to \"No IRDA, USB only\"";
                        modeString = "0";
                        break;
                }
                if (DialogResult.Yes == MessageBox.Show(messageString, "IRDA-Mode", MessageBoxButtons.YesNo))
                {
                    if (Com.SendMessage("I2G" + modeString) == Com.MessageReceiveOK)
                    {
                        MessageBox.Show("Settings done", "IRDA-Mode");
                    }
                    else
                    {
                        MessageBox.Show("Error", "IRDA-Mode");
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
