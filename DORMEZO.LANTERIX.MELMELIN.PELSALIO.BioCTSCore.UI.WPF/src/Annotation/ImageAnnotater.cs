/*
 * Draws marker shapes and optional direction lines for annotated points onto a new bitmap that
 * holds a source image, or onto a white canvas sized from the points, and can encode the result as
 * PNG bytes. AnnotateImageWithPoints does the main work. For each point it takes a pen from the
 * point's colour and converts non-pixel coordinates to pixels using the record's scale units and
 * densities. It skips points outside the image, then draws a circle or square and an angle line.
 * CreateBlankAndDrawAnnotations builds the blank canvas and passes it to AnnotateImageWithPoints,
 * and ToByteArray encodes either result.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using BrushPen = (System.Windows.Media.Brush Brush, System.Windows.Media.Pen Pen);
using Math = System.Math;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Annotation
{
    public static class ImageAnnotater
    {
        /// <summary>
        ///     Annotates the image.
        /// </summary>
        /// <param name="sourceImage">The source image.</param>
        /// <param name="annotatedPoints">The annotated points.</param>
        /// <param name="metaDataFromRecord">The meta data from record.</param>
        /// <param name="size">The size.</param>
        /// <returns> A BitmapSource of the annotated image.</returns>
        public static BitmapSource AnnotateImageWithPoints(BitmapSource sourceImage,
            List<AnnotatedPoint> annotatedPoints, MetaDataFromRecord metaDataFromRecord, double size = 8)
        {
            // Sizes come from pixel counts, and the render target below uses 96 DPI, so one
            // drawing unit equals one pixel and point coordinates line up with image pixels.
            var width = sourceImage.PixelWidth;
            var height = sourceImage.PixelHeight;

            // Create the drawing visual
            var drawingVisual = new DrawingVisual();
            using (var drawingContext = drawingVisual.RenderOpen())
            {
                // Draw the original image
                drawingContext.DrawImage(sourceImage, new Rect(0, 0, width, height));

                // Draw annotations
                foreach (var ap in annotatedPoints)
                {
                    // Set default color and shape pen
                    var x = ap.X;
                    var y = ap.Y;
                    // The brush from the tuple is thrown away; only the opaque 2-unit-thick pen is
                    // used, for outlines and angle lines alike.
                    var (_, pen) = CreateBrushAndPen(GetColor(ap), 1);

                    // Convert point to pixel location
                    if (ap.CoordinateSystem != eCoordinateSystem.Pixel)
                    {
                        (x, y) = ScanPointToPixelLocation(ap, metaDataFromRecord);
                    }

                    // Draw point
                    if (IsPointWithinBounds(x, y, width, height))
                    {
                        // A shape other than Circle or Square draws no marker, but its angle line
                        // is still drawn below.
                        switch (ap.Shape)
                        {
                            case eShape.Circle:
                                DrawCircle(drawingContext, x, y, size, pen);
                                break;
                            case eShape.Square:
                                // The square's side is twice size, so with size 8 it is 16 pixels
                                // wide, the same as the circle's 16-pixel diameter.
                                DrawRectangle(drawingContext, x, y, size * 2, pen);
                                break;
                        }

                        // Draw Angle line 
                        if (ap.Angle.HasValue)
                        {
                            // The line starts at the marker centre and is 2.5 times size long
                            // before clamping.
                            DrawAngleLine(drawingContext, x, y, pen, size, width, height, ap.Angle);
                        }
                    }
                }
            }

            // Render to a bitmap
            var renderBitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            renderBitmap.Render(drawingVisual);
            return renderBitmap;
        }

        /// <summary>
        ///     Creates the blank and draw annotation.
        /// </summary>
        /// <param name="annotatedPoints">The annotated points.</param>
        /// <returns> A BitmapSource of the image with the annotations </returns>
        public static BitmapSource? CreateBlankAndDrawAnnotations(List<AnnotatedPoint>? annotatedPoints,
            MetaDataFromRecord metaData)
        {
            // An empty list must be rejected here because Max throws on an empty sequence.
            if (annotatedPoints == null || annotatedPoints.Count == 0) return null;

            // The maxima use the raw X and Y, whatever each point's coordinate system, so
            // converted points can fall outside the canvas and then get skipped by the bounds
            // check.
            double maxX = annotatedPoints.Max(ap => ap.X);
            double maxY = annotatedPoints.Max(ap => ap.Y);

            // Adds a 20-pixel margin; a largest X of 100.3 gives Ceiling 101 plus 20, a canvas 121
            // pixels wide.
            var imageMaxX = (int)Math.Ceiling(maxX) + 20;
            var imageMaxY = (int)Math.Ceiling(maxY) + 20;

            var size = 8;
            // Create an image 
            var renderTargetBitmap = new RenderTargetBitmap(imageMaxX, imageMaxY, 96, 96, PixelFormats.Pbgra32);

            var drawingVisual = new DrawingVisual();
            // Create a DrawingContext to draw on the image
            using (var dc = drawingVisual.RenderOpen())
            {
                dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, imageMaxX, imageMaxY));
            }
            // The white fill is rendered into this bitmap, which then serves as the source image
            // for a second render with the annotations.
            renderTargetBitmap.Render(drawingVisual);

            return AnnotateImageWithPoints(renderTargetBitmap, annotatedPoints, metaData, size);
        }


        /// <summary>
        ///     Returns byte array of annotated image
        /// </summary>
        /// <param name="bitmapSource">The bitmap source.</param>
        /// <returns>  A byte array of the image </returns>
        public static byte[]? ToByteArray(BitmapSource? bitmapSource)
        {
            // Null in gives null out, so the null result of CreateBlankAndDrawAnnotations can be
            // passed straight in.
            if (bitmapSource == null) return null;

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
            using var stream = new MemoryStream();
            encoder.Save(stream);
            // ToArray copies the whole buffer whatever the stream position, so no rewind is needed
            // after Save.
            return stream.ToArray();
        }


        /// <summary>
        /// Clamps to the range 0 through imgWidth and 0 through imgHeight, including the edge
        /// values, whereas IsPointWithinBounds stops one pixel short.
        /// </summary>
        private static Point ClampPointWithinBounds(Point pt, int imgWidth, int imgHeight)
        {
            var x = pt.X;
            var y = pt.Y;

            if (x < 0) x = 0;
            if (x > imgWidth) x = imgWidth;
            if (y < 0) y = 0;
            if (y > imgHeight) y = imgHeight;

            return new Point(x, y);
        }

        /// <summary>
        /// A null colour falls back to red, and alpha 0 to 1 is scaled to a byte, so 1.0 gives 255.
        /// </summary>
        private static BrushPen CreateBrushAndPen(Color? color, double alpha = 1.0)
        {
            var c = color ?? Colors.Red;
            var finalColor = Color.FromArgb((byte)(255 * alpha), c.R, c.G, c.B);

            var brush = new SolidColorBrush(finalColor);
            var pen = new Pen(new SolidColorBrush(finalColor), 2.0);

            return (brush, pen);
        }

        private static void DrawAngleLine(DrawingContext dc, int x, int y, Pen? pen, double radius,
            int imgWidth, int imgHeight, int? angle)
        {
            if (angle is null) {return;}

            // The angle is in degrees, measured counterclockwise from the positive x axis because
            // Sin is subtracted from y, which grows downward.
            var angleRad = angle.Value * Math.PI / 180.0;
            const double scale = 2.5;
            var lineLength = radius * scale;

            var p1 = new Point(x, y);
            // For angle 90 and radius 8, the length is 20 and the end point is (x, y - 20),
            // straight up.
            var p2 = new Point(p1.X + lineLength * Math.Cos(angleRad), p1.Y - lineLength * Math.Sin(angleRad));
            // Only the end point is clamped, so a line that leaves the image is cut short and can
            // bend if just one axis is clamped.
            p2 = ClampPointWithinBounds(p2, imgWidth, imgHeight);
            dc.DrawLine(pen, p1, p2);
        }

        private static void DrawCircle(DrawingContext dc, int x, int y, double radius, Pen? pen)
        {
            // A null brush draws only the outline, leaving the image under the circle visible.
            dc.DrawEllipse(null, pen, new Point(x, y), radius, radius);
        }

        private static void DrawRectangle(DrawingContext dc, int x, int y, double size, Pen? pen)
        {
            var half = size / 2.0;
            var rect = new Rect(x - half, y - half, size, size);
            dc.DrawRectangle(null, pen, rect);
        }

        private static Color GetColor(AnnotatedPoint ap) =>
            ap.DrawColor switch
            {
                eColor.Red => Colors.Red,
                eColor.Green => Colors.Green,
                eColor.Blue => Colors.Blue,
                eColor.Yellow => Colors.Yellow,
                eColor.Orange => Colors.Orange,
                eColor.Purple => Colors.Purple,
                eColor.Black => Colors.Black,
                eColor.White => Colors.White,
                eColor.Cyan => Colors.Cyan,
                eColor.GreenYellow => Colors.GreenYellow,
                _ => Colors.Red
            };

        private static bool IsPointWithinBounds(int X, int Y, int width, int height)
        {
            // Both axes are inclusive from zero to one less than the size, so a point at x equal
            // to width is rejected.
            return (X >= 0 && X <= width - 1) && (Y >= 0 && Y <= height - 1);
        }

        private static (int X, int Y) ScanPointToPixelLocation(AnnotatedPoint ap,
            MetaDataFromRecord metaDataFromRecord)
        {
            int pixelX;
            int pixelY;
            double x;
            // Point values are multiplied by 0.01 and then divided by 25.4 or 10, so they are
            // treated as hundredths of a millimetre; with X 2540 and 500 pixels per inch, x
            // becomes 1 inch and pixelX 500.
            switch (metaDataFromRecord.ScaleUnits)
            {
                case 1: // pixels per inch
                    x = (ap.X * 0.01) / 25.4;
                    var y = (ap.Y * 0.01) / 25.4;
                    pixelX = (int)(x * metaDataFromRecord.HorizontalPixelDensity);
                    pixelY = (int)(y * metaDataFromRecord.VerticalPixelDensity);
                    break;
                case 2: // pixels per centimeter
                    x = (ap.X * 0.01) / 10.0;
                    var y2 = (ap.Y * 0.01) / 10.0;
                    pixelX = (int)(x * metaDataFromRecord.HorizontalPixelDensity);
                    pixelY = (int)(y2 * metaDataFromRecord.VerticalPixelDensity);
                    break;
                default:
                    // With unknown units, both axes are scaled by the same horizontal-to-vertical
                    // density ratio; a zero vertical density gives a ratio of 1 and avoids
                    // dividing by zero.
                    var ratio = metaDataFromRecord.VerticalPixelDensity > 0? metaDataFromRecord.HorizontalPixelDensity
                            / (double)metaDataFromRecord.VerticalPixelDensity : 1.0;

                    x = (ap.X * 0.01);
                    var y3 = (ap.Y * 0.01);
                    // The int casts truncate toward zero, so 12.9 becomes 12.
                    pixelX = (int)(x * ratio);
                    pixelY = (int)(y3 * ratio);
                    break;
            }

            // Lower-left coordinates are flipped against the record height; height 400 and pixelY
            // 50 give 350, while other non-pixel systems keep y as it is.
            if (ap.CoordinateSystem == eCoordinateSystem.Lower_left)
                pixelY = (int)metaDataFromRecord.Height - pixelY;

            return (pixelX, pixelY);
        }
    }
}
