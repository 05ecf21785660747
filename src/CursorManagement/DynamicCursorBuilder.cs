/*
 * Builds a WinForms cursor at run time by drawing a picture, a text box, or both onto a 32-bit
 * ARGB bitmap, with optional box shadows and a standard effect cursor (unavailable, move, copy or
 * a pan arrow). The cursor is then produced by CursorFactory.CreateCursor. BuildCursor drives the
 * flow: it picks the effect cursor and the horizontal offset it needs, and calls adjustSizes to
 * measure the text and rescale the image box. It then sizes the canvas by Type, places the hot
 * spot, and calls the draw helpers in back-to-front order. The helpers share _sf (set by the
 * TextAlignment setter and adjustSizes) and the _textBoxArea and _imageBox sizes (rewritten by
 * adjustSizes on every build). Dispose releases _sf, so cursors can only be built before disposal.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace Mibedex.SharedLib.UI.WinForms.CursorManagement
{
    /// <summary>
    /// Class with all the Properties needed to build dynamic cursors
    /// </summary>
    public class DynamicCursorBuilder : IManagedDisposable, IDisposable
    {
        /// <summary>
        /// Display an EffectCursorImage
        /// </summary>
        [Description("Show effect cursor image ?")]
        [Category("Cognibase")]
        public bool AddEffectCursorImage { get; set; } = true;
        
        /// <summary>
        /// Multiline Text or One liner
        /// </summary>
        [Description("Allow Multi-line Text")]
        [Category("Cognibase")]
        public bool TextMultiline { get; set; }

        /// <summary>
        /// Text Shadow
        /// </summary>
        [Description("Show or Not Show the Text Shadow")]
        [Category("Cognibase")]
        public bool TextShadow { get; set; }

        /// <summary>
        /// Shared by the TextAlignment setter (alignment), adjustSizes (trimming and wrap flags)
        /// and drawText (which draws with it); set to null by onExplicitlyDisposing.
        /// </summary>
        private StringFormat _sf = new StringFormat();

        /// <summary>
        /// Renders the Text Shadow
        /// </summary>
        [Description("Show or Not Show the Text Shadow")]
        [Category("Cognibase")]
        public TextShadower TextShadower { get; set; } = new TextShadower();

        /// <summary>
        /// Picture Box
        /// </summary>
        [Browsable(false)]
        public Bitmap CursorImage { get; set; }

        /// <summary>
        /// Cursor Effect Type
        /// </summary>
        [Browsable(false)]
        public CursorFactory.EEffect Effect { get; set; }

        /// <summary>
        /// Scroll Direction with mouse move
        /// </summary>
        [Browsable(false)]
        public CursorFactory.EScrolling Scrolling { get; set; }

        /// <summary>
        /// Type of Cursor
        /// </summary>
        [Description("Kind of Cursor: Text Only, Picture Only, or Both")]
        [Category("Cognibase")]
        public CursorFactory.EType Type { get; set; }
        
        /// <summary>
        /// Font to use for Text
        /// </summary>
        [Description("Brush type to fade Text")]
        [Category("Cognibase")]
        public Font Font { get; set; } = new Font("Arial", 10f, FontStyle.Bold);

        /// <summary>
        /// Background is Black with a one bit transparency
        /// </summary>
        [Description("Is background Black or Blue ?")]
        [Category("Cognibase")]
        public bool BlackBitBack { get; set; }

        /// <summary>
        /// Position of the hot spot inside the cursor bitmap; written only by SetHotSpot, then used
        /// both to draw the effect cursor and as the hot spot passed to CreateCursor.
        /// </summary>
        private Point _hotSpotPt = new Point(0, 0);
        /// <summary>
        /// Starts at 75x56, but adjustSizes replaces it on each build with a size scaled to the
        /// measured text height, so the width and height read back after a build differ from what
        /// was set.
        /// </summary>
        private Size _imageBox = new Size(75, 56);
        /// <summary>
        /// Source picture; may stay null, in which case drawImage draws only the box.
        /// </summary>
        private Bitmap _image;
        /// <summary>
        /// Percentage as last set (0 to 100) and the 0 to 255 alpha derived from it; 255 (fully
        /// opaque) matches the default 0 percent.
        /// </summary>
        private int _imageTransparencyPercentage;
        private int _imageTransparency = 255;
        /// <summary>
        /// Same percentage and alpha pair as above, applied to the fill of the image box instead of
        /// the picture.
        /// </summary>
        private int _imageBoxTransparencyPercentage;
        private int _imageBoxTransparency = 255;

        /// <summary>
        /// Image 
        /// </summary>
        [Description("Picture to use in the cursor")]
        [Category("Cognibase")]
        public Bitmap Image
        {
            // Returns the stored picture, or null if none has been set yet.
            get => _image;
            set
            {
                // A null assignment is ignored, so once a picture has been set it can be replaced
                // but never cleared.
                if (value is not null)
                    _image = value;
            }
        }

        /// <summary>
        /// Box Height
        /// </summary>
        [Description("Height of the Box to display around the Picture")]
        [Category("Cognibase")]
        public int ImageBoxHeight
        {
            // Reads the current image box height, which after a build is the height adjustSizes
            // computed, not necessarily the value last assigned.
            get => _imageBox.Height;
            // Writes only the starting size; the next BuildCursor rescales it in adjustSizes.
            set => _imageBox.Height = value;
        }

        /// <summary>
        /// Box Width
        /// </summary>
        [Description("Width of the Box to display around the Picture")]
        [Category("Cognibase")]
        public int ImageBoxWidth
        {
            // Like ImageBoxHeight, reflects the width rescaled by the last build.
            get => _imageBox.Width;
            // The assigned width is the starting point for the aspect-ratio scaling in
            // adjustSizes.
            set => _imageBox.Width = value;
        }
        /// <summary>
        /// Display the Box
        /// </summary>
        [Description("Show or Not Show the Box around the Picture")]
        [Category("Cognibase")]
        public bool ShowImageBox { get; set; }

        /// <summary>
        /// Background Color of the Image Box
        /// </summary>
        [Description("Background color for the Image Box")]
        [Category("Cognibase")]
        public Color ImageBoxColor { get; set; } = Color.White;

        /// <summary>
        /// Color of the Border around the Image Box
        /// </summary>
        [Description("Color for the Border around the Image Box")]
        [Category("Cognibase")]
        public Color ImageBorderColor { get; set; } = Color.Black;

        /// <summary>
        /// Transparency in Percentage -- must pass 0 to 100 -- higher is more transparent
        /// </summary>
        [Description("Transparency Percentage value for the Picture")] 
        [Category("Cognibase")]
        public int ImageTransparencyPercentage
        {
            // Returns the clamped percentage, not the derived alpha.
            get => _imageTransparencyPercentage;
            set
            {
                // Out-of-range input is clamped rather than rejected, so 150 is stored as 100 and
                // -5 as 0.
                if (value > 100)
                    value = 100;
                else if (value < 0)
                    value = 0;

                // The clamped value is kept so the getter returns what actually took effect.
                _imageTransparencyPercentage = value;

                // Turns transparency into opacity on a 0 to 255 scale: 0 percent gives 255, 100
                // percent gives 0, and 80 percent gives 0.2 * 255 = 51.
                _imageTransparency = Convert.ToInt32((0.01f * (100 - value)) * 255f);
            }
        }

        /// <summary>
        /// Transparency in Percentage -- must pass 0 to 100 -- higher is more transparent
        /// </summary>
        [Description("Transparency Percentage value for the Picture Box")] 
        [Category("Cognibase")]
        public int ImageBoxTransparencyPercentage
        {
            // Returns the clamped percentage for the image box fill.
            get => _imageBoxTransparencyPercentage;
            set
            {
                // Clamps to 0 to 100, as in the picture setter.
                if (value > 100)
                    value = 100;
                else if (value < 0)
                    value = 0;

                // Stores the clamped percentage.
                _imageBoxTransparencyPercentage = value;

                // Alpha used by drawImage when filling the image box; for example 80 percent
                // yields 51.
                _imageBoxTransparency = Convert.ToInt32((0.01f * (100 - value)) * 255f);
            }
        }

        /// <summary>
        /// Drawn text area computed by adjustSizes from _textBox, the text, the font and the
        /// auto-fit mode; all drawing reads this, never _textBox directly.
        /// </summary>
        private Size _textBoxArea = new Size(100, 30);
        /// <summary>
        /// Size the caller requests through TextBoxWidth and TextBoxHeight; adjustSizes uses it as
        /// input, and under auto-fit None it is copied unchanged.
        /// </summary>
        private Size _textBox = new Size(100, 30);
        /// <summary>
        /// Alpha for the solid text brush; 255 matches the default 0 percent transparency.
        /// </summary>
        private int _textTransparency = 255;
        private int _textTransparencyPercentage;
        /// <summary>
        /// Percentage and derived alpha for the text box fill used by drawTextBox.
        /// </summary>
        private int _textBoxTransparencyPercentage;
        private int _textBoxTransparency = 255;

        /// <summary>
        /// Color of the Text
        /// </summary>
        [Description("Color of the Text")] 
        [Category("Cognibase")]
        public Color TextColor { get; set; } = Color.Blue;
        
        /// <summary>
        /// Color of the Shadow of the Text
        /// </summary>
        [Description("Color of the Shadow of the Text")]
        [Category("Cognibase")]
        public Color TextShadowColor { get; set; } = Color.Black;
        
        /// <summary>
        /// Text
        /// </summary>
        [Description("Text String Value")] 
        [Category("Cognibase")]
        public string Text { get; set; } = string.Empty;
        
        /// <summary>
        /// Color of the Box
        /// </summary>
        [Description("Background Color of the Text Box")] 
        [Category("Cognibase")]
        public Color TextBoxColor { get; set; } = Color.Blue;
        /// <summary>
        /// Color of the Border around the Box
        /// </summary>
        [Description("Color of the Border around the Text Box")] 
        [Category("Cognibase")]
        public Color TextBorderColor { get; set; } = Color.Red;
        /// <summary>
        /// Height of the Box
        /// </summary>
        [Description("Height of box around Text")] 
        [Category("Cognibase")]
        public int TextBoxHeight
        {
            // Returns the requested height, not the fitted one in _textBoxArea.
            get => _textBox.Height;
            // Under auto-fit Height or All this value is replaced by the measured height when
            // building, so it only takes effect with Width or None.
            set => _textBox.Height = value;
        }
        /// <summary>
        /// Width of the Box
        /// </summary>
        [Description("Width of box around Text")]
        [Category("Cognibase")]
        public int TextBoxWidth
        {
            // Returns the requested width, not the fitted one.
            get => _textBox.Width;
            // Used as the wrap width for multiline Height fitting, and kept as the box width under
            // Height or None.
            set => _textBox.Width = value;
        }

        /// <summary>
        /// Transparency in Percentage -- must pass 0 to 100 -- higher is more transparent
        /// </summary>
        [Description("Transparency Percentage value for the Text")] 
        [Category("Cognibase")]
        public int TextTransparencyPercentage
        {
            // Returns the clamped text transparency percentage.
            get => _textTransparencyPercentage;
            set
            {
                // Clamps to 0 to 100 before deriving the alpha.
                if (value > 100)
                    value = 100;
                else if (value < 0)
                    value = 0;

                // Stores the clamped value for the getter.
                _textTransparencyPercentage = value;

                // Alpha for the solid text brush; a linear or path fade ignores it and starts from
                // the opaque TextColor.
                _textTransparency = Convert.ToInt32((0.01f * (100 - value)) * 255f);
            }
        }


        /// <summary>
        /// Transparency in Percentage -- must pass 0 to 100 -- higher is more transparent
        /// </summary>
        [Description("Transparency Percentage value for the Text Box")] 
        [Category("Cognibase")]
        public int TextBoxTransparencyPercentage
        {
            // Returns the clamped text box transparency percentage.
            get => _textBoxTransparencyPercentage;
            set
            {
                // Clamps to 0 to 100 before deriving the alpha.
                if (value > 100)
                    value = 100;
                else if (value < 0)
                    value = 0;

                // Stores the clamped value for the getter.
                _textBoxTransparencyPercentage = value;

                // Alpha for the text box fill in drawTextBox; for example 0 percent gives a fully
                // opaque 255.
                _textBoxTransparency = Convert.ToInt32((0.01f * (100 - value)) * 255f);
            }
        }
        /// <summary>
        /// Display the Box
        /// </summary>
        [Description("Show or Not Show the Box around the Text")]
        [Category("Cognibase")]
        public bool ShowTextBox { get; set; } 
        /// <summary>
        /// Display the shadow behind Boxes
        /// </summary>
        [Description("Show shadow behind Boxes ?")] 
        [Category("Cognibase")]
        public bool BoxShadow { get; set; } = true;
        /// <summary>
        /// Defaults to 0, which matches none of the nine cases, so _sf keeps its own defaults until
        /// the setter below is called.
        /// </summary>
        private ContentAlignment _textAlignment;
        /// <summary>
        /// Alignment of Text in the Box
        /// </summary>
        [Description("Horizontal Text Alignment in the Text Box")] 
        [Category("Cognibase")]
        public ContentAlignment TextAlignment
        {
            // Returns the last assigned value; the derived alignment lives in _sf.
            get => _textAlignment;
            set
            {
                // Stored separately because the shadow path passes it to TextShadower, while plain
                // drawing uses _sf.
                _textAlignment = value;

                // The first switch maps the row of the alignment (Top, Middle, Bottom) to the
                // vertical LineAlignment Near, Center or Far.
                switch (value)
                {
                    case ContentAlignment.TopLeft:
                        _sf.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopCenter:
                        _sf.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopRight:
                        _sf.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.MiddleLeft:
                        _sf.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.MiddleCenter:
                        _sf.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.MiddleRight:
                        _sf.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.BottomLeft:
                        _sf.LineAlignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.BottomCenter:
                        _sf.LineAlignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.BottomRight:
                        _sf.LineAlignment = StringAlignment.Far;
                        break;
                }

                // The second switch maps the column (Left, Center, Right) to the horizontal
                // Alignment, so MiddleRight becomes Center vertically and Far horizontally.
                switch (value)
                {
                    case ContentAlignment.TopLeft:
                        _sf.Alignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.MiddleLeft:
                        _sf.Alignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.BottomLeft:
                        _sf.Alignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopCenter:
                        _sf.Alignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.MiddleCenter:
                        _sf.Alignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.BottomCenter:
                        _sf.Alignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.TopRight:
                        _sf.Alignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.MiddleRight:
                        _sf.Alignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.BottomRight:
                        _sf.Alignment = StringAlignment.Far;
                        break;
                }
            }
        }

        /// <summary>
        /// Text Fade
        /// </summary>
        [Description("Brush type to fade Text")]
        [Category("Cognibase")]
        public CursorFactory.ETextFade TextFade { get; set; }

        /// <summary>
        /// Content Alignment on the cursor, determines the HotSpot
        /// </summary>
        [Description("Content Alignment on the cursor")]
        [Category("Cognibase")]
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.TopLeft;
        /// <summary>
        /// Auto-Fit
        /// </summary>
        [Description("Fit text to size...")] 
        [Category("Cognibase")]
        public CursorFactory.ETextAutoFit TextAutoFit { get; set; } = CursorFactory.ETextAutoFit.All;


        /// <summary>
        /// Are we disposed, or in the process of disposing ?
        /// </summary>
        public bool IsDisposed => _isDisposed == 1;
        /// <summary>
        /// An int rather than a bool so Interlocked.Exchange can flip it atomically; volatile keeps
        /// IsDisposed reads current across threads.
        /// </summary>
        private volatile int _isDisposed;

        /// <summary>
        /// Are we disposed, or in the process of disposing ?
        /// </summary>
        public bool IsDisposing => _isDisposing;
        /// <summary>
        /// Passed by reference to DisposeManager.SafeDispose, which is the only code shown that can
        /// change it.
        /// </summary>
        private bool _isDisposing;

        /// <summary>
        /// The atomic exchange lets only the first caller through, so repeated or concurrent
        /// Dispose calls run the disposal callbacks only once.
        /// </summary>
        protected void dispose(bool isDisposingExplicitly)
        {
            if (Interlocked.Exchange(ref _isDisposed, 1) == 0)
                DisposeManager.SafeDispose(isDisposingExplicitly, ref _isDisposing, onExplicitlyDisposing, onFinalizationDisposing, disposeInner: false);
        }

        /// <summary>
        /// Calls dispose(true) so the explicit callback releases _sf, then tells the GC no
        /// finalization is needed.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose of unmanaged resources.
            dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty hook for subclasses; nothing in this class needs releasing on the finalization
        /// path.
        /// </summary>
        protected virtual void onFinalizationDisposing()
        {
        }

        /// <summary>
        /// Releases the shared StringFormat; subclasses overriding this should call the base to
        /// keep that happening.
        /// </summary>
        protected virtual void onExplicitlyDisposing()
        {
            // After this, adjustSizes would dereference a null _sf, so BuildCursor must not be
            // called once the object is disposed.
            _sf?.Dispose();
            _sf = null;
        }

        /// <summary>
        /// Builds a new Cursor from the current properties; the result comes from
        /// CursorFactory.CreateCursor, and each call also rewrites _imageBox, _textBoxArea, _sf
        /// flags and the hot spot.
        /// </summary>
        public Cursor BuildCursor()
        {
            // sCursor stays null when no effect image is requested, which skips the effect drawing
            // near the end.
            var resCursor = default(Cursor);
            var sCursor = default(Cursor);
            // Horizontal shift applied to all content so the effect cursor has a column to its
            // left; zero without an effect image.
            var iOffset = 0;

            if (AddEffectCursorImage)
            {
                // Add Offset to take into account effect cursor image
                sCursor = System.Windows.Forms.Cursors.Default;
                // Scrolling takes precedence: only the No case looks at Effect, and any value
                // matched by neither switch leaves the arrow cursor chosen above.
                switch (Scrolling)
                {
                    case CursorFactory.EScrolling.No:
                        switch (Effect)
                        {
                            case CursorFactory.EEffect.No:
                                sCursor = CursorFactory.UnavailableStandardCursor;
                                break;
                            case CursorFactory.EEffect.Move:
                                sCursor = CursorFactory.MoveStandardCursor;
                                break;
                            case CursorFactory.EEffect.Copy:
                                sCursor = CursorFactory.CopyStandardCursor;
                                break;
                        }
                        break;
                    case CursorFactory.EScrolling.ScrollDn:
                        sCursor = System.Windows.Forms.Cursors.PanSouth;
                        break;
                    case CursorFactory.EScrolling.ScrollUp:
                        sCursor = System.Windows.Forms.Cursors.PanNorth;
                        break;
                    case CursorFactory.EScrolling.ScrollLeft:
                        sCursor = System.Windows.Forms.Cursors.PanWest;
                        break;
                    case CursorFactory.EScrolling.ScrollRight:
                        sCursor = System.Windows.Forms.Cursors.PanEast;
                        break;
                }

                // Reserves the effect cursor width plus a 4-pixel gap; a 32-pixel-wide cursor
                // gives an offset of 36.
                iOffset = sCursor.Size.Width + 4;
            }

            // Must run before the size switch, because it computes _textBoxArea and rescales
            // _imageBox, which the dimensions below depend on.
            adjustSizes();
            var iWidth = 0;
            var iHeight = 0;

            //determine dimensions needed
            switch (Type)
            {
                // Picture: image box plus 5 pixels for its 4-pixel frame and the shadow, plus the
                // effect offset.
                case CursorFactory.EType.Picture:
                    iWidth = _imageBox.Width + 5 + iOffset;
                    iHeight = _imageBox.Height + 5;
                    break;
                // Text: fitted area plus 6 for the drawn box margin; a 100x20 area with no offset
                // gives 106x26.
                case CursorFactory.EType.Text:
                    iWidth = _textBoxArea.Width + 6 + iOffset;
                    iHeight = _textBoxArea.Height + 6;
                    break;
                // Both: image and text side by side with a 10-pixel gap between them; the height
                // is the taller of the two plus 6.
                case CursorFactory.EType.Both:
                    iWidth = _imageBox.Width + _textBoxArea.Width + 16 + iOffset;
                    iHeight = Math.Max(_imageBox.Height + 6, _textBoxArea.Height + 6);
                    break;
            }

            // Computed from the content size before padding, so alignments place the hot spot on
            // the content edges; for the 106x26 text example MiddleCenter gives (53, 13).
            SetHotSpot(iWidth, iHeight);

            // The extra 32 pixels on each side leave room for the effect cursor drawn at the hot
            // spot even when that is on the right or bottom edge.
            using(var fBitmap = new Bitmap(iWidth + 32, iHeight + 32, PixelFormat.Format32bppArgb))
            {
                using(var fGraphics = Graphics.FromImage(fBitmap))
                {
                    switch (Type)
                    {
                        // The shadow uses the full content size minus the offset, so it sits just
                        // outside the image frame; the text buffer is not added.
                        case CursorFactory.EType.Picture:
                            if (BoxShadow & ShowImageBox)
                                addShadow(fGraphics, new Point(iOffset, 0), new Size(iWidth - iOffset, iHeight), false);
                            drawImage(fGraphics, iOffset);
                            break;
                        // Shadow first, then box, then text, so each later layer paints over the
                        // earlier one.
                        case CursorFactory.EType.Text:
                            if (ShowTextBox)
                            {
                                if (BoxShadow)
                                    // add shadow 
                                    addShadow(fGraphics, new Point(iOffset, 0), _textBoxArea);

                                drawTextBox(fGraphics, iOffset, 0);
                            }

                            // Text is drawn even when ShowTextBox is false, leaving it over a
                            // transparent background.
                            drawText(fGraphics, iOffset, 0);
                            break;
                        // Image first at the offset, then the text group shifted right past the
                        // image box and its 10-pixel gap.
                        case CursorFactory.EType.Both:
                            if (BoxShadow & ShowImageBox)
                                // add shadow 
                                addShadow(fGraphics, new Point(iOffset, 0), new Size(_imageBox.Width + 5, _imageBox.Height + 4), false);

                            drawImage(fGraphics, iOffset);

                            if (ShowTextBox)
                            {
                                if (BoxShadow)
                                    // add shadow 
                                    addShadow(fGraphics, new Point(_imageBox.Width + 10 + iOffset, 0), _textBoxArea);

                                drawTextBox(fGraphics, _imageBox.Width + 10 + iOffset, 0);
                            }

                            drawText(fGraphics, _imageBox.Width + 10 + iOffset, 0);
                            break;
                    }//switch

                    // Drawn last so it stays on top of the content, with its top-left corner at
                    // the hot spot.
                    if (sCursor is not null)
                        sCursor.Draw(fGraphics, new Rectangle(_hotSpotPt.X, _hotSpotPt.Y, sCursor.Size.Width, sCursor.Size.Height));

                    // Hands the composed bitmap, background mode and hot spot to the factory; the
                    // bitmap is disposed when the using block ends, after this call returns.
                    resCursor = CursorFactory.CreateCursor(fBitmap, BlackBitBack, _hotSpotPt);
                }
            }

            return resCursor;
        }


        /// <summary>
        /// Reflects the hot spot from the last SetHotSpot call, normally the last BuildCursor.
        /// </summary>
        public Point GetHotSpot() => _hotSpotPt;

        /// <summary>
        /// Places the hot spot on the corners, edge midpoints or center of a cWidth x cHeight box;
        /// integer division rounds down, so a width of 107 centers at 53. Alignments outside the
        /// nine cases leave the previous point.
        /// </summary>
        public void SetHotSpot(int cWidth, int cHeight)
        {
            switch (ContentAlignment)
            {
                case ContentAlignment.BottomCenter:
                    _hotSpotPt = new Point(cWidth / 2, cHeight);
                    break;
                case ContentAlignment.BottomLeft:
                    _hotSpotPt = new Point(0, cHeight);
                    break;
                case ContentAlignment.BottomRight:
                    _hotSpotPt = new Point(cWidth, cHeight);
                    break;
                case ContentAlignment.MiddleCenter:
                    _hotSpotPt = new Point(cWidth / 2, cHeight / 2);
                    break;
                case ContentAlignment.MiddleLeft:
                    _hotSpotPt = new Point(0, cHeight / 2);
                    break;
                case ContentAlignment.MiddleRight:
                    _hotSpotPt = new Point(cWidth, cHeight / 2);
                    break;
                case ContentAlignment.TopCenter:
                    _hotSpotPt = new Point(cWidth / 2, 0);
                    break;
                case ContentAlignment.TopLeft:
                    _hotSpotPt = new Point(0, 0);
                    break;
                case ContentAlignment.TopRight:
                    _hotSpotPt = new Point(cWidth, 0);
                    break;
            }
        }

        /// <summary>
        /// Returns a new bitmap the caller must dispose; only alpha is changed, because a new
        /// ColorMatrix is the identity apart from the alpha scale set here.
        /// </summary>
        private Bitmap imageTransp()
        {
            var fImageTransparent = new Bitmap(_image.Width, _image.Height);
            using var iAttr = new ImageAttributes();
            // Matrix33 multiplies each pixel alpha; an alpha of 51 scales it by 0.2, so a fully
            // opaque pixel ends near 51.
            var cColorMatrix = new ColorMatrix { Matrix33 = _imageTransparency / 255f };

            iAttr.SetColorMatrix(cColorMatrix);

            using(var tGraphics = Graphics.FromImage(fImageTransparent))
            {
                // Copies the picture at its own size; scaling to the image box happens later in
                // drawImage.
                tGraphics.DrawImage(_image,
                    new Rectangle(0, 0, _image.Width, _image.Height),
                    0, 0, _image.Width, _image.Height,
                    GraphicsUnit.Pixel,
                    iAttr);
            }

            return fImageTransparent;
        }

        /// <summary>
        /// Derives _textBoxArea from the text and fit mode and rescales _imageBox to match the text
        /// height; the large bitmap only supplies a Graphics for measuring.
        /// </summary>
        private void adjustSizes()
        {
            var bitmap = new Bitmap(1000, 1000);

            // Overlong text ends in an ellipsis instead of being cut mid-glyph; single-line mode
            // also disables wrapping.
            _sf.Trimming = StringTrimming.EllipsisCharacter;
            if (TextMultiline)
            {
                _sf.FormatFlags = 0;
            }
            else
            {
                _sf.FormatFlags = StringFormatFlags.NoWrap;
            }

            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Line height for single-line text is the font height; multiline measures the
                // whole string, wrapped to the requested width only under Height fitting.
                var iHeight = 0;
                if (TextMultiline)
                {
                    if (TextAutoFit == CursorFactory.ETextAutoFit.Height)
                        iHeight = Convert.ToInt32(graphics.MeasureString(Text, Font, _textBox.Width).Height);
                    else
                        iHeight = Convert.ToInt32(graphics.MeasureString(Text, Font).Height);
                }
                else
                    iHeight = Font.Height;

                // Height keeps the requested width and uses the measured height; Width measures
                // the width and keeps the requested height; All measures both; None copies
                // _textBox.
                switch (TextAutoFit)
                {
                    case CursorFactory.ETextAutoFit.Height:
                        _textBoxArea = new Size(_textBox.Width, iHeight);
                        break;
                    case CursorFactory.ETextAutoFit.Width:
                        // Adds 1 pixel to the measured width before rounding to avoid clipping the
                        // last glyph.
                        _textBoxArea = new Size(Convert.ToInt32(graphics.MeasureString(Text, Font).Width + 1), _textBox.Height);
                        break;
                    case CursorFactory.ETextAutoFit.All:
                        _textBoxArea = new Size(Convert.ToInt32(graphics.MeasureString(Text, Font).Width + 1), iHeight);
                        break;
                    case CursorFactory.ETextAutoFit.None:
                        _textBoxArea = new Size(_textBox.Width, _textBox.Height);
                        break;
                }

                // Grows the area by the shadow offset times the blur so the shadow fits; an offset
                // of (2, 2) with blur 3 adds 6 pixels each way.
                if (TextShadow)
                {
                    _textBoxArea.Width = Convert.ToInt32(_textBoxArea.Width + TextShadower.Offset.X * TextShadower.Blur);
                    _textBoxArea.Height = Convert.ToInt32(_textBoxArea.Height + TextShadower.Offset.Y * TextShadower.Blur);
                }

                //adjust the image-box if the text-box height is higher
                var iRatio = Convert.ToSingle(_imageBox.Height) / Convert.ToSingle(iHeight);
                // Scales the image box to the text line height while keeping its aspect ratio;
                // 75x56 with a height of 20 gives a ratio of 2.8 and a new size of 27x20. This
                // runs on every build whatever the Type.
                _imageBox = new Size(Convert.ToInt32(_imageBox.Width / iRatio), iHeight);
            }
            bitmap.Dispose();
        }

        /// <summary>
        /// Layers the translucent box fill, then the picture inset 2 pixels and stretched to
        /// _imageBox, then the frame, so the frame is never covered by the picture.
        /// </summary>
        private void drawImage(Graphics g, int offset)
        {
            if (ShowImageBox)
                using (var boxBrush = new SolidBrush(Color.FromArgb(_imageBoxTransparency, ImageBoxColor)))
                    g.FillRectangle(boxBrush, offset, 0, _imageBox.Width + 4, _imageBox.Height + 4);

            // The alpha-adjusted copy is disposed right after drawing; without a picture only the
            // box is drawn.
            if (_image is not null)
                using (var fImage = imageTransp())
                    g.DrawImage(fImage, offset + 2, 2, _imageBox.Width, _imageBox.Height);

            if (ShowImageBox)
                using (var boxPen = new Pen(ImageBorderColor))
                    g.DrawRectangle(boxPen, offset, 0, _imageBox.Width + 4, _imageBox.Height + 4);
        }

        /// <summary>
        /// Fills and outlines a rectangle 6 pixels larger than the text area, matching the 6-pixel
        /// margin BuildCursor reserves.
        /// </summary>
        private void drawTextBox(Graphics g, int ptX, int ptY)
        {
            using var boxPen = new Pen(TextBorderColor);
            // Inset keeps the border inside the rectangle so it does not spill past the reserved
            // size.
            boxPen.Alignment = PenAlignment.Inset;
            using var boxBrush = new SolidBrush(Color.FromArgb(_textBoxTransparency, TextBoxColor));
            g.FillRectangle(boxBrush, new Rectangle(ptX, ptY, _textBoxArea.Width + 6, _textBoxArea.Height + 6));
            g.DrawRectangle(boxPen, new Rectangle(ptX, ptY, _textBoxArea.Width + 6, _textBoxArea.Height + 6));
        }

        /// <summary>
        /// Picks the text and shadow brushes from TextFade, then draws the text inset by 3 pixels
        /// either through TextShadower or directly with _sf.
        /// </summary>
        private void drawText(Graphics g, int ptX, int ptY)
        {
            // Solid brushes are created first and replaced below when a fade is selected; each
            // replaced brush is disposed before reassignment.
            Brush textBrush = new SolidBrush(Color.FromArgb(_textTransparency, TextColor));
            Brush textShadowBrush = new SolidBrush(Color.FromArgb(TextShadower.ShadowTransp, TextShadowColor));

            if (TextFade == CursorFactory.ETextFade.Linear)
            {
                textBrush.Dispose();
                // Horizontal fade from opaque TextColor at the left to transparent at the right
                // across the text rectangle; the text alpha setting is not used here.
                textBrush = new LinearGradientBrush(new Rectangle(ptX + 3, ptY + 3, _textBoxArea.Width, _textBoxArea.Height + 3), TextColor, Color.Transparent, LinearGradientMode.Horizontal);
                textShadowBrush.Dispose();
                // The shadow gradient rectangle is anchored at the canvas origin rather than at
                // ptX.
                textShadowBrush = new LinearGradientBrush(new Rectangle(0, 0, _textBoxArea.Width, _textBoxArea.Height + 3), Color.FromArgb(TextShadower.ShadowTransp, TextShadowColor), Color.Transparent, LinearGradientMode.Horizontal);
            }
            else if (TextFade == CursorFactory.ETextFade.Path)
            {
                // Path fade: colour is strongest at the rectangle center and fades to transparent
                // at its edges.
                var gPath = new GraphicsPath();
                gPath.AddRectangle(new Rectangle(ptX + 3, ptY + 3, _textBoxArea.Width, _textBoxArea.Height + 3));
                textBrush.Dispose();
                textBrush = new PathGradientBrush(gPath);
                ((PathGradientBrush)textBrush).CenterColor = TextColor;
                ((PathGradientBrush)textBrush).SurroundColors = new[] { Color.Transparent };

                // The same path object is cleared and reused for the shadow rectangle.
                gPath.Reset();
                gPath.AddRectangle(new Rectangle(0, 0, _textBoxArea.Width, _textBoxArea.Height + 3));
                textShadowBrush.Dispose();
                textShadowBrush = new PathGradientBrush(gPath);
                ((PathGradientBrush)textShadowBrush).CenterColor = Color.FromArgb(TextShadower.ShadowTransp, TextShadowColor);
                ((PathGradientBrush)textShadowBrush).SurroundColors = new[] { Color.Transparent };

                gPath.Dispose();
            }

            // With a shadow, the font, brushes and alignment are handed to TextShadower and it
            // draws; otherwise the text is drawn once with the shared StringFormat.
            if (TextShadow)
            {
                // This is for the Shadow Cursor
                TextShadower.Font = Font;
                TextShadower.TextBrush = textBrush;
                TextShadower.ShadowBrush = textShadowBrush;
                TextShadower.Alignment = _textAlignment;

                TextShadower.ShadowTheText(g, new Rectangle(ptX + 3, ptY + 3, _textBoxArea.Width, _textBoxArea.Height + 3), Text);
            }
            else
            {
                // Anti-aliasing is set only on this path; the shadow path is left to TextShadower.
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.DrawString(Text, Font, textBrush, new Rectangle(ptX + 3, ptY + 3, _textBoxArea.Width, _textBoxArea.Height + 3), _sf);
            }

            // Both brushes are released here, including any gradient brushes just handed to
            // TextShadower.
            textBrush.Dispose();
            textShadowBrush.Dispose();
        }

        /// <summary>
        /// Shadow for a text box: adds the 7-pixel text buffer so the shadow clears the box drawn 6
        /// pixels larger than the area.
        /// </summary>
        private void addShadow(Graphics g, Point ShadowPt, Size BoxToShadow)
        {
            addShadow(g, ShadowPt, BoxToShadow, true);
        }

        /// <summary>
        /// Draws a soft drop shadow as two strips, one down the right side and one along the
        /// bottom, each fading from black to transparent over about 5 pixels.
        /// </summary>
        private void addShadow(Graphics g, Point ShadowPt, Size BoxToShadow, bool UseTextBuffer)
        {
            var shadowPath = new GraphicsPath();

            //determine size of shadow
            Size mainSize;
            // With the buffer a 100x20 area becomes 107x27; without it the given size is used
            // as-is.
            if (UseTextBuffer)
                mainSize = Size.Add(BoxToShadow, new Size(7, 7));
            else
                mainSize = BoxToShadow;

            // The right strip starts 5 pixels down, widens to 5 pixels and slants back at the
            // bottom, so it meets the bottom strip diagonally.
            var pPts = new[]
            {
                new Point(ShadowPt.X + mainSize.Width, ShadowPt.Y + 5),
                new Point(ShadowPt.X + mainSize.Width + 5, ShadowPt.Y + 5),
                new Point(ShadowPt.X + mainSize.Width + 5, ShadowPt.Y + mainSize.Height + 5),
                new Point(ShadowPt.X + mainSize.Width, ShadowPt.Y + mainSize.Height)
            };
            // The figure is left open; FillPath closes it when filling.
            shadowPath.AddLines(pPts);

            // The gradient spans 6 pixels starting one pixel left of the box edge, so the strip
            // fades from black at the edge to transparent outward.
            var brDark = new LinearGradientBrush(new RectangleF(ShadowPt.X + mainSize.Width - 1, ShadowPt.Y + 5, 6, mainSize.Height), Color.Black, Color.Transparent, LinearGradientMode.Horizontal);

            g.FillPath(brDark, shadowPath);
            brDark.Dispose();

            // The path is cleared and reused for the bottom strip.
            shadowPath.Reset();
            // The bottom strip starts 5 pixels in from the left and slants at the right to join
            // the right strip at the corner.
            pPts = new[] {
                new Point(ShadowPt.X + 5, ShadowPt.Y + mainSize.Height),
                new Point(ShadowPt.X + mainSize.Width, ShadowPt.Y + mainSize.Height),
                new Point(ShadowPt.X + mainSize.Width + 5, ShadowPt.Y + mainSize.Height + 5),
                new Point(ShadowPt.X + 5, ShadowPt.Y + mainSize.Height + 5) };
            shadowPath.AddLines(pPts);

            // Vertical gradient for the bottom strip, positioned by the rectangle given here.
            brDark = new LinearGradientBrush(new RectangleF(ShadowPt.X + 5, ShadowPt.Y + mainSize.Height + 5, mainSize.Width, 6), Color.Black, Color.Transparent, LinearGradientMode.Vertical);

            g.FillPath(brDark, shadowPath);
            brDark.Dispose();
            // All brushes and the path created here are disposed before returning.
            shadowPath.Dispose();
        }

    }
}
