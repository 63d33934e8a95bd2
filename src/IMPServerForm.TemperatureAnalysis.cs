/*
 * Turns recorded multi-channel measure rows into derived series and draws them on ZedGraph charts.
 * The derived series are backward difference quotients, a running rectangle-rule integral, and
 * each sensor's deviation from the per-row sensor mean. TemperatureAnalysis builds the series
 * chosen by CalculationSelection, stores it in a form field such as GradientMVAList or
 * DeviationMVAList, and swaps it into the caller's list reference. ShowTemperatureAnalysis builds
 * a series from MD.MVAList, resets zg1, smooths each point with a trailing moving average and adds
 * it to the curves, redrawing at intervals. RaldaZa smooths, differentiates and compares a run of
 * at least 1500 rows, plots the results on zg6 and zg7, and rates rise rates, accuracy and
 * uniformity as Pass or Fail. The context menu builders trim and extend the charts' right-click
 * menus.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;

using ZedGraph;

namespace IMPServer
{
    public partial class IMPServerForm : System.Windows.Forms.Form
	{
		#region TemperatureAnalysis 
        /// <summary>
        /// to change between differential values of measurements and true measure date for further calculation
        /// </summary>
        private void TemperatureAnalysis(ref List<MeasureValueArray> MVAList)
        {
            int i, j;
            // Each analysis case builds a fresh list of new MeasureValueArray objects, so the rows
            // of the caller's list are read but never changed; only the ref parameter is
            // redirected. The default case leaves the data alone and only restores the plain
            // temperature and humidity titles.
            switch (CalculationSelection)
            {
                #region Gradient
                // The first derivative is taken as a backward difference quotient between
                // neighbouring rows.
                case Analysis.Gradient_1:

                    GradientMVAList = new List<MeasureValueArray>();
                    // The method expects at least one row, because indexing [0] on an empty list
                    // throws ArgumentOutOfRangeException. With exactly one row the result is a
                    // single new array stamped with that row's time.
                    if (MVAList.Count < 2)      // workaround if now enough data are present
                    {
                        GradientMVAList.Add(new MeasureValueArray());
                        GradientMVAList[0].time = MVAList[0].time;
                    }
                    else
                    {
                        // The same divisor, the time stamp of the second row, is used for every
                        // pair. It equals the sampling step when the series starts at time 0 with
                        // even spacing. Example: times 0, 2, 4 give dt = 2, and a sensor going
                        // from 20.0 to 20.6 yields 0.3 per second.
                        double dt = MVAList[1].time;
                        for (j = 1; j < MVAList.Count; j++)
                        {
                            MeasureValueArray mav = new MeasureValueArray();
                            // Every slot written here gets (row j − row j−1) / dt for that slot.
                            // Slots that are not assigned keep whatever a new MeasureValueArray
                            // holds.
                            mav[0] = (MVAList[j][0] - MVAList[j-1][0]) / dt;
                            mav[1] = (MVAList[j][1] - MVAList[j - 1][1]) / dt;
                            mav[2] = (MVAList[j][2] - MVAList[j - 1][2]) / dt;
                            mav[3] = (MVAList[j][3] - MVAList[j - 1][3]) / dt;
                            mav[4] = (MVAList[j][4] - MVAList[j - 1][4]) / dt;
                            mav[5] = (MVAList[j][5] - MVAList[j - 1][5]) / dt;
                            mav[6] = (MVAList[j][6] - MVAList[j - 1][6]) / dt;
                            mav[7] = (MVAList[j][7] - MVAList[j - 1][7]) / dt;
                            mav[8] = (MVAList[j][8] - MVAList[j - 1][8]) / dt;
                            mav[9] = (MVAList[j][9] - MVAList[j - 1][9]) / dt;
                            mav[IMPServerForm.SensorAnzahl] = (MVAList[j][IMPServerForm.SensorAnzahl] - MVAList[j - 1][IMPServerForm.SensorAnzahl]) / dt;
                            mav[11] = (MVAList[j][11] - MVAList[j - 1][11]) / dt;

                            // The quotient is stamped with the later row's time.
                            mav.time = MVAList[j].time;
                            GradientMVAList.Add(mav);

                            // A difference series is one row shorter than its input. At j == 1 a
                            // copy of the first quotient is appended, and the original object,
                            // still at index 0, is retimed to the first input time. Result for
                            // times 0, 2, 4: row 0 (t=0) and row 1 (t=2) both hold the first
                            // quotient, and row 2 (t=4) holds the second. The output therefore has
                            // as many rows as the input.
                            if (j == 1)
                            {
                                GradientMVAList.Add(new MeasureValueArray(mav));
                                GradientMVAList[0].time = MVAList[0].time;
                            }
                        }
                    }

                    // The axis titles follow the analysis. The curve at index SensorAnzahl is
                    // labelled "Hum", and the Deviation case relabels it "Aver.".
                    this.zg1.GraphPane.YAxis.Title.Text = "First derivation of temperature in " + TUnit.Str + "/s";
                    this.zg1.GraphPane.Y2Axis.Title.Text = "First derivation of humidity in %/s";
                    this.zg1.GraphPane.Title.Text = "First derivation of Temperature / Humidity             ";
                    this.zg1.GraphPane.CurveList[IMPServerForm.SensorAnzahl].Label.Text = "Hum";

                    // The result reaches the caller by reference and also stays in
                    // GradientMVAList.
                    MVAList = this.GradientMVAList;
                    break;
                #endregion
                #region Gradient2
                // The first pass repeats the Gradient_1 computation. The second pass then
                // differences the gradient series again.
                case Analysis.Gradient_2:

                    GradientMVAList = new List<MeasureValueArray>();
                    if (MVAList.Count < 2)      // workaround if now enough data are present
                    {
                        GradientMVAList.Add(new MeasureValueArray());
                        GradientMVAList[0].time = MVAList[0].time;
                    }
                    else
                    {
                        double dt = MVAList[1].time;
                        for (j = 1; j < MVAList.Count; j++)
                        {
                            MeasureValueArray mav = new MeasureValueArray();
                            mav[0] = (MVAList[j][0] - MVAList[j - 1][0]) / dt;
                            mav[1] = (MVAList[j][1] - MVAList[j - 1][1]) / dt;
                            mav[2] = (MVAList[j][2] - MVAList[j - 1][2]) / dt;
                            mav[3] = (MVAList[j][3] - MVAList[j - 1][3]) / dt;
                            mav[4] = (MVAList[j][4] - MVAList[j - 1][4]) / dt;
                            mav[5] = (MVAList[j][5] - MVAList[j - 1][5]) / dt;
                            mav[6] = (MVAList[j][6] - MVAList[j - 1][6]) / dt;
                            mav[7] = (MVAList[j][7] - MVAList[j - 1][7]) / dt;
                            mav[8] = (MVAList[j][8] - MVAList[j - 1][8]) / dt;
                            mav[9] = (MVAList[j][9] - MVAList[j - 1][9]) / dt;
                            mav[IMPServerForm.SensorAnzahl] = (MVAList[j][IMPServerForm.SensorAnzahl] - MVAList[j - 1][IMPServerForm.SensorAnzahl]) / dt;
                            mav[11] = (MVAList[j][11] - MVAList[j - 1][11]) / dt;

                            mav.time = MVAList[j].time;
                            GradientMVAList.Add(mav);

                            if (j == 1)
                            {   // workaround because one point is lost
                                GradientMVAList.Add(new MeasureValueArray(mav));
                                GradientMVAList[0].time = MVAList[0].time;
                            }
                        }
                    }

                    #region once more to get second derivation
                    // The second pass differences GradientMVAList itself.
                    Gradient2MVAList = new List<MeasureValueArray>();
                    // GradientMVAList always holds at least one entry at this point, and exactly
                    // one in this branch, so both zero entries take its time.
                    if (GradientMVAList.Count < 2)      // workaround if now enough data are present
                    {
                        Gradient2MVAList.Add(new MeasureValueArray());
                        Gradient2MVAList[0].time = GradientMVAList[0].time;

                        Gradient2MVAList.Add(new MeasureValueArray());
                        Gradient2MVAList[1].time = GradientMVAList[0].time;
                    }
                    else
                    {
                        // Thanks to the row duplication above, GradientMVAList[1].time equals the
                        // input's second time stamp, so both passes divide by the same dt.
                        double dt = GradientMVAList[1].time;
                        // The loop starts at j = 2 because rows 0 and 1 of the gradient series
                        // hold identical values, and their difference would always be zero.
                        for (j = 2; j < GradientMVAList.Count; j++)
                        {
                            MeasureValueArray mav = new MeasureValueArray();
                            mav[0] = (GradientMVAList[j][0] - GradientMVAList[j - 1][0]) / dt;
                            mav[1] = (GradientMVAList[j][1] - GradientMVAList[j - 1][1]) / dt;
                            mav[2] = (GradientMVAList[j][2] - GradientMVAList[j - 1][2]) / dt;
                            mav[3] = (GradientMVAList[j][3] - GradientMVAList[j - 1][3]) / dt;
                            mav[4] = (GradientMVAList[j][4] - GradientMVAList[j - 1][4]) / dt;
                            mav[5] = (GradientMVAList[j][5] - GradientMVAList[j - 1][5]) / dt;
                            mav[6] = (GradientMVAList[j][6] - GradientMVAList[j - 1][6]) / dt;
                            mav[7] = (GradientMVAList[j][7] - GradientMVAList[j - 1][7]) / dt;
                            mav[8] = (GradientMVAList[j][8] - GradientMVAList[j - 1][8]) / dt;
                            mav[9] = (GradientMVAList[j][9] - GradientMVAList[j - 1][9]) / dt;
                            mav[IMPServerForm.SensorAnzahl] = (GradientMVAList[j][IMPServerForm.SensorAnzahl] - GradientMVAList[j - 1][IMPServerForm.SensorAnzahl]) / dt;
                            mav[11] = (GradientMVAList[j][11] - GradientMVAList[j - 1][11]) / dt;

                            mav.time = GradientMVAList[j].time;
                            Gradient2MVAList.Add(mav);

                            // At j == 2 two copies are appended. Rows 0 and 1 are then retimed to
                            // the first two gradient times, while the second copy keeps the time
                            // of gradient row 2. Example with 4 gradient rows: after j == 2 the
                            // list is [m2@t0, m2@t1, m2@t2], and j == 3 adds m3@t3. The output
                            // thus matches the input length.
                            if (j == 2)
                            {   // workaround because one point is lost
                                Gradient2MVAList.Add(new MeasureValueArray(mav));
                                Gradient2MVAList.Add(new MeasureValueArray(mav));
                                Gradient2MVAList[0].time = GradientMVAList[0].time;
                                Gradient2MVAList[1].time = GradientMVAList[1].time;
                            }
                        }
                    }
                    #endregion

                    // The units are per second squared, with TUnit.Str as the temperature unit.
                    this.zg1.GraphPane.YAxis.Title.Text = "Second derivation of temperature in " + TUnit.Str + "/(s*s)";
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Second derivation of humidity in %/(s*s)";
                    this.zg1.GraphPane.Title.Text = "Second derivation of Temperature / Humidity             ";
                    this.zg1.GraphPane.CurveList[IMPServerForm.SensorAnzahl].Label.Text = "Hum";

                    // The second-derivative list replaces the caller's data, and the
                    // first-derivative list stays available in GradientMVAList.
                    MVAList = this.Gradient2MVAList;
                    break;
                #endregion
                #region Integral
                case Analysis.Integral:

                    this.IntegralMVAList = new List<MeasureValueArray>();
                    // A single sample spans no time, so its integral is zero.
                    double timefactor = MVAList.Count < 2 ? 0 : MVAList[1].time;
                    // The first row starts the running total and is scaled by timefactor, the
                    // second row's time stamp. Only slots below SensorAnzahl_HT are scaled or
                    // accumulated.
                    this.IntegralMVAList.Add(new MeasureValueArray(MVAList[0]));
                    for (j = 0; j < IMPServerForm.SensorAnzahl_HT; j++)
                    {
                        IntegralMVAList[0][j] = IntegralMVAList[0][j] * timefactor;
                    }
                    IntegralMVAList[0].time = MVAList[0].time;

                    // Each row adds value × timefactor to the previous total. Example with
                    // timefactor 2 and values 10, 11, 12: totals 20, 42, 66.
                    for (j = 1; j < MVAList.Count; j++)
                    {
                        MeasureValueArray mav = new MeasureValueArray();
                        for (int i2 = 0; i2 < IMPServerForm.SensorAnzahl_HT; i2++)
                        {
                            mav[i2] = ((MVAList[j][i2] * timefactor) + IntegralMVAList[j - 1][i2]);
                        }

                        mav.time = MVAList[j].time;
                        // A copy of mav is stored, so later rows read the previous total from that
                        // copy.
                        this.IntegralMVAList.Add(new MeasureValueArray(mav));
                    }

                    this.zg1.GraphPane.YAxis.Title.Text = "Integration of temperature in " + TUnit.Str + "*s";
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Integration of humidity in %*s";
                    this.zg1.GraphPane.Title.Text = "Integral of temperature / Humidity             ";
                    this.zg1.GraphPane.CurveList[IMPServerForm.SensorAnzahl].Label.Text = "Hum";
                    MVAList = this.IntegralMVAList;
                    break;
                #endregion
                #region Deviation
                // Each row is re-expressed relative to the mean of the first SensorAnzahl slots.
                case Analysis.Deviation:

                    DeviationMVAList = new List<MeasureValueArray>();
                    for (j = 0; j < MVAList.Count; j++)
                    {
                        MeasureValueArray mav = new MeasureValueArray();
                        double T_Average = 0;

                        // The mean covers only slots 0 to SensorAnzahl−1.
                        for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                        {
                            T_Average += MVAList[j][i];
                        }
                        T_Average /= IMPServerForm.SensorAnzahl;
                        // Each slot becomes its distance from the mean, while slot SensorAnzahl is
                        // overwritten with the mean itself so the Y2 curve shows it. Example for
                        // three readings 20, 21 and 22: mean 21, deviations −1, 0, +1.
                        mav[0] = MVAList[j][0] - T_Average;
                        mav[1] = MVAList[j][1] - T_Average;
                        mav[2] = MVAList[j][2] - T_Average;
                        mav[3] = MVAList[j][3] - T_Average;
                        mav[4] = MVAList[j][4] - T_Average;
                        mav[5] = MVAList[j][5] - T_Average;
                        mav[6] = MVAList[j][6] - T_Average;
                        mav[7] = MVAList[j][7] - T_Average;
                        mav[8] = MVAList[j][8] - T_Average;
                        mav[9] = MVAList[j][9] - T_Average;
                        mav[IMPServerForm.SensorAnzahl] = T_Average;
                        mav[11] = MVAList[j][11] - T_Average;

                        mav.time = MVAList[j].time;
                        DeviationMVAList.Add(mav);
                    }

                    // The "Aver." label matches the mean now stored in slot SensorAnzahl.
                    this.zg1.GraphPane.YAxis.Title.Text = "Temperature - Temperature average in " + TUnit.Str;
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Temperature average in " + TUnit.Str;
                    this.zg1.GraphPane.Title.Text = "Temperature homogeneity / Temperatur average              ";
                    this.zg1.GraphPane.CurveList[IMPServerForm.SensorAnzahl].Label.Text = "Aver.";
                    MVAList = this.DeviationMVAList;
                    break;
                #endregion
                #region std
                // Without a selected analysis the data is passed through unchanged.
                default:

                    this.zg1.GraphPane.YAxis.Title.Text = "Temperature in " + TUnit.Str;
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Humidity in %";
                    this.zg1.GraphPane.Title.Text = "Temperature / Humidity              ";
                    this.zg1.GraphPane.CurveList[IMPServerForm.SensorAnzahl].Label.Text = "Hum";
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Builds the series for the given state from MD.MVAList, then redraws zg1 point by point
        /// with a trailing moving average. Unlike TemperatureAnalysis, this version does not divide
        /// the gradient by time. The gradient and deviation cases here use fixed K titles.
        /// </summary>
        private void ShowTemperatureAnalysis(Analysis state)
        {
            int i, j;
            List<MeasureValueArray> MVAList = new List<MeasureValueArray>();
            switch (state)
            {
                #region Gradient
                case Analysis.Gradient_1:

                    GradientMVAList = new List<MeasureValueArray>();
                    // Row 0 is a new, empty array, and every later row is the plain difference to
                    // the previous row. The result therefore has as many rows as MD.MVAList.
                    GradientMVAList.Add(new MeasureValueArray());

                    for (j = 1; j < MD.MVAList.Count; j++)
                    {
                        MeasureValueArray mav = new MeasureValueArray();
                        mav[0] = (MD.MVAList[j][0] - MD.MVAList[j - 1][0]);
                        mav[1] = (MD.MVAList[j][1] - MD.MVAList[j - 1][1]);
                        mav[2] = (MD.MVAList[j][2] - MD.MVAList[j - 1][2]);
                        mav[3] = (MD.MVAList[j][3] - MD.MVAList[j - 1][3]);
                        mav[4] = (MD.MVAList[j][4] - MD.MVAList[j - 1][4]);
                        mav[5] = (MD.MVAList[j][5] - MD.MVAList[j - 1][5]);
                        mav[6] = (MD.MVAList[j][6] - MD.MVAList[j - 1][6]);
                        mav[7] = (MD.MVAList[j][7] - MD.MVAList[j - 1][7]);
                        mav[8] = (MD.MVAList[j][8] - MD.MVAList[j - 1][8]);
                        mav[9] = (MD.MVAList[j][9] - MD.MVAList[j - 1][9]);
                        mav[IMPServerForm.SensorAnzahl] = (MD.MVAList[j][IMPServerForm.SensorAnzahl] - MD.MVAList[j - 1][IMPServerForm.SensorAnzahl]);
                        mav[11] = (MD.MVAList[j][11] - MD.MVAList[j - 1][11]);

                        mav.time = MD.MVAList[j].time;
                        GradientMVAList.Add(mav);
                    }
                    // The axis titles are fixed to K/s here instead of using TUnit.Str.
                    this.zg1.GraphPane.YAxis.Title.Text = "Temperature gradient in K/s";
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Humidity in %";
                    this.zg1.GraphPane.Title.Text = "Temperature gradient / Humidity gradient (dT/dt)             ";
                    MVAList = this.GradientMVAList;
                    break;
                #endregion
                #region Deviation
                case Analysis.Deviation:

                    this.DeviationMVAList = new List<MeasureValueArray>();

                    // The loop starts at j = 1, so the first measured row is skipped and the
                    // deviation series is one row shorter than MD.MVAList.
                    for (j = 1; j < MD.MVAList.Count; j++)
                    {
                        MeasureValueArray mav = new MeasureValueArray();
                        double T_Average = 0;
                        for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                        {
                            T_Average += MD.MVAList[j][i];
                        }
                        T_Average /= IMPServerForm.SensorAnzahl;
                        mav[0] = MD.MVAList[j][0] - T_Average;
                        mav[1] = MD.MVAList[j][1] - T_Average;
                        mav[2] = MD.MVAList[j][2] - T_Average;
                        mav[3] = MD.MVAList[j][3] - T_Average;
                        mav[4] = MD.MVAList[j][4] - T_Average;
                        mav[5] = MD.MVAList[j][5] - T_Average;
                        mav[6] = MD.MVAList[j][6] - T_Average;
                        mav[7] = MD.MVAList[j][7] - T_Average;
                        mav[8] = MD.MVAList[j][8] - T_Average;
                        mav[9] = MD.MVAList[j][9] - T_Average;
                        // Slot SensorAnzahl carries the row mean instead of a deviation.
                        mav[IMPServerForm.SensorAnzahl] = T_Average;
                        mav[11] = MD.MVAList[j][11] - T_Average;
                        mav.time = MD.MVAList[j].time;
                        DeviationMVAList.Add(mav);
                    }

                    this.zg1.GraphPane.YAxis.Title.Text = "Temperature - Temperature average in K";
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Temperature average in K";
                    this.zg1.GraphPane.Title.Text = "Temperature deviation / Temperatur average              ";

                    MVAList = this.DeviationMVAList;
                    break;
                #endregion
                #region std
                default:

                    this.zg1.GraphPane.YAxis.Title.Text = "Temperature in " + TUnit.Str;
                    this.zg1.GraphPane.Y2Axis.Title.Text = "Humidity in %";
                    this.zg1.GraphPane.Title.Text = "Temperature / Humidity              ";
                    // The default case plots MD.MVAList directly, with no copy.
                    MVAList = this.MD.MVAList;
                    break;
                #endregion
            }

            // The chart is cleared before any early return, so an empty series leaves an empty
            // chart.
            zg1Reset();

            int Anzahl;
            Anzahl = MVAList.Count;
            if (Anzahl == 0) { return; }


            // The option value is the window length, and after the decrement `average` is the
            // number of earlier rows added to each point. Example: option 5 makes each point the
            // mean of its own row and up to 4 earlier rows. For j = 2 only 2 earlier rows exist,
            // so the point is the mean of 3 rows.
            int average = (int)this.dlgOptions.NumericUpDownAverage.Value;
            average--;

            DateTime meastime;
            try
            {
                // The start time joins MD.MeasureDate and MD.MeasureTime with "T". If
                // Convert.ToDateTime cannot parse the result, the current time is used as the axis
                // origin.
                meastime = Convert.ToDateTime(MD.MeasureDate + "T" + MD.MeasureTime);
            }
            catch (FormatException)
            {
                meastime = DateTime.Now;
            }

            for (j = 0; j < Anzahl; j++)
            {
                for (i = 0; i < IMPServerForm.SensorAnzahl_HT; i++)
                {
                    double x, y;
                    // A TimeUnitFaktor above 9998 selects a date axis. In that case x is an XDate
                    // of the start time plus the row's seconds, otherwise it is elapsed time
                    // divided by the factor.
                    if (this.TimeUnitFaktor() > 9998)
                    {
                        x = new XDate(meastime + TimeSpan.FromSeconds(MVAList[j].time));
                    }
                    else
                    {
                        x = MVAList[j].time / TimeUnitFaktor();
                    }

                    y = MVAList[j][i];

                    int k;
                    // k is capped at `average`, so the first rows average over all rows available
                    // so far, and later rows use a full window.
                    if (j < average)
                    {
                        k = j;
                    }
                    else
                    {
                        k = average;
                    }
                    int n;
                    for (n = 0; n < k; n++)
                    {
                        y += MVAList[j - 1 - n][i];
                    }
                    y /= k + 1;

                    // Points of unchecked sensors go into tmpCurve1 instead of myCurve1.
                    if (this.SensorOn1[i].Checked)
                    {
                        this.myCurve1[i].AddPoint(x, y);
                    }
                    else
                    {
                        tmpCurve1[i].Add(x, y);
                    }
                }
                // The chart is redrawn every 100 rows below STUETZSTELLEN and every STUETZSTELLEN
                // rows after that. With a value of 500, redraws happen at rows 0, 100, 200, 300,
                // 400, 500, 1000 and so on. The final call after the loop draws the remaining
                // rows.
                if ((j < STUETZSTELLEN && (j % 100) == 0)
                     || (j >= STUETZSTELLEN && (j % STUETZSTELLEN) == 0))
                {
                    UpdateZg1Chart(MVAList, meastime);
                }
            }
            UpdateZg1Chart(MVAList, meastime);
        }
        #endregion



        private void buttonRaldaZaStartEva_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs a fixed heating evaluation on MD.MVAList. It converts the values to Fahrenheit if
        /// needed, smooths them over Teil rows, and builds the first derivative and the deviation
        /// series. The results are plotted on zg6 and zg7, and rise rate, average rise rate,
        /// accuracy and uniformity are each rated Pass or Fail.
        /// </summary>
        private void RaldaZa()
        {
            int n1 = this.MD.MVAList.Count;
            // The 1500-row minimum also keeps the fixed indexes below in range: row 30 of the
            // gradient series and the last 301 rows.
            if (n1 < 1500)
            {
                MessageBox.Show("A minimum of 1500 measure value are needed for this specific evaluation");
                return;
            }
            zg6Reset();
            zg7Reset();
            int i, j;

            #region Convert to F
            List<MeasureValueArray> MVAList1 = new List<MeasureValueArray>();
            // In Fahrenheit mode every slot below SensorAnzahl_HT except slot SensorAnzahl is
            // converted with F = C × 9/5 + 32, so 20 becomes 68. Slot SensorAnzahl is copied
            // unchanged.
            if (this.TUnit.Value == TUnit.Fahrenheit)
            {
                for (j = 0; j < n1; j++)
                {
                    MeasureValueArray mav = new MeasureValueArray();
                    for (i = 0; i < IMPServerForm.SensorAnzahl_HT; i++)
                    {
                        if (i != IMPServerForm.SensorAnzahl)
                        {
                            mav[i] = this.MD.MVAList[j][i] * 9.0 / 5.0 + 32.0;
                        }
                        else
                        {
                            mav[i] = this.MD.MVAList[j][i];
                        }
                    }
                    mav.time = this.MD.MVAList[j].time;
                    MVAList1.Add(mav);
                }
            }
            else
            {
                // AddRange over ToArray copies only references, so these rows are the same objects
                // as in MD.MVAList. The smoothing step below only reads them and then replaces
                // MVAList1 with new rows.
                MVAList1.AddRange(MD.MVAList.ToArray());
            }
            #endregion


            #region Dauermittelwert
            List<MeasureValueArray> MVAList2 = new List<MeasureValueArray>();
            // The window spans Teil rows. Rows earlier than Teil − 1 average over all rows
            // available so far, as in ShowTemperatureAnalysis. Only the first SensorAnzahl slots
            // are smoothed.
            int average = Teil - 1; double y;
            int k, n;
            double x;
            for (j = 0; j < n1; j++)
            {
                MeasureValueArray mav = new MeasureValueArray();
                for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                {
                    y = MVAList1[j][i];

                    if (j < average)
                    {
                        k = j;
                    }
                    else
                    {
                        k = average;
                    }
                    for (n = 0; n < k; n++)
                    {
                        y += MVAList1[j - 1 - n][i];
                    }
                    y /= k + 1;
                    mav[i] = y;
                }
                mav.time = this.MD.MVAList[j].time;
                MVAList2.Add(mav);
            }
            MVAList1 = MVAList2;
            #endregion

            #region First Derivation
            // This is the same backward difference quotient as in TemperatureAnalysis, including
            // the duplicated first row, so GradientMVAList ends up with n1 rows.
            GradientMVAList = new List<MeasureValueArray>();
            if (MVAList1.Count < 2)      // workaround if now enough data are present
            {
                GradientMVAList.Add(new MeasureValueArray());
                GradientMVAList[0].time = MVAList1[0].time;
            }
            else
            {
                double dt = MVAList1[1].time;
                for (j = 1; j < MVAList1.Count; j++)
                {
                    MeasureValueArray mav = new MeasureValueArray();
                    mav[0] = (MVAList1[j][0] - MVAList1[j - 1][0]) / dt;
                    mav[1] = (MVAList1[j][1] - MVAList1[j - 1][1]) / dt;
                    mav[2] = (MVAList1[j][2] - MVAList1[j - 1][2]) / dt;
                    mav[3] = (MVAList1[j][3] - MVAList1[j - 1][3]) / dt;
                    mav[4] = (MVAList1[j][4] - MVAList1[j - 1][4]) / dt;
                    mav[5] = (MVAList1[j][5] - MVAList1[j - 1][5]) / dt;
                    mav[6] = (MVAList1[j][6] - MVAList1[j - 1][6]) / dt;
                    mav[7] = (MVAList1[j][7] - MVAList1[j - 1][7]) / dt;
                    mav[8] = (MVAList1[j][8] - MVAList1[j - 1][8]) / dt;
                    mav[9] = (MVAList1[j][9] - MVAList1[j - 1][9]) / dt;
                    // Slot SensorAnzahl is filled by adding the sensor gradients to the value a
                    // new array holds there and dividing by SensorAnzahl. This average rise rate
                    // drives the evaluation below. Example: gradients 0.8, 1.0 and 1.2 give 1.0
                    // when the slot starts at zero.
                    for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                    {
                        mav[IMPServerForm.SensorAnzahl] += mav[i];
                    }
                    mav[IMPServerForm.SensorAnzahl] /= IMPServerForm.SensorAnzahl;
                    mav[11] = (MVAList1[j][11] - MVAList1[j - 1][11]) / dt;

                    mav.time = MVAList1[j].time;
                    GradientMVAList.Add(mav);

                    if (j == 1)
                    {
                        GradientMVAList.Add(new MeasureValueArray(mav));
                        GradientMVAList[0].time = MVAList1[0].time;
                    }
                }

                this.zg6.GraphPane.YAxis.Title.Text = "First derivation of temperature in K/s";
                this.zg6.GraphPane.Y2Axis.Title.Text = "First derivation of humidity in %/s";
                this.zg6.GraphPane.Title.Text = "First derivation of Temperature";
            }
            #endregion
            #region Dauermittelwert
            // diagram 1
            for (j = 0; j < n1; j++)
            {
                // The first 11 slots of the gradient series are plotted against time on the first
                // diagram.
                for (i = 0; i < 11; i++)
                {
                    x = MVAList1[j].time;
                    y = GradientMVAList[j][i];

                    // With k fixed at 0 the averaging loop adds nothing, and y /= 1 leaves the raw
                    // gradient.
                    k = 0;

                    for (n = 0; n < k; n++)
                    {
                        y += GradientMVAList[j - 1 - n][i];
                    }
                    y /= k + 1;

                    this.myCurv_RaldaZa1[i].AddPoint(x, y);
                }
            }
            #endregion

            #region Deviation
            // The deviation from the per-row sensor mean is computed from the smoothed rows. Slot
            // SensorAnzahl again holds the mean itself.
            this.DeviationMVAList = new List<MeasureValueArray>();
            for (j = 0; j < MVAList1.Count; j++)
            {
                MeasureValueArray mav = new MeasureValueArray();
                double T_Average = 0;

                for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                {
                    T_Average += MVAList1[j][i];
                }
                T_Average /= IMPServerForm.SensorAnzahl;
                mav[0] = MVAList1[j][0] - T_Average;
                mav[1] = MVAList1[j][1] - T_Average;
                mav[2] = MVAList1[j][2] - T_Average;
                mav[3] = MVAList1[j][3] - T_Average;
                mav[4] = MVAList1[j][4] - T_Average;
                mav[5] = MVAList1[j][5] - T_Average;
                mav[6] = MVAList1[j][6] - T_Average;
                mav[7] = MVAList1[j][7] - T_Average;
                mav[8] = MVAList1[j][8] - T_Average;
                mav[9] = MVAList1[j][9] - T_Average;
                mav[IMPServerForm.SensorAnzahl] = T_Average;
                mav[11] = MVAList1[j][11] - T_Average;

                mav.time = MVAList1[j].time;
                DeviationMVAList.Add(mav);

                this.zg7.GraphPane.YAxis.Title.Text = "Temperature - Temperature average in K";
                this.zg7.GraphPane.Y2Axis.Title.Text = "Temperature average in K";
                this.zg7.GraphPane.Title.Text = "Temperature homogeneity";
            }
            #endregion
            #region Dauermittelwert
            // diagram 2
            for (j = 0; j < n1; j++)
            {
                // The deviations get the same Teil-row trailing average as the smoothing step
                // before being plotted on the second diagram.
                for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                {
                    x = MVAList1[j].time;
                    y = DeviationMVAList[j][i];

                    if (j < average)
                    {
                        k = j;
                    }
                    else
                    {
                        k = average;
                    }
                    for (n = 0; n < k; n++)
                    {
                        y += DeviationMVAList[j - 1 - n][i];
                    }
                    y /= k + 1;

                    this.myCurv_RaldaZa2[i].AddPoint(x, y);
                }
            }
            #endregion

            #region evaluation
            // determination beginning
            double BGrenze = GradientMVAList[30][IMPServerForm.SensorAnzahl];
            // The row with the highest average gradient is searched from row 30 onward, and
            // earlier rows are ignored. Because the comparison is strict, ties keep the earlier
            // row. a_max marks the start of the rise.
            int a_max = 30;
            for (j = 31; j < GradientMVAList.Count; j++)
            {
                if (BGrenze < GradientMVAList[j][IMPServerForm.SensorAnzahl])
                {
                    BGrenze = GradientMVAList[j][IMPServerForm.SensorAnzahl];
                    a_max = j;
                }
            }
            //calculation of actual value
            textBoxRaldaZaMaxHeatingRiseRateActual.Text = BGrenze.ToString("F2");
            // The target is written into the text box and parsed back. Both the formatting and the
            // parsing use the current culture, so the round trip gives 0.9. A maximum exactly
            // equal to the target rates Fail.
            textBoxRaldaZaMaxHeatingRiseRateTarget.Text = 0.9.ToString("F2");
            double target1 = Convert.ToDouble(this.textBoxRaldaZaMaxHeatingRiseRateTarget.Text);
            if (BGrenze > target1)
            {
                labelRaldaZaMaxHeatingRiseRatePass.Text = "Pass";
                textBoxRaldaZaMaxHeatingRiseRateActual.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                labelRaldaZaMaxHeatingRiseRatePass.Text = "Fail";
                textBoxRaldaZaMaxHeatingRiseRateActual.BackColor = System.Drawing.Color.Red;
            }
            //calculation of sensor average
            for (j = 0; j < MVAList1.Count; j++)
            {
                // Slot SensorAnzahl is overwritten with the row mean of the smoothed sensor
                // values. From here on this slot holds a mean temperature rather than a mean
                // gradient.
                MVAList1[j][IMPServerForm.SensorAnzahl] = 0;
                for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                {
                    MVAList1[j][IMPServerForm.SensorAnzahl] += MVAList1[j][i];
                }
                MVAList1[j][IMPServerForm.SensorAnzahl] /= IMPServerForm.SensorAnzahl;
            }

            // determination of end
            BGrenze = MVAList1[a_max][IMPServerForm.SensorAnzahl];
            // BGrenze becomes the highest mean temperature from a_max onward.
            for (j = a_max; j < MVAList1.Count; j++)
            {
                if (BGrenze < MVAList1[j][IMPServerForm.SensorAnzahl])
                {
                    BGrenze = MVAList1[j][IMPServerForm.SensorAnzahl];
                }
            }

            int Steigung_Start, n2;
            double k1;
            Steigung_Start = a_max;
            k1 = MVAList1[a_max].humidity;
            for (j = a_max; j < MVAList1.Count; j++)
            {
                // Steigung_Start becomes the first row from a_max on whose mean reaches k1 + 90 %
                // of (BGrenze − k1). Example: k1 = 20 and BGrenze = 60 give a threshold of 56. If
                // no later row reaches it, Steigung_Start stays at a_max and the slope below
                // becomes 0/0, i.e. NaN, which rates Fail.
                if (MVAList1[j][IMPServerForm.SensorAnzahl] >= k1 + 0.9 * (BGrenze - k1))
                {
                    Steigung_Start = j;
                    break;
                }
            }

            double m;
            // The average rise rate is the secant slope between the two rows. Example: means of 25
            // at t = 100 and 61 at t = 400 give 36 / 300 = 0.12 per second, which passes against
            // 0.1.
            m = (MVAList1[Steigung_Start][IMPServerForm.SensorAnzahl] - MVAList1[a_max][IMPServerForm.SensorAnzahl]) / (MVAList1[Steigung_Start].time - MVAList1[a_max].time);
            textBoxRaldaZaAverageHeatingRiseRateActual.Text = m.ToString("F2");
            textBoxRaldaZaAverageHeatingRiseRateTarget.Text = 0.1.ToString("F2");
            double target2 = Convert.ToDouble(this.textBoxRaldaZaAverageHeatingRiseRateTarget.Text);
            if (m > target2)
            {
                labelRaldaZaAverageHeatingRiseRatePass.Text = "Pass";
                textBoxRaldaZaAverageHeatingRiseRateActual.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                labelRaldaZaAverageHeatingRiseRatePass.Text = "Fail";
                textBoxRaldaZaAverageHeatingRiseRateActual.BackColor = System.Drawing.Color.Red;
            }

            // define extract of graph in sec.:
            n2 = Steigung_Start - a_max;
            // The zoom window is widened by a quarter of the rise span on each side. Example:
            // a_max 200 and Steigung_Start 600 give n2 = 100 and rows 100 to 700. The start is
            // clamped at row 0, and an end beyond Count − 2 is clamped to the last row.
            n2 = n2 >> 2;
            if ((a_max - n2) < 0)
            {
                a_max = 0;
            }
            else
            {
                a_max = a_max - n2;
            }
            if ((Steigung_Start + n2) > (GradientMVAList.Count - 2))
            {
                Steigung_Start = GradientMVAList.Count - 1;
            }
            else
            {
                Steigung_Start = Steigung_Start + n2;
            }

            // Zoom in into graph; its points are plotted by time, not by row:
            zg6.GraphPane.XAxis.Scale.Min = GradientMVAList[a_max].time;
            zg6.GraphPane.XAxis.Scale.Max = GradientMVAList[Steigung_Start].time;
            zg6.AxisChange();
            zg6.Refresh();

            #endregion

            #region Accuracy
            double T_Mean = 0;
            // The loop sums every sensor value over the 100 rows from Count − 101 to Count − 2, so
            // the final row is excluded. The sum is then divided by 1000.
            for (j = MVAList1.Count - 101; j < MVAList1.Count - 1; j++)
            {
                for (i = 0; i < IMPServerForm.SensorAnzahl; i++)
                {
                    T_Mean += MVAList1[j][i];
                }
            }
            T_Mean /= 1000;
            textBoxRaldaZaAccuracyActual.Text = T_Mean.ToString("F2");
            double Target = double.NaN, Tolerance = double.NaN;
            // An empty or non-numeric target or tolerance stays NaN, which rates the accuracy Fail.
            try
            {
                Target = Convert.ToDouble(this.textBoxRaldaZaAccuracyTarget.Text);
                Tolerance = Convert.ToDouble(this.textBoxRaldaZaAccuracyTolerance.Text);
            }
            catch (FormatException) { }
            // The interval is open, so a result exactly on Target ± Tolerance fails. Example:
            // target 50 and tolerance 2 pass only values strictly between 48 and 52.
            if (T_Mean > (Target - Tolerance) && T_Mean < (Target + Tolerance))
            {
                this.labelRaldaZaAccuracyPass.Text = "Pass";
                textBoxRaldaZaAccuracyActual.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.labelRaldaZaAccuracyPass.Text = "Fail";
                textBoxRaldaZaAccuracyActual.BackColor = System.Drawing.Color.Red;

            }

            // Uniformity
            textBoxRaldaZaUniformityTarget.Text = 1.0.ToString("F2");
            T_Mean = 0;
            double Max_abs;
            double Min_abs;
            // The loop covers the 300 rows from Count − 301 to Count − 2. For each row it takes
            // the spread (max − min) of the sensor deviations and averages that spread over 300.
            // All deviations in a row share the same mean, so this equals the spread of the raw
            // readings. Example: deviations from −0.4 to +0.3 give 0.7 for that row.
            for (j = DeviationMVAList.Count - 301; j < DeviationMVAList.Count - 1; j++)
            {
                Max_abs = DeviationMVAList[j][0];
                Min_abs = DeviationMVAList[j][0];
                for (i = 1; i < IMPServerForm.SensorAnzahl; i++)
                {
                    if (DeviationMVAList[j][i] > Max_abs)
                    {
                        Max_abs = DeviationMVAList[j][i];
                    }
                    if (DeviationMVAList[j][i] < Min_abs)
                    {
                        Min_abs = DeviationMVAList[j][i];
                    }
                }
                T_Mean += (Max_abs - Min_abs);
            }
            T_Mean /= 300;
            textBoxRaldaZaUniformityActual.Text = T_Mean.ToString("F2");
            // The target is the "1.00" just written to the box, formatted and parsed in the same
            // culture. A spread equal to the target rates Fail.
            Target = Convert.ToDouble(this.textBoxRaldaZaUniformityTarget.Text);
            if (T_Mean < Target)
            {
                labelRaldaZaUniformityPass.Text = "Pass";
                textBoxRaldaZaUniformityActual.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                labelRaldaZaUniformityPass.Text = "Fail";
                textBoxRaldaZaUniformityActual.BackColor = System.Drawing.Color.Red;
            }

            // Zoom in into graph:
            zg7.GraphPane.XAxis.Scale.Min = DeviationMVAList[DeviationMVAList.Count - 301].time;
            // zg7 is zoomed to the same last 301 rows used by the uniformity check.
            zg7.GraphPane.XAxis.Scale.Max = DeviationMVAList[DeviationMVAList.Count - 1].time;
            zg7.AxisChange();
            zg7.Refresh();
            #endregion
        }


        #region zg1-zg5 Events
        /// <summary>
        /// The item at index 2 is removed twice, dropping the original items at positions 2 and 3.
        /// Each insert then shifts the items after it, so the order of the inserts fixes the final
        /// layout. For original items A0–A5, the result is A0, CopyValuesToClipboard, A1,
        /// UserEvaluationItem, CropMeasureData, A4, ShowZoomAreaItem, A5. The menu must start with
        /// at least five items, or RemoveAt or Insert(5) throws ArgumentOutOfRangeException.
        /// </summary>
        private void zg1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.Insert(2, this.UserEvaluationItem);
            menuStrip.Items.Insert(3, this.CropMeasureData);
            menuStrip.Items.Insert(5, this.ShowZoomAreaItem);
            menuStrip.Items.Insert(1, this.CopyValuesToClipboard);
        }
        /// <summary>
        /// The items originally at positions 2 and 3 are removed and nothing is added. The menu
        /// needs at least four items for both RemoveAt calls.
        /// </summary>
        private void zg2_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
        }
        /// <summary>
        /// This applies the same trimming as zg2's menu to zg3.
        /// </summary>
        private void zg3_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
        }
        /// <summary>
        /// This applies the same trimming as zg2's menu to zg4.
        /// </summary>
        private void zg4_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
        }
        /// <summary>
        /// This applies the same trimming as zg2's menu to zg5.
        /// </summary>
        private void zg5_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveAt(2);
            menuStrip.Items.RemoveAt(2);
        }

        /// <summary>
        /// Shows an info message about user defined evaluation
        /// </summary>
        protected void UseSectionToEvaluate_Click(object sender, EventArgs e)
        {
            // The handler only shows a fixed modal message with the caption "Info" and runs no
            // evaluation.
            MessageBox.Show("Call SELNOVIK GmbH for a one-click user defined evaluation.", "Info");
        }
        #endregion
    }
}
