/*
 * A menu item that draws a radio button glyph at its left edge when it has no image. It picks the
 * checked, unchecked or disabled look from Checked and Enabled.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
namespace IMPServer
{
    internal class ToolStripRadioButtonMenuItem : ToolStripMenuItem
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Items with an image keep only the standard painting.
            if (Image != null)
                return;
            RadioButtonState state = RadioButtonState.UncheckedNormal;

            if (Enabled)
            {
                if (Checked)
                {
                    state = RadioButtonState.CheckedNormal;
                }
            }
            else
            {
                state = Checked ? RadioButtonState.CheckedDisabled :
                                   RadioButtonState.UncheckedDisabled;
            }
            // Centers the glyph vertically in the content area using integer division. For
            // example, a height of 22 and a glyph height of 13 give an offset of 4.
            int offset = (this.ContentRectangle.Height -
                          RadioButtonRenderer.GetGlyphSize(
                          e.Graphics, state).Height) / 2;
            Point glyph_location = this.ContentRectangle.Location;
            glyph_location.X += 4;
            glyph_location.Y += offset;

            // When the glyph background is partly transparent, a checked item first fills a
            // control-coloured ellipse one pixel smaller than the glyph, so the glyph is drawn
            // over a plain background.
            if (Checked && RadioButtonRenderer.IsBackgroundPartiallyTransparent(state))
            {

                Size glyph = RadioButtonRenderer.GetGlyphSize(e.Graphics, state);
                glyph.Height -= 1;
                glyph.Width -= 1;
                Rectangle glyph_rect = new Rectangle(glyph_location, glyph);
                e.Graphics.FillEllipse(SystemBrushes.Control, glyph_rect);
            }
            RadioButtonRenderer.DrawRadioButton(e.Graphics, glyph_location, state);
        }
    }

}
