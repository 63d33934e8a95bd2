// Stand-in for the outside FlatTabControl library, which no package registry serves:
// a plain TabControl with the myBackColor property the main form's designer sets.
using System.Drawing;
using System.Windows.Forms;

namespace FlatTabControl
{
    public class FlatTabControl : TabControl
    {
        private Color backColor = SystemColors.Control;

        /// <summary>
        /// Colour of the area behind the tab strip.
        /// </summary>
        public Color myBackColor
        {
            get { return backColor; }
            set { backColor = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }
}
