// Stand-in for the OutlookBar control (not to be had): a vertical stack of buttons like Outlook's
// navigation pane; a click selects the button and raises ButtonClick.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBar : Control
    {
        public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

        public class ButtonClickEventArgs : EventArgs
        {
            private readonly OutlookBarButton _selectedButton;

            public ButtonClickEventArgs(OutlookBarButton selectedButton)
            {
                _selectedButton = selectedButton;
            }

            public OutlookBarButton SelectedButton
            {
                get { return _selectedButton; }
            }
        }

        private readonly OutlookBarButtonCollection _buttons;
        private OutlookBarButton _selectedButton;
        private OutlookBarButton _hoverButton;
        private int _buttonHeight = 32;
        private static readonly Color SelectedBackColor = Color.FromArgb(255, 213, 141);
        private static readonly Color HoverBackColor = Color.FromArgb(255, 236, 181);
        private static readonly Color BorderColor = Color.FromArgb(101, 147, 207);

        public event ButtonClickEventHandler ButtonClick;

        public OutlookBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            _buttons = new OutlookBarButtonCollection(this);
            BackColor = Color.FromArgb(227, 239, 255);
            ForeColor = Color.FromArgb(21, 66, 139);
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        }

        public OutlookBarButtonCollection Buttons
        {
            get { return _buttons; }
        }

        private OutlookBarButton ButtonAt(Point point)
        {
            if (point.X < 0 || point.X >= ClientSize.Width || point.Y < 0)
            {
                return null;
            }
            int index = point.Y / _buttonHeight;
            return index < _buttons.Count ? _buttons[index] : null;
        }

        protected virtual void OnButtonClick(ButtonClickEventArgs e)
        {
            ButtonClickEventHandler handler = ButtonClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OutlookBarButton button = ButtonAt(e.Location);
            if (e.Button == MouseButtons.Left && button != null)
            {
                _selectedButton = button;
                Invalidate();
                OnButtonClick(new ButtonClickEventArgs(button));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OutlookBarButton hover = ButtonAt(e.Location);
            if (hover != _hoverButton)
            {
                _hoverButton = hover;
                Cursor = hover == null ? Cursors.Default : Cursors.Hand;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_hoverButton != null)
            {
                _hoverButton = null;
                Cursor = Cursors.Default;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            for (int i = 0; i < _buttons.Count; i++)
            {
                OutlookBarButton button = _buttons[i];
                Rectangle bounds = new Rectangle(0, i * _buttonHeight, ClientSize.Width, _buttonHeight);
                Color back = button == _selectedButton ? SelectedBackColor : button == _hoverButton ? HoverBackColor : BackColor;
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, ControlPaint.Light(back), back, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, bounds);
                }
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                }
                int textLeft = 8;
                if (button.Image != null)
                {
                    int size = Math.Min(24, _buttonHeight - 8);
                    g.DrawImage(button.Image, new Rectangle(8, bounds.Top + (_buttonHeight - size) / 2, size, size));
                    textLeft += size + 6;
                }
                Rectangle textBounds = new Rectangle(textLeft, bounds.Top, Math.Max(0, bounds.Width - textLeft - 4), bounds.Height);
                TextRenderer.DrawText(g, button.Text ?? "", Font, textBounds, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
            using (Pen pen = new Pen(BorderColor))
            {
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }

    public class OutlookBarButton
    {
        public OutlookBarButton(string text, Image image)
        {
            Text = text;
            Image = image;
        }

        public string Text { get; }

        public Image Image { get; }
    }

    public class OutlookBarButtonCollection : Collection<OutlookBarButton>
    {
        private readonly OutlookBar _owner;

        internal OutlookBarButtonCollection(OutlookBar owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, OutlookBarButton item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            base.InsertItem(index, item);
            _owner.Invalidate();
        }
    }
}
