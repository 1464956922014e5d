/*
 * Holds one caption's text, font and color; the constructor fills in 15-point black Arial, which
 * the properties can replace.
 */
using System.Drawing;

namespace ImagePresenter
{
    public class TextSettings
    {
        private string _text; 
        private Font _font;
        private Color _color;

        public TextSettings(string text)
        {
            Text = text;
            // Each instance creates its own default Font object.
            Font = new Font("Arial", 15f);
            Color = Color.Black;
        }

        public string Text { get { return _text; } set { _text = value; } }
        public Font Font { get { return _font; } set { _font = value; } }
        public Color Color { get { return _color; } set { _color = value; } }
    }
}
