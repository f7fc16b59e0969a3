using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TaskPanelLibrary
{
    /// <summary>
    /// A Panel with a rounded border, an optional fill and an optional shadow at its right and
    /// bottom.
    /// </summary>
    public class RoundPanel : Panel
    {
        /// <summary>
        /// Creates the panel; it repaints its border when resized.
        /// </summary>
        public RoundPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Colour of the border.
        /// </summary>
        public Color BorderColor { get; set; } = Color.Gray;

        /// <summary>
        /// Width of the border in pixels (0: no border).
        /// </summary>
        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Colour inside the border (Transparent: not filled).
        /// </summary>
        public Color FillColor { get; set; } = Color.Transparent;

        /// <summary>
        /// Radius of the corners in pixels.
        /// </summary>
        public int Radius { get; set; } = 3;

        /// <summary>
        /// Whether the bottom corners are rounded too (else only the top ones).
        /// </summary>
        public bool RoundBottom { get; set; } = true;

        /// <summary>
        /// Whether a shadow is drawn at the right and bottom.
        /// </summary>
        public bool Shadow { get; set; }

        /// <summary>
        /// Colour of the shadow.
        /// </summary>
        public Color ShadowColor { get; set; } = Color.Black;

        /// <summary>
        /// Width of the shadow in pixels.
        /// </summary>
        public int ShadowWidth { get; set; } = 10;

        /// <summary>
        /// Paints the background, the shadow, the fill and the border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int shadow = Shadow ? ShadowWidth : 0;
            int inset = BorderWidth / 2;
            Rectangle bounds = new Rectangle(inset, inset, Width - 1 - shadow - 2 * inset, Height - 1 - shadow - 2 * inset);
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;

            if (shadow > 0)
            {
                using (GraphicsPath path = RoundedPath(new Rectangle(bounds.X + shadow, bounds.Y + shadow, bounds.Width, bounds.Height)))
                using (Brush brush = new SolidBrush(Color.FromArgb(64, ShadowColor)))
                    e.Graphics.FillPath(brush, path);
            }
            using (GraphicsPath path = RoundedPath(bounds))
            {
                if (FillColor.A > 0)
                    using (Brush brush = new SolidBrush(FillColor))
                        e.Graphics.FillPath(brush, path);
                if (BorderWidth > 0)
                    using (Pen pen = new Pen(BorderColor, BorderWidth))
                        e.Graphics.DrawPath(pen, path);
            }
        }

        private GraphicsPath RoundedPath(Rectangle Bounds)
        {
            int diameter = 2 * Radius;
            GraphicsPath path = new GraphicsPath();
            if (diameter <= 0)
            {
                path.AddRectangle(Bounds);
                return path;
            }
            path.AddArc(Bounds.Left, Bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(Bounds.Right - diameter, Bounds.Top, diameter, diameter, 270, 90);
            if (RoundBottom)
            {
                path.AddArc(Bounds.Right - diameter, Bounds.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddArc(Bounds.Left, Bounds.Bottom - diameter, diameter, diameter, 90, 90);
            }
            else
            {
                path.AddLine(Bounds.Right, Bounds.Bottom, Bounds.Left, Bounds.Bottom);
            }
            path.CloseFigure();
            return path;
        }
    }
}
