/*
 * Helpers for showing zones on a map. GetZonePonts queries a zone's vertices and hands the SQL to
 * SetRealPoints, which turns each row into a TRealPoint. Those points can frame the GDL map view
 * through SetRectangle, or be projected to pixels with Geo2BmpPix before DrawPoligon outlines and
 * tints them in a colour from GetColor. GetLineCap builds a pen whose end cap is sized by the
 * shared sizeEndCap field.
 */
using System;
using System.Collections.Generic;
using GeoData;
using System.Drawing;
using TrackControl.General;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;

namespace Agro.Utilites
{
    public static class MapUtilites
    {
        /// <summary>
        /// Shared and writable; a change affects only pens that GetLineCap builds afterwards.
        /// </summary>
        public static float sizeEndCap = 4.0F;

        /// <summary>
        /// Возвращает шаг долготы в градусах, при котором расстояние достигает 0.001
        /// </summary>
        public static double GetMetrLon(double Lon, double Lat)
        {
            double meters = 0;
            double __lon = 0;

            //не более 100 шагов
            for (int i = 0; i < 100; i++)
            {
                // Steps of 0.000001 degree for at most 100 passes, so the result lies between
                // 0.000001 and about 0.0001. If the СGeoDistance result first reaches 0.001 on the
                // 12th pass, 0.000012 is returned.
                __lon += 0.000001;
                meters = СGeoDistance.CalculateFromGrad(Lat, Lon, Lat, (Lon + __lon));
                if (meters >= 0.001) break;
            }

            return __lon;
        }

        /// <summary>
        /// Возвращает шаг широты в градусах, при котором расстояние достигает 0.001
        /// </summary>
        public static double GetMetrLat(double Lon, double Lat)
        {
            double meters = 0;
            double __lat = 0;

            //не более 100 шагов
            for (int i = 0; i < 100; i++)
            {
                __lat += 0.000001;
                meters = СGeoDistance.CalculateFromGrad(Lat, Lon, (Lat + __lat), Lon);
                if (meters >= 0.001) break;
            }

            return __lat;
        }

        /// <summary>
        /// Задает координаты полигона сетки зоны
        /// </summary>
        public static void SetRealPoints(string SQLselect, ref List<TRealPoint> rpoints)
        {
            using (ConnectMySQL MySQLConnect = new ConnectMySQL())
            {
                // Rows are appended without clearing rpoints, so a reused list keeps its old
                // points. The query must expose columns named Lon and Lat.
                MySqlDataReader tempSDR = MySQLConnect.GetDataReader(SQLselect);
                while (tempSDR.Read())
                {
                    TRealPoint rpoint = new TRealPoint();

                    // Both columns are divided by 600000; X takes longitude and Y latitude, the
                    // order Geo2BmpPix and SetRectangle expect.
                    rpoint.X = tempSDR.GetDouble("Lon") / 600000;
                    rpoint.Y = tempSDR.GetDouble("Lat") / 600000;

                    rpoints.Add(rpoint);
                }
            }
        }

        /// <summary>
        /// Установка области просмотра карты по точкам
        /// </summary>
        public static void SetRectangle(GDL gisMap, List<TRealPoint> rpoints)
        {
            TRealPoint[] TempRealPoints = new TRealPoint[rpoints.Count];
            rpoints.CopyTo(TempRealPoints);
            SetRectangle(gisMap, TempRealPoints);
        }

        /// <summary>
        /// Установка области просмотра карты по точкам
        /// </summary>
        public static void SetRectangle(GDL gisMap, TRealPoint[] rpoints)
        {
            TRealRect rect = new TRealRect();
            int i = 0;

            double lat;
            double lon;

            for (i = 0; i < rpoints.Length; i++)
            {
                //широта
                lat = rpoints[i].Y;

                //долгота
                lon = rpoints[i].X;

                // The first point seeds all four bounds, so later comparisons never run against
                // unset values. With an empty array the loop leaves rect as created.
                if (i == 0)
                {
                    rect.XMax = lon;
                    rect.XMin = lon;
                    rect.YMin = lat;
                    rect.YMax = lat;
                }

                if (lon > rect.XMax)
                    rect.XMax = lon;
                if (lon < rect.XMin)
                    rect.XMin = lon;

                if (lat > rect.YMax)
                    rect.YMax = lat;
                if (lat < rect.YMin)
                    rect.YMin = lat;
            }

            // Расширим переменную rect на KScale
            double KScale = 0.00;
            // With KScale at 0.00 these four lines leave the box unchanged.
            rect.XMax = rect.XMax + KScale * (rect.XMax - rect.XMin);
            rect.XMin = rect.XMin - KScale * (rect.XMax - rect.XMin);
            rect.YMax = rect.YMax + KScale * (rect.YMax - rect.YMin);
            rect.YMin = rect.YMin - KScale * (rect.YMax - rect.YMin);

            gisMap.Map.NoEraseBackground();
            gisMap.Map.View.ViewRect(ref rect);

        }

        /// <summary>
        /// Заполнение зоны
        /// </summary>
        public static void DrawPoligon(Graphics gr, Color color, Point[] spoints)
        {
            GraphicsPath gp = new GraphicsPath();

            // AddLines joins the points in the given order and CloseFigure links the last point
            // back to the first, so vertex order decides the shape.
            gp.AddLines(spoints);

            gp.CloseFigure();

            gr.DrawPath(new Pen(Color.Gray, 1), gp);

            // Alpha 77 of 255 makes the fill about 30 percent opaque. The gray outline is drawn
            // first and the fill goes over it.
            Color cl = Color.FromArgb(77, color.R, color.G, color.B);

            SolidBrush sb = new SolidBrush(cl);

            gr.FillPath(sb, gp);

        }

        /// <summary>
        /// Maps an index from 0 to 9 to a fixed highlight colour; any other value, negatives
        /// included, falls back to gray.
        /// </summary>
        public static Color GetColor(int color_delta)
        {
            Color color = Color.Gray;

            // Выбор цвета выделения зоны
            switch (color_delta)
            {
                case 0:
                    color = Color.Yellow;
                    break;

                case 1:
                    color = Color.Blue;
                    break;

                case 2:
                    color = Color.BlueViolet;
                    break;

                case 3:
                    color = Color.Aqua;
                    break;

                case 4:
                    color = Color.Orange;
                    break;

                case 5:
                    color = Color.Chartreuse;
                    break;

                case 6:
                    color = Color.Black;
                    break;

                case 7:
                    color = Color.Firebrick;
                    break;

                case 8:
                    color = Color.Coral;
                    break;

                case 9:
                    color = Color.Indigo;
                    break;

                default:
                    color = Color.Gray;
                    break;

            }

            return color;
        }

        /// <summary>
        /// Возвращает форму окончаний линии 
        /// </summary>
        public static Pen GetLineCap()
        {
            GraphicsPath capPath = new GraphicsPath();

            // Create the outline for our custom end cap.

            PointF p0 = new PointF(0, 0);
            // With sizeEndCap 4 the outline runs (0,0), (-1.33,-4), (0,-4), (1.33,-4) and back to
            // (0,0): a closed triangle with its apex at the origin and a base 2.67 wide.
            PointF p1 = new PointF(-1 * sizeEndCap / 3,
                -1 * (sizeEndCap + 0));
            PointF p2 = new PointF(0, -1 * sizeEndCap);
            PointF p3 = new PointF(sizeEndCap / 3,
                -1 * (sizeEndCap + 0));

            PointF[] pts = { p0, p1, p2, p3, p0 };

            capPath.AddLines(pts);
            // capPath is passed as the fill path and no stroke path is given, so the cap is drawn
            // as a filled shape.
            CustomLineCap myCap = new CustomLineCap(capPath, null);

            // Create a pen that uses our custom cap.

            Pen customCapPen = new Pen(System.Drawing.Color.DarkBlue, 1);
            customCapPen.CustomEndCap = myCap;

            return customCapPen;
        }

        /// <summary>
        /// Проверка, что расстояние между точками больше заданного
        /// </summary>
        /// <param name="p1">Первая точка</param>
        /// <param name="p2">Вторая точка</param>
        /// <param name="size">Минимальный размер</param>
        public static bool CheckLength(Point p1, Point p2, int size)
        {
            // True only when the distance is strictly greater than size. For (0,0) and (3,4) the
            // distance is 5, so size 4 gives true and size 5 gives false.
            if ((Math.Sqrt((Math.Pow(Math.Abs(p1.X) - Math.Abs(p2.X), 2) +
                Math.Pow(Math.Abs(p1.Y) - Math.Abs(p2.Y), 2)))) > size) return true; else return false;
        }

        public static Point Geo2BmpPix(TRealPoint rpoint, int Level)
        {
            // Spherical Mercator onto a world bitmap 2^(8+Level) pixels wide. At level 15 that is
            // 8388608, so longitude 0 and latitude 0 land at (4194304, 4194304). A Level of 23 or
            // more no longer fits in int.
            int DispBase = (int)Math.Pow(2, 8 + Level);
            System.Drawing.Point point = new System.Drawing.Point(0);
            point.X = (int)(DispBase / 2 + (rpoint.X * DispBase) / 360);
            double sinus = Math.Sin(rpoint.Y * Math.PI / 180);
            // 0.5·ln((1+sin φ)/(1−sin φ)) is the Mercator y. It is subtracted, so northern
            // latitudes get smaller Y because screen rows grow downward.
            point.Y = (int)(DispBase / 2 - 0.5 * Math.Log((1 + sinus) / (1 - sinus)) * DispBase / (2 * Math.PI));

            return point;
        }

        public static Point Geo2BmpPixLevel(TRealPoint rpoint)
        {
            return Geo2BmpPix(rpoint, 15);
        }

        public static List<TRealPoint> GetZonePonts(int Zone_Id)
        {
            List<TRealPoint> rpoints = new List<TRealPoint>();

            // The aliases Lat and Lon match the names SetRealPoints reads. Ordering by Point_ID
            // keeps the stored vertex order for polygon drawing.
            string t_SQLselect = "SELECT   points.Latitude as Lat, points.Longitude as Lon " +
                " FROM    points WHERE   points.Zone_ID = " + Zone_Id + " ORDER BY points.Point_ID";

            SetRealPoints(t_SQLselect, ref rpoints);

            return rpoints;

        }

    }

}
