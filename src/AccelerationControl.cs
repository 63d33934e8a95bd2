using System;
using System.Drawing;
using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Shows the IMP's inclination on the Real-time view's Inclination tab as a spirit level: the
    /// bubble moves away from the centre by the tilt of the X and Y axes against Z, a ring every
    /// 15 degrees. ValueX, ValueY and ValueZ are the live accelerations, all in the same unit
    /// (IMPServerForm.Replies.cs sets them in g * 400).
    /// </summary>
    public class AccelerationControl : Control
    {
        private int valueX, valueY, valueZ;

        public AccelerationControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int ValueX { get { return valueX; } set { valueX = value; Invalidate(); } }
        public int ValueY { get { return valueY; } set { valueY = value; Invalidate(); } }
        public int ValueZ { get { return valueZ; } set { valueZ = value; Invalidate(); } }

        /// <summary>Tilt of the X axis in degrees, 0 when the IMP lies flat.</summary>
        public double InclinationX { get { return Math.Atan2(valueX, Math.Abs((double)valueZ)) * 180.0 / Math.PI; } }
        /// <summary>Tilt of the Y axis in degrees, 0 when the IMP lies flat.</summary>
        public double InclinationY { get { return Math.Atan2(valueY, Math.Abs((double)valueZ)) * 180.0 / Math.PI; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int size = Math.Min(ClientSize.Width, ClientSize.Height - Font.Height - 4);
            if (size < 20)
                return;
            float radius = size / 2f - 1;
            PointF centre = new PointF(ClientSize.Width / 2f, radius + 1);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.FillEllipse(Brushes.White, centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
            using (Pen pen = new Pen(ForeColor))
            {
                for (int ring = 1; ring <= 6; ring++)
                {
                    float r = radius * ring / 6f;
                    g.DrawEllipse(pen, centre.X - r, centre.Y - r, 2 * r, 2 * r);
                }
                g.DrawLine(pen, centre.X - radius, centre.Y, centre.X + radius, centre.Y);
                g.DrawLine(pen, centre.X, centre.Y - radius, centre.X, centre.Y + radius);
            }

            // 90 degrees of tilt reach the rim; the bubble stays inside it.
            double x = InclinationX / 90.0, y = InclinationY / 90.0;
            double length = Math.Sqrt(x * x + y * y);
            if (length > 1) { x /= length; y /= length; }
            float bubble = radius / 8f;
            float bx = centre.X + (float)(x * (radius - bubble)), by = centre.Y - (float)(y * (radius - bubble));
            g.FillEllipse(Brushes.LimeGreen, bx - bubble, by - bubble, 2 * bubble, 2 * bubble);
            g.DrawEllipse(Pens.DarkGreen, bx - bubble, by - bubble, 2 * bubble, 2 * bubble);

            string text = String.Format("X: {0:F1}°   Y: {1:F1}°", InclinationX, InclinationY);
            using (Brush brush = new SolidBrush(ForeColor))
                g.DrawString(text, Font, brush, centre.X - g.MeasureString(text, Font).Width / 2, 2 * radius + 4);
        }
    }
}
