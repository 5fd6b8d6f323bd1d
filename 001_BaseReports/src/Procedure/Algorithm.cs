using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.GMap.Core;
using TrackControl.Reports;
using TrackControl.Reports.Graph;
using TrackControl.Zones;
using PointLatLng = TrackControl.General.PointLatLng;

namespace BaseReports.Procedure {

    public class Algorithm : IAlgorithm
    {
        #region public constants

        /// <summary>
        /// Учет показаний датчика РФИД.
        /// Если при проходе датчик сработал = RFID_MISSING
        /// </summary>
        public const int RFID_MISSING = 1023;

        /// <summary>
        /// Учет показаний РФИД - датчика.
        /// Если датчик не работал = RFID_NOT_WORKING
        /// </summary>
        public const int RFID_NOT_WORKING = 0;

        #endregion public constants

        public Algorithm()
        {	}

        #region Name of Drt sensor

        protected string _namedrtsens;

        public string NameDrtSensor
        {
          get { return _namedrtsens; }
          set { _namedrtsens = value; } 
        }
        #endregion Name of Drt sensor

        #region переменные
        protected static double _minTimeMove;
        protected static int _minimTimeSwitch;
        public static bool IsSuppressReportsIndication;
        private static ITreeModel<IZone> _zonesModel;
        private static IGraph graph;
        private LocalCache.cymerioDataSet.sensorsRow[] s_rows;
        protected LocalCache.cymerioDataSet.sensorsRow s_row;
        protected LocalCache.cymerioDataSet.settingRow set_row;
        private static ReportPeriod _period;
        public static Dictionary<int, List<RFID.DriverRFIDRecord>> DicRfidRecords;
        public static Dictionary<int, List<RFID.VehicleIDRecord>> DicIDRecords;
        private static bool isProviderExcaption = false;
        #endregion

      #region методы

        #region Placemark Status

        // инициализация параметров
        public static void PlacemarkStatus()
        {
            try
            {
                if (TrackControl.GMap.MapProviders.GMapProviders.isActiveProvider())
                  TrackControl.GMap.MapProviders.GMapProviders.GenerateProvider();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    ex.Message + "\n" + ex.StackTrace, "Error Placemark status",
                    MessageBoxButtons.OK);
            }
        }
        #endregion

        #region FIND ADDRESS LOCATION
        /// <summary>
        /// Нахождение адреса текущего местоположения.
        /// Значение из переменной GeoLocator, если она определена;
        /// Иначе координаты-строка.
        /// </summary>
        /// <param name="point">Географические координаты</param>
        public static string FindAddressLocation(PointLatLng point)
        {
            try
            {
                // Once a lookup has thrown, every later call returns plain coordinates until the
                // process restarts. This keeps the error box from showing once per point.
                if (isProviderExcaption)
                    return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);

                // With no active provider and no GeoLocator there is nothing to resolve the point
                // against.
                if (!TrackControl.GMap.MapProviders.GMapProviders.isActiveProvider() && null == GeoLocator)
                    return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);

                if (null != ZonesLocator)
                {
                    StringBuilder sb = new StringBuilder();
                    // Calls from the verification module match every zone. Other calls match only
                    // zones checked by the user.
                    if (RunFromModule)
                    {
                        foreach (IZone zone in ZonesLocator.GetZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);
                    }
                    else
                    {
                        foreach (IZone zone in ZonesLocator.GetCheckedZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);

                    }
                    if (sb.Length > 0)
                    {
                        // Removes the trailing ", " added after the last zone name. Example: "A,
                        // B, " becomes "A, B".
                        sb.Length -= 2;
                        return sb.ToString();
                    }
                }
                // Order of preference: zone names, then the provider's address, then GeoLocator,
                // then coordinates. Zones win even when a geocoder is available.
                GeoCoderStatusCode code = default(GeoCoderStatusCode);
                {
                    Placemark pmark = TrackControl.GMap.MapProviders.GMapProviders.getActiveProvider(point, out code);
                    // Only a successful status with a non-empty address is used. Anything else
                    // falls through to GeoLocator.
                    if (null != pmark && code == GeoCoderStatusCode.G_GEO_SUCCESS && pmark.Address.Length > 0)
                        return pmark.Address;

                    if (null != GeoLocator)
                        return GeoLocator.GetLocationInfo(point);

                    return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    ex.Message + "\n" + ex.StackTrace, 
                    "Error find location",
                    MessageBoxButtons.OK);

                // Sets the sticky flag checked at the top of the method.
                isProviderExcaption = true;
                return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
            }
        }
        #endregion

        #region FIND LOCATION
        /// <summary>
        /// Нахождение адреса текущего местоположения.
        /// Значение из переменной GeoLocator, если она определена;
        /// Иначе координаты-строка.
        /// </summary>
        /// <param name="point">Географические координаты</param>
        public static string FindLocation(PointLatLng point)
        {
            // Same chain as FindAddressLocation, except that it has no sticky failure flag and no
            // early return when no provider is active. Each failing call shows a message box
            // again.
            try
            {
                if (null != ZonesLocator)
                {
                    StringBuilder sb = new StringBuilder();
                    if (RunFromModule)
                    {
                        foreach (IZone zone in ZonesLocator.GetZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);
                    }
                    else
                    {
                        foreach (IZone zone in ZonesLocator.GetCheckedZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);

                    }
                    if (sb.Length > 0)
                    {
                        sb.Length -= 2;
                        return sb.ToString();
                    }
                }
                GeoCoderStatusCode code = default(GeoCoderStatusCode);
                Placemark pmark = null;
                {
                    pmark = TrackControl.GMap.MapProviders.GMapProviders.getActiveProvider(point, out code);
                    if (null != pmark && code == GeoCoderStatusCode.G_GEO_SUCCESS && pmark.Address.Length > 0)
                        return pmark.Address;

                    if (null != GeoLocator)
                        return GeoLocator.GetLocationInfo(point);

                    return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    ex.Message + "\n" + ex.StackTrace,
                    "Error find location",
                    MessageBoxButtons.OK);
                return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
            }
        }
        #endregion

        #region FIND LOCATION WITH CHECK ZONE INDICATION
        /// <summary>
        /// Нахождение адреса текущего местоположения.
        /// Значение из переменной GeoLocator, если она определена;
        /// Иначе координаты-строка.
        /// </summary>
        /// <param name="point">Географические координаты</param>
        /// <param name="IsCheckZone">Проверка на наличие в зоне</param>
        public static string FindLocationWithCheckZoneIndication(PointLatLng point, out bool IsCheckZone)
        {
            // IsCheckZone is true only when the text is made of zone names. It is false for an
            // address, a GeoLocator result, coordinates or an error.
            try
            {
                if (null != ZonesLocator)
                {
                    StringBuilder sb = new StringBuilder();
                    if (RunFromModule)
                    {
                        foreach (IZone zone in ZonesLocator.GetZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);
                    }
                    else
                    {
                        foreach (IZone zone in ZonesLocator.GetCheckedZonesWithPoint(point))
                            sb.AppendFormat("{0}, ", zone.Name);

                    }
                    if (sb.Length > 0)
                    {
                        sb.Length -= 2;
                        IsCheckZone = true;
                        return sb.ToString();
                    }
                }
                // Set before the geocoder call so the out value is assigned on every path that
                // follows.
                IsCheckZone = false;
                GeoCoderStatusCode code = default(GeoCoderStatusCode);
                Placemark pmark = null;
                {
                    pmark = TrackControl.GMap.MapProviders.GMapProviders.getActiveProvider(point, out code);
                    if (null != pmark && code == GeoCoderStatusCode.G_GEO_SUCCESS && pmark.Address.Length > 0)
                        return pmark.Address;

                    if (null != GeoLocator)
                        return GeoLocator.GetLocationInfo(point);

                    return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    ex.Message + "\n" + ex.StackTrace,
                    "Error find location",
                    MessageBoxButtons.OK);
                IsCheckZone = false;
                return string.Format("Lat={0:N5} Lng={1:N5}", point.Lat, point.Lng);
            }
        }
        #endregion

      #endregion

      #region свойства

        /// <summary>
        /// Остановить выполнение алгоритма
        /// </summary>
        public static bool StopRun { get; set; }
        /// <summary>
        /// Геокодировщик
        /// </summary>
        public static IGeoLocator GeoLocator { get; set; }
        /// <summary>
        /// Определитель зон
        /// </summary>
        public static IZonesLocator ZonesLocator { get; set; }
        public static ITreeModel<IZone> ZonesModel {
            get { return _zonesModel; }
            set { _zonesModel = value; }
        }
        public static IGraph Graph {
            get { return graph; }
            set { graph = value; }
        }

        public static LocalCache.cymerioDataSet CymerioDataSet { get; set; }

        protected LocalCache.cymerioDataSet.sensorsRow[] S_rows
        {
            get { return s_rows; }
            set { s_rows = value; }
        }
        public LocalCache.cymerioDataSet.sensorsRow S_row 
        {
            get { return s_row; }
            set { s_row = value; }
        }
        public static ReportPeriod Period
        {
          get { return _period; }
          set { _period = value; }
        }
        #endregion

      #region вспомогательные функции для работы с позицией

        #region поиск датчиков ДРТ
        /// <summary>
        /// A sensor is added once per relation row matching alg, so a sensor linked twice to the
        /// same algorithm appears twice. Returns null, not an empty list, when there is no vehicle
        /// row or it has no sensors.
        /// </summary>
        public List<LocalCache.cymerioDataSet.sensorsRow> FindDrtSensors(AlgorithmType alg)
        {
            if (null == bz)
                return null;
            LocalCache.cymerioDataSet.sensorsRow[] s_rows = bz.GetsensorsRows();
            if (null == s_rows)
                return null;

            List<LocalCache.cymerioDataSet.sensorsRow> _sensors =
                new List<LocalCache.cymerioDataSet.sensorsRow>();
            foreach (LocalCache.cymerioDataSet.sensorsRow s_row in s_rows)
            {
                LocalCache.cymerioDataSet.relationalgorithmsRow[] r_rows = s_row.GetrelationalgorithmsRows();
                foreach (LocalCache.cymerioDataSet.relationalgorithmsRow r_row in r_rows)
                {
                    if (r_row.AlgorithmID == (int)alg)
                        _sensors.Add(s_row);
                }
            }
            return _sensors;
        }
        #endregion

        #region поиск датчика
        /// <summary>
        /// Returns the first matching sensor and also stores it in s_row, which Calibration() reads
        /// later. A miss leaves s_row unchanged.
        /// </summary>
        public LocalCache.cymerioDataSet.sensorsRow FindSensor(AlgorithmType alg)
        {
          if (null == bz)
            return null;
          LocalCache.cymerioDataSet.sensorsRow[] s_rows = bz.GetsensorsRows();
          if (null == s_rows)
            return null;
          foreach (LocalCache.cymerioDataSet.sensorsRow s_row in s_rows)
          {
            LocalCache.cymerioDataSet.relationalgorithmsRow[] r_rows = s_row.GetrelationalgorithmsRows();
            foreach (LocalCache.cymerioDataSet.relationalgorithmsRow r_row in r_rows)
              if (r_row.AlgorithmID == (int)alg)
              {
                this.s_row = s_row;
                return s_row;
              }
          }
          return null;
        }

        public void SetterSensor(LocalCache.cymerioDataSet.sensorsRow sensorsRow)
        {
          this.s_row = sensorsRow;
        }
        #endregion

        #region поиск датчиков ДУТ
        public List<LocalCache.cymerioDataSet.sensorsRow> FindSensorsDutos(AlgorithmType alg)
        {
            if (null == bz)
                return null;

            List<LocalCache.cymerioDataSet.sensorsRow> list = new List<LocalCache.cymerioDataSet.sensorsRow>();
            FindSensorsDUT(list, alg);
            return list;
        }
        #endregion

        /// <summary>
        /// Never returns null. With no vehicle row the array is empty. It can hold duplicates, just
        /// as FindDrtSensors can.
        /// </summary>
        protected internal LocalCache.cymerioDataSet.sensorsRow[] FindSensors(AlgorithmType alg)
        {
          List<LocalCache.cymerioDataSet.sensorsRow> _list =
            new List<LocalCache.cymerioDataSet.sensorsRow>();

          if (null != bz)
          {
            foreach (LocalCache.cymerioDataSet.sensorsRow s_row in bz.GetsensorsRows())
            {
              foreach (LocalCache.cymerioDataSet.relationalgorithmsRow r_row in s_row.GetrelationalgorithmsRows())
              {
                if (r_row.AlgorithmID == (int)alg)
                  _list.Add(s_row);
              }
            }
          }
          return _list.ToArray();
        }

        /// <summary>
        /// Fills slot 1 first, then slot 2, and stops there. Slots already filled by an earlier
        /// call with another alg are kept, so the call order decides which sensor lands in which
        /// slot.
        /// </summary>
        protected internal void FindSensorsDRT(FuelRateDictionarys fuelDict, AlgorithmType alg)
        {
          foreach (LocalCache.cymerioDataSet.sensorsRow sensor in FindSensors(alg))
          {
            if (null == fuelDict.fuelRateSensor1)
            {
              fuelDict.fuelRateSensor1 = sensor;
              fuelDict.TypeAlgorithm1  = (int)alg;
            }
            else if (null == fuelDict.fuelRateSensor2)
            {
              fuelDict.fuelRateSensor2  = sensor;
              fuelDict.TypeAlgorithm2   = (int)alg;
              break;
            }
          }
        }

        protected internal void FindSensorsDUT(List<LocalCache.cymerioDataSet.sensorsRow> snsList, AlgorithmType alg)
        {
            foreach (LocalCache.cymerioDataSet.sensorsRow sensor in FindSensors(alg))
            {
                snsList.Add(sensor);
            }
        }

        /// <summary>
        /// Needs s_row to be set first, through FindSensor, SetterSensor or S_row, or it throws
        /// NullReferenceException. The table is keyed by SensorValue, so two coefficient rows with
        /// the same sensor value make Collection.Add throw.
        /// </summary>
        protected internal Calibration.Calibrate Calibration()
        {
            Calibration.Calibrate CalibrateTable = new Calibration.Calibrate();
            LocalCache.cymerioDataSet.sensorcoefficientRow[] rows =
                s_row.GetsensorcoefficientRows();
            CalibrateTable = new Calibration.Calibrate();
            foreach(LocalCache.cymerioDataSet.sensorcoefficientRow row in rows)
            {
              Calibration.Coefficient coeff;
              coeff.User = row.UserValue;
              coeff.K    = row.K;
              coeff.b    = row.b;
              CalibrateTable.Collection.Add(row.SensorValue, coeff);
            }
            return CalibrateTable;
        }

        /// <summary>
        /// Throws InvalidOperationException when no point has this id. It also reads the shared
        /// static GpsDatas array.
        /// </summary>
        protected static DateTime GetTime(long id)
        {
          return GpsDatas.First(
            gps => gps.Id == id).Time;
        }

        protected static Spoint[] FindMin(DataRow[] rows,
            DataColumn valcol, DataColumn keycol, double pmin)
        {
          ArrayList alist = new ArrayList();
          long fmin = 0;
          bool flag = false;
          // Starts at index 1 because an interval's start key is taken from the row before the
          // first row at or below pmin. Row 0 can open an interval only as that previous row. Rows
          // must be ordered by key. With fewer than two rows the result is empty.
          for (int i = 1; i < rows.Length; i++)
          {
            if (!flag && (double)rows[i][valcol] <= pmin)
            {
              flag = true;
              // The interval begins at the last reading above the threshold, not the first one
              // below it. Example: values 5, 2, 2, 6 with pmin 3 and keys 10..13 give Spoint(10,
              // 13).
              fmin = (long)rows[i - 1][keycol];
            }
            else if (flag && (double)rows[i][valcol] > pmin)
            {
              Spoint sp = new Spoint(fmin, (long)rows[i][keycol]);
              alist.Add(sp);
              flag = false;
            }
          }
          // An interval still open at the end is closed on the last row's key. The array cannot be
          // empty here, because flag can only be set inside the loop.
          if (flag)
          {
            DataRow last = rows[rows.Length - 1];
            Spoint sp = new Spoint(fmin, (long)last[keycol]);
            alist.Add(sp);
            flag = false;
          }
          return (Spoint[])alist.ToArray(typeof(Spoint));
        }

        /// <summary>
        /// Works like the DataRow overload, but over a Dictionary. Intervals follow its enumeration
        /// order, which this code assumes to be ascending by key. The first entry is skipped only
        /// as a possible start. It still becomes keyPrev for the next entry.
        /// </summary>
        protected static Spoint[] FindMin(System.Collections.Generic.Dictionary<long, double> gpsDataParam, double pmin)
        {
            ArrayList alist = new ArrayList();
            long fmin = 0;
            bool flag = false;
            bool first = true;
            long keyPrev = 0;
            foreach (KeyValuePair<long,double> gpsDataParamRow in gpsDataParam)
            {
                if (first)
                {
                    first = false;
                }
                else if (!flag && gpsDataParamRow.Value <= pmin)
                {
                    flag = true;
                    // keyPrev holds the previous entry's key, so the interval starts at the last
                    // value above pmin. Example: {10:5, 11:2, 12:6} with pmin 3 gives Spoint(10,
                    // 12).
                    fmin = keyPrev;
                }
                else if (flag && gpsDataParamRow.Value > pmin)
                {
                    Spoint sp = new Spoint(fmin, gpsDataParamRow.Key);
                    alist.Add(sp);
                    flag = false;
                }
                // keyPrev is updated after the checks so that the branches above still see the
                // previous key.
                keyPrev = gpsDataParamRow.Key;
            }
            // An interval still open is closed on the last key seen. An empty dictionary returns
            // an empty array.
            if (flag)
            {
                Spoint sp = new Spoint(fmin, keyPrev);
                alist.Add(sp);
                flag = false;
            }
            return (Spoint[])alist.ToArray(typeof(Spoint));
        }

        /// <summary>
        /// Unlike FindMin, the interval starts at the first row above pmax, and the first row can
        /// start it. It ends at the first row back at or below pmax. Example: values 1, 5, 6, 2
        /// with pmax 3 and keys 10..13 give Spoint(11, 13).
        /// </summary>
        protected static Spoint[] FindMax(DataRow[] rows,
            DataColumn valcol, DataColumn keycol, double pmax)
        {
          ArrayList alist = new ArrayList();
          long fmax = 0;
          bool flag = false;
          foreach (DataRow row in rows)
          {
            if (!flag && (double)row[valcol] > pmax)
            {
              flag = true;
              fmax = (long)row[keycol];
            }
            else if (flag && (double)row[valcol] <= pmax)
            {
              Spoint sp = new Spoint(fmax, (long)row[keycol]);
              alist.Add(sp);
              flag = false;
            }
          }
          if (flag)
          {
            // Closes an interval still open at the end on the last row's key. rows is non-empty
            // whenever flag is set.
            DataRow last = rows[rows.Length - 1];
            Spoint sp = new Spoint(fmax, (long)last[keycol]);
            alist.Add(sp);
            flag = false;
          }
          return (Spoint[])alist.ToArray(typeof(Spoint));
        }

        /// <summary>
        /// Dictionary form of FindMax with the same boundary rule: start on the first key above
        /// pmax, end on the first key back at or below it. This assumes enumeration in ascending
        /// key order.
        /// </summary>
        protected static Spoint[] FindMax(System.Collections.Generic.Dictionary<long, double> gpsDataParam, double pmax)
        {
            ArrayList alist = new ArrayList();
            long fmax = 0;
            bool flag = false;
            long keyPrev = 0;
            foreach (KeyValuePair<long, double> gpsDataParamRow in gpsDataParam)
            {
                if (!flag && gpsDataParamRow.Value > pmax)
                {
                    flag = true;
                    fmax = gpsDataParamRow.Key;
                }
                else if (flag && gpsDataParamRow.Value <= pmax)
                {
                    Spoint sp = new Spoint(fmax, gpsDataParamRow.Key);
                    alist.Add(sp);
                    flag = false;
                }
                keyPrev = gpsDataParamRow.Key;
            }
            if (flag)
            {
                Spoint sp = new Spoint(fmax, keyPrev);
                alist.Add(sp);
                flag = false;
            }
            return (Spoint[])alist.ToArray(typeof(Spoint));
        }
      #endregion вспомогательные функции для работы с позицией

      #region события

      /// <summary>
      /// The add and remove accessors use a compare-exchange loop. A handler added or removed on
      /// another thread at the same time is then not lost: the loop retries until ca still equals
      /// the value it read.
      /// </summary>
      private static EventHandler ca;     
      public static event EventHandler Action
      {
        add
        {
          EventHandler handler = ca;
          EventHandler previous;
          do
          {
            previous = handler;
            EventHandler newHandler = (EventHandler)Delegate.Combine(previous, value);
            handler = Interlocked.CompareExchange<EventHandler>(ref ca, newHandler, previous);
          } while (handler != previous);
        }
        remove
        {
          EventHandler handler = ca;
          EventHandler previous;
          do
          {
            previous = handler;
            EventHandler newHandler = (EventHandler)Delegate.Remove(previous, value);
            handler = Interlocked.CompareExchange<EventHandler>(ref ca, newHandler, previous);
          } while (handler != previous);
        }
      }

      protected static void OnAction(object sender, EventArgs e)
      {
        // Handlers are not raised in verification-module runs. Any exception a handler throws is
        // swallowed, so one failing handler stops the ones after it without the report seeing an
        // error.
        if (ca != null && RunFromModule == false)
        {
          try
          {
            ca(sender, e);
          }
          catch (Exception)
          {
          }
        }
      }
      /// <summary>
      /// Starts as an empty delegate, so cb can be called without a null check. This holds unless
      /// every handler, including this one, is removed.
      /// </summary>
      private static TrackControl.General.ProgressChanged cb = 
        delegate(string str1, string str2, int val)
        {

        };

      public static event TrackControl.General.ProgressChanged AlgorithmStarted
      {
        add
        {
          TrackControl.General.ProgressChanged handler = cb;
          TrackControl.General.ProgressChanged previous;
          do
          {
            previous = handler;
            TrackControl.General.ProgressChanged newHandler = 
              (TrackControl.General.ProgressChanged)Delegate.Combine(previous, value);
            handler = Interlocked.CompareExchange<TrackControl.General.ProgressChanged>(ref cb, newHandler, previous);
          } while (handler != previous);
        }
        remove
        {
          TrackControl.General.ProgressChanged handler = cb;
          TrackControl.General.ProgressChanged previous;
          do
          {
            previous = handler;
            TrackControl.General.ProgressChanged newHandler = (TrackControl.General.ProgressChanged)Delegate.Remove(previous, value);
            handler = Interlocked.CompareExchange<TrackControl.General.ProgressChanged>(ref cb, newHandler, previous);
          } while (handler != previous);
        }
      }

      /// <summary>
      /// Empty starting delegate, kept for the same reason as cb.
      /// </summary>
      private static Action<int> cc =
        delegate(int value)
        {

        };

      public static event Action<int> ProgressChanged
      {
        add
        {
          Action<int> handler = cc;
          Action<int> previous;
          do
          {
            previous = handler;
            Action<int> newHandler =
              (Action<int>)Delegate.Combine(previous, value);
            handler = Interlocked.CompareExchange<Action<int>>(ref cc, newHandler, previous);
          } while (handler != previous);
        }
        remove
        {
          Action<int> handler = cc;
          Action<int> previous;
          do
          {
            previous = handler;
            Action<int> newHandler = (Action<int>)Delegate.Remove(previous, value);
            handler = Interlocked.CompareExchange<Action<int>>(ref cc, newHandler, previous);
          } while (handler != previous);
        }
      }

      /// <summary>
      /// Empty starting delegate, kept for the same reason as cb.
      /// </summary>
      private static System.Windows.Forms.MethodInvoker cd = (() => { });

      public static event System.Windows.Forms.MethodInvoker AlgorithmFinished
      {
        add
        {
          System.Windows.Forms.MethodInvoker handler = cd;
          System.Windows.Forms.MethodInvoker previous;
          do
          {
            previous = handler;
            System.Windows.Forms.MethodInvoker newHandler =
              (System.Windows.Forms.MethodInvoker)Delegate.Combine(previous, value);
            handler = Interlocked.CompareExchange<System.Windows.Forms.MethodInvoker>(ref cd, newHandler, previous);
          } while (handler != previous);
        }
        remove
        {
          System.Windows.Forms.MethodInvoker handler = cd;
          System.Windows.Forms.MethodInvoker previous;
          do
          {
            previous = handler;
            System.Windows.Forms.MethodInvoker newHandler = (System.Windows.Forms.MethodInvoker)Delegate.Remove(previous, value);
            handler = Interlocked.CompareExchange<System.Windows.Forms.MethodInvoker>(ref cd, newHandler, previous);
          } while (handler != previous);
        }
      }
      #endregion

      #region переменные

      /// <summary>
      /// Запуск из модуля верификации
      /// </summary>
      public static bool RunFromModule;

      protected List<LocalCache.cymerioDataSet.sensorsRow> s_rowListDut =
        new List<LocalCache.cymerioDataSet.sensorsRow>();
      #endregion

      #region запуск алгоритма

      #region методы

      private LocalCache.VehicleInfo vehicle;
      public LocalCache.VehicleInfo Vehicle
      {
          get { return vehicle; }
      }
      /// <summary>
      /// Большое значение для того, чтобы при помощи датчика РФИД
      /// в графике нельзя было нарисовать линию.
      /// </summary>
      public static ushort Rfid_New_Missing { get; set; }

      protected LocalCache.cymerioDataSet.mobitelsRow bz;

      /// <summary>
      /// Выбранный телетрек (другое имя bz)
      /// </summary>
      protected LocalCache.cymerioDataSet.mobitelsRow m_row
      {
          get { return bz; }
      }

      public static TrackControl.Vehicles.GpsData[] GpsDatas;

      #region запуск алгоритма
      public virtual void Run()
      {}
      #endregion

      #region запуск алгоритма из модуля верификации
      /// <summary>
      /// Запуск алгоритма из модуля верификации.
      /// Не используется функция индикации явмения алгоритма
      /// </summary>
      public virtual void SelectItem(LocalCache.cymerioDataSet.mobitelsRow m_row)
      {
          // A null row leaves the previous vehicle, settings and GpsDatas in place.
          if (null == m_row ) return;
          this.bz = m_row;
          vehicle = new LocalCache.VehicleInfo(m_row);
          LocalCache.cymerioDataSet.vehicleRow[] vehicleRows = m_row.GetvehicleRows();
          // Settings come from the first vehicle row only. With no vehicle row set_row is null.
          set_row = (vehicleRows == null || vehicleRows.Length == 0) ? null
            : CymerioDataSet.setting.FindByid(vehicleRows[0].setting_id);

          TrackControl.GMap.MapProviders.GMapProviders.SetStartParams();

          // The points are those of the row's own data set: the shared one, or a module's
          // (RunFromModule), whose rows the module has cut to its period.
          GpsDatas = LocalCache.DataSetManager.GetDataGpsArray(m_row);
       }
      #endregion

      #region запуск алгоритма из модуля отчеты
      /// <summary>
      /// Replaces the shared static GpsDatas with a copy of gpsData. This affects every Algorithm
      /// instance.
      /// </summary>
      public virtual void SelectItem(int mobitelId, List<TrackControl.Vehicles.GpsData> gpsData)
      {
          this.bz = CymerioDataSet.mobitels.FindByMobitel_ID(mobitelId);
          // An unknown id also leaves vehicle and set_row from the earlier selection.
          if (null == bz)
              return;

          vehicle = new LocalCache.VehicleInfo(this.bz);
          LocalCache.cymerioDataSet.vehicleRow[] vehicleRows = this.bz.GetvehicleRows();
          set_row = (vehicleRows == null || vehicleRows.Length == 0) ? null
            : CymerioDataSet.setting.FindByid(vehicleRows[0].setting_id);
          TrackControl.GMap.MapProviders.GMapProviders.SetStartParams();

          GpsDatas = gpsData.ToArray();
      }
      #endregion

      #region From -> To
      /// <summary>
      /// Нужен если используем только массив Gpsdatas
      /// (т.е данных повторения gtime gdatetime нет).
      /// <param name="initialPointId">Начальная точка по времени</param>
      /// <param name="finalPointId">Конечная точка по времени</param>
      /// <param name="data">Обрабатываемые данные</param>
      /// </summary>
      public static void GetPointsInsided(long initialPointId, long finalPointId, List<TrackControl.Vehicles.GpsData> data)
      {
          if (GpsDatas == null)
              return;

          bool flag = false;

          // Points are walked in time order. Collection starts at the point with initialPointId
          // and stops after finalPointId, both ends included. If the initial id is missing,
          // nothing is added. If the final id is missing or comes first, everything to the end of
          // the track is added.
          List<TrackControl.Vehicles.GpsData> lngps = GpsDatas.OrderBy(gps => gps.Time).ToList();

          foreach (TrackControl.Vehicles.GpsData gps in lngps)
          {
              if (gps.Id == initialPointId)
                  flag = true;

              if (flag)
              {
                  data.Add(gps);
              }

              if (gps.Id == finalPointId)
              {
                  break;
              }
          }
      }
      // Перегружаеться GetPointsInsided
      /// <summary>
      /// Нужен если используем только массив Gpsdatas
      /// (т.е данных повторения gtime gdatetime нет).
      /// <param name="initialPointId">Начальная точка по времени</param>
      /// <param name="finalPointId">Конечная точка по времени</param>
      /// <param name="data">Обрабатываемые данные</param>
      /// </summary>
      public static void GetPointsInsided(long initialPointId, long finalPointId, List<IGeoPoint> data)
      {
          if (GpsDatas == null)
              return;

          bool flag = false;

          List<TrackControl.Vehicles.GpsData> lngps = GpsDatas.OrderBy(gps => gps.Time).ToList();

          foreach (TrackControl.Vehicles.GpsData gps in lngps)
          {
              if (gps.Id == initialPointId)
                  flag = true;

              if (flag)
              {
                  data.Add(gps);
              }

              if (gps.Id == finalPointId)
              {
                  break;
              }
          }
      }

      // Выборка точек в диапазоне дат
      public static void GetPointsExtractedBetwDates(DateTime EventDate, DateTime EventDateEnd, List<IGeoPoint> data)
      {
          // Unlike GetPointsInsided, there is no null check, so GpsDatas must be set. Both ends
          // are included. The early break relies on the sort by time.
          List<TrackControl.Vehicles.GpsData> lngps = GpsDatas.OrderBy(gps => gps.Time).ToList();

          foreach (TrackControl.Vehicles.GpsData gps in lngps)
          {
              if (gps.Time >= EventDate && gps.Time <= EventDateEnd)
              {
                  data.Add(gps);
              }

              if (gps.Time > EventDateEnd)
              {
                  break;
              }
          }
      }

      #endregion

      /// <summary>
      /// Вызов события AlgorithmStarted.
      /// </summary>
      public static void SetEventAlgoritmStarted(string before, string after, int value)
      {
        // Unlike BeforeReportFilling, this ignores IsSuppressReportsIndication.
        cb(before, after, value);
      }

      public static void SetEventAlgoritmFinished()
      {
        cd();
      }

      public static void SetEventAlgoritmProgressChanged(int value)
      {
        cc(value);
      }

      protected virtual void BeforeReportFilling(string reportName)
      {
        BeforeReportFilling(reportName, 0);
      }

      protected virtual void BeforeReportFilling(string name, int maximum)
      {
        // vehicle.Info needs SelectItem to have succeeded first, or it throws
        // NullReferenceException.
        if (!IsSuppressReportsIndication)
        {
          cb(string.Format(Properties.Resources.BuildingReportMessage, name), 
            vehicle.Info, maximum);
        }
        // Pumps the message loop even when indication is suppressed. This keeps the UI responsive
        // during long report runs on the UI thread, but it also lets other UI events run
        // re-entrantly.
        System.Windows.Forms.Application.DoEvents();
      }

      protected virtual void ReportProgressChanged(int value)
      {
        if (!IsSuppressReportsIndication)
          cc(value);

        System.Windows.Forms.Application.DoEvents();
      }

      protected virtual void AfterReportFilling()
      {
        // Unlike the methods above, this does not call DoEvents.
        if (!IsSuppressReportsIndication)
          cd();
      }

      #endregion

      #endregion
    }

}
