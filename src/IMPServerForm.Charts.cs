using System.Drawing;

using ZedGraph;

namespace IMPServer
{
    /// <summary>
    /// Chart set-up and clearing: CreateGraph1..7 build the panes, curves and point lists once at
    /// load; zg1Reset..zg7Reset empty their points and keep the curves at the indexes the code uses.
    /// </summary>
    public partial class IMPServerForm : System.Windows.Forms.Form
    {
        private static readonly Color[] SensorColors = new Color[]
        {
            Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Magenta, Color.DarkCyan,
            Color.Brown, Color.Olive, Color.DarkViolet, Color.Black, Color.DodgerBlue, Color.Gray
        };

        #region CreateGraph
        /// <summary>
        /// Temperature / humidity against the chosen time unit, with the hidden zoom-area TextObj
        /// tagged "wiederfind".
        /// </summary>
        private void CreateGraph1(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            CreateTemperatureCurves(myPane, "Time" + TimeUnitString(), myCurve1, tmpCurve1);

            AreaLabel = new TextObj("", 0.5, 0.5, CoordType.ChartFraction);
            AreaLabel.Tag = "wiederfind";
            AreaLabel.IsVisible = false;
            AreaLabel.FontSpec.Size = 10;
            AreaLabel.FontSpec.Fill = new Fill(Color.White);
            myPane.GraphObjList.Add(AreaLabel);

            zgc.AxisChange();
        }

        /// <summary>
        /// Shaking orbit: ShakeCurve (ShakePPL, line coloured along the point index from
        /// StartShakeColor to EndShakeColor) and one marker each for the first and last point.
        /// </summary>
        private void CreateGraph2(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = "Orbit";
            myPane.XAxis.Title.Text = "X";
            myPane.YAxis.Title.Text = "Y";
            myPane.Legend.IsVisible = false;

            ShakePPL = new PointPairList();
            StartShakePPL = new PointPairList();
            EndShakePPL = new PointPairList();

            ShakeCurve = myPane.AddCurve("", ShakePPL, StartShakeColor, SymbolType.None);
            ShakeCurve.Line.GradientFill = new Fill(StartShakeColor, EndShakeColor);
            ShakeCurve.Line.GradientFill.Type = FillType.GradientByZ;
            ShakeCurve.Line.GradientFill.RangeMin = 0.0;
            ShakeCurve.Line.GradientFill.RangeMax = 1.0;

            StartShakeCurve = myPane.AddCurve("", StartShakePPL, StartShakeColor, SymbolType.Circle);
            StartShakeCurve.Line.IsVisible = false;
            StartShakeCurve.Symbol.Fill = new Fill(StartShakeColor);
            StartShakeCurve.Symbol.Size = 10;

            EndShakeCurve = myPane.AddCurve("", EndShakePPL, EndShakeColor, SymbolType.Circle);
            EndShakeCurve.Line.IsVisible = false;
            EndShakeCurve.Symbol.Fill = new Fill(EndShakeColor);
            EndShakeCurve.Symbol.Size = 10;

            zgc.AxisChange();
        }

        /// <summary>
        /// Shaking over time: ShakeX and ShakeY against seconds.
        /// </summary>
        private void CreateGraph3(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = "Time signal";
            myPane.XAxis.Title.Text = "Time in seconds";
            myPane.YAxis.Title.Text = "Amplitude in mm";

            ShakeX = myPane.AddCurve("X", new PointPairList(), Color.Red, SymbolType.None);
            ShakeY = myPane.AddCurve("Y", new PointPairList(), Color.Blue, SymbolType.None);

            zgc.AxisChange();
        }

        /// <summary>
        /// Shaking spectrum: ShakeFrequenzX and ShakeFrequenzY, filled by DoCalculateShake5_FFT.
        /// </summary>
        private void CreateGraph4(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = "Frequency spectrum";
            myPane.XAxis.Title.Text = "Frequence in " + SUnit.Str;
            myPane.YAxis.Title.Text = "Amplitude";

            ShakeFrequenzX = myPane.AddCurve("X", new PointPairList(), Color.Red, SymbolType.None);
            ShakeFrequenzY = myPane.AddCurve("Y", new PointPairList(), Color.Blue, SymbolType.None);

            zgc.AxisChange();
        }

        /// <summary>
        /// Real-time view: like zg1, with myCurve2/tmpCurve2 against seconds since the view started.
        /// </summary>
        private void CreateGraph5(ZedGraphControl zgc)
        {
            CreateTemperatureCurves(zgc.GraphPane, "Time in seconds", myCurve2, tmpCurve2);
            zgc.AxisChange();
        }

        /// <summary>
        /// The temperature / humidity pane of zg1 and zg5: one curve per channel in Sensorname order,
        /// the humidity channel (SensorAnzahl) on the Y2 axis, the legend on the right beside the
        /// sensor check boxes, and each curve's list of averaged values.
        /// </summary>
        private void CreateTemperatureCurves(GraphPane myPane, string xTitle, LineItem[] curves, IPointListEdit[] averaged)
        {
            myPane.Title.Text = "Temperature / Humidity              ";
            myPane.XAxis.Title.Text = xTitle;
            myPane.YAxis.Title.Text = "Temperature in " + TUnit.Str;
            myPane.Y2Axis.Title.Text = "Humidity in %";
            myPane.Y2Axis.IsVisible = true;
            myPane.Legend.Position = LegendPos.Right;

            for (int i = 0; i < SensorAnzahl_HT; i++)
            {
                curves[i] = myPane.AddCurve(Sensorname[i], new PointPairList(), SensorColors[i], SymbolType.None);
                curves[i].IsY2Axis = (i == SensorAnzahl);
                averaged[i] = new PointPairList();
            }
        }

        /// <summary>
        /// RaldaZa gradient: ten sensor curves and the average gradient (index SensorAnzahl).
        /// </summary>
        private void CreateGraph6(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = "First derivation of Temperature";
            myPane.XAxis.Title.Text = "Time in seconds";
            myPane.YAxis.Title.Text = "First derivation of temperature in K/s";

            for (int i = 0; i < myCurv_RaldaZa1.Length; i++)
            {
                PPLArra_RaldaZa1[i] = new PointPairList();
                myCurv_RaldaZa1[i] = myPane.AddCurve(i == SensorAnzahl ? "Aver." : Sensorname[i], PPLArra_RaldaZa1[i], SensorColors[i], SymbolType.None);
            }

            zgc.AxisChange();
        }

        /// <summary>
        /// RaldaZa homogeneity: the ten sensor deviations from the average.
        /// </summary>
        private void CreateGraph7(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;
            myPane.Title.Text = "Temperature homogeneity";
            myPane.XAxis.Title.Text = "Time in seconds";
            myPane.YAxis.Title.Text = "Temperature - Temperature average in K";

            for (int i = 0; i < myCurv_RaldaZa2.Length; i++)
            {
                PPLArra_RaldaZa2[i] = new PointPairList();
                myCurv_RaldaZa2[i] = myPane.AddCurve(Sensorname[i], PPLArra_RaldaZa2[i], SensorColors[i], SymbolType.None);
            }

            zgc.AxisChange();
        }
        #endregion

        #region zgReset
        /// <summary>
        /// Empties every curve and its hidden copy; titles, labels and the Y2 state stay, since
        /// callers set them before or after the reset.
        /// </summary>
        private void zg1Reset()
        {
            for (int i = 0; i < SensorAnzahl_HT; i++)
            {
                myCurve1[i].Clear();
                tmpCurve1[i].Clear();
            }
        }

        private void zg2Reset()
        {
            ShakePPL.Clear();
            StartShakePPL.Clear();
            EndShakePPL.Clear();
        }

        private void zg3Reset()
        {
            ShakeX.Clear();
            ShakeY.Clear();
        }

        private void zg4Reset()
        {
            ShakeFrequenzX.Clear();
            ShakeFrequenzY.Clear();
        }

        private void zg5Reset()
        {
            for (int i = 0; i < SensorAnzahl_HT; i++)
            {
                myCurve2[i].Clear();
                tmpCurve2[i].Clear();
            }
        }

        private void zg6Reset()
        {
            for (int i = 0; i < myCurv_RaldaZa1.Length; i++)
            {
                myCurv_RaldaZa1[i].Clear();
            }
        }

        private void zg7Reset()
        {
            for (int i = 0; i < myCurv_RaldaZa2.Length; i++)
            {
                myCurv_RaldaZa2[i].Clear();
            }
        }
        #endregion
    }
}
