/*
 * Latitude/longitude pair as a mutable value type with two sentinels. Empty is (0,0), which
 * IsEmpty reports. IncorrectPoint puts Double.MaxValue in both fields, which IsCorrect rejects.
 * Equality compares both coordinates exactly, with no tolerance.
 */
using System;
using System.Globalization;

namespace TrackControl.General
{
    public struct PointLatLng
    {
        public static readonly PointLatLng Empty = new PointLatLng();

        public static PointLatLng IncorrectPoint
        {
            get
            {
                return new PointLatLng(Double.MaxValue, Double.MaxValue);
            }
        }

        private double _lat;
        private double _lng;

        public double Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }

        public double Lng
        {
            get { return _lng; }
            set { _lng = value; }
        }


        public bool IsCorrect
        {
            // A point fails if either field is Double.MaxValue, positive infinity or NaN, because
            // each of those comparisons is false.
            get { return _lat < Double.MaxValue && _lng < Double.MaxValue; }

        }

        /// <summary>
        /// Is Empty
        /// </summary>
        public bool IsEmpty
        {
            get { return ((this._lng == 0) && (this._lat == 0)); }
        }

        public double Magnitude
        {
            // Plain Euclidean length over degrees, not a geographic distance: (3,4) gives 5.
            get { return Math.Sqrt(this._lat * this._lat + this._lng * this._lng); }
        }

        public PointLatLng(double lat, double lng)
        {
            _lat = lat;
            _lng = lng;
        }
        
        public static PointLatLng operator -(PointLatLng left, PointLatLng right)
        {
            // Component-wise difference: (10,20) minus (3,5) is (7,15).
            return new PointLatLng(left.Lat - right.Lat, left.Lng - right.Lng);
        }

        public static bool operator ==(PointLatLng left, PointLatLng right)
        {
            return ((left.Lng == right.Lng) && (left.Lat == right.Lat));
        }

        public static bool operator !=(PointLatLng left, PointLatLng right)
        {
            return !(left == right);
        }
       

        public override bool Equals(object obj)
        {
            if (obj is PointLatLng)
            {
                PointLatLng pf = (PointLatLng)obj;
                return ((((pf.Lng == this.Lng) && (pf.Lat == this.Lat)) && pf.GetType().Equals(base.GetType())));
            }
            return false;
        }

        /// <summary>
        /// Mutates this value in place; when called on a copy, such as a struct returned by a
        /// property, only the copy changes.
        /// </summary>
        public void Offset(PointLatLng pos)
        {
            Offset(pos.Lat, pos.Lng);
        }

        public void Offset(double lat, double lng)
        {
            _lng += lng;
            _lat += lat;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Uses five decimals in the current culture, so the separators vary by locale.
            return String.Format(CultureInfo.CurrentCulture, "Lat={0:N5}, Lng={1:N5}", new object[] { _lat, _lng });
        }

    }
}
