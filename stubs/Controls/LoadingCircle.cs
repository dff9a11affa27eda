// Stand-in for the LoadingCircle spinner control (not to be had): spokes round a circle, the lit one
// moving on each timer tick while Active, the ones behind it fading out.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets
        {
            MacOSX,
            Firefox,
            IE7,
            Custom
        }

        private readonly Timer _timer = new Timer();
        private Color _color = Color.DarkGray;
        private int _innerCircleRadius = 5;
        private int _outerCircleRadius = 11;
        private int _numberSpoke = 12;
        private int _spokeThickness = 2;
        private StylePresets _stylePreset = StylePresets.MacOSX;
        private int _position;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 80;
            _timer.Tick += OnTimerTick;
        }

        public bool Active
        {
            get { return _timer.Enabled; }
            set
            {
                _timer.Enabled = value;
                Invalidate();
            }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                Invalidate();
            }
        }

        public int InnerCircleRadius
        {
            get { return _innerCircleRadius; }
            set
            {
                _innerCircleRadius = Math.Max(0, value);
                _stylePreset = StylePresets.Custom;
                Invalidate();
            }
        }

        public int OuterCircleRadius
        {
            get { return _outerCircleRadius; }
            set
            {
                _outerCircleRadius = Math.Max(1, value);
                _stylePreset = StylePresets.Custom;
                Invalidate();
            }
        }

        public int NumberSpoke
        {
            get { return _numberSpoke; }
            set
            {
                _numberSpoke = Math.Max(1, value);
                _position %= _numberSpoke;
                _stylePreset = StylePresets.Custom;
                Invalidate();
            }
        }

        public int SpokeThickness
        {
            get { return _spokeThickness; }
            set
            {
                _spokeThickness = Math.Max(1, value);
                _stylePreset = StylePresets.Custom;
                Invalidate();
            }
        }

        public int RotationSpeed
        {
            get { return _timer.Interval; }
            set { _timer.Interval = Math.Max(1, value); }
        }

        public StylePresets StylePreset
        {
            get { return _stylePreset; }
            set
            {
                switch (value)
                {
                    case StylePresets.MacOSX:
                        SetShape(5, 11, 12, 2);
                        break;
                    case StylePresets.Firefox:
                        SetShape(4, 8, 8, 4);
                        break;
                    case StylePresets.IE7:
                        SetShape(7, 9, 24, 3);
                        break;
                }
                _stylePreset = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            double step = 2 * Math.PI / _numberSpoke;
            for (int i = 0; i < _numberSpoke; i++)
            {
                int behind = (_position - i + _numberSpoke) % _numberSpoke;
                int alpha = Active ? 255 - behind * 200 / _numberSpoke : 90;
                double angle = i * step - Math.PI / 2;
                PointF inner = new PointF(centre.X + (float)(Math.Cos(angle) * _innerCircleRadius), centre.Y + (float)(Math.Sin(angle) * _innerCircleRadius));
                PointF outer = new PointF(centre.X + (float)(Math.Cos(angle) * _outerCircleRadius), centre.Y + (float)(Math.Sin(angle) * _outerCircleRadius));
                using (Pen pen = new Pen(Color.FromArgb(alpha, _color), _spokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    g.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetShape(int inner, int outer, int spokes, int thickness)
        {
            _innerCircleRadius = inner;
            _outerCircleRadius = outer;
            _numberSpoke = spokes;
            _spokeThickness = thickness;
            _position %= _numberSpoke;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            _position = (_position + 1) % _numberSpoke;
            Invalidate();
        }
    }
}
