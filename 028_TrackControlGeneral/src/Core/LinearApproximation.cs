/*
 * Interpolates a piecewise linear function through points kept sorted by x. Every AddPoint or
 * Clear rebuilds the key list and gives each point the slope K and intercept b of the segment
 * starting at it, with the last point copying its neighbour's values. Y uses the segment whose
 * start is the greatest key not above x, and extrapolates with the first or last segment outside
 * the range. A single point yields a line through the origin.
 */
using System;
using System.Collections.Generic;

namespace TrackControl.General.Core
{
    /// <summary>
    /// Thrown during recalculation when neighbouring points have equal Y; GetText returns the text
    /// given to the constructor.
    /// </summary>
    public class LinearApproximationException : Exception
    {
		string textException = "";

		public LinearApproximationException(string txt)
		{
			this.textException = txt;
		}

		public string GetText
		{
			get
			{
				return this.textException;
			}
		}
    }

    public class LinearApproximation
    {
		SortedDictionary<double, ValuePoint> Points = new SortedDictionary<double, ValuePoint>();
		public string NotDataErrorMessage = "The data are absent.";

		/// <summary>
		/// Rebuilt by every Recalculation; Y walks it in key order and reads its ends.
		/// </summary>
		LinkedList<double> _keys;		

		public void Clear()
		{
			Points.Clear();
			Recalculation();
		}

		public ValuePoint this[double x]
		{
			get { return Points[x]; }
		}

		public int Count
		{
			get { return Points.Count; }
		}

		public IEnumerator<KeyValuePair<double, ValuePoint>>GetEnumerator()
		{
			return Points.GetEnumerator();
		}

		/// <summary>
		/// Добавить точку аппроксимации
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
        public void AddPoint(double x, double y)
        {
            // A duplicate x is ignored, so the first y given for it stays.
            if (Points.ContainsKey(x)) return;
            Points.Add(x, new ValuePoint(y));
            Recalculation();
        }

		public ICollection<double> Keys
		{
			get { return Points.Keys; }
		}


        /// <summary>
        /// Holds Y plus the K and b of the line y = K*x + b for the segment that starts at this
        /// point's x.
        /// </summary>
        public class ValuePoint
        {
            private double _y; // значение функции
            private double _k; // коээфициент K
            private double _b; // коээфициент B

            public double Y
            {
                get { return _y; }
                set { _y = value; }
            }

            public double K
            {
                get { return _k; }
                set { _k = value; }
            }

            public double b
            {
                get { return _b; }
                set { _b = value; }
            }

            public ValuePoint(double y, double k, double b)
            {
                Y = y;
                K = k;
                this.b = b;
            }

            public ValuePoint(double y) : this(y, 0, 0)
            {
            }

            public ValuePoint() : this(0d, 0d, 0d)
            {
            }
        }

		/// <summary>
		/// Copies the values, so editing X leaves the stored point unchanged.
		/// </summary>
		public class BasePoint : ValuePoint
		{
			private double _x;

			public double X
			{
				get { return _x; }
				set { _x = value; }
			}

			public BasePoint(double x, double y, double k, double b)
			{
				X = x;
				Y = y;
				K = k;
				this.b = b;
			}

			public BasePoint(double x, double y) : this(x, y, 0d, 0d)
			{
			}

			public BasePoint() : this(0d, 0d, 0d, 0d)
			{
			}

			public BasePoint(KeyValuePair<double, ValuePoint> pair) : this(pair.Key, pair.Value.Y, pair.Value.K, pair.Value.b)
			{				
			}

			public BasePoint(double x, ValuePoint v) : this(x, v.Y, v.K, v.b)
			{				
			}
		}

        public double Y(double x)
        {
            if (Points.Count == 0)
                throw new Exception(NotDataErrorMessage);

            // Выбор формулы аппроксимации
            if (_keys.Contains(x))
                return Points[x].Y;
            // E.g. points (0,0), (10,20), (20,30) give K=2, b=0 and K=1, b=10, so Y(15)=25,
            // Y(-5)=-10 and Y(25)=35.
            BasePoint p;
            if (x < _keys.First.Value)
                p = new BasePoint(_keys.First.Value, Points[_keys.First.Value]);
            else if (x > _keys.Last.Value)
                p = new BasePoint(_keys.Last.Value, Points[_keys.Last.Value]);
            else
            {
                var n = _keys.First;
                // Stops at the first key above x, which exists because x is below the last key.
                while (n != null && n.Value <= x)
                    n = n.Next;
                p = new BasePoint(n.Previous.Value, Points[n.Previous.Value]);
            }
            return (p.K * x + p.b);
        }

        private void Recalculation()
        {
            _keys = new LinkedList<double>(Points.Keys);

            if (Points.Count == 0)
                return;
            // x2 is the origin, so K = y/x and b = 0: the point (2,10) gives K=5 and Y(4)=20. An x
            // of 0 becomes 1 in the copy to avoid dividing by zero.
            if (Points.Count == 1)
            {
                BasePoint x1 = new BasePoint(_keys.First.Value, Points[_keys.First.Value]);
                if (x1.X == 0)
                    x1.X = 1;
                BasePoint x2 = new BasePoint();

                Points[_keys.First.Value].K = (x2.Y - x1.Y) / (x2.X - x1.X);
                Points[_keys.First.Value].b = x1.Y - Points[_keys.First.Value].K * x1.X;
            }
            else
            {
                var n = _keys.First;
                while (true)
                {
                    var next = n.Next;
                    if (next == null) break;

                    var xk = n.Value;
                    var xk1 = next.Value;
                    var basePoint0 = Points[xk];
                    var basePoint1 = Points[xk1];
                    // Sorted keys are distinct, so equal Y on neighbouring points is what throws;
                    // when called through AddPoint, the new point is already stored.
                    if (xk == xk1 || basePoint0.Y == basePoint1.Y)
                        throw new LinearApproximationException("Calibration values must be unique");

                    Points[xk].K = (basePoint1.Y - basePoint0.Y) / (xk1 - xk);
                    Points[xk].b = basePoint0.Y - basePoint0.K * xk;

                    n = next;
                }

                // вычисляем экстраполирующие константы для крайнего правого отрезка
                var last = _keys.Last;
                var x0 = last.Previous.Value;
                var xn = last.Value;
                Points[xn].K = Points[x0].K;
                Points[xn].b = Points[x0].b;
            }
        }
    }
}
