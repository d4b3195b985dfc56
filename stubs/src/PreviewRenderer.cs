// Stub (not part of the program): draws a symbol or footprint preview of the stand-in part
// library as a base64 PNG: the lines, arcs and polygons of the part's own file, its pins as
// strokes of their length and rotation, and its pads as small squares.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PELVARA.Core.Models;
using PELVARA.Core.Models.Shapes;
using Point = PELVARA.Core.Models.Shapes.Point;

namespace Stubs.PartLibrary
{
    public static class PreviewRenderer
    {
        private const int Size = 200;
        private const int Margin = 10;

        public static string Render(IEnumerable<ULShapeObject> shapes, IEnumerable<Pin> pins, IEnumerable<Pad> pads)
        {
            var strokes = new List<Point[]>();
            foreach (var shape in shapes ?? Enumerable.Empty<ULShapeObject>())
            {
                switch (shape)
                {
                    case Line line:
                        strokes.Add(new[] { line.OriginPoint, line.EndPoint });
                        break;
                    case Polygon polygon when polygon.Points.Count > 0:
                        strokes.Add(polygon.Points.Concat(new[] { polygon.Points[0] }).ToArray());
                        break;
                    case Arc arc:
                        strokes.Add(Enumerable.Range(0, 17).Select(i => Point.PolarToCartesian(arc.OriginPoint, arc.Radius, arc.StartAngle + arc.SweepAngle * i / 16)).ToArray());
                        break;
                }
            }

            foreach (var pin in pins ?? Enumerable.Empty<Pin>())
            {
                strokes.Add(new[] { pin.OriginPoint, Point.PolarToCartesian(pin.OriginPoint, pin.PinLength, pin.Rotation()) });
            }

            foreach (var pad in pads ?? Enumerable.Empty<Pad>())
            {
                var o = pad.OriginPoint;
                strokes.Add(new[] { new Point(o.X - 5, o.Y - 5), new Point(o.X + 5, o.Y - 5), new Point(o.X + 5, o.Y + 5), new Point(o.X - 5, o.Y + 5), new Point(o.X - 5, o.Y - 5) });
            }

            var all = strokes.SelectMany(s => s).ToList();
            var minX = all.Count > 0 ? all.Min(p => p.X) : 0;
            var minY = all.Count > 0 ? all.Min(p => p.Y) : 0;
            var width = all.Count > 0 ? all.Max(p => p.X) - minX : 0;
            var height = all.Count > 0 ? all.Max(p => p.Y) - minY : 0;
            var scale = Math.Max(width, height) > 0 ? (Size - 2 * Margin) / Math.Max(width, height) : 1;
            // centred in the image
            var left = (Size - width * scale) / 2;
            var bottom = (Size + height * scale) / 2;
            using (var bitmap = new Bitmap(Size, Size))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(Color.Black, 2))
            using (var png = new MemoryStream())
            {
                graphics.Clear(Color.White);
                foreach (var stroke in strokes)
                {
                    // y grows upwards in the part file and downwards in the image
                    graphics.DrawLines(pen, stroke.Select(p => new PointF((float)(left + (p.X - minX) * scale), (float)(bottom - (p.Y - minY) * scale))).ToArray());
                }

                bitmap.Save(png, ImageFormat.Png);
                return Convert.ToBase64String(png.ToArray());
            }
        }
    }
}
