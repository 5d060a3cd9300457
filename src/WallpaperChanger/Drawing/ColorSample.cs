/*
 * A user control that paints its whole client area in one colour. A click opens the standard
 * colour dialog, and on OK it stores the chosen colour, repaints and raises ColorChanged with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WallpaperChanger.Drawing
{
    /// <summary>
    /// A colour swatch; a click lets the user pick another colour.
    /// </summary>
    public class ColorSample : UserControl
    {
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        public class ColorChangedEventArgs : EventArgs
        {
            private Color _color;

            public ColorChangedEventArgs(Color color)
            {
                _color = color;
            }

            public Color Color
            {
                get { return _color; }
            }
        }

        public event ColorChangedEventHandler ColorChanged;

        private Color _color;

        public Color Color
        {
            get { return _color; }
            // Setting Color from code repaints the control but raises no ColorChanged. Only a pick
            // in the dialog raises the event.
            set
            {
                _color = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            // The fill comes before base.OnPaint, so Paint handlers attached to the control draw
            // on top of the colour.
            base.OnPaint(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the current colour. Cancel leaves the colour unchanged and
                // raises nothing.
                dialog.Color = _color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Color = dialog.Color;
                    if (ColorChanged != null)
                        ColorChanged(this, new ColorChangedEventArgs(_color));
                }
            }
        }
    }
}
