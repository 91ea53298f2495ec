/*
 * A step indicator drawn as a row of chevrons. The control hosts one docked Panel, and the Texts
 * setter rebuilds a transparent Label for each text inside that panel. The panel's Paint handler
 * sizes and places those labels and fills a polygon behind each one. Steps run right to left:
 * labels[0] sits at the right edge and labels[Len-1] at the left. Steps whose index is at most
 * SelectedIndex use the on brush and on text color. Texts must only be set after the constructor
 * has created the panel.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NiyazSanji
{
	class StepProgress : Control
	{
        /// <summary>
        /// The horizontal depth, in pixels, of each arrow tip and notch.
        /// </summary>
        private readonly int ArrowWidth = 25;
        /// <summary>
        /// The pixel spacing between one shape's notch and the next shape's tip.
        /// </summary>
        private readonly int gap = 4;

        private string[] texts;
        private Label[] labels;
		private Color onColor;
		private Brush onBrush;
		private Color offColor;
		private Brush offBrush;
        private Panel panel;

		public string[] Texts
		{
			get { return texts; }
			set
			{
				texts = value;
                if (labels != null)
                {
                    foreach (Label lb in labels)
                    {
                        // Each label gets its own Font from createLabel, so that Font is disposed
                        // along with the label.
                        lb.Font.Dispose();
                        lb.Dispose();
                    }
                }
                // Removes the old labels from the panel before createLabel adds the new ones.
                panel.Controls.Clear();
                // Len reads the array just assigned, so a null value leaves an empty label array.
                labels = new Label[Len];
				for (int i = 0; i < Len; i++)
                {
                    labels[i] = createLabel();
                    labels[i].Text = texts[i];
                    
                }
                panel.Invalidate();
			}

		}

        public int SelectedIndex { get; set; }

        public Color OnColor
		{
			get { return onColor; }
			set
			{
				onColor = value;
				// A new brush is made on every set, and panel_Paint fills the shapes with it.
				onBrush = new SolidBrush(onColor);
			}
		}

		public Color OffColor
		{
			get { return offColor; }
			set
			{
				offColor = value;
				offBrush = new SolidBrush(offColor);
			}
		}

        public Color OnTextColor { get; set; }
        public Color OffTextColor { get; set; }

		private int Len
		{
			get
			{
				// A null Texts counts as zero steps.
				return Texts == null ? 0 : Texts.Length;
			}

		}

        private Label createLabel()
        {
            Label lb = new Label();
            // The label is added to the panel and given a transparent background, so the painted
            // polygon shows behind its text.
            panel.Controls.Add(lb);
            lb.Font = new Font("B Nazanin", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lb.RightToLeft = RightToLeft.Yes;
            lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lb.AutoSize = false;
            lb.BackColor = Color.Transparent;
            return lb;
        }

        public StepProgress()
        {
            panel = new Panel();
            Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            panel.Paint += panel_Paint;
            OnColor = Color.LightGreen;
            OffColor = Color.Red;
            OnTextColor = OffTextColor = Color.White;
        }

		private void panel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

            // With fewer than two steps nothing is drawn, because the layout needs a separate
            // first and last shape.
            if (Len <= 1) return;

			int height = Height - Padding.Bottom - Padding.Top;
			int left = Padding.Right;
            int top = Padding.Top;
            int width     = Width - Padding.Right - Padding.Left;
			// This is each step's share of the width once Len+1 arrow depths and Len-1 gaps are
			// removed. For example, width 500 with Len 3 gives (500-100-8)/3 = 130. The remainder
			// lost to integer division ends up in the last shape.
			int boxWidth = (width - (Len + 1) * ArrowWidth - (Len - 1)*gap) / Len;

            int pos = left;

            // first
            int i = Len - 1;


            // The leftmost shape belongs to the last text.
            Label l = labels[i];
            l.Size = new Size(ArrowWidth + boxWidth, height);
            l.Location = new Point(pos, top);
            // A SelectedIndex of -1 turns every step off; Len-1 or more turns every step on.
            l.ForeColor = i <= SelectedIndex ? OnTextColor : OffTextColor;

			Point[] points = new Point[5];
            points[0] = new Point(pos, top + height);
			points[1] = new Point(pos, top);
			pos += ArrowWidth + boxWidth;
			// Points 2 to 4 cut a notch into the right side, with its inner point at pos.
			points[2] = new Point(pos + ArrowWidth, top);
            points[3] = new Point(pos, top + height/2);
            points[4] = new Point(pos + ArrowWidth, top + height);
			g.FillPolygon(i <= SelectedIndex ? onBrush : offBrush, points);

            // The next shape's tip then sits gap pixels to the right of this notch's inner point.
            pos += gap + ArrowWidth;

			//others

			for (int j = 1; j < Len - 1; j++)
			{
				// current counts down from Len-2 to 1 as the x position moves right.
				int current = Len - 1 - j;
                Label l2 = labels[current];
                l2.Size = new Size(boxWidth, height);
                l2.Location = new Point(pos, top);
                l2.ForeColor = current <= SelectedIndex ? OnTextColor : OffTextColor;

				points = new Point[6];
                points[0] = new Point(pos, top + height);
                // Left tip pointing into the previous shape's notch.
                points[1] = new Point(pos - ArrowWidth, top + height / 2);
				points[2] = new Point(pos, top);
				pos += boxWidth;
				points[3] = new Point(pos + ArrowWidth, top);
                points[4] = new Point(pos, top + height / 2);
                points[5] = new Point(pos + ArrowWidth, top + height);
				g.FillPolygon(current <= SelectedIndex ? onBrush : offBrush, points);

                pos += gap + ArrowWidth;
			}

			//last
            Label l3 = labels[0];
            // The last label also covers its tip region, mirroring the first label's extra
            // ArrowWidth.
            l3.Size = new Size(boxWidth+ArrowWidth, height);
            l3.Location = new Point(pos, top);
            l3.ForeColor = 0 <= SelectedIndex ? OnTextColor : OffTextColor;

			points = new Point[5];
            points[0] = new Point(pos, top + height);
            points[1] = new Point(pos - ArrowWidth, top + height / 2);
			points[2] = new Point(pos, top);
			// The flat right edge is pinned to left + width, so this shape absorbs any rounding
			// remainder.
			points[3] = new Point(left + width, top);
            points[4] = new Point(left + width, top + height);
            g.FillPolygon(0 <= SelectedIndex ? onBrush : offBrush, points);

		}
	}
}
