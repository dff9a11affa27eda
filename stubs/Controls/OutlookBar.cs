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

        public event ButtonClickEventHandler ButtonClick;

        public OutlookBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            _buttons = new OutlookBarButtonCollection(this);
            BackColor = Color.FromArgb(227, 239, 255);
            ForeColor = Color.FromArgb(21, 66, 139);
            SelectedBackColor = Color.FromArgb(255, 213, 141);
            HoverBackColor = Color.FromArgb(255, 236, 181);
            BorderColor = Color.FromArgb(101, 147, 207);
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        }

        public OutlookBarButtonCollection Buttons
        {
            get { return _buttons; }
        }

        public OutlookBarButton SelectedButton
        {
            get { return _selectedButton; }
            set
            {
                _selectedButton = value != null && _buttons.Contains(value) ? value : null;
                Invalidate();
            }
        }

        public int ButtonHeight
        {
            get { return _buttonHeight; }
            set
            {
                _buttonHeight = Math.Max(8, value);
                Invalidate();
            }
        }

        public Color SelectedBackColor { get; set; }

        public Color HoverBackColor { get; set; }

        public Color BorderColor { get; set; }

        public void PerformClick(int index)
        {
            PerformClick(_buttons[index]);
        }

        public void PerformClick(OutlookBarButton button)
        {
            if (button == null || !_buttons.Contains(button))
            {
                return;
            }
            _selectedButton = button;
            Invalidate();
            OnButtonClick(new ButtonClickEventArgs(button));
        }

        public OutlookBarButton ButtonAt(Point point)
        {
            if (point.X < 0 || point.X >= ClientSize.Width || point.Y < 0)
            {
                return null;
            }
            int index = point.Y / _buttonHeight;
            return index < _buttons.Count ? _buttons[index] : null;
        }

        public Rectangle GetButtonBounds(int index)
        {
            return new Rectangle(0, index * _buttonHeight, ClientSize.Width, _buttonHeight);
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
            if (e.Button == MouseButtons.Left)
            {
                PerformClick(ButtonAt(e.Location));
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
                Rectangle bounds = GetButtonBounds(i);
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

        internal void ButtonsChanged()
        {
            if (_selectedButton != null && !_buttons.Contains(_selectedButton))
            {
                _selectedButton = null;
            }
            if (_hoverButton != null && !_buttons.Contains(_hoverButton))
            {
                _hoverButton = null;
            }
            Invalidate();
        }
    }

    public class OutlookBarButton
    {
        private string _text;
        private Image _image;
        private OutlookBar _owner;

        public OutlookBarButton()
        {
        }

        public OutlookBarButton(string text, Image image)
        {
            _text = text;
            _image = image;
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                Repaint();
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                Repaint();
            }
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        internal OutlookBar Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public override string ToString()
        {
            return _text ?? base.ToString();
        }

        private void Repaint()
        {
            if (_owner != null)
            {
                _owner.Invalidate();
            }
        }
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
            item.Owner = _owner;
            _owner.ButtonsChanged();
        }

        protected override void SetItem(int index, OutlookBarButton item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = _owner;
            _owner.ButtonsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.ButtonsChanged();
        }

        protected override void ClearItems()
        {
            foreach (OutlookBarButton button in this)
            {
                button.Owner = null;
            }
            base.ClearItems();
            _owner.ButtonsChanged();
        }
    }
}
