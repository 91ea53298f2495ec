/*
 * A button that rebuilds a rounded outline covering its full bounds on every paint. It sets the
 * control's Region to that outline, so anything outside the curves is clipped, and strokes the
 * outline with a CadetBlue pen. GetRoundPath builds the figure clockwise from the top-left corner
 * as four quarter arcs joined by straight edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NiyazSanji
{
    public class RoundedButton : Button
    {
        private  GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {

            // AddArc takes a bounding box that is radius wide, so each corner's real curve radius
            // is r2. The straight edges start and end r2 in from each corner to meet the arcs.
            float r2 = radius / 2f;

            GraphicsPath GraphPath = new GraphicsPath();

            GraphPath.AddArc(Rect.X, Rect.Y, radius, radius, 180, 90);

            GraphPath.AddLine(Rect.X + r2, Rect.Y, Rect.Width - r2, Rect.Y);

            GraphPath.AddArc(Rect.X + Rect.Width - radius, Rect.Y, radius, radius, 270, 90);

            GraphPath.AddLine(Rect.Width, Rect.Y + r2, Rect.Width, Rect.Height - r2);

            GraphPath.AddArc(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height - radius, radius, radius, 0, 90);

            GraphPath.AddLine(Rect.Width - r2, Rect.Height, Rect.X + r2, Rect.Height);

            GraphPath.AddArc(Rect.X, Rect.Y + Rect.Height - radius, radius, radius, 90, 90);

            GraphPath.AddLine(Rect.X, Rect.Height - r2, Rect.X, Rect.Y + r2);

            GraphPath.CloseFigure();

            return GraphPath;
        }

        
        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);

            RectangleF Rect = new RectangleF(0, 0, this.Width, this.Height);

            // A corner box size of 10 gives corners that curve with a radius of 5 pixels.
            using (GraphicsPath GraphPath = GetRoundPath(Rect, 10))
            {
                // The Region is replaced on each paint, so it follows the current Width and Height
                // after resizing.
                this.Region = new Region(GraphPath);

                using (Pen DrawPen = new Pen(Color.CadetBlue, 1.75f))
                {
                    // An inset pen keeps the stroke inside the path, so the Region clip does not
                    // cut off half of its width.
                    DrawPen.Alignment = PenAlignment.Inset;

                    e.Graphics.DrawPath(DrawPen, GraphPath);
                }
            }
        }
    }
}
