// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SGLibrary.Extend.ControlEx
{
    /// <summary>A picture used as a button, with an optional text drawn over it.</summary>
    public class PictureButton : PictureBox
    {
        private Color textColor = Color.Black;

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace SGLibrary.Extend.ControlEx.ExButton
{
    /// <summary>
    /// A button made of a picture and a label drawn over it. Everything is painted by the
    /// control itself, so a click anywhere on it is its own Click.
    /// </summary>
    public class PictureButtonA : UserControl
    {
        private Image image;
        private Padding imagePadding;
        private PictureBoxSizeMode imageSizeMode = PictureBoxSizeMode.Normal;
        private string labelText = "";

        public PictureButtonA()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public Padding ImagePadding
        {
            get { return imagePadding; }
            set { imagePadding = value; Invalidate(); }
        }

        public PictureBoxSizeMode ImageSizeMode
        {
            get { return imageSizeMode; }
            set { imageSizeMode = value; Invalidate(); }
        }

        public string LabelText
        {
            get { return labelText; }
            set { labelText = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = new Rectangle(imagePadding.Left, imagePadding.Top,
                Width - imagePadding.Horizontal, Height - imagePadding.Vertical);
            if (image != null && area.Width > 0 && area.Height > 0)
            {
                Rectangle dest = ImageBounds(area);
                if (Enabled)
                    e.Graphics.DrawImage(image, dest);
                else
                    using (var bmp = new Bitmap(image, dest.Size))
                        ControlPaint.DrawImageDisabled(e.Graphics, bmp, dest.X, dest.Y, BackColor);
            }
            if (labelText.Length > 0)
                TextRenderer.DrawText(e.Graphics, labelText, Font, ClientRectangle,
                    Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private Rectangle ImageBounds(Rectangle area)
        {
            switch (imageSizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return area;
                case PictureBoxSizeMode.CenterImage:
                    return new Rectangle(area.X + (area.Width - image.Width) / 2,
                        area.Y + (area.Height - image.Height) / 2, image.Width, image.Height);
                case PictureBoxSizeMode.Zoom:
                    float scale = System.Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height);
                    int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                    return new Rectangle(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
                default:
                    return new Rectangle(area.Location, image.Size);
            }
        }
    }
}
