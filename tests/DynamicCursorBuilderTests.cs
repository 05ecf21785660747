/*
 * Tests the dynamic cursor builder by building a cursor, drawing it on a 400 by 200 transparent
 * bitmap, and checking single pixels and the hot spot. The checks cover box and border colours,
 * where the picture and text boxes fall, the standard effect or pan cursor drawn at the left, the
 * nine content alignments, transparency percentages, fades, the text shadow and alignment,
 * auto-fit sizes, black-bit-back output, and disposing once. Every test starts from the same
 * builder: no effect cursor, no box shadow, a fixed 100 by 30 text box and a bottom-right hot
 * spot. Each test changes only what it checks.
 */
using Mibedex.SharedLib.UI.WinForms.CursorManagement;

using Xunit;

namespace Mibedex.SharedLib.UI.WinForms.Tests
{
    public sealed class DynamicCursorBuilderTests : IDisposable
    {
        /// <summary>
        /// Filled with lime in the constructor, a colour used by no box or border, so picture
        /// pixels can be told apart.
        /// </summary>
        private readonly Bitmap _picture = new Bitmap(20, 20);

        // A text box of 100 by 30 makes the content 106 by 36; BottomRight puts the hot spot on its
        // far corner, so GetHotSpot reads back the size that the builder computed.
        private readonly DynamicCursorBuilder _builder = new DynamicCursorBuilder
        {
            AddEffectCursorImage = false,
            BoxShadow = false,
            ContentAlignment = ContentAlignment.BottomRight,
            Text = "Hello",
            TextAutoFit = CursorFactory.ETextAutoFit.None,
            TextBoxWidth = 100,
            TextBoxHeight = 30,
            TextBoxColor = Color.Yellow,
            TextBorderColor = Color.Red,
            ImageBoxColor = Color.White,
            ImageBorderColor = Color.Black
        };

        public DynamicCursorBuilderTests()
        {
            using var g = Graphics.FromImage(_picture);
            g.Clear(Color.Lime);
        }

        public void Dispose()
        {
            // The builder and picture belong to this test instance alone, so both are released
            // after each test.
            _builder.Dispose();
            _picture.Dispose();
        }

        /// <summary>
        /// Draws the built cursor on a transparent bitmap, as a window draws it
        /// </summary>
        private Bitmap Build()
        {
            // The cursor is disposed on return; the bitmap goes to the caller, which disposes it.
            using var cursor = _builder.BuildCursor();
            var bitmap = new Bitmap(400, 200);
            using var g = Graphics.FromImage(bitmap);
            // Drawn from the origin at the cursor's own size, so pixel (0, 0) is the content's
            // top-left.
            cursor.Draw(g, new Rectangle(Point.Empty, cursor.Size));
            return bitmap;
        }

        /// <summary>
        /// Compares ARGB values, because Color equality also compares names, and a named Color.Red
        /// would not equal an unnamed pixel of the same value.
        /// </summary>
        private static void AssertColor(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        /// <summary>
        /// Yields the pixels of the area row by row, left to right. The order matters where
        /// sequences are compared, and where an index is turned back into x and y.
        /// </summary>
        private static IEnumerable<Color> Pixels(Bitmap bitmap, Rectangle area)
        {
            // Clips the area to the bitmap, so a rectangle running past the edge reads only the
            // pixels that exist.
            area.Intersect(new Rectangle(Point.Empty, bitmap.Size));
            for (var y = area.Top; y < area.Bottom; y++)
                for (var x = area.Left; x < area.Right; x++)
                    yield return bitmap.GetPixel(x, y);
        }

        [Fact]
        public void ATextCursorIsItsBoxWithTheTextInside()
        {
            _builder.Type = CursorFactory.EType.Text;
            _builder.ShowTextBox = true;
            _builder.TextColor = Color.Blue;

            using var drawn = Build();

            // 100 plus 6 gives 106, and 30 plus 6 gives 36, so the red border occupies columns 0
            // and 106 and rows 0 and 36.
            Assert.Equal(new Point(106, 36), _builder.GetHotSpot());
            AssertColor(Color.Red, drawn.GetPixel(0, 0));
            AssertColor(Color.Yellow, drawn.GetPixel(1, 1));
            AssertColor(Color.Yellow, drawn.GetPixel(105, 35));
            AssertColor(Color.Red, drawn.GetPixel(106, 36));
            // Nothing is drawn right of the border or below it.
            Assert.All(Pixels(drawn, new Rectangle(107, 0, drawn.Width, drawn.Height)), p => Assert.Equal(0, p.A));
            Assert.All(Pixels(drawn, new Rectangle(0, 37, drawn.Width, drawn.Height)), p => Assert.Equal(0, p.A));
            // Some strongly blue pixel lies inside the box, so the text was drawn there.
            Assert.Contains(Pixels(drawn, new Rectangle(3, 3, 100, 33)), p => p.B > 200 && p.R < 100);
        }

        [Fact]
        public void APictureCursorIsThePictureInItsBoxWithTheBoxShadowBesideIt()
        {
            _builder.Type = CursorFactory.EType.Picture;
            _builder.Image = _picture;
            _builder.ShowImageBox = true;

            using var drawn = Build();

            // The box is scaled to the height of a text line and keeps its 75 by 56 shape.
            var w = _builder.ImageBoxWidth;
            var h = _builder.ImageBoxHeight;
            Assert.Equal(_builder.Font.Height, h);
            Assert.InRange(w, 75.0 * h / 56 - 0.5, 75.0 * h / 56 + 0.5);
            // For example, a line height of 14 gives 75 * 14 / 56 = 18.75, so only w = 19 passes
            // the range above. The hot spot is 5 past the box in each direction.
            Assert.Equal(new Point(w + 5, h + 5), _builder.GetHotSpot());
            AssertColor(Color.Black, drawn.GetPixel(0, 0));
            AssertColor(Color.White, drawn.GetPixel(1, 1));
            AssertColor(Color.Lime, drawn.GetPixel(w / 2, h / 2));
            // Column w + 3 is still inside the white box, and the black border ends at w + 4.
            AssertColor(Color.White, drawn.GetPixel(w + 3, h / 2));
            AssertColor(Color.Black, drawn.GetPixel(w + 4, h + 4));
            // With BoxShadow off, the space past the border stays transparent.
            Assert.Equal(0, drawn.GetPixel(w + 7, h / 2).A);

            // With the standard cursor beside it the box moves right by 36, and its shadow with it.
            _builder.AddEffectCursorImage = true;
            _builder.BoxShadow = true;
            using var moved = Build();
            // 36 is the 32-pixel standard cursor plus the 4 added for it, as checked in the effect
            // test.
            AssertColor(Color.Lime, moved.GetPixel(36 + w / 2, h / 2));
            // Just right of the moved box the shadow is fairly opaque, but it no longer reaches 6
            // pixels further on.
            Assert.True(moved.GetPixel(36 + w + 6, h / 2 + 5).A > 100);
            Assert.Equal(0, moved.GetPixel(36 + w + 12, h / 2 + 5).A);
        }

        [Fact]
        public void ABothCursorPutsTheTextBoxRightOfThePictureBox()
        {
            _builder.Type = CursorFactory.EType.Both;
            _builder.Image = _picture;
            _builder.ShowImageBox = true;
            _builder.ShowTextBox = true;

            using var drawn = Build();

            var w = _builder.ImageBoxWidth;
            // For example, a picture box 19 wide gives x = 19 + 100 + 16 = 135. y is the taller
            // box, here at least the 30 of the text box, plus 6.
            Assert.Equal(new Point(w + 100 + 16, Math.Max(_builder.ImageBoxHeight, 30) + 6), _builder.GetHotSpot());
            AssertColor(Color.Lime, drawn.GetPixel(w / 2, 8));
            // The picture box border ends at w + 4, and a transparent gap follows before the text
            // box border at w + 10.
            AssertColor(Color.Black, drawn.GetPixel(w + 4, 0));
            Assert.Equal(0, drawn.GetPixel(w + 7, 10).A);
            AssertColor(Color.Red, drawn.GetPixel(w + 10, 0));
            AssertColor(Color.Yellow, drawn.GetPixel(w + 11, 1));
            // The text box's far corner is also the hot spot.
            AssertColor(Color.Red, drawn.GetPixel(w + 116, 36));
        }

        [Fact]
        public void TheEffectOrScrollingCursorIsDrawnAtTheHotSpotAndMovesTheContent()
        {
            _builder.Type = CursorFactory.EType.Text;
            _builder.ShowTextBox = true;
            _builder.AddEffectCursorImage = true;
            // With TopLeft the hot spot is (0, 0), which is where the standard cursor is drawn.
            _builder.ContentAlignment = ContentAlignment.TopLeft;

            var effects = new[]
            {
                (CursorFactory.EEffect.No, CursorFactory.UnavailableStandardCursor),
                (CursorFactory.EEffect.Move, CursorFactory.MoveStandardCursor),
                (CursorFactory.EEffect.Copy, CursorFactory.CopyStandardCursor)
            };
            foreach (var (effect, standard) in effects)
            {
                _builder.Effect = effect;
                using var drawn = Build();
                using var alone = new Bitmap(32, 32);
                using (var g = Graphics.FromImage(alone))
                    standard.Draw(g, new Rectangle(0, 0, 32, 32));

                // All three standard drag cursors are 32 by 32.
                Assert.Equal(new Size(32, 32), standard.Size);
                // The top-left 32 by 32 square of the built cursor matches the standard cursor
                // drawn alone, pixel for pixel.
                Assert.Equal(Pixels(alone, new Rectangle(0, 0, 32, 32)), Pixels(drawn, new Rectangle(0, 0, 32, 32)));
                // This ensures the comparison above is not between two empty squares.
                Assert.Contains(Pixels(alone, new Rectangle(0, 0, 32, 32)), p => p.A > 0);
                // 32 plus 4 puts the text box border at column 36.
                AssertColor(Color.Red, drawn.GetPixel(36, 0));
            }

            // Scrolling takes the place of the effect: the pan cursor's width, plus 4, moves the box.
            _builder.Scrolling = CursorFactory.EScrolling.ScrollUp;
            using var scrolling = Build();
            AssertColor(Color.Red, scrolling.GetPixel(Cursors.PanNorth.Size.Width + 4, 0));
        }

        [Fact]
        public void TheContentAlignmentSetsTheHotSpot()
        {
            _builder.Type = CursorFactory.EType.Text;
            // Centre values are halves of the 106 by 36 content: 53 and 18.
            var expected = new Dictionary<ContentAlignment, Point>
            {
                [ContentAlignment.TopLeft] = new Point(0, 0),
                [ContentAlignment.TopCenter] = new Point(53, 0),
                [ContentAlignment.TopRight] = new Point(106, 0),
                [ContentAlignment.MiddleLeft] = new Point(0, 18),
                [ContentAlignment.MiddleCenter] = new Point(53, 18),
                [ContentAlignment.MiddleRight] = new Point(106, 18),
                [ContentAlignment.BottomLeft] = new Point(0, 36),
                [ContentAlignment.BottomCenter] = new Point(53, 36),
                [ContentAlignment.BottomRight] = new Point(106, 36)
            };

            foreach (var pair in expected)
            {
                _builder.ContentAlignment = pair.Key;
                // The cursor is built only so that GetHotSpot reflects the alignment just set.
                _builder.BuildCursor().Dispose();
                Assert.Equal(pair.Value, _builder.GetHotSpot());
            }
        }

        [Fact]
        public void TransparencyPercentagesAreClampedAndSetTheAlphaDrawn()
        {
            _builder.Type = CursorFactory.EType.Both;
            _builder.Image = _picture;
            _builder.ShowImageBox = true;
            _builder.ShowTextBox = true;
            _builder.TextColor = Color.Blue;
            _builder.ImageTransparencyPercentage = 20;
            _builder.ImageBoxTransparencyPercentage = 150;
            _builder.TextBoxTransparencyPercentage = -5;
            _builder.TextTransparencyPercentage = 60;

            // Values are clamped to 0..100: 150 becomes 100 and -5 becomes 0.
            Assert.Equal(100, _builder.ImageBoxTransparencyPercentage);
            Assert.Equal(0, _builder.TextBoxTransparencyPercentage);
            using var drawn = Build();

            var w = _builder.ImageBoxWidth;
            // 20% transparency gives an alpha of 255 * 0.8 = 204, within 2 either way.
            Assert.InRange(drawn.GetPixel(w / 2, 8).A, 202, 206);
            // Inside the image box, 100% transparency leaves it invisible, while its border at (0,
            // 0) stays opaque.
            Assert.Equal(0, drawn.GetPixel(1, 1).A);
            Assert.Equal(255, drawn.GetPixel(0, 0).A);
            Assert.Equal(255, drawn.GetPixel(w + 11, 1).A);
            // Blue text at 40% over the opaque yellow box leaves at least 60% of its red.
            Assert.InRange(Pixels(drawn, new Rectangle(w + 13, 3, 100, 33)).Min(p => p.R), 151, 155);
        }

        [Fact]
        public void FadesAndTheTextShadowChangeTheDrawnText()
        {
            _builder.Type = CursorFactory.EType.Text;
            _builder.Text = "WWWWWWWW";
            _builder.TextColor = Color.Blue;
            _builder.TextAutoFit = CursorFactory.ETextAutoFit.All;

            // The text area, and the most opaque text pixel of its left, middle and right eighths.
            int[] Opacity(Bitmap drawn)
            {
                // The text area runs from (3, 3), 3 in from the hot spot on the right.
                var area = new Rectangle(3, 3, _builder.GetHotSpot().X - 6, _builder.GetHotSpot().Y - 3);
                // Indexes 0, 7 and 3 pick the left, right and middle eighths, returning their
                // highest alphas in that order.
                return new[] { 0, 7, 3 }.Select(i => Pixels(drawn, new Rectangle(area.X + area.Width * i / 8, area.Y, area.Width / 8, area.Height)).Max(p => (int)p.A)).ToArray();
            }

            using var plain = Build();
            Assert.Equal(new[] { 255, 255, 255 }, Opacity(plain));

            _builder.TextFade = CursorFactory.ETextFade.Linear;
            using var linear = Build();
            var fade = Opacity(linear);
            // Linear fading makes the left the most opaque and the right the least, with the
            // middle between.
            Assert.True(fade[0] > fade[2] && fade[2] > fade[1], string.Join(",", fade));

            _builder.TextFade = CursorFactory.ETextFade.Path;
            using var path = Build();
            fade = Opacity(path);
            // Path fading makes the middle more opaque than either edge.
            Assert.True(fade[2] > fade[0] && fade[2] > fade[1], string.Join(",", fade));

            // The shadow is drawn in its own colour below and right of the text.
            _builder.TextFade = CursorFactory.ETextFade.None;
            _builder.TextShadow = true;
            _builder.TextShadowColor = Color.Red;
            // An opaque shadow makes its red pixels certain to be found.
            _builder.TextShadower.ShadowTransp = 255;
            using var shadowed = Build();
            // Without the shadow, no drawn pixel is redder than it is blue.
            Assert.DoesNotContain(Pixels(plain, new Rectangle(0, 0, plain.Width, plain.Height)), p => p.A > 0 && p.R > p.B);
            Assert.Contains(Pixels(shadowed, new Rectangle(0, 0, shadowed.Width, shadowed.Height)), p => p.A > 0 && p.R > p.B);
        }

        [Fact]
        public void TheTextAlignmentPlacesTheTextWithOrWithoutItsShadow()
        {
            _builder.Type = CursorFactory.EType.Text;
            _builder.Text = "Hi";
            _builder.TextColor = Color.Blue;
            _builder.TextBoxWidth = 200;
            _builder.TextBoxHeight = 60;

            // The text area is split in three columns and three rows; the text sits in one cell.
            foreach (var shadow in new[] { false, true })
            {
                _builder.TextShadow = shadow;
                foreach (var (alignment, column, row) in new[] { (ContentAlignment.TopLeft, 0, 0), (ContentAlignment.MiddleCenter, 1, 1), (ContentAlignment.BottomRight, 2, 2) })
                {
                    _builder.TextAlignment = alignment;
                    using var drawn = Build();
                    // With the 200 by 60 box, the hot spot is (206, 66), so the area is 200 by 63.
                    var area = new Rectangle(3, 3, _builder.GetHotSpot().X - 6, _builder.GetHotSpot().Y - 3);
                    // Rows are enumerated in order, so index i gives x = i % width and y = i /
                    // width. Only opaque, strongly blue pixels count, which leaves out blended
                    // edges and the shadow.
                    var blue = Pixels(drawn, area).Select((p, i) => (p, x: i % area.Width, y: i / area.Width)).Where(t => t.p.B > 200 && t.p.A == 255 && t.p.R < 60).ToList();

                    Assert.NotEmpty(blue);
                    // For example, with width 200, x * 3 / 200 puts x = 0..66 in column 0, 67..133
                    // in column 1, and 134 and up in column 2.
                    Assert.All(blue, t => Assert.Equal((column, row), (t.x * 3 / area.Width, t.y * 3 / area.Height)));
                }
            }
        }

        [Fact]
        public void AutoFitSizesTheTextArea()
        {
            _builder.Type = CursorFactory.EType.Text;
            // Sets the fit, builds, and returns the hot spot, which is the content size under
            // bottom-right alignment.
            Point HotSpotFor(CursorFactory.ETextAutoFit fit)
            {
                _builder.TextAutoFit = fit;
                _builder.BuildCursor().Dispose();
                return _builder.GetHotSpot();
            }

            // A fitted height is one font line plus the 6 the box adds.
            var line = _builder.Font.Height + 6;
            Assert.Equal(new Point(106, 36), HotSpotFor(CursorFactory.ETextAutoFit.None));
            Assert.Equal(new Point(106, line), HotSpotFor(CursorFactory.ETextAutoFit.Height));
            var width = HotSpotFor(CursorFactory.ETextAutoFit.Width);
            Assert.Equal(36, width.Y);
            // A fitted width for "Hello" lies between 20 and 90.
            Assert.InRange(width.X, 20, 90);
            Assert.Equal(new Point(width.X, line), HotSpotFor(CursorFactory.ETextAutoFit.All));

            // The text shadow adds its offset times its blur, 2 times 3, on each side.
            _builder.TextShadow = true;
            // 106 + 6 = 112, and 36 + 6 = 42.
            Assert.Equal(new Point(112, 42), HotSpotFor(CursorFactory.ETextAutoFit.None));

            // Multi-line text wraps at the box width when only the height is fitted.
            _builder.TextShadow = false;
            _builder.TextMultiline = true;
            _builder.Text = "Hello Hello Hello Hello Hello Hello";
            // Wrapped text is taller than one line and a half.
            Assert.True(HotSpotFor(CursorFactory.ETextAutoFit.Height).Y > line + _builder.Font.Height / 2);
        }

        [Fact]
        public void BlackBitBackMakesEveryPixelOpaqueOverBlackOrTransparent()
        {
            _builder.Type = CursorFactory.EType.Text;
            _builder.ShowTextBox = true;
            _builder.Text = string.Empty;
            _builder.TextBoxTransparencyPercentage = 50;

            using var kept = Build();
            // 50% transparency gives an alpha of 255 * 0.5 = 127.5, read as about 128.
            Assert.InRange(kept.GetPixel(1, 1).A, 126, 130);
            // Without black-bit-back the box stays yellow, with the alpha carried in the pixel.
            AssertColor(Color.FromArgb(kept.GetPixel(1, 1).A, 255, 255, 0), kept.GetPixel(1, 1));

            _builder.BlackBitBack = true;
            using var black = Build();
            var half = kept.GetPixel(1, 1).A;
            // Each colour channel is multiplied by alpha / 255 and made opaque. For example, A =
            // 128 gives 255 * 128 / 255 = 128 for red and green: (255, 128, 128, 0).
            AssertColor(Color.FromArgb(255, half, half, 0), black.GetPixel(1, 1));
            // A pixel of alpha 0 has its mask bit set, so it stays transparent.
            Assert.Equal(0, black.GetPixel(110, 40).A);
        }

        /// <summary>
        /// Counts how many times the explicit release step runs.
        /// </summary>
        private sealed class CountingBuilder : DynamicCursorBuilder
        {
            public int Released;

            protected override void onExplicitlyDisposing()
            {
                Released++;
                // The base call keeps the builder's own release work running.
                base.onExplicitlyDisposing();
            }
        }

        [Fact]
        public void DisposeReleasesOnceAndSaysSo()
        {
            var builder = new CountingBuilder();
            Assert.False(builder.IsDisposed);
            Assert.False(builder.IsDisposing);

            builder.Dispose();
            // A second Dispose must not run the release step again.
            builder.Dispose();

            Assert.Equal(1, builder.Released);
            Assert.True(builder.IsDisposed);
            Assert.True(builder.IsDisposing);
        }
    }
}
