/*
 * Loads GPS points for one mobitel ID and one time window, together with the lookup tables a
 * cymerioDataSet needs, into a data set the caller supplies. CreateDsCymerio fills the lookup
 * tables once, then runs a BackgroundWorker that loads the dataview table and, for 64-bit packets,
 * the GpsDatas64 dictionary. It pumps UI messages until the worker's completion handler sets
 * bDataSetReady, and only then turns the results into GpsDatas. CreateDsCymerioWGpsDataProvider
 * takes points from a delegate instead, and CreateDSCymerioForReports only fills tables. Every
 * table fill points a generated adapter at CONNECTION_STRING for the database type in
 * DriverDb.TypeDataBaseUsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.ComponentModel;

using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.Vehicles;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.General.DAL;

using MySql.Data.MySqlClient;

namespace LocalCache
{
	public class LocalCacheItem
	{
		/// <summary>
		/// One worker per instance, so a second load on the same item while one is running is
		/// caught by the IsBusy check.
		/// </summary>
		BackgroundWorker bwCreateData = new BackgroundWorker();
		private readonly int _mobitelId;
		DateTime _dtStart, _dtEnd;

		/// <summary>
		/// Holds the result of the last successful load and is replaced by each call to either load
		/// method.
		/// </summary>
		public GpsData[] GpsDatas;
		/// <summary>
		/// Keyed by mobitel ID and filled by the dataview adapter on the worker thread. It is
		/// emptied after being read, or on a worker error.
		/// </summary>
		private Dictionary<Int32, List<GpsData>> GpsDatas64 = new Dictionary<int, List<GpsData>>();
		/// <summary>
		/// Set only by the completion handler and polled by the wait loop in CreateDsCymerio.
		/// </summary>
		bool bDataSetReady;
		/// <summary>
		/// Set on the worker's completion, then rethrown by CreateDsCymerio on the calling thread.
		/// </summary>
		Exception _workerError;
		cymerioDataSet _dsCymerio;
		/// <summary>
		/// Copied from DriverDb when the item is created. Only CreateDSCymerioForReports reads it
		/// again if it is empty.
		/// </summary>
		private string CONNECTION_STRING = DriverDb.ConnectionString;

		public DateTime DateStart
		{
			get
			{
				return _dtStart;
			}
			set
			{
				_dtStart = value;
			}
		}
		public DateTime DateEnd
		{
			get
			{
				return _dtEnd;
			}
			set
			{
				_dtEnd = value;
			}
		}

		/// <summary>
		/// Only stores the window and ID. Nothing is loaded until one of the Create methods is
		/// called.
		/// </summary>
		public LocalCacheItem(DateTime dtStart, DateTime dtEnd, int Mobitel_Id)
		{
			_dtStart = dtStart;
			_dtEnd = dtEnd;
			_mobitelId = Mobitel_Id;
		}

		/// <summary>
		/// Returns the number of points loaded, or 0 on an unknown mobitel, a busy worker or any
		/// exception. If dataview already has rows, their count is returned and nothing is loaded
		/// for this item.
		/// </summary>
		public Int32 CreateDsCymerio(ref cymerioDataSet dsCymerio)
		{
			try
			{
				_dsCymerio = dsCymerio;

				if (dsCymerio.dataview.Rows.Count > 0)
				{
					return dsCymerio.dataview.Rows.Count;
				}

				// The wait loop below pumps messages, so a UI event can call this again before the
				// first load ends. That second call is turned away here.
				if (bwCreateData.IsBusy)
				{
					MessageBox.Show(
						"Can not start again! Try again later.",
						"Error run worker async ",
						MessageBoxButtons.OK
						);
					return 0;
				}

				// заполянем таблицы объектов наблюдения и датчиков
				if (dsCymerio.mobitels.Rows.Count == 0)
				{
					// Lookup tables are loaded only while mobitels is empty, so a data set shared
					// by several items is filled once.
					FillMobitelsTable();
					FillSensorsTable();
					FillStateTable();
					FillRelationAlgorithmsTable();
					FillSensorCoefficientTable();
					FillSettingTable();
					FillTeamTable();
					FillDriverTable();
					FillVehicleTable();
				}

				// получить строку объект наблюдения по идентификатору
				cymerioDataSet.mobitelsRow m_row = dsCymerio.mobitels.FindByMobitel_ID(_mobitelId);
				// An ID with no mobitels row returns 0 before the worker is started.
				if (m_row == null)
				{
					return 0;
				}

				// запускаем загрузку данных в фоновом режиме 
				m_row.Check = true;
				bDataSetReady = false;
				_workerError = null;
				bwCreateData.WorkerReportsProgress = true;
				// Removing each handler before adding it keeps one subscription when the same
				// instance loads again. Without the removal, each call would run DoWork once more.
				bwCreateData.DoWork -= bwCreateData_DoWork;
				bwCreateData.DoWork += bwCreateData_DoWork;
				bwCreateData.RunWorkerCompleted -= bwCreateData_RunWorkerCompleted;
				bwCreateData.RunWorkerCompleted += bwCreateData_RunWorkerCompleted;
				bwCreateData.RunWorkerAsync();

				// On a WinForms thread, RunWorkerCompleted is delivered through the message loop,
				// so DoEvents is what lets the handler set the flag. Without pumping, this loop
				// would never end.
				while (!bDataSetReady)
				{
					Application.DoEvents();
				}

				// Partial dataview rows are cleared so the next call does not take the early
				// return with them. The rethrow lands in the catch below, which shows the message
				// and returns 0.
				if (_workerError != null)
				{
					_dsCymerio.dataview.Clear();
					GpsDatas64.Clear();
					throw _workerError;
				}

				// переноситим строки таблицу TABLE_DATAGPS_ID в массив структур объектов данных GpsData
				GpsDatas = this.GetDataGpsArray(m_row);
				if (GpsDatas == null)
				{
					return 0;
				}
				return GpsDatas.Length;
			}
			catch (Exception ex)
			{
				// Every failure ends here as a message box and a 0 result, so a caller sees the
				// same value as for an empty window.
				MessageBox.Show(
						ex.Message,
						"Error Create DS Cymerio ",
						MessageBoxButtons.OK
						);
				return 0;
			}
		} // CreateDsCymerio

		/// <summary>
		/// Same table setup as CreateDsCymerio, but with no worker and no dataview. Points come
		/// straight from the delegate for this item's ID and window. A null sequence from the
		/// delegate throws in ToArray and is reported by the catch.
		/// </summary>
		public int CreateDsCymerioWGpsDataProvider(
            ref cymerioDataSet dsCymerio,
            TrackControl.Vehicles.GetGpsData getGpsDataAllProtocols)
		{
			try
			{
				_dsCymerio = dsCymerio;

				// заполянем таблицы объектов наблюдения и датчиков
				if (dsCymerio.mobitels.Rows.Count == 0)
				{
					FillMobitelsTable();
					FillSensorsTable();
					FillStateTable();
					FillRelationAlgorithmsTable();
					FillSensorCoefficientTable();
					FillSettingTable();
					FillTeamTable();
					FillDriverTable();
					FillVehicleTable();
				}

				// получить строку объект наблюдения по идентификатору
				cymerioDataSet.mobitelsRow m_row = dsCymerio.mobitels.FindByMobitel_ID(_mobitelId);
				if (m_row == null)
				{
					return 0;
				}

				GpsDatas = getGpsDataAllProtocols(_mobitelId, _dtStart, _dtEnd).ToArray();
				if (GpsDatas == null)
				{
					return 0;
				}
				return GpsDatas.Length;
			}
			catch (Exception ex)
			{
				MessageBox.Show(
						ex.Message,
						"Error Create DS Cymerio ",
						MessageBoxButtons.OK
						);
				return 0;
			}
		} // CreateDsCymerioWGpsDataProvider

		/// <summary>
		/// Fills only the lookup tables, and also Transition, which the other loaders skip. It has
		/// no try/catch, so database errors reach the caller.
		/// </summary>
		public void CreateDSCymerioForReports(ref cymerioDataSet dsCymerio)
		{
			// обеспечения подключения для сводного отчета
			if (CONNECTION_STRING.Length == 0)
			{
				// Connects once so that DriverDb.ConnectionString is set, then rereads it into
				// this item's copy.
				var driverDb = new DriverDb();
				driverDb.ConnectDb();
				CONNECTION_STRING = DriverDb.ConnectionString;
			}

			_dsCymerio = dsCymerio;

			// заполянем таблицы объектов наблюдения и датчиков
			if (dsCymerio.mobitels.Rows.Count == 0)
			{
				FillMobitelsTable();
				FillSensorsTable();
				FillStateTable();
				FillTransitionTable();
				FillRelationAlgorithmsTable();
				FillSensorCoefficientTable();
				FillSettingTable();
				// vehicle rows point at their group and driver (constraints team_vehicle, driver_vehicle)
				FillTeamTable();
				FillDriverTable();
				FillVehicleTable();
			}
		}

		void bwCreateData_RunWorkerCompleted(object sender, EventArgs e)
		{
			// Error is null when DoWork finished without throwing. The flag is set after the error
			// is stored, so the wait loop always sees both.
			RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
			_workerError = args != null ? args.Error : null;
			bDataSetReady = true;
		}// bwCreateData_RunWorkerCompleted

		private void bwCreateData_DoWork(object sender, EventArgs e)
		{
			// Runs on a thread-pool thread and writes into _dsCymerio and GpsDatas64. The calling
			// thread reads them only after bDataSetReady is set. The worker is passed in so the
			// adapter can report progress, and the returned SQL text is not used.
			DataviewTableAdapter dvAdapter = new DataviewTableAdapter(CONNECTION_STRING);
			// загрузка в фоновом режиме
			string strSqlSelectDataview = "";
			dvAdapter.Fill(_dsCymerio, _dtStart, _dtEnd, bwCreateData, ref strSqlSelectDataview, GpsDatas64);
		} // bwCreateData_DoWork

		/// <summary>
		/// получить количество записей для заполнения 
		/// таблицы ограничение используется в целях
		/// пограничения на объем записей для отчетов
		/// </summary>
		private int RecordsDataGPS()
		{
			// Counts rows by formatting the mobitel ID into the query text and binding the window
			// as parameters 0 and 1 of a two-slot array. The connection is closed before the count
			// is returned.
			var driverDb = new DriverDb();
			driverDb.ConnectDb();
			string sqlSelect = string.Format(TrackControlQuery.LocalCacheItem.SelectDatagps, _mobitelId);
			driverDb.NewSqlParameterArray(2);
			driverDb.NewSqlParameter(driverDb.ParamPrefics + "TimeStart", _dtStart, 0);
			driverDb.NewSqlParameter(driverDb.ParamPrefics + "TimeLast", _dtEnd, 1);
			int counterRowAdded = driverDb.GetDataReaderRecordsCount(sqlSelect, driverDb.GetSqlParameterArray);
			driverDb.CloseDbConnection();
			return counterRowAdded;
		} // RecordsDataGPS

		private void FillMobitelsTable()
		{
			// Mobitels are loaded through MobitelsProvider, not a table adapter, and take the
			// connection string in the constructor.
			MobitelsProvider mbtlProvider = new MobitelsProvider(CONNECTION_STRING);
			mbtlProvider.FillMobitelsTable(_dsCymerio.mobitels);

		} // FillMobitelsTable

		/// <summary>
		/// заполнить таблицу справочника состояний транспортных 
		/// средств на основе данных из базы данных
		/// </summary>
		private void FillStateTable()
		{
			// Value 0 selects a MySQL connection and 1 a SqlClient one. Any other value leaves the
			// adapter's own connection string. The other Fill methods below repeat this pattern.
			StateTableAdapter tableAdapter = new StateTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.State);
		} // FillStateTable

		/// <summary>
		/// заполнить таблицу справочника событий транспортных 
		/// средств на основе данных из базы данных
		/// </summary>
		private void FillTransitionTable()
		{
			// Used only by CreateDSCymerioForReports.
			TransitionTableAdapter tableAdapter = new TransitionTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.Transition);
		} // FillTransitionTable

		private void FillSensorsTable()
		{
			SensorsTableAdapter tableAdapter = new SensorsTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.sensors);

		} // FillSensorTable

		private void FillRelationAlgorithmsTable()
		{
			RelationalgorithmsTableAdapter tableAdapter = new RelationalgorithmsTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.relationalgorithms);

		} // FillRelationAlgorithmsTable

		private void FillSensorCoefficientTable()
		{
			SensorcoefficientTableAdapter tableAdapter = new SensorcoefficientTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.sensorcoefficient);

		} // FillSensorCoefficientTable

		private void FillSensorAlgorithmsTable()
		{
			SensoralgorithmsTableAdapter tableAdapter = new SensoralgorithmsTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.sensoralgorithms);

		} // FillSensorAlgorithmsTable

		private void FillSettingTable()
		{
			SettingTableAdapter tableAdapter = new SettingTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.setting);

		} // FillSettingTable

		private void FillDriverTable()
		{
			DriverTableAdapter tableAdapter = new DriverTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.driver);

		} // FillDriverTable

		private void FillTeamTable()
		{
			TeamTableAdapter tableAdapter = new TeamTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.team);

		} // FillTeamTable

		private void FillVehicleTable()
		{
			VehicleTableAdapter tableAdapter = new VehicleTableAdapter();
			if (DriverDb.TypeDataBaseUsing == 0)
			{
				((MySqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			if (DriverDb.TypeDataBaseUsing == 1)
			{
				((System.Data.SqlClient.SqlConnection)tableAdapter.Connection).ConnectionString = CONNECTION_STRING;
			}
			tableAdapter.Fill(_dsCymerio.vehicle);

		} // FillVehicleTable

		/// <summary>
		/// перенести данные из локального кеша в массив структур данных
		/// </summary>
		private GpsData[] GetDataGpsArray(cymerioDataSet.mobitelsRow m_row)
		{
			GpsData[] ResGpsDatas = null;

			// For 64-bit devices a missing dictionary entry leaves the result null, so
			// CreateDsCymerio returns 0. Clear removes the lists for every mobitel, not just this
			// one.
			if (m_row.Is64bitPackets)
			{
				if (GpsDatas64.ContainsKey(m_row.Mobitel_ID))
				{
					ResGpsDatas = GpsDatas64[m_row.Mobitel_ID].ToArray();
					GpsDatas64.Clear();
				}
			}
			else
			{
				// Non-64-bit points are taken from the dataview rows, and the dataview is then
				// cleared. This keeps the early return at the top of CreateDsCymerio from firing
				// on the next load into the same data set.
				ResGpsDatas = DataSetManager.ConvertDataviewRowsToDataGpsArray(m_row.GetdataviewRows());
				_dsCymerio.dataview.Clear();
			}

			return ResGpsDatas;

		}// GetDataGpsArray

	} // LocalCacheItem
} // LocalCache
