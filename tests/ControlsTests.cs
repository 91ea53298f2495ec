/*
 * Checks the two custom controls by hosting each on a shown form and painting it, and only then
 * inspecting its child layout or region.
 */
using NiyazSanji;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        static void paint(Control control)
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            // Refresh paints synchronously, and DoEvents drains the pending messages before the
            // asserts run.
            control.Refresh();
            Application.DoEvents();
        }

        [Fact]
        public void stepProgress_placesTheStepsRightToLeftInTheirColours()
        {
            StepProgress steps = new StepProgress() { Size = new Size(400, 60), OnTextColor = Color.Black };
            steps.Texts = new[] { "a", "b", "c" };
            steps.SelectedIndex = 1;

            paint(steps);

            // The labels sit inside the control's first child. They keep the order of the texts
            // but are placed right to left. Steps up to SelectedIndex use OnTextColor, while later
            // steps are white.
            Label[] labels = steps.Controls[0].Controls.Cast<Label>().ToArray();
            Assert.Equal(new[] { "a", "b", "c" }, labels.Select(l => l.Text));
            Assert.True(labels[0].Left > labels[1].Left && labels[1].Left > labels[2].Left);
            Assert.Equal(new[] { Color.Black, Color.Black, Color.White }, labels.Select(l => l.ForeColor));
        }

        [Fact]
        public void roundedButton_leavesOutItsCorners()
        {
            RoundedButton button = new RoundedButton() { Size = new Size(100, 40) };

            paint(button);

            // Opposite corners of a 100 by 40 button fall outside its region, while its centre
            // stays inside.
            Assert.False(button.Region.IsVisible(0, 0));
            Assert.False(button.Region.IsVisible(99, 39));
            Assert.True(button.Region.IsVisible(50, 20));
        }
    }
}
