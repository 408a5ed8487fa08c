/*
 * Describes one text item for a sensor display: a bounds rectangle fixed at construction, a start
 * point that the setter checks against those bounds, and a text string limited to 1 to 64
 * characters that starts out empty.
 */
#region

using System;
using Brimeto.Brasatec.Interfaces.Display;

#endregion

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Display {
    public class DisplayElementText : IDisplayElementText {
        public DisplayElementText(Rectangle bounds) {
            Bounds = bounds;
            // The start field is set directly to the top-left corner of the new bounds, so the
            // constructor does not throw for bounds whose X or Y is above zero.
            _start = new Point(bounds.X, bounds.Y);
            _text = string.Empty;
        }
        private Point _start;
        private string _text;
        private Rectangle _bounds;

        public Rectangle Bounds
        {
            get { return _bounds; }
            private set { _bounds = value; }
        }
        public DisplayElementType Type
        {
            get { return DisplayElementType.Text; }
        }

        public Point Start
        {
            get { return _start; }
            set {
                // Lower limits come from Bounds.X and Bounds.Y, upper limits from Bounds.Width and
                // Bounds.Height; for bounds X=10, Width=50, an X of 10 to 50 is accepted and 55
                // throws.
                if (value.X < Bounds.X)
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must be greater than {0}.", Bounds.X));
                if (value.X > Bounds.Width)
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must not be greater than {0}.", Bounds.Width));
                if (value.Y < Bounds.Y)
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must be greater than {0}.", Bounds.Y));
                if (value.Y > Bounds.Height)
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must not be greater than {0}.", Bounds.Height));
                _start = value;
            }
        }

        public string Text
        {
            get { return _text; }
            set {
                // A null value fails on Length before either check; only lengths 1 to 64 are
                // stored, so the initial empty text cannot be set again.
                if (value.Length < 1)
                    throw new ArgumentException("Text", "This value should not be empty.");
                if (value.Length > 64)
                    throw new ArgumentException("Text", "This value should not longer than 64 characters.");
                _text = value;
            }
        }
    }
}
