/*
 * Finds fuel-dispensing events in a fuel-rate sensor series, turns them into report rows, and
 * lists the vehicles that stayed within a radius of each event's start point. GetFuelerReportRows
 * walks neighbouring readings: a step of at least the sensor's K, with no gap of
 * maxIntervalBetweenPointsInHour or more, opens an event, and the first step that fails closes it.
 * The rows are then adjusted by the DUT series, merged when close in time, and rounded. Every
 * reading key must appear in GpsDatas, since each lookup uses First. GetFuelingTC batches vehicle
 * ids into SQL filters, and both AddMobitelsToDictionary variants fill one shared dictionary of
 * per-vehicle time spans. LoadDataToRepository caches a vehicle's GPS data for an event's interval
 * in DataSetManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Reports;
using TrackControl.Vehicles;
using LocalCache;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseReports.Procedure
{
	public class FuelerPart : Algorithm
	{
		/// <summary>
		/// Wraps NameDrtSensor; GetFuelerReportRows copies this name onto every row it returns.
		/// </summary>
		public string NameSensorDrt
		{
			get { return NameDrtSensor; }
			set { NameDrtSensor = value; }
		}
		/// <summary>
		/// Source of FuelerReport rows; NewFuelerReportRow creates detached rows, and nothing here
		/// adds them to the table.
		/// </summary>
		private cymerioDataSet fPartDataSet;
		
		public FuelerPart(cymerioDataSet ds)
		{
			fPartDataSet = ds;
		}

		#region вычисления запроса
		/// <summary>
        /// расчет угла теза по координатам
        /// </summary>
		public static double GetAngle(double lat, double lon, int radius)
		{
			// r is the distance covered by a 0.001 degree step in both latitude and longitude at
			// this point.
			double r = TrackControl.General.СGeoDistance.CalculateFromGrad(lat, lon, (double) (lat + 0.001), (double) (lon + 0.001));
			
			// Scales that step by radius/1000 over r, e.g. radius 500 and r 0.14 give
			// 500/0.14/1000*0.001, about 0.00357.
			return radius/r/1000 * 0.001;
		}

		/// <summary>
		/// загрузка данных о заправках
		/// </summary>
		public KeyValuePair<long, double>[] getFromFuelerPart(FuelRateDictionarys fuelRateDict)
		{
			// Keys and values follow the enumeration order of ValSeries1, so neighbouring indexes
			// are neighbouring entries of that series.
			var kvpFueler = new KeyValuePair<long, double>[fuelRateDict.ValSeries1.Count];
			int cnt = 0;
			foreach (var elementInfo in fuelRateDict.ValSeries1)
			{
				kvpFueler[cnt++] = new KeyValuePair<long, double>(elementInfo.Key, elementInfo.Value.value);
			}
			return kvpFueler;
		}

		/// <summary>
		/// Gives callers the dataset passed to the constructor.
		/// </summary>
		public cymerioDataSet getfPartDataSet { get { return fPartDataSet; } }

        /// <summary>
        /// Выборка отчетных данных
        /// </summary>
        /// <returns></returns>
		public List<cymerioDataSet.FuelerReportRow> GetFuelerReportRows(FuelRateDictionarys fuelRateDict, double minFuelRate, TimeSpan minDeltaTime, int mobitelID, int maxIntervalBetweenPointsInHour)
		{
			// existFueling is true while an event is open; fr_row holds that event until it
			// closes.
			bool existFueling = false;
			double fuelBegin = 0; // количество топлива перед заправкой
		    cymerioDataSet.FuelerReportRow fr_row = fPartDataSet.FuelerReport.NewFuelerReportRow();

            // Same copy as getFromFuelerPart, so kvpFueler[i] and kvpFueler[i + 1] are adjacent
            // readings.
            var kvpFueler = new KeyValuePair<long, double>[fuelRateDict.ValSeries1.Count];
            int cnt = 0;
            foreach (var elementInfo in fuelRateDict.ValSeries1)
            {
                kvpFueler[cnt++] = new KeyValuePair<long, double>(elementInfo.Key, elementInfo.Value.value);
            }

			var listResult = new List<cymerioDataSet.FuelerReportRow>();
			
			// The last reading has no following step, so an event still open there closes on it
			// and is added.
			for (int i = 0; i < fuelRateDict.ValSeries1.Count; i++)
			{
                // The step is compared after rounding to 5 decimals, in either direction: with K
                // 0.5, readings 100.0 and 100.6 give 0.6, so the step counts. A gap that
                // IsExceedMaxInterval rejects breaks the event even when the step is large.
                if (i < fuelRateDict.ValSeries1.Count - 1 && Math.Round(Math.Abs(kvpFueler[i].Value - kvpFueler[i + 1].Value), 5) >= fuelRateDict.fuelRateSensor1.K 
                    && !IsExceedMaxInterval(kvpFueler[i], kvpFueler[i + 1], maxIntervalBetweenPointsInHour)) 
				{
					if (!existFueling)
					{
						// Opening an event records the first reading of the first qualifying step
						// as its start point.
						fr_row.DataGPS_ID = kvpFueler[i].Key;
						fr_row.mobitel_id = mobitelID;
                        // Location and start time come from the GPS point whose Id matches the
                        // reading key.
                        fr_row.Location = FindLocation(GpsDatas.First(gps => gps.Id == kvpFueler[i].Key).LatLng);
                        fr_row.sensor_id = fuelRateDict.fuelRateSensor1.id;
                        fr_row.timeStart = GpsDatas.First(gps => gps.Id == kvpFueler[i].Key).Time;
                        fr_row.timeEnd = GpsDatas.First(gps => gps.Id == kvpFueler[i+1].Key).Time;
					    existFueling = true;
						// fuelBegin keeps the level before the event, for changeValue at close.
						fuelBegin = kvpFueler[i].Value;
					}
				}
				else
				{
					if (existFueling)
					{
						// Reading i is the end of the last qualifying step, so it marks the
						// event's end point.
						fr_row.DataGPS_End = kvpFueler[i].Key;
                        fr_row.timeEnd = GpsDatas.First(gps => gps.Id == kvpFueler[i].Key).Time;
					    fr_row.pointValue = kvpFueler[i].Value;
                        // Signed change over the event, e.g. 100 at the start and 160 here give
                        // 60.
                        fr_row.changeValue = kvpFueler[i].Value - fuelBegin;
						existFueling = false;
						fr_row.driverName = "-----";
						listResult.Add(fr_row);
						// A fresh row is needed because the closed row now lives in listResult and
						// would otherwise be overwritten.
						fr_row = fPartDataSet.FuelerReport.NewFuelerReportRow();
					}
				}

		        // This runs after every reading and recomputes valueDutos of the latest row.
		        if (listResult.Count != 0)
		        {
		            var tmplistValuesDutlStart = new List<double>();
		            var tmplistValuesDutlEnd = new List<double>();
		            int indexList = listResult.Count - 1;
		            long idStart = listResult[indexList].DataGPS_ID;
		            long idEnd = listResult[indexList].DataGPS_End;
		            for (int k = 0; k < fuelRateDict.ValueDutSeries.Count; k++)
		            {
		                IDictionary<long, double> vdic = fuelRateDict.ValueDutSeries[k];
		                // Each DUT series must hold both the start and end ids, or the indexer
		                // fails.
		                tmplistValuesDutlStart.Add(vdic[idStart]);
		                tmplistValuesDutlEnd.Add(vdic[idEnd]);
		            }
		            double tempSummValueDut = 0;
		            for (int k = 0; k < fuelRateDict.ValueDutSeries.Count; k++)
		            {
		                // Sum over series of start minus end, e.g. series at 50 and 30 at the
		                // start and 40 and 25 at the end give 10 + 5 = 15.
		                tempSummValueDut += tmplistValuesDutlStart[k] - tmplistValuesDutlEnd[k];
		            }

		            listResult[indexList].valueDutos = tempSummValueDut;
		            tmplistValuesDutlStart.Clear();
		            tmplistValuesDutlEnd.Clear();
		        }
			}
			
            //фильтрация на минимальное значение счетчика топлива
            if (fuelRateDict.ValueDutSeries.Count > 0)
            {
                for (int i = 0; i < listResult.Count; i++)
                {
                    // A positive DUT total under 1 is raised to 1, e.g. 0.4 becomes 1; zero and
                    // negative totals stay as they are.
                    if (listResult[i].valueDutos > 0 && listResult[i].valueDutos < 1)
                        listResult[i].valueDutos = 1;
                }
            }

		    //фильтрация на минимальное расстояние между правками
			//если время между соседними заправками меньше чем задано в параметрах, то обьединяем их 
			for (int i = (listResult.Count - 1); i > 0 ; i--)
			{
				// Walking backwards lets RemoveAt drop item i without moving the rows still to
				// check, and lets a chain of close events collapse into the first one. Example
				// with minDeltaTime 5 min: 10:00–10:05 and 10:07–10:12 are 2 min apart and become
				// 10:00–10:12 with changeValue summed.
				if (listResult[i].timeStart - listResult[i-1].timeEnd < minDeltaTime)
				{
					//обьединяем последние две записи расчетов
					listResult[i-1].timeEnd = listResult[i].timeEnd;
					listResult[i-1].changeValue += listResult[i].changeValue;
                    listResult[i-1].valueDutos += listResult[i].valueDutos;
					// The merged row keeps the later event's end reading.
					listResult[i-1].pointValue = listResult[i].pointValue;

					listResult.RemoveAt(i);
				}
			}

            //округление топлива
		    for (int i = 0; i < listResult.Count; i++)
		    {
		        // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes
		        // 4.
		        listResult[i].changeValueFact = (int)System.Math.Round(listResult[i].changeValue);
                listResult[i].NameSensor = NameDrtSensor;
		    }

			return listResult;
		}

        /// <summary>
        ///  Выборка транспортных средств, находившихся в радиусе точки заправки
        /// </summary>
		public FuelingTC[] GetFuelingTC(cymerioDataSet.FuelerReportRow fr_row, int radius)
		{
			FuelingTC[] fuelingsTC = new FuelingTC[0];
			var dicFuelingTC = new Dictionary<int, FuelingTC>();
			try
			{
                // With no GPS points loaded, an empty array is returned.
                if (GpsDatas.Length <= 0)
				{
					return fuelingsTC;
				}
				// The event's start point is the centre of the radius test; if its id is missing,
				// First throws and the catch returns what was gathered.
				GpsData gpsData = GpsDatas.First(gps => gps.Id == fr_row.DataGPS_ID);

				// A radius of zero or less skips the search and yields an empty array.
				if (radius > 0)
				{
					List<GpsData> list = new List<GpsData>();
					string mobSql = "";
				    int cnt = 0;
					foreach (cymerioDataSet.mobitelsRow mobRow in CymerioDataSet.mobitels)
					{
                        // The event's own vehicle is selected first, so the FindSensor call below
                        // checks that vehicle's sensors.
                        if (mobRow.Mobitel_ID == gpsData.Mobitel)
                        {
                            this.SelectItem(mobRow);
                        }
                        // Other vehicles are always considered, and the event's own vehicle only
                        // when it has an IDLING_RUNTIME sensor.
                        if (mobRow.Mobitel_ID != gpsData.Mobitel || (mobRow.Mobitel_ID == gpsData.Mobitel && (this.FindSensor(AlgorithmType.IDLING_RUNTIME) != null)))
                        {
                            // Events lasting zero or negative seconds add no vehicles to the
                            // filter.
                            if (fr_row.timeEnd.Subtract(fr_row.timeStart).TotalSeconds > 0) //учитываем только нормальные врменны
                            {
                                int id = mobRow.Mobitel_ID;
                                List<GpsData> gpsd = DataSetManager.GetGpsDataFromDb(CymerioDataSet, id, fr_row.timeStart, fr_row.timeEnd);
                                if (gpsd != null)
                                {
                                    list.AddRange(gpsd);
                                }
                                if (mobSql.Length == 0)
                                {
                                    // Builds a filter such as " AND ( Mobitel_ID = 5 OR Mobitel_ID
                                    // = 7", and the closing bracket is added when the batch is
                                    // sent.
                                    mobSql += " AND ( Mobitel_ID = " + mobRow.Mobitel_ID;
                                }
                                else
                                {
                                    mobSql += " OR Mobitel_ID = " + mobRow.Mobitel_ID;
                                }
                                cnt++;
                            }
                        }
                        // Each query holds at most 200 ids; each batch is sent to both the regular
                        // and the 64-bit query, and then the filter and counter are reset.
                        if ( cnt >= 200 )
                        {
                            if (mobSql.Length > 0)
                            {
                                mobSql += ")";
                            }
                            AddMobitelsToDictionary(fr_row, radius, dicFuelingTC, gpsData, mobSql);
							AddMobitelsToDictionary64(fr_row, radius, dicFuelingTC, gpsData, mobSql);
                            mobSql = "";
                            cnt = 0;
                        }
                    }
                    // Sends the last partial batch left after the loop.
                    if (cnt > 0)
                    {
                        if (mobSql.Length > 0)
                        {
                            mobSql += ")";
                        }
                        AddMobitelsToDictionary(fr_row, radius, dicFuelingTC, gpsData, mobSql);
						AddMobitelsToDictionary64(fr_row, radius, dicFuelingTC, gpsData, mobSql);
                    }
				}
				// Returns one entry per vehicle, in the dictionary's order.
				fuelingsTC = new FuelingTC[dicFuelingTC.Count];
				dicFuelingTC.Values.CopyTo(fuelingsTC, 0);
				return fuelingsTC;
			}
			catch (Exception ex)
			{
				// On an error, the vehicles found so far are still returned after the message is
				// shown.
				fuelingsTC = new FuelingTC[dicFuelingTC.Count];
				dicFuelingTC.Values.CopyTo(fuelingsTC, 0);
                
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error  GetFuelingTC", MessageBoxButtons.OK);

				return fuelingsTC;
			}
		}
		
		/// <summary>
        /// Добавляем в словарь транспортные средства, 
        /// находившиеся в радиусе точки заправки за время заправки
        /// </summary>
		private static void AddMobitelsToDictionary(cymerioDataSet.FuelerReportRow fr_row, int radius, Dictionary<int, FuelingTC> dicFuelingTC, GpsData gpsData, string mobSql)
		{
			// Runs the regular-packet query for the event's time span and filters its points by
			// distance.
			using (DriverDb conn = new DriverDb())
			{
				conn.ConnectDb();
				// The query template takes the vehicle filter and the driver's parameter prefix;
				// Begin and End bind the event's times.
				string sql = string.Format(TrackControl.General.DAL.TrackControlQuery.DataviewTableAdapter.DatagpsSelectDinParameters, mobSql, conn.ParamPrefics); 
				conn.NewSqlParameterArray(2);
				conn.SetNewSqlParameter(conn.ParamPrefics + "Begin", fr_row.timeStart);
				conn.SetNewSqlParameter(conn.ParamPrefics + "End", fr_row.timeEnd);
				conn.GetDataReader(sql, conn.GetSqlParameterArray);
				// The two database types read the same columns differently; for any other type, no
				// rows are read.
				if (DriverDb.TypeDataBaseUsing == (int) TypeDataBase.COMMON_SQL)
				{
					while (conn.Read())
					{
						double Lat = conn.GetDouble("Lat");
						double Lon = conn.GetDouble("Lon");
						DateTime time = conn.GetDateTime("time");
						int Mobitel_ID = conn.GetInt32("Mobitel_ID");

						double distance = TrackControl.General.СGeoDistance.CalculateFromGrad(Lat, Lon, gpsData.LatLng.Lat, gpsData.LatLng.Lng);
						// distance is compared with radius/1000, so a point on the boundary still
						// counts.
						if (distance <= (radius / 1000d))
						{
							// Each vehicle keeps the earliest and latest in-radius time, e.g.
							// points at 10:03, 10:01 and 10:06 give 10:01–10:06.
							if (dicFuelingTC.ContainsKey(Mobitel_ID))
							{
								//обновляем интревал работы
								if (dicFuelingTC[Mobitel_ID].beginFueling > time)
								{
									dicFuelingTC[Mobitel_ID].beginFueling = time;
								}

								if (dicFuelingTC[Mobitel_ID].endFueling < time)
								{
									dicFuelingTC[Mobitel_ID].endFueling = time;
								}
							}
							else
							{
								FuelingTC fuelingTC = new FuelingTC();
								fuelingTC.mobitelID = Mobitel_ID;
								fuelingTC.beginFueling = time;
								fuelingTC.endFueling = time;
								dicFuelingTC.Add(Mobitel_ID, fuelingTC);
							}
						}
					}

				}
				else if ((int) TypeDataBase.POWER_BUILDER == DriverDb.TypeDataBaseUsing)
				{
					while (conn.Read())
					{
						int indexOf = conn.GetOrdinal("Lat");
						// This driver's values are converted through their string form before
						// parsing.
						double Lat = Convert.ToDouble(conn.GetValue(indexOf).ToString());

						indexOf = conn.GetOrdinal("Lon");
						double Lon = Convert.ToDouble(conn.GetValue(indexOf).ToString());

						indexOf = conn.GetOrdinal("time");
						DateTime time = (DateTime)conn.GetDateTime(indexOf);

						indexOf = conn.GetOrdinal("Mobitel_ID");
						int Mobitel_ID = conn.GetInt32(indexOf);

						double distance = TrackControl.General.СGeoDistance.CalculateFromGrad(Lat, Lon, gpsData.LatLng.Lat, gpsData.LatLng.Lng);

						if (distance <= (radius / 1000d))
						{
							if (dicFuelingTC.ContainsKey(Mobitel_ID))
							{
								//обновляем интревал работы
								if (dicFuelingTC[Mobitel_ID].beginFueling > time)
								{
									dicFuelingTC[Mobitel_ID].beginFueling = time;
								}

								if (dicFuelingTC[Mobitel_ID].endFueling < time)
								{
									dicFuelingTC[Mobitel_ID].endFueling = time;
								}
							}
							else
							{
								FuelingTC fuelingTC = new FuelingTC();
								fuelingTC.mobitelID = Mobitel_ID;
								fuelingTC.beginFueling = time;
								fuelingTC.endFueling = time;
								dicFuelingTC.Add(Mobitel_ID, fuelingTC);
							}
						}

					}
				}
				conn.CloseDataReader();
			}
		}
		/// <summary>
		/// Same as AddMobitelsToDictionary, but uses the 64-bit query template; since both fill one
		/// dictionary, a vehicle found by both queries ends with the widest combined span.
		/// </summary>
		private static void AddMobitelsToDictionary64(cymerioDataSet.FuelerReportRow fr_row, int radius, Dictionary<int, FuelingTC> dicFuelingTC, GpsData gpsData, string mobSql)
		{
			using (DriverDb conn = new DriverDb())
			{
				conn.ConnectDb();
				string sql = string.Format(TrackControl.General.DAL.TrackControlQuery.DataviewTableAdapter.DatagpsSelectDinParameters64, mobSql, conn.ParamPrefics);
				conn.NewSqlParameterArray(2);
				conn.SetNewSqlParameter(conn.ParamPrefics + "Begin", fr_row.timeStart);
				conn.SetNewSqlParameter(conn.ParamPrefics + "End", fr_row.timeEnd);
				conn.GetDataReader(sql, conn.GetSqlParameterArray);
				// Same reading and min/max span logic as the regular-packet variant.
				if (DriverDb.TypeDataBaseUsing == (int)TypeDataBase.COMMON_SQL)
				{
					while (conn.Read())
					{
						double Lat = conn.GetDouble("Lat");
						double Lon = conn.GetDouble("Lon");
						DateTime time = conn.GetDateTime("time");
						int Mobitel_ID = conn.GetInt32("Mobitel_ID");

						double distance = TrackControl.General.СGeoDistance.CalculateFromGrad(Lat, Lon, gpsData.LatLng.Lat, gpsData.LatLng.Lng);
						if (distance <= (radius / 1000d))
						{
							if (dicFuelingTC.ContainsKey(Mobitel_ID))
							{
								//обновляем интревал работы
								if (dicFuelingTC[Mobitel_ID].beginFueling > time)
								{
									dicFuelingTC[Mobitel_ID].beginFueling = time;
								}

								if (dicFuelingTC[Mobitel_ID].endFueling < time)
								{
									dicFuelingTC[Mobitel_ID].endFueling = time;
								}
							}
							else
							{
								FuelingTC fuelingTC = new FuelingTC();
								fuelingTC.mobitelID = Mobitel_ID;
								fuelingTC.beginFueling = time;
								fuelingTC.endFueling = time;
								dicFuelingTC.Add(Mobitel_ID, fuelingTC);
							}
						}
					}

				}
				else if ((int)TypeDataBase.POWER_BUILDER == DriverDb.TypeDataBaseUsing)
				{
					while (conn.Read())
					{
						int indexOf = conn.GetOrdinal("Lat");
						double Lat = Convert.ToDouble(conn.GetValue(indexOf).ToString());

						indexOf = conn.GetOrdinal("Lon");
						double Lon = Convert.ToDouble(conn.GetValue(indexOf).ToString());

						indexOf = conn.GetOrdinal("time");
						DateTime time = (DateTime)conn.GetDateTime(indexOf);

						indexOf = conn.GetOrdinal("Mobitel_ID");
						int Mobitel_ID = conn.GetInt32(indexOf);

						double distance = TrackControl.General.СGeoDistance.CalculateFromGrad(Lat, Lon, gpsData.LatLng.Lat, gpsData.LatLng.Lng);

						if (distance <= (radius / 1000d))
						{
							if (dicFuelingTC.ContainsKey(Mobitel_ID))
							{
								//обновляем интревал работы
								if (dicFuelingTC[Mobitel_ID].beginFueling > time)
								{
									dicFuelingTC[Mobitel_ID].beginFueling = time;
								}

								if (dicFuelingTC[Mobitel_ID].endFueling < time)
								{
									dicFuelingTC[Mobitel_ID].endFueling = time;
								}
							}
							else
							{
								FuelingTC fuelingTC = new FuelingTC();
								fuelingTC.mobitelID = Mobitel_ID;
								fuelingTC.beginFueling = time;
								fuelingTC.endFueling = time;
								dicFuelingTC.Add(Mobitel_ID, fuelingTC);
							}
						}

					}
				}
				conn.CloseDataReader();
			}
		}

		/// <summary>
		/// Loads a vehicle's GPS data for the event's time span into DataSetManager's caches,
		/// skipping points already there.
		/// </summary>
		public void LoadDataToRepository(cymerioDataSet.FuelerReportRow fr_row, Int32 idMobitel)
		{
			Mobitel mobitel = VehicleProvider2.GetMobitel(idMobitel);
			// 64-bit vehicles are cached in GpsDatas64 by id; the others go into the dataview
			// table.
			if (mobitel.Is64BitPackets)
			{
				List<GpsData> gpsData = DataSetManager.GetGpsData64FromDbMobitelRow(mobitel, fr_row.timeStart, fr_row.timeEnd);
				if (DataSetManager.GpsDatas64.ContainsKey(idMobitel))
				{
					// Appends only points that Contains does not find in the cached list for this
					// vehicle.
					gpsData.ForEach(gpsData1 => { if (!DataSetManager.GpsDatas64[idMobitel].Contains(gpsData1)) DataSetManager.GpsDatas64[idMobitel].Add(gpsData1); });
				}
				else
				{
					DataSetManager.GpsDatas64.Add(idMobitel, gpsData);
				}
			}
			else
			{
				List<cymerioDataSet.dataviewRow> dataviewRows = DataSetManager.GetDataViewRowsFromDb(CymerioDataSet, idMobitel, fr_row.timeStart, fr_row.timeEnd);
				foreach (var dataviewRow in dataviewRows)
				{
					// Rows whose DataGps_ID is already in dataview are skipped, so reloading the
					// same span adds nothing.
					if (CymerioDataSet.dataview.FindByDataGps_ID(dataviewRow.DataGps_ID) == null)
					{
						// New rows enter with accel and dist set to 0.
						dataviewRow.accel = 0;
						dataviewRow.dist = 0;
						CymerioDataSet.dataview.Rows.Add(dataviewRow);
					}
				}
			}
		}

		#endregion

		#region вычисления вспомогательных процедур

		/// <summary>
        /// превышен ли максимальный интервал между точками
        /// </summary>
		private bool IsExceedMaxInterval(KeyValuePair<Int64, double> kvStart, KeyValuePair<Int64, double> kvEnd, int maxIntervalBetweenPointsInHour)
		{
            // Both keys must match a GPS point, or First throws.
            DateTime startTime =
                GpsDatas.First(gps => gps.Id == kvStart.Key).Time;
                
            DateTime endTime =
                GpsDatas.First(gps => gps.Id == kvEnd.Key).Time;

            // The limit is inclusive: with a limit of 1 h, 09:00 to 10:30 gives 1.5 h and counts
            // as exceeded. With a limit of 0, every gap of zero or more counts, so no event can
            // open.
            if (endTime.Subtract(startTime).TotalHours >= maxIntervalBetweenPointsInHour)
            {
                return true;
            }
            return false;
		}

		#endregion
	}
}
