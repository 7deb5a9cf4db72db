/*
 * A transparent, user-painted Windows Forms control draws an icon at the left, its Text beside it,
 * and a checked or unchecked image at the right edge. The constructor loads the three images and a
 * font, and Dispose releases them. Setting Checked invalidates the control so OnPaint redraws with
 * the matching image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinControl
{
    public class SkinStatic : Control
    {
        private bool mChecked = false;

        public bool Checked
        {
            get { return mChecked; }
            // Invalidate forces a repaint so the check image switches at once, rather than only on
            // the next unrelated redraw.
            set { mChecked = value; this.Invalidate(); }
        }

       
        private Image _checkImg, _nocheckImg, _icon;
        private Font _defaultFont;
        private System.ComponentModel.IContainer components;

        public SkinStatic()
        {
            _checkImg = RenderHelper.GetImageFromResourceStream("check");
            _nocheckImg = RenderHelper.GetImageFromResourceStream("nocheck");
            _icon = RenderHelper.GetImageFromResourceStream("IconOk");

            // This font is disposed along with the control and also becomes its initial Font.
            _defaultFont = new Font("MS Reference Sans Serif", 9.0F);

            InitializeComponent();
            SetStyles();
            // A transparent back color is accepted only because SetStyles enabled
            // SupportsTransparentBackColor first; setting it before that throws ArgumentException.
            BackColor = Color.Transparent;
            this.Font = _defaultFont;
        }

        //set control draw style
        private void SetStyles()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The background is painted explicitly so that the images and text drawn below land on
            // top of it.
            OnPaintBackground(pevent);

            Graphics g = pevent.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            SizeF size = g.MeasureString(this.Text, this.Font);

            Rectangle checkRect = new Rectangle();
            // The check image is right-aligned and vertically centred; for example, Width 200,
            // Height 30 and a 16x16 image give X=184 and Y=7.
            checkRect.X = this.Width - _checkImg.Width;
            checkRect.Y = (this.Height - _checkImg.Height) / 2;
            checkRect.Width = _checkImg.Width;
            checkRect.Height = _checkImg.Height;

            Rectangle rect = new Rectangle();
            // The text starts 10 pixels after the icon and is centred on its measured height; the
            // extra 10 pixels of width give the measured text slack inside the layout rectangle.
            rect.X = _icon.Width + 10;
            rect.Y = (int)((this.Height - size.Height) / 2);
            rect.Width = (int)(size.Width + 10);
            rect.Height = (int)(size.Height);

            Rectangle icon_rect = new Rectangle();
            icon_rect.X = 0;
            icon_rect.Y = (this.Height - _icon.Height) / 2;
            icon_rect.Width =_icon.Width;
            icon_rect.Height = _icon.Height;

            g.DrawImage(_icon, icon_rect);

            if (Checked)
            {
                g.DrawImage(_checkImg, checkRect);
            }
            else
            {
                g.DrawImage(_nocheckImg, checkRect);
            }

            // The brush is created on each paint and disposed right after the text is drawn.
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
                g.DrawString(this.Text, this.Font, brush, rect);
        }

        protected override void Dispose(bool disposing)
        {
            // The images and font are disposed only on the disposing path, while the fields are
            // cleared in either case.
            if (disposing)
            {
                if (_checkImg != null)
                {
                    _checkImg.Dispose();
                }
                if (_nocheckImg != null)
                {
                    _nocheckImg.Dispose();
                }
                if (_icon != null)
                {
                    _icon.Dispose();
                }
                
                if (_defaultFont != null)
                {
                    _defaultFont.Dispose();
                }
            }

            _checkImg = null;
            _nocheckImg = null;
            _icon = null;
            _defaultFont = null;

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
