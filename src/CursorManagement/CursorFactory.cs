using System.Drawing.Imaging;

namespace Mibedex.SharedLib.UI.WinForms.CursorManagement
{
    /// <summary>
    /// The kinds of dynamic cursors, the standard drag cursors, and the making of a cursor from a bitmap
    /// </summary>
    public static class CursorFactory
    {
        /// <summary>
        /// What a dynamic cursor shows
        /// </summary>
        public enum EType
        {
            /// <summary>Text only</summary>
            Text,
            /// <summary>Picture only</summary>
            Picture,
            /// <summary>Picture, then text</summary>
            Both
        }

        /// <summary>
        /// The drag effect whose standard cursor is shown beside the content
        /// </summary>
        public enum EEffect
        {
            /// <summary>The drop is not allowed</summary>
            No,
            /// <summary>Move</summary>
            Move,
            /// <summary>Copy</summary>
            Copy
        }

        /// <summary>
        /// The scroll direction whose pan cursor is shown beside the content
        /// </summary>
        public enum EScrolling
        {
            /// <summary>No scrolling</summary>
            No,
            /// <summary>Scrolls up</summary>
            ScrollUp,
            /// <summary>Scrolls down</summary>
            ScrollDn,
            /// <summary>Scrolls left</summary>
            ScrollLeft,
            /// <summary>Scrolls right</summary>
            ScrollRight
        }

        /// <summary>
        /// How the text fades: not at all, left to right, or from the centre out
        /// </summary>
        public enum ETextFade
        {
            /// <summary>No fade</summary>
            None,
            /// <summary>From the text colour on the left to transparent on the right</summary>
            Linear,
            /// <summary>From the text colour at the centre to transparent at the edges</summary>
            Path
        }

        /// <summary>
        /// Which sides of the text box are fitted to the text
        /// </summary>
        public enum ETextAutoFit
        {
            /// <summary>The set box size</summary>
            None,
            /// <summary>The height fits the text</summary>
            Height,
            /// <summary>The width fits the text</summary>
            Width,
            /// <summary>Both fit the text</summary>
            All
        }

        /// <summary>
        /// The standard drag cursor for a drop that is not allowed
        /// </summary>
        public static Cursor UnavailableStandardCursor { get; } = new Cursor(typeof(Cursor), "DnDNo.cur");

        /// <summary>
        /// The standard drag cursor for a move
        /// </summary>
        public static Cursor MoveStandardCursor { get; } = new Cursor(typeof(Cursor), "DnDMove.cur");

        /// <summary>
        /// The standard drag cursor for a copy
        /// </summary>
        public static Cursor CopyStandardCursor { get; } = new Cursor(typeof(Cursor), "DnDCopy.cur");

        /// <summary>
        /// CREATEs a cursor that shows <paramref name="bitmap"/> with its hot spot at <paramref name="hotSpot"/>.
        /// With <paramref name="blackBitBack"/> every pixel is either transparent or opaque over black;
        /// otherwise the bitmap's alpha is kept.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bitmap, bool blackBitBack, Point hotSpot)
        {
            // The cursor is written as a 32 bit .cur image, which Windows Forms reads on every
            // platform. Its width is padded to a multiple of 32 pixels with transparent ones, because
            // Mono reads the rows of the transparency mask as unpadded bytes.
            var width = (bitmap.Width + 31) / 32 * 32;
            var height = bitmap.Height;
            var maskStride = width / 8;

            using var stream = new MemoryStream();
            using var writer = new BinaryWriter(stream);

            // Directory with one entry; a width or height of 256 or more is written as 0.
            writer.Write((ushort)0);
            writer.Write((ushort)2);
            writer.Write((ushort)1);
            writer.Write((byte)(width < 256 ? width : 0));
            writer.Write((byte)(height < 256 ? height : 0));
            writer.Write((ushort)0);
            writer.Write((ushort)hotSpot.X);
            writer.Write((ushort)hotSpot.Y);
            writer.Write(40 + (width * 4 + maskStride) * height);
            writer.Write(22);

            // Bitmap header: the height counts the colour rows and the mask rows.
            writer.Write(40);
            writer.Write(width);
            writer.Write(height * 2);
            writer.Write((ushort)1);
            writer.Write((ushort)32);
            writer.Write(0);
            writer.Write((width * 4 + maskStride) * height);
            writer.Write(0L);
            writer.Write(0L);

            var colors = new int[width * height];
            var mask = new byte[maskStride * height];
            var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var row = new int[bitmap.Width];

            // Rows are stored bottom-up. A set mask bit marks a transparent pixel.
            for (var y = 0; y < height; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                var line = height - 1 - y;

                for (var x = 0; x < width; x++)
                {
                    var pixel = Color.FromArgb(x < row.Length ? row[x] : 0);

                    if (pixel.A == 0)
                        mask[line * maskStride + x / 8] |= (byte)(0x80 >> (x % 8));
                    else if (blackBitBack)
                        colors[line * width + x] = Color.FromArgb(255, pixel.R * pixel.A / 255, pixel.G * pixel.A / 255, pixel.B * pixel.A / 255).ToArgb();
                    else
                        colors[line * width + x] = pixel.ToArgb();
                }
            }

            bitmap.UnlockBits(data);

            foreach (var color in colors)
                writer.Write(color);
            writer.Write(mask);

            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
