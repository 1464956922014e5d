/*
 * Turns up to four command-line arguments into three captions and an optional picture, puts a
 * 640x480 stretched picture box in a form of the same client size, hands the captions and the box
 * to an ImagePresenter, and runs the form until it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImagePresenter
{
    /// <summary>
    /// Shows a picture with three captions: Example [top [middle [bottom [image file]]]]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Missing arguments become empty captions, so with two arguments Arg(2) gives "".
            string Arg(int i) => i < args.Length ? args[i] : "";

            var box = new PictureBox { Size = new Size(640, 480), SizeMode = PictureBoxSizeMode.StretchImage };
            if (args.Length > 3)
            {
                // Only a fourth argument loads a picture, and Image.FromFile throws if that file
                // cannot be read as an image.
                box.Image = Image.FromFile(args[3]);
            }
            var form = new Form { Text = "ImagePresenter", ClientSize = box.Size };
            form.Controls.Add(box);

            new ImagePresenter
            {
                TopText = new TextSettings(Arg(0)),
                MiddleText = new TextSettings(Arg(1)),
                BottomText = new TextSettings(Arg(2)),
                PictureBox = box
            };
            Application.Run(form);
        }
    }
}
