/*
 * A WinForms button that paints itself. The mouse-enter and mouse-leave handlers switch BackColor
 * and the flat border colour between a highlight pair and white with light grey. Setting BackColor
 * causes a repaint, and OnPaint uses that BackColor for its inner fill. OnPaint clears to the
 * parent's colour, fills an outer path in black, then fills a smaller inset path in BackColor, so
 * a black band stays visible at the edges, and finally centres the text. CreateRoundRect builds
 * the closed outline used for both fills.
 */
namespace TORBENOR.FB.ClientBizLogic
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Flat button which changes its colours when the mouse is over it
    /// </summary>
    public class RoundButton : Button
    {
        /// <summary>
        /// Entering swaps in the highlight pair, and OnPaint then fills the inner area with the new
        /// BackColor.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.BackColor = crRectActive;
            this.FlatAppearance.BorderColor = crBorderActive;
        }

        /// <summary>
        /// Leaving always sets white rather than the colour held before entering, so a BackColor
        /// set in the designer is replaced after the first hover.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.BackColor = System.Drawing.Color.White;
            this.FlatAppearance.BorderColor = crBorderDefault;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color backColor = Color.Black;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = this.ClientRectangle;

            Brush bgBrush     = new SolidBrush(backColor); 
            Brush bgHole      = new SolidBrush(this.BackColor);
            // Parent is dereferenced here and when clearing, so the button must sit inside a
            // parent control when it is painted.
            Brush bgTransparent = new SolidBrush(this.Parent.BackColor);
            Brush textBrush     = new SolidBrush(this.ForeColor);

            // The finally block disposes all four brushes even if clearing, filling or text
            // drawing throws.
            try
            {
                g.Clear(this.Parent.BackColor);

                // Example: a 100x30 client area with BorderSize 1 gives an outer call of (0, 0,
                // 99, 29) and an inner call of (0.5, 0.5, 98, 28).
                int  BorderWidth = this.FlatAppearance.BorderSize;

                // Errors from building or filling the paths are written to the console, so the
                // text is still drawn.
                try
                {
                    GraphicsPath path;

                    path = CreateRoundRect(rect.Left,
                                   rect.Top,
                                    rect.Left + rect.Width - BorderWidth,
                                    rect.Top + rect.Height - BorderWidth);

                    g.FillPath(bgBrush, path);

                    path.Dispose();

                    path = CreateRoundRect(rect.Left + BorderWidth / 2f,
                                   rect.Top + BorderWidth / 2f,
                                    rect.Left + rect.Width - BorderWidth * 2,
                                    rect.Top + rect.Height - BorderWidth * 2);

                    g.FillPath(bgHole, path);

                    path.Dispose();
                }
                catch (Exception exx) 
                {
                    Console.WriteLine("FillPath:" + exx.Message);
                }

                // An empty Text skips measuring and drawing.
                if (Text != string.Empty)
                {
                    StringFormat stringFormat = StringFormat.GenericTypographic;
                    stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                    SizeF sf = g.MeasureString(Text, this.Font);
                    // The text is centred from its measured size: a 100-pixel-wide button with
                    // 40-pixel-wide text gives x = 30.
                    float x = (this.Width - sf.Width) / 2;
                    float y = (this.Height - sf.Height) / 2;
                    g.DrawString(Text, this.Font, textBrush, x, y);
                }
            }
            finally
            {
                bgTransparent.Dispose();
                bgBrush.Dispose();
                bgHole.Dispose();
                textBrush.Dispose();
            }
        }

        /// <summary>
        /// The outline is four lines joined by four corner arcs, then closed. Because radius is
        /// fixed at 0, every corner offset is zero and the lines run along x, x + width, y and y +
        /// height.
        /// </summary>
        public static GraphicsPath CreateRoundRect(
            float x, float y, float width, float height)
        {
            int radius = 0;
            
            GraphicsPath path = new GraphicsPath();

            // Top
            path.AddLine(x + radius,
                    y,
                    x + width - radius * 2,
                    y);

            // TopRight
            path.AddArc(x + width - radius * 2,
                    y,
                    radius * 2,
                    radius * 2,
                    270f,
                    90f);

            // Right
            path.AddLine(x + width,
                    y + radius,
                    x + width,
                    y + height - radius * 2);

            // BottomRight
            path.AddArc(x + width - radius * 2,
                    y + height - radius * 2,
                    radius * 2,
                    radius * 2,
                    0,
                    90);

            // Bottom
            path.AddLine(x + width - radius * 2,
                    y + height,
                    x + radius,
                    y + height);

            // BottomLeft
            path.AddArc(x,
                    y + height - radius * 2,
                    radius * 2,
                    radius * 2,
                    90,
                    90);

            // Left
            path.AddLine(x,
                    y + height - radius * 2,
                    x,
                    y + radius);

            // TopLeft
            path.AddArc(x,
                    y,
                    radius * 2,
                    radius * 2,
                    180f,
                    90f);

            //Close
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Convert.ToInt32 with base 16 accepts hex values above int.MaxValue as negative
        /// two's-complement ints. The leading FF byte becomes alpha, so both colours are opaque.
        /// </summary>
        private Color crBorderActive = Color.FromArgb(Convert.ToInt32("FF3283C4", 16));
        private Color crRectActive = Color.FromArgb(Convert.ToInt32("FFE3F3FB", 16));
        private Color crBorderDefault = Color.FromArgb(215, 215, 215);
    }
}
