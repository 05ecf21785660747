using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Mibedex.SharedLib.UI.WinForms.CursorManagement
{
    /// <summary>
    /// Draws a text over its blurred shadow
    /// </summary>
    public class TextShadower
    {
        /// <summary>
        /// Font of the text and of its shadow
        /// </summary>
        public Font Font { get; set; } = SystemFonts.DefaultFont;

        /// <summary>
        /// Brush of the text
        /// </summary>
        public Brush TextBrush { get; set; } = Brushes.Black;

        /// <summary>
        /// Brush of the shadow, laid out from (0, 0) of the text rectangle
        /// </summary>
        public Brush ShadowBrush { get; set; } = Brushes.Gray;

        /// <summary>
        /// Alignment of the text and of its shadow in the rectangle
        /// </summary>
        public ContentAlignment Alignment { get; set; } = ContentAlignment.TopLeft;

        /// <summary>
        /// How far the shadow is moved from the text
        /// </summary>
        public Point Offset { get; set; } = new Point(2, 2);

        /// <summary>
        /// How much the shadow is blurred: it is drawn this many times smaller, then stretched back
        /// </summary>
        public float Blur { get; set; } = 3f;

        /// <summary>
        /// Alpha of the shadow, from 0 (transparent) to 255 (opaque)
        /// </summary>
        public int ShadowTransp { get; set; } = 128;

        /// <summary>
        /// DRAWs the blurred shadow of <paramref name="text"/> moved by <see cref="Offset"/>, then the text
        /// over it, in <paramref name="rect"/>
        /// </summary>
        public void ShadowTheText(Graphics g, Rectangle rect, string text)
        {
            // ContentAlignment has one bit a cell: rows of 1, 16 and 256 times Left, Center or Right.
            var value = (int)Alignment;
            var column = value >= 0x100 ? value >> 8 : value >= 0x10 ? value >> 4 : value;
            using var sf = new StringFormat
            {
                LineAlignment = value < 0x10 ? StringAlignment.Near : value < 0x100 ? StringAlignment.Center : StringAlignment.Far,
                Alignment = column == 1 ? StringAlignment.Near : column == 2 ? StringAlignment.Center : StringAlignment.Far
            };

            // The shadow is drawn into a bitmap of its own, Blur times smaller, and stretched back
            // with smoothing, which blurs it.
            var blur = Math.Max(1f, Blur);
            using (var shadow = new Bitmap(Math.Max(1, (int)(rect.Width / blur)), Math.Max(1, (int)(rect.Height / blur))))
            {
                using (var sg = Graphics.FromImage(shadow))
                {
                    sg.TextRenderingHint = TextRenderingHint.AntiAlias;
                    sg.ScaleTransform(1f / blur, 1f / blur);
                    sg.DrawString(text, Font, ShadowBrush, new RectangleF(0, 0, rect.Width, rect.Height), sf);
                }

                var interpolation = g.InterpolationMode;
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImage(shadow, new Rectangle(rect.X + Offset.X, rect.Y + Offset.Y, rect.Width, rect.Height), 0, 0, shadow.Width, shadow.Height, GraphicsUnit.Pixel);
                g.InterpolationMode = interpolation;
            }

            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.DrawString(text, Font, TextBrush, rect, sf);
        }
    }
}
