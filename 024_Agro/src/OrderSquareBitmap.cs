/*
 * Rasterises a field contour into a bitmap at a given scale in pixels per metre and counts the
 * filled pixels to get the field area in hectares. It then compares that area with the processed
 * area summed from order rows to get the overlap. The constructor projects latitude and longitude
 * onto a flat local plane anchored at the contour's minimum corner. AreaGa rescans the whole
 * bitmap on every call. The instance owns the bitmap and releases it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using TrackControl.General;

namespace Agro
{
    /// <summary>
    /// Растр поля (контур зоны) в масштабе scale пикселей на метр: площадь поля по растру и перекрытие
    /// обработки строками нарядов (их обработанная площадь сверх площади поля)
    /// </summary>
    public sealed class OrderSquareBitmap : IDisposable
    {
        /// <summary>
        /// Metres per degree of latitude; a degree of longitude is shortened by the cosine of the
        /// mean latitude.
        /// </summary>
        private const double MetersInDegree = 111319.5;
        private readonly Bitmap _bitmap;
        private readonly double _scale;

        public OrderSquareBitmap(double scale, PointLatLng[] points)
        {
            _scale = scale;
            double latMin = points.Min(p => p.Lat), lngMin = points.Min(p => p.Lng);
            // Example: at a mean latitude of 60°, cos is 0.5, so at scale 1 one degree of
            // longitude spans about 55660 pixels and one degree of latitude about 111320.
            double kx = Math.Cos(points.Average(p => p.Lat) * Math.PI / 180) * MetersInDegree * scale, ky = MetersInDegree * scale;
            // Y grows with latitude, so the image is mirrored north-south; this does not change
            // the pixel count.
            PointF[] contour = points.Select(p => new PointF((float)((p.Lng - lngMin) * kx), (float)((p.Lat - latMin) * ky))).ToArray();
            // Each side is the largest coordinate rounded up plus one, and never less than 1, so a
            // degenerate contour still gives a valid bitmap. points must not be empty, or Min
            // throws.
            _bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(contour.Max(p => p.X)) + 1), Math.Max(1, (int)Math.Ceiling(contour.Max(p => p.Y)) + 1), PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(_bitmap))
            {
                // The transparent background has ARGB 0, which AreaGa treats as empty, while
                // opaque black pixels are non-zero and are counted.
                g.Clear(Color.Transparent);
                g.FillPolygon(Brushes.Black, contour);
            }
        }

        /// <summary>
        /// Площадь поля по растру, га
        /// </summary>
        public double AreaGa
        {
            get
            {
                BitmapData data = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] row = new int[_bitmap.Width];
                long filled = 0;
                for (int y = 0; y < _bitmap.Height; y++)
                {
                    // Stride can be wider than Width*4, so each row is copied from its own offset.
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
                    filled += row.Count(argb => argb != 0);
                }
                _bitmap.UnlockBits(data);
                // Pixels divided by scale squared give square metres, and dividing by 10000 gives
                // hectares. Example: at scale 0.25 each pixel is 16 m², so 625 pixels make 10000
                // m², which is 1 ha.
                return filled / (_scale * _scale) / 10000;
            }
        }

        /// <summary>
        /// Перекрытие обработки поля строками нарядов, га: их обработанная площадь сверх площади поля
        /// </summary>
        public double CalcSquareOverlapToWork(List<int> orderWorks)
        {
            // An empty list returns 0 without querying the database.
            if (orderWorks.Count == 0) return 0;
            double processed;
            using (ConnectMySQL cn = new ConnectMySQL())
                processed = cn.GetScalarValueNull<double>("SELECT SUM(FactSquare) FROM agro_ordert WHERE Id IN (" + string.Join(",", orderWorks) + ")", 0);
            // The result is clamped at 0. Example: 12 ha processed on a 10 ha raster gives 2,
            // while 8 ha processed gives 0.
            return Math.Max(0, processed - AreaGa);
        }

        public void Dispose()
        {
            _bitmap.Dispose();
        }
    }
}
