/*
 * Handles double-clicks on the charts and file drag-and-drop for the main form. A double-click is
 * tested against the chart rectangle to find the axis under the cursor. That axis's limits are
 * copied into the shared dlgAxesOptions dialog, and on OK they are written back and the chart is
 * rescaled. Dragging one .imp, .imp2 or .imp3 file shows a label at the cursor while a background
 * thread reads the file's notes into DDLabelText, and the drop waits for that thread before
 * opening the file. validData, DDFilename, lastDDPoint and DDLabelText carry state between the
 * drag events.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using FTC = FlatTabControl.FlatTabControl;
using ZedGraph;
using System.Data;

namespace IMPServer
{
  public partial class IMPServerForm : Form
  {
    #region Control definition

    /// <summary>
    /// Handles the first chart, which also has a right-hand Y2 axis and may show X limits as
    /// absolute time. Below the chart and within its width is the X axis, and left of the chart and
    /// within its height is the Y axis.
    /// </summary>
    private void zg1_DoubleClick(object sender, System.EventArgs e)
    {
      ZedGraph.ZedGraphControl zg = sender as ZedGraph.ZedGraphControl;
      MouseEventArgs mouseEvt = e as MouseEventArgs;
      if (zg != null && mouseEvt != null)
      {
        // One dialog instance serves every axis and chart, so the time mode is reset before each
        // hit test and set again only for this chart's X axis.
        dlgAxesOptions.ShowAbsoluteTime = false;
        PointF mousePt = new PointF(mouseEvt.X, mouseEvt.Y);
        RectangleF rectChart = zg.GraphPane.Chart.Rect;
        //XAxis
        if (mousePt.Y > rectChart.Bottom && mousePt.X > rectChart.Left && mousePt.X < rectChart.Right)
        {
          dlgAxesOptions.Min = zg.GraphPane.XAxis.Scale.Min;
          dlgAxesOptions.checkBoxMinimumAuto.Checked = zg.GraphPane.XAxis.Scale.MinAuto;
          // Setting Checked to the value it already has raises no CheckedChanged, so the handler
          // is called directly to enable or disable the text box to match.
          dlgAxesOptions.checkBoxMinimumAuto_CheckedChanged(null, null);
          dlgAxesOptions.Max = zg.GraphPane.XAxis.Scale.Max;
          dlgAxesOptions.checkBoxMaximumAuto.Checked = zg.GraphPane.XAxis.Scale.MaxAuto;
          dlgAxesOptions.checkBoxMaximumAuto_CheckedChanged(null, null);
          // When TimeUnitFaktor() returns more than 9998, the X limits are shown and parsed as
          // date/time text instead of numbers.
          if (TimeUnitFaktor() > 9998)
          {
            dlgAxesOptions.ShowAbsoluteTime = true;
          }

          if (DialogResult.OK == dlgAxesOptions.ShowDialog())
          {
            // Both each limit and its Auto flag are copied back. With an Auto flag set, AxisChange
            // recalculates that limit from the data, and Refresh repaints with the new scale.
            zg.GraphPane.XAxis.Scale.Min = dlgAxesOptions.Min;
            zg.GraphPane.XAxis.Scale.MinAuto = dlgAxesOptions.checkBoxMinimumAuto.Checked;
            zg.GraphPane.XAxis.Scale.Max = dlgAxesOptions.Max;
            zg.GraphPane.XAxis.Scale.MaxAuto = dlgAxesOptions.checkBoxMaximumAuto.Checked;
            zg.AxisChange();
            zg.Refresh();
          }
        }
        if (mousePt.Y < rectChart.Bottom && mousePt.Y > rectChart.Top)
        {
          //Std YAxis
          if (mousePt.X < rectChart.Left)
          {
            dlgAxesOptions.Min = zg.GraphPane.YAxis.Scale.Min;
            dlgAxesOptions.checkBoxMinimumAuto.Checked = zg.GraphPane.YAxis.Scale.MinAuto;
            dlgAxesOptions.checkBoxMinimumAuto_CheckedChanged(null, null);
            dlgAxesOptions.Max = zg.GraphPane.YAxis.Scale.Max;
            dlgAxesOptions.checkBoxMaximumAuto.Checked = zg.GraphPane.YAxis.Scale.MaxAuto;
            dlgAxesOptions.checkBoxMaximumAuto_CheckedChanged(null, null);
            if (DialogResult.OK == dlgAxesOptions.ShowDialog())
            {
              zg.GraphPane.YAxis.Scale.Min = dlgAxesOptions.Min;
              zg.GraphPane.YAxis.Scale.MinAuto = dlgAxesOptions.checkBoxMinimumAuto.Checked;
              zg.GraphPane.YAxis.Scale.Max = dlgAxesOptions.Max;
              zg.GraphPane.YAxis.Scale.MaxAuto = dlgAxesOptions.checkBoxMaximumAuto.Checked;
              zg.AxisChange();
              zg.Refresh();
            }
          }

          //Y2Axis
          if (SensorOn1[SensorAnzahl].Checked && mousePt.X > rectChart.Right && mousePt.X < rectChart.Right + rectChart.Left)
          {
            // Y2 is editable only while SensorOn1[SensorAnzahl] is checked, and the hit band right
            // of the chart is as wide as the left margin. For example, with Left 60 and Right 500,
            // a click at X 540 opens the dialog and one at X 570 does nothing.
            dlgAxesOptions.Min = zg.GraphPane.Y2Axis.Scale.Min;
            dlgAxesOptions.checkBoxMinimumAuto.Checked = zg.GraphPane.Y2Axis.Scale.MinAuto;
            dlgAxesOptions.checkBoxMinimumAuto_CheckedChanged(null, null);
            dlgAxesOptions.Max = zg.GraphPane.Y2Axis.Scale.Max;
            dlgAxesOptions.checkBoxMaximumAuto.Checked = zg.GraphPane.Y2Axis.Scale.MaxAuto;
            dlgAxesOptions.checkBoxMaximumAuto_CheckedChanged(null, null);
            if (DialogResult.OK == dlgAxesOptions.ShowDialog())
            {
              zg.GraphPane.Y2Axis.Scale.Min = dlgAxesOptions.Min;
              zg.GraphPane.Y2Axis.Scale.MinAuto = dlgAxesOptions.checkBoxMinimumAuto.Checked;
              zg.GraphPane.Y2Axis.Scale.Max = dlgAxesOptions.Max;
              zg.GraphPane.Y2Axis.Scale.MaxAuto = dlgAxesOptions.checkBoxMaximumAuto.Checked;
              zg.AxisChange();
              zg.Refresh();
            }
          }
        }
      }
    }

    /// <summary>
    /// Uses the same hit test for the other charts, which have no Y2 axis and always use numeric X
    /// limits. The X and Y branches exclude each other through else-if.
    /// </summary>
    private void zg2_3_4_5_DoubleClick(object sender, System.EventArgs e)
    {
      ZedGraph.ZedGraphControl zg = sender as ZedGraph.ZedGraphControl;
      MouseEventArgs mouseEvt = e as MouseEventArgs;
      if (zg != null && mouseEvt != null)
      {
        dlgAxesOptions.ShowAbsoluteTime = false;
        PointF mousePt = new PointF(mouseEvt.X, mouseEvt.Y);
        RectangleF rectChart = zg.GraphPane.Chart.Rect;
        //XAxis
        if (mousePt.Y > rectChart.Bottom && mousePt.X > rectChart.Left && mousePt.X < rectChart.Right)
        {
          dlgAxesOptions.Min = zg.GraphPane.XAxis.Scale.Min;
          dlgAxesOptions.checkBoxMinimumAuto.Checked = zg.GraphPane.XAxis.Scale.MinAuto;
          dlgAxesOptions.checkBoxMinimumAuto_CheckedChanged(null, null);
          dlgAxesOptions.Max = zg.GraphPane.XAxis.Scale.Max;
          dlgAxesOptions.checkBoxMaximumAuto.Checked = zg.GraphPane.XAxis.Scale.MaxAuto;
          dlgAxesOptions.checkBoxMaximumAuto_CheckedChanged(null, null);

          if (DialogResult.OK == dlgAxesOptions.ShowDialog())
          {
            zg.GraphPane.XAxis.Scale.Min = dlgAxesOptions.Min;
            zg.GraphPane.XAxis.Scale.MinAuto = dlgAxesOptions.checkBoxMinimumAuto.Checked;
            zg.GraphPane.XAxis.Scale.Max = dlgAxesOptions.Max;
            zg.GraphPane.XAxis.Scale.MaxAuto = dlgAxesOptions.checkBoxMaximumAuto.Checked;
            zg.AxisChange();
            zg.Refresh();
          }
        }
        else if (mousePt.Y < rectChart.Bottom && mousePt.Y > rectChart.Top)
        {
          //Std YAxis
          if (mousePt.X < rectChart.Left)
          {
            dlgAxesOptions.Min = zg.GraphPane.YAxis.Scale.Min;
            dlgAxesOptions.checkBoxMinimumAuto.Checked = zg.GraphPane.YAxis.Scale.MinAuto;
            dlgAxesOptions.checkBoxMinimumAuto_CheckedChanged(null, null);
            dlgAxesOptions.Max = zg.GraphPane.YAxis.Scale.Max;
            dlgAxesOptions.checkBoxMaximumAuto.Checked = zg.GraphPane.YAxis.Scale.MaxAuto;
            dlgAxesOptions.checkBoxMaximumAuto_CheckedChanged(null, null);
            if (DialogResult.OK == dlgAxesOptions.ShowDialog())
            {
              zg.GraphPane.YAxis.Scale.Min = dlgAxesOptions.Min;
              zg.GraphPane.YAxis.Scale.MinAuto = dlgAxesOptions.checkBoxMinimumAuto.Checked;
              zg.GraphPane.YAxis.Scale.Max = dlgAxesOptions.Max;
              zg.GraphPane.YAxis.Scale.MaxAuto = dlgAxesOptions.checkBoxMaximumAuto.Checked;
              zg.AxisChange();
              zg.Refresh();
            }
          }
        }
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      return base.ProcessCmdKey(ref msg, keyData);
    }

    #region Events - DragDrop
    /// <summary>
    /// DragDrop - on DragEnter
    /// </summary>
    private void IMPServerForm_DragEnter(Object sender, DragEventArgs e)
    {
      //test data is valid or effect 
      string filename;
      // validData is kept for DragOver and DragDrop, which only act when this check passed.
      validData = GetFilename(out filename, e);
      if (validData)
      {
        DDFilename = filename;
        DDLabel.Text = Path.GetFileNameWithoutExtension(DDFilename);
        //set label position relative on the form
        SetDDLabelLocation(PointToClient(new Point(e.X, e.Y)));
        DDLabel.Visible = true;
        //read dd label in background
        getDDThread = new Thread(AssignDD);
        getDDThread.Start();
        //accept
        e.Effect = DragDropEffects.Copy;
      }
      else {
        //decline
        e.Effect = DragDropEffects.None;
      }

    }

    private void IMPServerForm_DragOver(Object sender, DragEventArgs e)
    {
      if (validData)
      {
        //move label only if position has changed
        if (e.X != lastDDPoint.X || e.Y != lastDDPoint.Y)
        {
          SetDDLabelLocation(PointToClient(new Point(e.X, e.Y)));
          //save last label position
          lastDDPoint.X = e.X;
          lastDDPoint.Y = e.Y;
        }
      }
    }

    /// <summary>
    /// DragDrop - open the dropped file
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IMPServerForm_DragDrop(Object sender, DragEventArgs e)
    {
      if (validData)
      {
        //wait for canceling the thread
        while (getDDThread.IsAlive)
        {
          Application.DoEvents();
          Thread.Sleep(0);
        }
        //hide label
        DDLabel.Visible = false;
        //open file
        OpenFile(DDFilename);
      }
    }

    /// <summary>
    /// DragLeave - hide the label
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IMPServerForm_DragLeave(Object sender, System.EventArgs e)
    {
      //hide label fast
      DDLabel.Visible = false;
      DDLabelText = String.Empty;
    }

    /// <summary>
    /// Accepts only a copy drag of exactly one file whose lower-cased extension is .imp, .imp2 or
    /// .imp3. For example, "Run.IMP2" passes, while two files or "run.txt" return false. filename
    /// may hold a path even when false is returned.
    /// </summary>
    protected bool GetFilename(out String filename, DragEventArgs e)
    {
      bool ret = false;
      filename = String.Empty;

      if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
      {
        Array data = e.Data.GetData("FileDrop") as Array;
        if (data != null)
        {
          if ((data.Length == 1) && (data.GetValue(0) is String))
          {
            filename = ((string[])data)[0];
            string ext = Path.GetExtension(filename).ToLower();
            if (ext == ".imp" || ext == ".imp2" || ext == ".imp3")
            {
              ret = true;
            }
          }
        }
      }
      return ret;
    }

    protected void SetDDLabelLocation(Point p)
    {
      // Centres the label on the point: a 100 by 40 label at (300, 200) is placed at (250, 180).
      p.X -= DDLabel.Width / 2;
      p.Y -= DDLabel.Height / 2;
      DDLabel.Location = p;
      DDLabel.Visible = true;
      // The text is rebuilt on every move, so notes that reached DDLabelText since the last call
      // show up here.
      DDLabel.Text = Path.GetFileNameWithoutExtension(DDFilename) + "\n\r\n\r" + DDLabelText;
    }
    #endregion

    protected void LoadDD()
    {
      // Runs AssignDD on the UI thread and blocks the caller until it returns.
      this.Invoke( new AssignDDDlgt( AssignDD ) );
    }
    public delegate void AssignDDDlgt();

    protected void AssignDD()
    {
      // Runs on the drag thread. A failure in opening or reading the file leaves the fallback text
      // instead of an exception.
      try
      {
        //open file
        FileStream fs = new FileStream(DDFilename, FileMode.Open, FileAccess.Read);
        //get report from dd file
        String report = ReadFromFileDD(fs, Dateiname);
        // An empty report gets a placeholder so the notes area of the label is never blank.
        if (report == String.Empty)
        {
          DDLabelText = "- no notes -";
        }
        else
        {
          DDLabelText = report;
        }
      }
      catch
      {
        DDLabelText = " - file could not opened - ";
      }

      //set location
      this.Invoke( (MethodInvoker) delegate(){ 
          // lastDDPoint holds screen coordinates taken from DragOver, so it is converted to client
          // coordinates before positioning. A label that DragLeave or DragDrop hid stays hidden.
          if (DDLabel.Visible)
            SetDDLabelLocation(this.PointToClient(new Point(lastDDPoint.X, lastDDPoint.Y)));
      });
    }

    private static bool cancelReadProcess = false;

    #endregion
  }
}
