using System.Drawing;
using System.Windows.Forms;

namespace ImagePresenter
{
    /// <summary>
    /// Contains the top, middle and bottom text that will be shown in the picture box
    /// </summary>
    public class ImagePresenter
    {
        public TextSettings TopText { get; set; }
        public TextSettings MiddleText { get; set; }
        public TextSettings BottomText { get; set; }

        private PictureBox picturebox;
        public PictureBox PictureBox
        {
            get { return picturebox; }
            set
            {
                // The value must not be null, because the next lines subscribe to its Paint event
                // and read its Size.
                picturebox = value;
                picturebox.Paint += new PaintEventHandler(Paint);
                // The size is read when the box is assigned and on each resize, so every caption position is
                // computed from the size at that moment.
                bounds = picturebox.Size;
                picturebox.Resize += (sender, e) =>
                {
                    bounds = picturebox.Size;
                    picturebox.Invalidate();
                };
            }
        }

        private Size bounds;

        /// <summary>
        /// TopText, MiddleText and BottomText must all be set before the box repaints, since each
        /// one is dereferenced here.
        /// </summary>
        public void Paint(object sender, PaintEventArgs paintEventArgs)
        {
            var graphics = paintEventArgs.Graphics;

            int halfWidth = bounds.Width / 2;
            int halfHeight = bounds.Height / 2;
            
            //clears all formatting around the text so it is next to perfect placing
            TextFormatFlags formatting = TextFormatFlags.NoPadding;
            //we measure string with int.MaxValue as the limit so it is never wrapped
            Size noLimit = new Size(int.MaxValue, int.MaxValue);

            Font f;
            using (f = new Font(TopText.Font, TopText.Font.Style))
            using (var brush = new SolidBrush(TopText.Color))
            {
                var widthOfString = TextRenderer.MeasureText(graphics, TopText.Text, f, noLimit, formatting).Width;
                graphics.DrawString(TopText.Text, f, brush, new Point(halfWidth - widthOfString / 2, 2));
            }
            
            using (f = new Font(MiddleText.Font, MiddleText.Font.Style))
            using (var brush = new SolidBrush(MiddleText.Color))
            {
                Size middleSize = TextRenderer.MeasureText(graphics, MiddleText.Text, f, noLimit, formatting);
                // With a 400x300 box and a 100x20 caption, the text starts at (150, 140).
                graphics.DrawString(MiddleText.Text, f, brush, new Point(halfWidth - middleSize.Width / 2, halfHeight - middleSize.Height /2));
            }

            using (f = new Font(BottomText.Font, BottomText.Font.Style))
            using (var brush = new SolidBrush(BottomText.Color))
            {
                Size bottomSize = TextRenderer.MeasureText(graphics, BottomText.Text, f, noLimit, formatting);
                // The caption is kept 5 pixels above the bottom edge, and the top caption sits 2
                // pixels below the top.
                graphics.DrawString(BottomText.Text, f, brush, new Point(halfWidth - bottomSize.Width / 2, bounds.Height - bottomSize.Height - 5));
            }

        }
    }
}
