/*
 * Joins three captions and a picture box through an ImagePresenter, renders the box to a bitmap
 * and collects its non-white pixels in horizontal bands, so the tests can check where each caption
 * lands and what colour and weight it has.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImagePresenter
{
    /// <summary>
    /// Draws a picture box with its three captions, as a WinForms program joins them, and reads the pixels.
    /// </summary>
    public class ImagePresenterTests
    {
        /// <summary>
        /// The box is assigned at 400x300 and then given its size, as a docked box is when its form is resized.
        /// </summary>
        private static Bitmap Draw(TextSettings top, TextSettings middle, TextSettings bottom, Size size)
        {
            var box = new PictureBox { Size = new Size(400, 300), BackColor = Color.White };
            new ImagePresenter { TopText = top, MiddleText = middle, BottomText = bottom, PictureBox = box };
            // Setting the size after the presenter is joined lets the 600x400 case check that
            // placement follows the new size, not the 400x300 one.
            box.Size = size;
            var bitmap = new Bitmap(size.Width, size.Height);
            box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
            return bitmap;
        }

        /// <summary>
        /// The places of the pixels that are not white in rows top to bottom - 1.
        /// </summary>
        private static List<Point> Ink(Bitmap bitmap, int top, int bottom)
        {
            var ink = new List<Point>();
            for (int y = top; y < bottom; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    // ARGB values are compared because GetPixel returns an unnamed Color, which
                    // never equals the named Color.White.
                    if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                    {
                        ink.Add(new Point(x, y));
                    }
                }
            }
            return ink;
        }

        [Fact]
        public void CaptionsAreDrawnAtTopMiddleAndBottomCentredAcross()
        {
            foreach (var size in new[] { new Size(400, 300), new Size(600, 400) })
            {
                var bitmap = Draw(new TextSettings("TOP"), new TextSettings("MIDDLE"), new TextSettings("BOTTOM"), size);
                int w = size.Width, h = size.Height;
                // Each caption is looked for in its own third of the height; for h = 300 the bands
                // are rows 0-99, 100-199 and 200-299.
                var top = Ink(bitmap, 0, h / 3);
                var middle = Ink(bitmap, h / 3, 2 * h / 3);
                var bottom = Ink(bitmap, 2 * h / 3, h);

                Assert.InRange(top.Min(p => p.Y), 3, 10);
                // Min plus max Y is twice the middle text's vertical centre, so it must lie within
                // 5 pixels of h / 2, for example 145 to 155 when h = 300.
                Assert.InRange(middle.Min(p => p.Y) + middle.Max(p => p.Y), h - 10, h + 10);
                Assert.InRange(bottom.Max(p => p.Y), h - 20, h - 6);
                foreach (var caption in new[] { top, middle, bottom })
                {
                    // The same sum on X puts each caption's horizontal centre within 3 pixels of w
                    // / 2.
                    Assert.InRange(caption.Min(p => p.X) + caption.Max(p => p.X), w - 6, w + 6);
                }
            }
        }

        [Fact]
        public void CaptionsAreDrawnInTheirOwnColourAndStyle()
        {
            var bold = new TextSettings("TOP") { Font = new Font("Arial", 15f, FontStyle.Bold) };
            var bitmap = Draw(bold, new TextSettings("MIDDLE") { Color = Color.Red }, new TextSettings("BOTTOM"), new Size(400, 300));
            var regular = Draw(new TextSettings("TOP"), new TextSettings(""), new TextSettings(""), new Size(400, 300));
            Func<Point, Color> colour = p => bitmap.GetPixel(p.X, p.Y);
            var top = Ink(bitmap, 0, 100);

            Assert.Contains(Color.Red.ToArgb(), Ink(bitmap, 100, 200).Select(p => colour(p).ToArgb()));
            // No pixel in the top or bottom band may have more red than green, so the middle
            // caption's red stays on its own caption.
            Assert.DoesNotContain(top.Concat(Ink(bitmap, 200, 300)), p => colour(p).R > colour(p).G);
            // The bold 15-point caption must leave more ink than the same text drawn with default
            // settings.
            Assert.True(top.Count > Ink(regular, 0, 100).Count);
        }
    }
}
