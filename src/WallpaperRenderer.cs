/*
 * Builds one screen-sized bitmap from a source image and saves it as a BMP file to serve as a
 * desktop wallpaper. RenderWallpaper rotates the image and lays it out with a style into a virtual
 * rectangle that may reach past the screen. It crops that rectangle to the screen and maps the
 * crop back to source pixels through the two scalers. The layout step also records in _visibleBars
 * which screen sides the image leaves bare. That field decides whether and how a background is
 * painted before the image is drawn on top, using a single colour, a gradient, colours sampled
 * from the image border, or the image's edge pixels smeared outward.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

namespace WallpaperChanger
{
    internal class WallpaperRenderer
    {
        /// <summary>
        /// Threshold in percent: a sampled border colour is used as-is only when its stored count
        /// exceeds this share of the sampled pixels; otherwise the average colour is used.
        /// </summary>
        private const int _percColor = 30;

        /// <summary>
        /// Starts as the primary screen bounds; it fixes the output bitmap size and is the
        /// rectangle the image is cropped to.
        /// </summary>
        private Rectangle _screenRect;

        public Rectangle ScreenRect
        {
            get { return _screenRect; }
            set { _screenRect = value; }
        }

        /// <summary>
        /// Layout area used when IsResizeTaskbar is true. Nothing in this class assigns it and its
        /// default is an empty rectangle, so it needs a value before rendering in that mode.
        /// </summary>
        public Rectangle WorkRect;

        /// <summary>
        /// Scaled image size set by Fit and read by StretchEdges, so the edge strips match what is
        /// drawn. While it is empty, StretchEdges falls back to the image's own size.
        /// </summary>
        private Rectangle _strechedImageRect;

        private Scaler _scaleX;
        private Scaler _scaleY;

        /// <summary>
        /// Which screen sides the laid-out image leaves uncovered; None means no background is
        /// painted.
        /// </summary>
        private enum VisibleBars
        {
            All = 0, LeftRight = 1, TopBottom = 2, None = 3
        };

        private VisibleBars _visibleBars;

        /// <summary>
        /// When true, the image is laid out in WorkRect instead of the full screen, and the strip
        /// outside that area can get a background fill.
        /// </summary>
        public bool IsResizeTaskbar;

        public WallpaperRenderer()
        {
            _screenRect = Screen.PrimaryScreen.Bounds;
        }

        /// <summary>
        /// Returns true after saving the bitmap. Image.FromFile raises OutOfMemoryException for
        /// files it cannot decode as an image; that case, like a real out-of-memory, shows a
        /// message box with the path and returns false. Any other exception reaches the caller.
        /// </summary>
        public bool RenderWallpaper(string strSourcePath, string strTargetPath,
            WallpaperStyle wallstyle, BackgroundType backgroundType,
            System.Drawing.Color colorBackground, System.Drawing.Color colorGradient,
            LinearGradientMode linearGradientMode, RotateFlipType rotateType)
        {
            try
            {
                using (Image imageSource = Image.FromFile(strSourcePath))
                {
                    // RotateFlip changes the image in place, so all layout below already sees the
                    // turned size, for example height and width swapped after a 90 degree turn.
                    if (rotateType != RotateFlipType.RotateNoneFlipNone)
                        imageSource.RotateFlip(rotateType);

                    using (Bitmap wallpaperBitmap = new Bitmap(_screenRect.Width, _screenRect.Height))
                    {
                        using (Graphics backBuffer = Graphics.FromImage(wallpaperBitmap))
                        {
                            backBuffer.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            backBuffer.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                            // GetVirtualDestRect must run before the background switch below,
                            // because it sets _visibleBars for this image.
                            Rectangle virtualDestRect;
                            if (IsResizeTaskbar)
                            {
                                virtualDestRect = GetVirtualDestRect(imageSource, wallstyle, this.WorkRect);
                            }
                            else
                            {
                                virtualDestRect = GetVirtualDestRect(imageSource, wallstyle, this._screenRect);
                            }
                            // The virtual rectangle can overhang the screen, so only its on-screen
                            // part is drawn; e.g. Fill's (0,-180,1920,1440) on a 1920x1080 screen
                            // leaves (0,0,1920,1080).
                            Rectangle actualWallpaperRect = Rectangle.Intersect(_screenRect, virtualDestRect);

                            Rectangle imageRect = new Rectangle(new Point(0, 0), imageSource.Size);

                            // The scalers relate image pixel coordinates to the virtual rectangle,
                            // which lets CalcSourceRect turn the cropped screen area back into the
                            // matching part of the image.
                            GenerateScalers(imageRect, virtualDestRect);

                            Rectangle actualSourceRect = CalcSourceRect(actualWallpaperRect);

                            // With a layout inside the work area, even a full-cover style leaves
                            // the taskbar strip bare. The bars are therefore taken from the
                            // taskbar's edge so that strip gets filled; for any other edge value
                            // _visibleBars stays None.
                            if (IsResizeTaskbar && _visibleBars == VisibleBars.None)
                            {
                                AppBarInfo appBarInfo = new AppBarInfo();
                                appBarInfo.GetSystemTaskBarPosition();
                                switch (appBarInfo.Edge)
                                {
                                    case AppBarInfo.ScreenEdge.Left:
                                        _visibleBars = VisibleBars.LeftRight;
                                        break;

                                    case AppBarInfo.ScreenEdge.Right:
                                        _visibleBars = VisibleBars.LeftRight;
                                        break;

                                    case AppBarInfo.ScreenEdge.Bottom:
                                        _visibleBars = VisibleBars.TopBottom;
                                        break;

                                    case AppBarInfo.ScreenEdge.Top:
                                        _visibleBars = VisibleBars.TopBottom;
                                        break;
                                }
                            }

                            // Each fill paints the full screen or both of its halves, and the
                            // image drawn afterwards covers its own area, so only the bars keep
                            // the background.
                            if (_visibleBars != VisibleBars.None)
                            {
                                switch (backgroundType)
                                {
                                    case BackgroundType.Colour:
                                        AutoColorize(backBuffer, imageSource as Bitmap);
                                        break;

                                    case BackgroundType.StretchEdges:
                                        StretchEdges(backBuffer, imageSource);
                                        break;

                                    case BackgroundType.SingleColour:
                                        backBuffer.Clear(colorBackground);
                                        break;

                                    case BackgroundType.Gradient:
                                        using (Brush brush = new LinearGradientBrush(
                                            _screenRect, colorBackground, colorGradient, linearGradientMode))
                                        {
                                            backBuffer.FillRectangle(brush, _screenRect);
                                        }
                                        break;
                                }
                            }

                            // Draws only actualSourceRect of the image, scaled into the on-screen
                            // rectangle, so overhanging parts are never rendered.
                            backBuffer.DrawImage(imageSource,
                                actualWallpaperRect, actualSourceRect, GraphicsUnit.Pixel);

                            wallpaperBitmap.Save(strTargetPath, ImageFormat.Bmp);
                        }
                    }
                }
                return true;
            }
            catch (OutOfMemoryException exc)
            {
                MessageBox.Show(exc.Message + System.Environment.NewLine + strSourcePath, "RenderWallpaper");
                return false;
            }
        }

        /// <summary>
        /// Builds one mapping per axis between the image's pixel span and the virtual destination
        /// span. It must run before CalcSourceRect, which reads both fields.
        /// </summary>
        private void GenerateScalers(Rectangle imageRect, Rectangle virtualDestRect)
        {
            _scaleX = new Scaler(imageRect.Left, imageRect.Right,
                                   virtualDestRect.Left, virtualDestRect.Right);
            _scaleY = new Scaler(imageRect.Top, imageRect.Bottom,
                                   virtualDestRect.Top, virtualDestRect.Bottom);
        }

        /// <summary>
        /// Converts each edge of a screen rectangle back to image coordinates with SrcFromDest,
        /// then takes width and height as the differences of the converted edges.
        /// </summary>
        private Rectangle CalcSourceRect(Rectangle destRect)
        {
            int x1 = _scaleX.SrcFromDest(destRect.Left);
            int x2 = _scaleX.SrcFromDest(destRect.Right);
            int y1 = _scaleY.SrcFromDest(destRect.Top);
            int y2 = _scaleY.SrcFromDest(destRect.Bottom);

            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        /// <summary>
        /// Picks the layout for the style and sets _visibleBars, either here for Streched and Fill
        /// or inside Center and Fit. Any other style value returns Rectangle.Empty and leaves
        /// _visibleBars unchanged.
        /// </summary>
        private Rectangle GetVirtualDestRect(Image image, WallpaperStyle wallstyle, Rectangle boundingRect)
        {
            Rectangle virtualDestRect = Rectangle.Empty;

            switch (wallstyle)
            {
                case WallpaperStyle.Centered:
                    virtualDestRect = Center(image.Size, boundingRect);
                    break;

                case WallpaperStyle.Streched:
                    virtualDestRect = boundingRect;
                    _visibleBars = VisibleBars.None;
                    break;

                case WallpaperStyle.Fit:
                    virtualDestRect = Fit(image.Size, boundingRect);
                    break;

                case WallpaperStyle.Fill:
                    virtualDestRect = Fill(image.Size, boundingRect);
                    _visibleBars = VisibleBars.None;
                    break;
            }

            return virtualDestRect;
        }

        /// <summary>
        /// Places the image at its natural size in the middle of destRect and records which sides
        /// stay bare. For an 800x600 image on 1920x1080, both sides are smaller, so the bars are
        /// All, x = 960 - 400 = 560 and y = 540 - 300 = 240. A larger image gets negative offsets
        /// and is cropped later.
        /// </summary>
        public Rectangle Center(Size sourceSize, Rectangle destRect)
        {
            if (sourceSize.Height < destRect.Height && sourceSize.Width < destRect.Width)
            {
                _visibleBars = VisibleBars.All;
            }
            else if (sourceSize.Height < destRect.Height)
            {
                _visibleBars = VisibleBars.TopBottom;
            }
            else if (sourceSize.Width < destRect.Width)
            {
                _visibleBars = VisibleBars.LeftRight;
            }
            else
            {
                _visibleBars = VisibleBars.None;
            }

            int x = destRect.Left + destRect.Width / 2 - sourceSize.Width / 2;
            int y = destRect.Top + destRect.Height / 2 - sourceSize.Height / 2;

            return new Rectangle(x, y, sourceSize.Width, sourceSize.Height);
        }

        /// <summary>
        /// Scales the image to fit wholly inside destRect, keeping its aspect ratio, and compares
        /// cross products to avoid division. For 800x600 on 1920x1080, 1920*600 = 1,152,000 beats
        /// 1080*800 = 864,000, so height limits. Width becomes 800*1080/600 = 1440 and offset_x =
        /// (1920-1440)/2 = 240, giving (240,0,1440,1080) with left and right bars.
        /// </summary>
        public Rectangle Fit(Size sourceSize, Rectangle destRect)
        {
            Rectangle virtualDestRect;

            int sourceProportion = destRect.Width * sourceSize.Height;
            int destProportion = destRect.Height * sourceSize.Width;

            if (sourceProportion > destProportion)
            {
                int streched_width = (sourceSize.Width * destRect.Height) / sourceSize.Height;
                int offset_x = (destRect.Width - streched_width) / 2;
                virtualDestRect = new Rectangle(destRect.Left + offset_x, destRect.Top,
                    streched_width, destRect.Height);

                // Origin is 0,0 because StretchEdges draws the image into its own bitmap of this
                // size.
                _strechedImageRect = new Rectangle(0, 0, streched_width, destRect.Height);
                _visibleBars = VisibleBars.LeftRight;
            }
            else if (destProportion > sourceProportion)
            {
                int streched_height = (sourceSize.Height * destRect.Width) / sourceSize.Width;
                int offset_y = (destRect.Height - streched_height) / 2;
                virtualDestRect = new Rectangle(destRect.Left, destRect.Top + offset_y,
                    destRect.Width, streched_height);

                _strechedImageRect = new Rectangle(0, 0, destRect.Width, streched_height);
                _visibleBars = VisibleBars.TopBottom;
            }
            else // just stretch
            {
                // Equal ratios mean the scaled image covers destRect exactly, so no bars remain
                // and _strechedImageRect keeps its earlier value.
                virtualDestRect = destRect;
                _visibleBars = VisibleBars.None;
            }

            return virtualDestRect;
        }

        /// <summary>
        /// Scales the image to cover destRect completely, keeping its aspect ratio, and centres the
        /// overflow. For 800x600 on 1920x1080, width governs: height becomes 600*1920/800 = 1440
        /// and add_height = (1440-1080)/2 = 180, so (0,-180,1920,1440) overhangs 180 pixels at top
        /// and bottom. It leaves _visibleBars alone; GetVirtualDestRect sets None for it.
        /// </summary>
        public Rectangle Fill(Size sourceSize, Rectangle destRect)
        {
            Rectangle virtualDestRect;

            int sourceProportion = destRect.Width * sourceSize.Height;
            int destProportion = destRect.Height * sourceSize.Width;

            if (sourceProportion > destProportion)
            {
                int streched_height = (sourceSize.Height * destRect.Width) / sourceSize.Width;
                int add_height = (streched_height - destRect.Height) / 2;
                virtualDestRect = new Rectangle(destRect.Left, destRect.Top - add_height,
                    destRect.Width, streched_height);
            }
            else if (destProportion > sourceProportion)
            {
                int streched_width = (sourceSize.Width * destRect.Height) / sourceSize.Height;
                int add_width = (streched_width - destRect.Width) / 2;
                virtualDestRect = new Rectangle(destRect.Left - add_width, destRect.Top,
                    streched_width, destRect.Height);
            }
            else // just stretch
            {
                virtualDestRect = destRect;
            }

            return virtualDestRect;
        }

        /// <summary>
        /// Fills each bare side by tiling a one-pixel strip from the matching edge of the scaled
        /// image across that half of the screen, so each row or column repeats its edge colour
        /// outward. Both halves are painted in full, and the image drawn later covers the middle.
        /// For All, it clears to the sampled border colour first and then smears edges only within
        /// the image's own band.
        /// </summary>
        private void StretchEdges(Graphics g, Image imageSource)
        {
            if (_visibleBars == VisibleBars.LeftRight)
            {
                if (_strechedImageRect == Rectangle.Empty)
                {
                    _strechedImageRect = new Rectangle(new Point(0, 0), imageSource.Size);
                }

                // The image is first drawn at its scaled size, so the edge column holds one pixel
                // per row of the scaled image.
                using (Bitmap streched = new Bitmap(_strechedImageRect.Width, _strechedImageRect.Height))
                {
                    using (Graphics g2 = Graphics.FromImage(streched))
                    {
                        g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g2.DrawImage(imageSource, _strechedImageRect);
                    }

                    // A one-pixel-wide source rectangle makes the TextureBrush repeat that column
                    // sideways, turning each pixel into a horizontal line.
                    Rectangle dest = new Rectangle(0, 0, 1, _strechedImageRect.Height);
                    using (TextureBrush brush = new TextureBrush(streched, dest))
                    {
                        g.FillRectangle(brush, 0, 0, _screenRect.Width / 2, _screenRect.Height);
                    }

                    dest = new Rectangle(_strechedImageRect.Width - 1, 0, 1, _strechedImageRect.Height);
                    using (TextureBrush brush = new TextureBrush(streched, dest))
                    {
                        g.FillRectangle(brush, _screenRect.Width / 2, 0, _screenRect.Width / 2, _screenRect.Height);
                    }
                }
            }
            else if (_visibleBars == VisibleBars.TopBottom)
            {
                if (_strechedImageRect == Rectangle.Empty)
                {
                    _strechedImageRect = new Rectangle(new Point(0, 0), imageSource.Size);
                }

                using (Bitmap streched = new Bitmap(_strechedImageRect.Width, _strechedImageRect.Height))
                {
                    using (Graphics g2 = Graphics.FromImage(streched))
                    {
                        g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g2.DrawImage(imageSource, _strechedImageRect);
                    }

                    // The same approach turned on its side: the top row repeats down the upper
                    // half and the bottom row down the lower half.
                    Rectangle dest = new Rectangle(0, 0, _strechedImageRect.Width, 1);
                    using (TextureBrush brush = new TextureBrush(streched, dest))
                    {
                        g.FillRectangle(brush, 0, 0, _screenRect.Width, _screenRect.Height / 2);
                    }

                    dest = new Rectangle(0, _strechedImageRect.Height - 1, _strechedImageRect.Width, 1);
                    using (TextureBrush brush = new TextureBrush(streched, dest))
                    {
                        g.FillRectangle(brush, 0, _screenRect.Height / 2, _screenRect.Width, _screenRect.Height / 2);
                    }
                }
            }
            else if (_visibleBars == VisibleBars.All)
            {
                AutoColorize(g, imageSource as Bitmap);
                StretchEdgesCentered(g, imageSource);
            }
        }

        /// <summary>
        /// Used when the image is smaller than the screen on both axes. Each brush is translated by
        /// the image's centred offset so tile row or column 0 lines up with the image's own edge;
        /// for 800x600 on 1920x1080 those offsets are (1080-600)/2 = 240 and (1920-800)/2 = 560.
        /// The side bands span only the image's height and the top and bottom bands only its width,
        /// so the corners keep the colour AutoColorize cleared to.
        /// </summary>
        private void StretchEdgesCentered(Graphics g, Image imageSource)
        {
            Rectangle dest = new Rectangle(0, 0, 1, imageSource.Height);
            using (TextureBrush brush = new TextureBrush(imageSource, dest))
            {
                brush.TranslateTransform(0, (_screenRect.Height - imageSource.Height) / 2);
                g.FillRectangle(brush, 0, (_screenRect.Height - imageSource.Height) / 2,
                    _screenRect.Width / 2, imageSource.Height);
            }

            dest = new Rectangle(imageSource.Width - 1, 0, 1, imageSource.Height);
            using (TextureBrush brush = new TextureBrush(imageSource, dest))
            {
                brush.TranslateTransform(_screenRect.Width / 2, (_screenRect.Height - imageSource.Height) / 2);
                g.FillRectangle(brush, _screenRect.Width / 2, (_screenRect.Height - imageSource.Height) / 2,
                    _screenRect.Width / 2, imageSource.Height);
            }
            dest = new Rectangle(0, 0, imageSource.Width, 1);
            using (TextureBrush brush = new TextureBrush(imageSource, dest))
            {
                brush.TranslateTransform((_screenRect.Width - imageSource.Width) / 2, 0);
                g.FillRectangle(brush, (_screenRect.Width - imageSource.Width) / 2, 0,
                    imageSource.Width, _screenRect.Height / 2);
            }

            dest = new Rectangle(0, imageSource.Height - 1, imageSource.Width, 1);
            using (TextureBrush brush = new TextureBrush(imageSource, dest))
            {
                brush.TranslateTransform((_screenRect.Width - imageSource.Width) / 2, 0);
                g.FillRectangle(brush, (_screenRect.Width - imageSource.Width) / 2,
                    _screenRect.Height / 2, imageSource.Width, _screenRect.Height / 2);
            }
        }

        /// <summary>
        /// Chooses one colour for the whole border by sampling the top and bottom rows and the left
        /// and right columns, so corner pixels count twice. It returns the most frequent colour if
        /// that colour passes the percentage threshold, and the per-channel averages otherwise.
        /// </summary>
        private Color GetAutoColor(Bitmap bit)
        {
            Dictionary<Color, int> freqColor = new Dictionary<Color, int>();
            Color curColor;
            UInt32 sumR = 0, sumG = 0, sumB = 0;

            for (int x = 0; x < bit.Width; ++x)
            {
                curColor = bit.GetPixel(x, 0);
                // A colour's first sighting stores 0, so each stored value is one less than that
                // colour's number of occurrences.
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            for (int x = 0; x < bit.Width; ++x)
            {
                curColor = bit.GetPixel(x, bit.Height - 1);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            for (int x = 0; x < bit.Height; ++x)
            {
                curColor = bit.GetPixel(0, x);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            for (int x = 0; x < bit.Height; ++x)
            {
                curColor = bit.GetPixel(bit.Width - 1, x);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            Color bestCandidate = Color.Empty;
            int freqCnt = 0;
            foreach (var pair in freqColor)
            {
                if (pair.Value > freqCnt)
                {
                    freqCnt = pair.Value;
                    bestCandidate = pair.Key;
                }
            }

            // For an 800x600 image there are 2*600 + 2*800 = 2800 samples. The top colour needs a
            // stored count above 2800*30/100 = 840 to be used directly; otherwise each channel sum
            // is divided by 2800.
            int nPercentage = (bit.Height * 2 + bit.Width * 2) * _percColor / 100;
            if (freqCnt > nPercentage)
                return bestCandidate;
            else
            {
                UInt32 cnt = (UInt32)(bit.Height * 2 + bit.Width * 2);
                sumR /= cnt;
                sumG /= cnt;
                sumB /= cnt;

                // Averages of byte values stay within 0 to 255, so FromArgb gets valid components
                // and an opaque alpha.
                return Color.FromArgb((int)sumR, (int)sumG, (int)sumB);
            }
        }

        static int ColorComparasion(Color x, Color y)
        {
            if (x.R * x.G * x.B > y.R * y.G * y.B)
                return 1;
            else if (x.R * x.G * x.B < y.R * y.G * y.B)
                return -1;

            return 0;
        }

        /// <summary>
        /// Paints the background from colours sampled along the image's own edges: each screen half
        /// takes the colour of the nearest image edge. With bars on all sides, the whole bitmap is
        /// cleared to one border colour; with None, nothing is drawn.
        /// </summary>
        private void AutoColorize(Graphics g, Bitmap bit)
        {
            if (_visibleBars == VisibleBars.LeftRight)
            {
                using (SolidBrush brush = new SolidBrush(GetLeftColor(bit)))
                {
                    Rectangle destRect = new Rectangle(0, 0, _screenRect.Width / 2, _screenRect.Height);
                    g.FillRectangle(brush, destRect);

                    brush.Color = GetRightColor(bit);
                    destRect = new Rectangle(_screenRect.Width / 2, 0, _screenRect.Width / 2, _screenRect.Height);
                    g.FillRectangle(brush, destRect);
                }
            }
            else if (_visibleBars == VisibleBars.TopBottom)
            {
                using (SolidBrush brush = new SolidBrush(GetTopColor(bit)))
                {
                    Rectangle destRect = new Rectangle(0, 0, _screenRect.Width, _screenRect.Height / 2);
                    g.FillRectangle(brush, destRect);

                    brush.Color = GetBottomColor(bit);
                    destRect = new Rectangle(0, _screenRect.Height / 2, _screenRect.Width, _screenRect.Height / 2);
                    g.FillRectangle(brush, destRect);
                }
            }
            else if (_visibleBars == VisibleBars.All)
            {
                g.Clear(GetAutoColor(bit));
            }
        }

        /// <summary>
        /// Samples the image's left column and returns its dominant colour if the stored count
        /// exceeds 30 percent of the height, else the average colour; for a height of 600 the
        /// threshold is 180. GetRightColor, GetTopColor and GetBottomColor repeat these steps on
        /// the other edges.
        /// </summary>
        private System.Drawing.Color GetLeftColor(Bitmap bit)
        {
            Dictionary<Color, int> freqColor = new Dictionary<Color, int>();
            Color curColor;
            UInt32 sumR = 0, sumG = 0, sumB = 0;

            for (int y = 0; y < bit.Height; ++y)
            {
                curColor = bit.GetPixel(0, y);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            Color bestCandidate = Color.Empty;
            int freqCnt = 0;
            foreach (var pair in freqColor)
            {
                if (pair.Value > freqCnt)
                {
                    freqCnt = pair.Value;
                    bestCandidate = pair.Key;
                }
            }

            int nPercentage = bit.Height * _percColor / 100;
            if (freqCnt > nPercentage)
                return bestCandidate;
            else
            {
                UInt32 cnt = (UInt32)(bit.Height);
                sumR /= cnt;
                sumG /= cnt;
                sumB /= cnt;

                return Color.FromArgb((int)sumR, (int)sumG, (int)sumB);
            }
        }

        /// <summary>
        /// Same steps as GetLeftColor, on the column at x = Width - 1.
        /// </summary>
        private System.Drawing.Color GetRightColor(Bitmap bit)
        {
            Dictionary<Color, int> freqColor = new Dictionary<Color, int>();
            Color curColor;
            UInt32 sumR = 0, sumG = 0, sumB = 0;

            for (int y = 0; y < bit.Height; ++y)
            {
                curColor = bit.GetPixel(bit.Width - 1, y);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            Color bestCandidate = Color.Empty;
            int freqCnt = 0;
            foreach (var pair in freqColor)
            {
                if (pair.Value > freqCnt)
                {
                    freqCnt = pair.Value;
                    bestCandidate = pair.Key;
                }
            }

            int nPercentage = bit.Height * _percColor / 100;
            if (freqCnt > nPercentage)
                return bestCandidate;
            else
            {
                UInt32 cnt = (UInt32)(bit.Height);
                sumR /= cnt;
                sumG /= cnt;
                sumB /= cnt;

                return Color.FromArgb((int)sumR, (int)sumG, (int)sumB);
            }
        }

        /// <summary>
        /// Same steps along row 0, but the threshold and divisor use the width, e.g. 800*30/100 =
        /// 240 for an 800-pixel-wide image.
        /// </summary>
        private System.Drawing.Color GetTopColor(Bitmap bit)
        {
            Dictionary<Color, int> freqColor = new Dictionary<Color, int>();
            Color curColor;
            UInt32 sumR = 0, sumG = 0, sumB = 0;

            for (int x = 0; x < bit.Width; ++x)
            {
                curColor = bit.GetPixel(x, 0);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            Color bestCandidate = Color.Empty;
            int freqCnt = 0;
            foreach (var pair in freqColor)
            {
                if (pair.Value > freqCnt)
                {
                    freqCnt = pair.Value;
                    bestCandidate = pair.Key;
                }
            }

            int nPercentage = bit.Width * _percColor / 100;
            if (freqCnt > nPercentage)
                return bestCandidate;
            else
            {
                UInt32 cnt = (UInt32)(bit.Width);
                sumR /= cnt;
                sumG /= cnt;
                sumB /= cnt;

                return Color.FromArgb((int)sumR, (int)sumG, (int)sumB);
            }
        }

        /// <summary>
        /// Same steps as GetTopColor, along the last row at y = Height - 1.
        /// </summary>
        private System.Drawing.Color GetBottomColor(Bitmap bit)
        {
            Dictionary<Color, int> freqColor = new Dictionary<Color, int>();
            Color curColor;
            UInt32 sumR = 0, sumG = 0, sumB = 0;

            for (int x = 0; x < bit.Width; ++x)
            {
                curColor = bit.GetPixel(x, bit.Height - 1);
                if (!freqColor.ContainsKey(curColor))
                    freqColor.Add(curColor, 0);
                else
                    freqColor[curColor] += 1;
                sumR += curColor.R;
                sumG += curColor.G;
                sumB += curColor.B;
            }

            Color bestCandidate = Color.Empty;
            int freqCnt = 0;
            foreach (var pair in freqColor)
            {
                if (pair.Value > freqCnt)
                {
                    freqCnt = pair.Value;
                    bestCandidate = pair.Key;
                }
            }

            int nPercentage = bit.Width * _percColor / 100;
            if (freqCnt > nPercentage)
                return bestCandidate;
            else
            {
                UInt32 cnt = (UInt32)(bit.Width);
                sumR /= cnt;
                sumG /= cnt;
                sumB /= cnt;

                return Color.FromArgb((int)sumR, (int)sumG, (int)sumB);
            }
        }
    }
}
