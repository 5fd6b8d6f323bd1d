/*
 * Computes distance, motion time and stop time for a tracker over a time range. The constructor
 * loads the mobitels table once into a dataset and creates a GPS data provider over the same
 * connection string. Each query then looks up the tracker row by its four-character identifier and
 * builds a Vehicle from it. It fetches valid GPS points for the range through DataGpsService and
 * passes the array to BasicMethods for the calculation. GPS data is read again on every call, but
 * the mobitels table is not reloaded after construction, so trackers added later are not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LocalCache;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Reports;
using TrackControl.SrvRepLib.Exceptions;
using TrackControl.Vehicles;
using TrackControl.Vehicles.DAL;

namespace TrackControl.SrvRepLib
{
    public class Reporter : IReporter
    {
        #region Constructors

        Reporter()
        {
        }

        public Reporter(string connectionString)
        {
            // Null and empty strings both raise ArgumentNullException here.
            if(String.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentNullException("connectionString", "В конструктор не передана строка подключения к БД.");
            }

            _connectionString = connectionString;
            // Init runs only after _connectionString is assigned, because it reads that field.
            Init();
        }

        #endregion

        #region Methods

        void Init()
        {
            _gpsDataProvider = new GpsDataProvider(new DriverDb(_connectionString, true));
            _dataset = new cymerioDataSet();
            MobitelsProvider mobitelsProvider = new MobitelsProvider(_connectionString);
            mobitelsProvider.FillMobitelsTable(_dataset.mobitels);
        }
        
        public cymerioDataSet.mobitelsRow GetMobitelsRowByTtID(string lanralinId)
        {
            // Checks run in order: null or empty, then exact length of four, then lookup in the
            // in-memory table.
            if(String.IsNullOrEmpty(lanralinId))
            {
                throw new ArgumentNullException("lanralinId", "Не передан идентификатор телетрека.");
            }

            if(lanralinId.Length != 4)
            {
                throw new ArgumentException("Идентификатор телетрека должен состоять из 4-ех символов.", "lanralinId");
            }

            // Matching is exact string equality on NumTT; if several rows share it, the first is
            // returned.
            IEnumerable<cymerioDataSet.mobitelsRow> rows = from cymerioDataSet.mobitelsRow row in _dataset.mobitels where row.NumTT == lanralinId select row;
            if(rows.Count() < 1)
            {
                throw new LanralinNotFoundException(lanralinId, _connectionString);
            }

            return rows.First();
        }

        Vehicle CreateVehicle(string lanralinId)
        {
            // The vehicle identifier is the comment stored for this Mobitel_ID, not the tracker
            // identifier itself.
            string vehicleId = VehicleCommentProvider.GetComment(GetMobitelsRowByTtID(lanralinId).Mobitel_ID);
            cymerioDataSet.mobitelsRow mobitelsRow = GetMobitelsRowByTtID(lanralinId);
            Mobitel mobitel = new Mobitel(mobitelsRow.Mobitel_ID, "", "");
            mobitel.Is64BitPackets= mobitelsRow.Is64bitPackets;
            // Only the mobitel and the identifier come from the database; the other vehicle
            // attributes are empty strings and zeros.
            Vehicle vehicle = new Vehicle(
                mobitel,
                "",
                "",
                "",
                0.0,
                0.0,
                0,
                vehicleId);

            return vehicle;
        }

        static GpsData[] IListToArray(IList<GpsData> data)
        {
            // An empty list gives an empty array.
            GpsData[] result = new GpsData[data.Count];
            data.CopyTo(result, 0);
            return result;
        }

        public GpsData[] GetGpsData(string lanralinId, DateTime beginTime, DateTime endTime)
        {
            // An unknown identifier throws during CreateVehicle, before any GPS data is requested.
            return IListToArray(DataGpsService.GetValidDataGps(CreateVehicle(lanralinId), beginTime, endTime, _gpsDataProvider));
        }

        public float GetKilometrage(string lanralinId, DateTime beginTime, DateTime endTime)
        {
            // The distance from BasicMethods is narrowed to float.
            return (float)BasicMethods.GetKilometrage(GetGpsData(lanralinId, beginTime, endTime));
        }

        public TimeSpan GetTotalMotionTime(string lanralinId, DateTime beginTime, DateTime endTime)
        {
            return BasicMethods.GetTotalMotionTime(GetGpsData(lanralinId, beginTime, endTime));
        }

        public TimeSpan GetTotalStopsTime(string lanralinId, DateTime beginTime, DateTime endTime)
        {
            return BasicMethods.GetTotalStopsTime(GetGpsData(lanralinId, beginTime, endTime), 0);
        }

        public string[] GetFuelInfor(string lanralinId, DateTime beginTime, DateTime endTime)
        {
            string[] str = new string[4];
            str[0] = "0";
            str[1] = "0";
            str[2] = "0";
            str[3] = "0";
            return str;
        }

        #endregion

        #region Fields

        readonly string _connectionString;

        /// <summary>
        /// Filled once in Init and used only for identifier lookups; protected, so derived classes
        /// can read it.
        /// </summary>
        protected cymerioDataSet _dataset;

        /// <summary>
        /// Created in Init and shared by every GPS query of this instance.
        /// </summary>
        IGpsDataProvider _gpsDataProvider;

        #endregion
    }
}
