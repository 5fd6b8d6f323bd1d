/*
 * Loads data for one mobitel and a time window into a typed dataset supplied by the caller. The
 * lookup tables are filled on the calling thread, and only when the dataset's mobitels table is
 * empty. The matching mobitel row is then marked with Check, and the dataview table is filled on a
 * BackgroundWorker while the calling thread pumps Windows messages. It keeps waiting until the
 * worker's completed handler sets a flag, then returns the dataview row count. The caller's
 * dataset is held in a field so that the worker method fills that same instance.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.General;

using MySql.Data.MySqlClient;

namespace Agro.Utilites
{
	/// <summary>
	/// Конструирует набор данных 
	/// </summary>
	public class LocalCacheItem
	{
		/// <summary>
		/// Set by the constructor; used as the key for the row lookup and for the GPS count query.
		/// </summary>
		int _Mobitel_Id;

		/// <summary>
		/// Start and end of the window; the worker passes both to the dataview fill.
		/// </summary>
		DateTime _dtStart;
		DateTime _dtEnd;

		BackgroundWorker bwCreateData = new BackgroundWorker();
		/// <summary>
		/// Set by the completed handler and polled by the wait loop in CreateDSCymerio.
		/// </summary>
		bool bDataSetReady;

		/// <summary>
		/// The caller's dataset, shared between CreateDSCymerio and the worker thread.
		/// </summary>
		cymerioDataSet _dsCymerio;

		/// <summary>
		/// Read from ConnectMySQL once, when the instance is created, and given to every adapter
		/// and provider below.
		/// </summary>
		string CONNECTION_STRING = ConnectMySQL.ConnectionString;
				
		/// <summary>
		/// Only stores the arguments; no data is read until CreateDSCymerio.
		/// </summary>
		public LocalCacheItem(DateTime dtStart, DateTime dtEnd, int Mobitel_Id)
		{
			_dtStart   = dtStart;
			_dtEnd     = dtEnd;
			_Mobitel_Id = Mobitel_Id;
		}

		public int CreateDSCymerio(ref cymerioDataSet dsCymerio)
		{
			_dsCymerio = dsCymerio;

			// A dataview that already has rows is reused as is: with 120 rows, the method returns
			// 120 and runs no query.
			if (_dsCymerio.dataview.Rows.Count > 0)
			{
				return _dsCymerio.dataview.Rows.Count;
			}

			_dsCymerio.dataview.Clear();

			// The lookup tables are loaded only when mobitels is empty, so a reused dataset keeps
			// the tables it already has.
			if (_dsCymerio.mobitels.Rows.Count == 0)
			{
				FillMobitelsTable();
				FillSensorsTable();
				FillStateTable();
				FillTransitionTable();
				FillRelationAlgorithmsTable();
				FillSensorCoefficientTable();				
				FillSettingTable();
				FillTeamTable();
				FillDriverTable();
				FillVehicleTable();
			}

			// Looks the mobitel up by its key. When the id is not in the table, the method returns
			// 0 and the worker is never started.
			cymerioDataSet.mobitelsRow r = dsCymerio.mobitels.FindByMobitel_ID(_Mobitel_Id);

			if (r == null)
			{
				return 0;
			}
			
			r.Check = true;

			// Progress reporting must be on, because the worker itself is handed to the adapter's
			// Fill.
			bwCreateData.WorkerReportsProgress = true;
			// Handlers are added on each call, so calling CreateDSCymerio twice on one instance
			// attaches them twice to the same worker.
			bwCreateData.DoWork += bwCreateData_DoWork;
			bwCreateData.RunWorkerCompleted += bwCreateData_RunWorkerCompleted;
			bwCreateData.RunWorkerAsync();

			// The calling thread waits here, and DoEvents keeps its message loop running so the
			// form and the worker's completed event are still processed.
			while (!bDataSetReady)
			{
				Application.DoEvents();
			}
			
			return _dsCymerio.dataview.Rows.Count;
		}

		void bwCreateData_RunWorkerCompleted(object sender, EventArgs e)
		{
         bDataSetReady = true;
		}
				
		private void bwCreateData_DoWork(object sender, EventArgs e)
		{
			// Runs on the worker thread and writes into the shared dataset; the error text from
			// Fill goes into a local.
			DataviewTableAdapter dAdapter = new DataviewTableAdapter(CONNECTION_STRING);
			
			string sError2 = "";
	      dAdapter.Fill(_dsCymerio, _dtStart, _dtEnd, bwCreateData, ref sError2);
      }

		int RecordsDataGPS()
		{
			ConnectMySQL con = new ConnectMySQL();			
			
			// Counts moving, valid points (speed > 0 and Valid = 1) whose UnixTime, converted with
			// FROM_UNIXTIME, falls inside the inclusive window.
			string strSQL =
				"SELECT datagps.DataGps_ID  FROM  datagps WHERE " +
				"  FROM_UNIXTIME(datagps.UnixTime) >= ?TimeStart AND " +
				"FROM_UNIXTIME(datagps.UnixTime) <= ?TimeLast AND " +
				"datagps.Mobitel_ID = ?MobitelId" +
				" AND datagps.speed > 0 and datagps.Valid=1";

			MySqlParameter[] mySqlParameter = new MySqlParameter[3];
			//Дата-время старта просмотра
			mySqlParameter[0] = new MySqlParameter("?TimeStart", MySqlDbType.DateTime);
			mySqlParameter[0].Value = _dtStart;

			//Дата-время окончания просмотра
			mySqlParameter[1] = new MySqlParameter("?TimeLast", MySqlDbType.DateTime);
			mySqlParameter[1].Value = _dtEnd;

			mySqlParameter[2] = new MySqlParameter("?MobitelId", MySqlDbType.Int32);
			mySqlParameter[2].Value = _Mobitel_Id;

			// The connection is closed only after the count has been read.
			int nRecords = con.GetDataReaderRecordsCount(strSQL, mySqlParameter);
			con.CloseMySQLConnection();

			return nRecords;
		}

		private void FillMobitelsTable()
		{
			// Mobitels are filled through a provider that takes the connection string, not through
			// a generated table adapter.
			MobitelsProvider pr = new MobitelsProvider(CONNECTION_STRING);

			pr.FillMobitelsTable(_dsCymerio.mobitels);
		}

		private void FillStateTable()
		{
			StateTableAdapter vAdapter = new StateTableAdapter();
			((DbConnection)(vAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			vAdapter.Fill(_dsCymerio.State);
		}

		private void FillTransitionTable()
		{
			TransitionTableAdapter aAdapter = new TransitionTableAdapter();
			((DbConnection)(aAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			aAdapter.Fill(_dsCymerio.Transition);
		}
		
		private void FillSensorsTable()
		{
			SensorsTableAdapter sAdapter = new SensorsTableAdapter();
			((DbConnection)(sAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			sAdapter.Fill(_dsCymerio.sensors);
		}

		private void FillRelationAlgorithmsTable()
		{
			RelationalgorithmsTableAdapter raAdapter = new RelationalgorithmsTableAdapter(); 
			((DbConnection)(raAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			raAdapter.Fill(_dsCymerio.relationalgorithms);
		}

		private void FillSensorCoefficientTable()
		{
			SensorcoefficientTableAdapter scAdapter = new SensorcoefficientTableAdapter();
			((DbConnection)(scAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			scAdapter.Fill(_dsCymerio.sensorcoefficient);
		}

		private void FillSensorAlgorithmsTable()
		{
			SensoralgorithmsTableAdapter saAdapter = new SensoralgorithmsTableAdapter();
			((DbConnection)(saAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			saAdapter.Fill(_dsCymerio.sensoralgorithms);
		}

		private void FillSettingTable()
		{
			SettingTableAdapter sAdapter = new SettingTableAdapter();
			((DbConnection)(sAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			sAdapter.Fill(_dsCymerio.setting);
		}

		private void FillDriverTable()
		{
			DriverTableAdapter dAdapter = new DriverTableAdapter();
			((DbConnection)(dAdapter.Connection)).ConnectionString = CONNECTION_STRING;
			dAdapter.Fill(_dsCymerio.driver);
		}

		private void FillTeamTable()
		{
			TeamTableAdapter tAdaper = new TeamTableAdapter();
			((DbConnection)(tAdaper.Connection)).ConnectionString = CONNECTION_STRING;
			tAdaper.Fill(_dsCymerio.team);
		}

		private void FillVehicleTable()
		{
			VehicleTableAdapter vAdaper = new VehicleTableAdapter();
			((DbConnection)(vAdaper.Connection)).ConnectionString = CONNECTION_STRING;
			vAdaper.Fill(_dsCymerio.vehicle);
		}
	}
}
