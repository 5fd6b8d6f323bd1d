/*
 * Keeps one route record: header totals in rt_route, checkpoint rows in rt_routet, and stop,
 * sensor and fuel rows in their own tables. Rows come either from a plan sample or from the
 * vehicle's recorded track. ContentAutoFill picks zone-based or settlement-based filling. Both
 * paths load track data with ContentDataSetCreate, which swaps the shared algorithm dataset for
 * this item's own, and must end with ContentDataSetReturnClear to swap it back. Between those
 * calls the track is cut to the fact window, distances are summed, stops, fuel and sensor events
 * are found, and HeaderSave writes times, speed and point quality. Date changes on a saved route
 * build up a time shift that UpdateDoc later applies to every planned row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;

namespace Route
{
	/// <summary>
	/// Summary description for TaskItem.
	/// </summary>
	public class TaskItem : Agro.Documents.DocItem
	{		
		/// <summary>
		/// Each end default is the last minute of today: adding one day to midnight and then
		/// subtracting one minute gives 23:59. _dtStart and _dtEnd bound the track data loaded by
		/// ContentDataSetCreate.
		/// </summary>
		private DateTime _dtStart=DateTime.Today;  
		private DateTime _dtEnd=DateTime.Today.AddDays(1).AddMinutes(-1);
		/// <summary>
		/// The fact window is set by ContentCreateFromFact, ContentCreateFromLocation,
		/// ContentPlanFactCompare or SetDataFactStart. ContentClearNoRouteData drops track points
		/// outside it, and HeaderSave turns its length into the fact total.
		/// </summary>
		private DateTime _dtFactStart=DateTime.Today;
		private DateTime _dtFactEnd=DateTime.Today.AddDays(1).AddMinutes(-1);
		/// <summary>
		/// The plan window is only moved by ContentPlanFactCompare. HeaderSave uses it for the plan
		/// total and both deviations, but only when a sample is set.
		/// </summary>
		private DateTime _dtPlanStart=DateTime.Today;
		private DateTime _dtPlanEnd=DateTime.Today.AddDays(1).AddMinutes(-1);

		/// <summary>
		/// A vehicle id of zero makes AddDoc return 0 and TestData refuse to load data.
		/// </summary>
		private int _Team_Id;
		private int _Mobitel_Id;
		private int _Driver_Id;
		private int _Sample_Id;
		/// <summary>
		/// Sum of the checkpoint row distances, set by SetDistance. It is the divisor for average
		/// speed and for both per-100 fuel averages, each of which yields 0 when it is zero.
		/// </summary>
		private double _Distance;
		private double _SpeedAvg;
	
		/// <summary>
		/// These strings hold TimeSpan text such as "01:30:00". TimeMoveProc and TimeStopProc parse
		/// them back to work out percentages.
		/// </summary>
		private string _TimeMove="";
		private string _TimeStop="";
		private string _TimePlanTotal="";
		private string _TimeFactTotal="";
		private string _Deviation="";
		private string _DeviationAr="";
		
		/// <summary>
		/// Distance covered only by points where the distance logic sensor is in its active state.
		/// See SetDistanceWithLogicSensor.
		/// </summary>
		private double _DistanceWithLogicSensor;
		
		
		/// <summary>
		/// Fuel-level sensor results filled by ContentFindFuelDUT. FuelExpens and FuelExpensAvg are
		/// recomputed whenever FuelAdd is set.
		/// </summary>
		private double _FuelStart;
		private double _FuelEnd;
		private int _FuelAddQty;
		private double _FuelAdd;
		private int _FuelSubQty;
		private double _FuelSub;
		private double _FuelExpens;
		private double _FuelExpensAvg;
		
		/// <summary>
		/// Flow-meter style results filled by ContentFindFuelDRT: consumption while moving, while
		/// stopped, their sum, and a per-100 average based on moving consumption only.
		/// </summary>
		private double _Fuel_ExpensMove;
		private double _Fuel_ExpensStop;
		private double _Fuel_ExpensTotal;
		private double _Fuel_ExpensAvg;
		
		/// <summary>
		/// Point statistics computed by HeaderSave from the filtered track. PointsValidity is a
		/// percentage that PointsValidityGauge turns into a band.
		/// </summary>
		private int _PointsValidity;
		private int _PointsCalc;
		private int _PointsFact;
		private string _PointsIntervalMax="";
		
		private string _VehicleName="";
		private string _SampleName="";
		private string _DriverName="";
		/// <summary>
		/// A value of 2 makes ContentAutoFill use settlement search; any other value uses check
		/// zones.
		/// </summary>
		private short _Type;


		/// <summary>
		/// Zone ids and names gathered by GetZoneTask. They are created only in
		/// ContentAutoFillFact, so after a settlement-based fill TaskZoneNames may still be null,
		/// which ContentFindStops checks for.
		/// </summary>
		private List<int> TaskZones;
		private List<string> TaskZoneNames;
		
		/// <summary>
		/// Holds the shared algorithm dataset while this item's own dataset is installed in its
		/// place. ContentDataSetReturnClear and ContentRefreshFuelDUT put it back.
		/// </summary>
		private LocalCache.cymerioDataSet _dsFromAlgorithm;
		/// <summary>
		/// Sum of all changes to Date since the last content update. Example: moving the start from
		/// 08:00 to 09:30 stores +01:30.
		/// </summary>
		private TimeSpan tsUpdateContent=TimeSpan.Zero;
		/// <summary>
		/// The vehicle row of the loaded dataset. It is kept here so GetSensor can reach it after
		/// the fill methods have set it.
		/// </summary>
		private LocalCache.cymerioDataSet.mobitelsRow m_row;

		/// <summary>
		/// Both events are optional. The private raisers below do nothing when no handler is
		/// attached.
		/// </summary>
		public event Agro.StatusMessage ChangeStatusEvent;
		public event Agro.ProgressBarValue ChangeProgressBar;
		
		/// <summary>
		/// The fill methods pass the point count first, then the running index every 100 points,
		/// and -1 once the settlement pass is over.
		/// </summary>
		private void SetProgressBar(int Value)
		{
			if (ChangeProgressBar!=null)
			{
				ChangeProgressBar(Value);
			}
		}

		/// <summary>
		/// Status text is prefixed with the route number once the record is saved. The Ready text
		/// is always sent as is.
		/// </summary>
		private void SetStatusEvent(string sMessage)
		{
			if (ChangeStatusEvent!=null) 
			{
				if (sMessage==global::Route.Properties.Resources.Ready)
				{
					ChangeStatusEvent(sMessage);
				} 
				else 
				{
					// Example: with _ID 42 and message "X", the handler receives the Number
					// resource text followed by " 42:X".
					ChangeStatusEvent((_ID>0)?global::Route.Properties.Resources.Number+" "+_ID+":"+sMessage:sMessage);
				}
				
				// Lets the window repaint and process input during long loops. It runs only when a
				// status handler is attached.
				Application.DoEvents();
			}
		}
		// public properties
		public DateTime DateEnd
		{
			get { return _dtEnd; }
			set { _dtEnd = value; }
		}
			
		public int Team_Id 
		{
			get {return _Team_Id;}
			set {_Team_Id = value;}
		}
		
		public int Mobitel_Id 
		{
			get {return _Mobitel_Id;}
			set {_Mobitel_Id = value;}
		}
	
		public int Driver_Id 
		{
			get {return _Driver_Id;}
			set {_Driver_Id = value;}
		}
	
		public int Sample_Id 
		{
			get {return _Sample_Id;}
			set {_Sample_Id = value;}
		}
	
		public double Distance 
		{
			get {return _Distance;}
			set {_Distance = value;}
		}
		public string TimeMove
		{
			get {return  _TimeMove;}
			set {_TimeMove = value;}
		}
		/// <summary>
		/// Appends the share of the fact total to the moving time. Example: TimeMove "01:30:00"
		/// with TimeFactTotal "03:00:00" yields "01:30:00 (50%)".
		/// </summary>
		public string TimeMoveProc
		{
			get {return  _TimeMove+ TimePersent(_TimeMove,_TimeFactTotal) ;}
		}
		
		
		public string TimeStop
		{
			get {return  _TimeStop;}
			set {_TimeStop = value;}
		}
		
		/// <summary>
		/// Same as TimeMoveProc but for stop time. An empty time or total gives a "(0%)" suffix
		/// with no leading space.
		/// </summary>
		public string TimeStopProc
		{
			get {return  _TimeStop+ TimePersent(_TimeStop,_TimeFactTotal);}
		}
		
		public double SpeedAvg 
		{
			get {return _SpeedAvg;}
			set {_SpeedAvg = value;}
		}

		public string TimePlanTotal 
		{
			get {return _TimePlanTotal;}
			set {_TimePlanTotal = value;}
		}
		public string TimeFactTotal
		{
			get {return _TimeFactTotal;}
			set {_TimeFactTotal = value;}
		}
		public string Deviation 
		{
			get {return  _Deviation;}
			set {_Deviation = value;}
		}
		public string DeviationAr 
		{
			get {return  _DeviationAr;}
			set {_DeviationAr = value;}
		}

		public double DistanceWithLogicSensor
		{
			get 
			{
				return _DistanceWithLogicSensor;
			}

			set
			{
				_DistanceWithLogicSensor = value;
			}
		}

		public double  FuelStart 
		{
			get {return _FuelStart;}
			set {_FuelStart = value;}
		}
		
		public double  FuelEnd 
		{
			get {return _FuelEnd;}
			set {_FuelEnd = value;}
		}

		public int  FuelAddQty 
		{
			get {return _FuelAddQty;}
			set {_FuelAddQty = value;}
		}

		/// <summary>
		/// Setting FuelAdd immediately recomputes FuelExpens and FuelExpensAvg from the current
		/// FuelStart, FuelEnd and Distance. Set those first, then FuelAdd, then call
		/// ContentRecalcFuelDUT to store the result.
		/// </summary>
		public double FuelAdd 
		{
			get {return _FuelAdd;}
			set {_FuelAdd = value;
				SetFuelExpensAndAvg();
				}
		}

		public int  FuelSubQty 
		{
			get {return _FuelSubQty;}
			set {_FuelSubQty = value;}
		}
		public double FuelSub 
		{
			get {return _FuelSub;}
			set {_FuelSub = value;}
		}

		public double FuelExpens 
		{
			get {return _FuelExpens;}
			set {_FuelExpens = value;}
		}
		public double FuelExpensAvg 
		{
			get {return _FuelExpensAvg;}
			set {_FuelExpensAvg = value;}
		}
		
		public double Fuel_ExpensMove 
		{
			get {return _Fuel_ExpensMove;}
			set {_Fuel_ExpensMove = value;}
		}

		public double Fuel_ExpensStop 
		{
			get {return _Fuel_ExpensStop;}
			set {_Fuel_ExpensStop = value;}
		}

		public double Fuel_ExpensTotal 
		{
			get {return _Fuel_ExpensTotal;}
			set {_Fuel_ExpensTotal = value;}
		}

		public double Fuel_ExpensAvg 
		{
			get {return _Fuel_ExpensAvg;}
			set {_Fuel_ExpensAvg = value;}
		}

		public int  PointsValidity 
		{
			get {return _PointsValidity;}
			set {_PointsValidity = value;}
		}
		/// <summary>
		/// Maps validity to a band: 90 to 100 gives 3, 70 to 89 gives 2. Anything else gives 1,
		/// including values above 100 and negative values.
		/// </summary>
		public int  PointsValidityGauge
		{
			get
				{
				//zelenaya zona
					if ((_PointsValidity>=90) && (_PointsValidity<=100))
					{
						return 3;
					}
					//sinyaya zona
					if ((_PointsValidity<90) && (_PointsValidity>=70))
					{
						return 2;
					}
					return 1;
				}
		}
		
		public int  PointsCalc 
		{
			get {return _PointsCalc;}
			set {_PointsCalc = value;}
		}

		public int  PointsFact 
		{
			get {return _PointsFact;}
			set {_PointsFact = value;}
		}

		public string PointsIntervalMax 
		{
			get {return _PointsIntervalMax;}
			set {_PointsIntervalMax = value;}
		}
		public string  VehicleName  
		{
			get {return _VehicleName;}
			set {_VehicleName = value;}
		}
		public string  SampleName  
		{
			get {return _SampleName;}
			set {_SampleName = value;}
		}
		public string DriverName  
		{
			get {return _DriverName;}
			set {_DriverName = value;}
		}
		public short  Type 
		{
			get {return _Type;}
			set {_Type = value;}
		}
	
		
		#region		Constructor ***************************************	
		/// <summary>
		/// Leaves every field at its default: _ID 0, today's window and empty strings.
		/// </summary>
		public TaskItem()
		{
		}

		/// <summary>
		/// Creates an unsaved route tied to a plan sample. dtDoc becomes the plan start; nothing is
		/// written until AddDoc.
		/// </summary>
		public TaskItem(DateTime dtDoc, DateTime dtEnd, int Sample_Id, int Mobitel_Id, int Driver_Id,short Type)
		{
			
			this._dtStart=dtDoc;
			this._dtEnd=dtEnd;
			this._Sample_Id=Sample_Id;
			this._Mobitel_Id=Mobitel_Id;
			this._Driver_Id=Driver_Id;
			this._Type=Type;
		}
		/// <summary>
		/// Creates an unsaved route with no sample. The driver is looked up from the vehicle
		/// instead of being passed in.
		/// </summary>
		public TaskItem(DateTime dtStart, DateTime dtEnd, int Mobitel_Id, short Type, string Remark)
		{
			
			this._dtStart=dtStart;
			this._dtEnd=dtEnd;
			this._Mobitel_Id=Mobitel_Id;
            this._Driver_Id=Agro.Utilites.DicUtilites.GetDriverId_Mobitel(Mobitel_Id);
			this._Remark=Remark;
			this._Type=Type;
	
		}

	
		/// <summary>
		/// Loads a saved route by id, joined with sample, driver and vehicle names. An id of 0
		/// returns at once with defaults. If no row matches, every field keeps its default and only
		/// _ID is set.
		/// </summary>
		public TaskItem(int ID_Task)
		{
			_ID=ID_Task;
			if (_ID==0) return;
			_sSQL=
  				" SELECT  "+
						"  rt_sample.Name as SampleName"+
						" ,driver.Family as DriverName"+
						" , CONCAT(vehicle.NumberPlate,' | ' , vehicle.CarModel,' | ' , vehicle.MakeCar) as VehicleName "+
						" , vehicle.MakeCar,vehicle.Team_id "+
						" ,rt_route.* FROM "+
						" rt_route  "+
						" LEFT OUTER JOIN  rt_sample ON rt_route.Id_sample = rt_sample.Id "+
   						" LEFT OUTER JOIN  driver ON rt_route.Id_driver = driver.id "+
   						" LEFT OUTER JOIN  vehicle ON rt_route.Id_mobitel = vehicle.Mobitel_id "+
						" WHERE rt_route.Id = "+_ID ;

			// Columns that may be NULL are read through NDBNullReader with a fallback. The other
			// columns are read directly with typed getters.
			MySql.Data.MySqlClient.MySqlDataReader rdr =_cnDI.GetDataReader(_sSQL);  

			if (rdr.Read())
			{
				//HH:mm:ss
				TimeSpanConverter TimeConvert=new TimeSpanConverter();

				this._Remark=(string)Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Remark","");
				this._dtStart=rdr.GetDateTime("TimeStartPlan");
				// A NULL end time keeps the default end of today.
				this._dtEnd=(DateTime) Agro.Utilites.TotUtilites.NDBNullReader(rdr,"TimeEndFact",_dtEnd);
				this._Team_Id=(int) Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Team_id",0);
				// The Type column is read as an unsigned 16-bit value and narrowed to short.
				this._Type=(short)rdr.GetUInt16("Type");
				this._Mobitel_Id=(int) Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Id_mobitel",0);
				this._Sample_Id=rdr.GetInt32("Id_sample");
				this._Driver_Id=rdr.GetInt32("Id_driver");
				this._Distance=rdr.GetDouble("Distance");
				this._TimeMove=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"TimeMove","")).ToString();
				this._TimeStop=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"TimeStop","")).ToString();
				this._SpeedAvg=rdr.GetDouble("SpeedAvg");

				this._TimePlanTotal=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"TimePlanTotal","")).ToString();
				this._TimeFactTotal=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"TimeFactTotal","")).ToString();
				this._Deviation=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Deviation","")).ToString();
				this._DeviationAr=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DeviationAr","")).ToString();
				
				
				this._FuelStart=rdr.GetDouble("FuelStart");
				this._FuelEnd=rdr.GetDouble("FuelEnd");
				this._FuelAddQty=rdr.GetInt32("FuelAddQty");
				this._FuelSubQty=rdr.GetInt32("FuelSubQty");
				this._FuelSub=rdr.GetDouble("FuelSub");
				this._FuelAdd=rdr.GetDouble("FuelAdd");
				this._FuelExpensAvg=rdr.GetDouble("FuelExpensAvg");
				this._FuelExpens=rdr.GetDouble("FuelExpens");
				
				this._Fuel_ExpensMove=rdr.GetDouble("Fuel_ExpensMove");
				this._Fuel_ExpensStop=rdr.GetDouble("Fuel_ExpensStop");
				this._Fuel_ExpensTotal=rdr.GetDouble("Fuel_ExpensTotal");
				this._Fuel_ExpensAvg=rdr.GetDouble("Fuel_ExpensAvg");
				
				
				this._PointsValidity=rdr.GetInt32("PointsValidity");
				this._PointsCalc=rdr.GetInt32("PointsCalc");
				this._PointsFact=rdr.GetInt32("PointsFact");
				this._PointsIntervalMax=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"PointsIntervalMax","")).ToString();
				
				this._VehicleName=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"VehicleName","")).ToString();
				this._SampleName=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"SampleName","")).ToString();
				this._DriverName=(Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DriverName","")).ToString();
				
				this._DistanceWithLogicSensor = rdr.GetDouble("DistLogicSensor");
			}
			rdr.Close();
	}
#endregion	
		
		/// <summary>
		/// Date is the plan start, the same value that bounds data loading and serves as the base
		/// for planned times.
		/// </summary>
		public override DateTime Date 
		{
			get {return _dtStart;}
			set 
			{
				// Moving the start of a saved route adds to the shift kept since the last save. UpdateDoc
				// then moves every planned time in its rows by the same amount.
				if ((this._ID>0)&&(_dtStart!=value))
				{			
					// Example: moving a saved route from 08:00 to 09:30 adds +01:30. Moving it
					// back to 08:00 brings the shift back to zero, and UpdateDoc then leaves the
					// rows alone.
					tsUpdateContent=tsUpdateContent.Add(value.Subtract(_dtStart));
				}
				this._dtStart=value;
			}
		}
#region to BD ****
		/// <summary>
		/// Inserts the header only when a vehicle is set and TestDemo allows it, and stores the new
		/// id in _ID. IsDocNew lets a failed automatic fill delete the record it just created. When
		/// refused, the current _ID is returned unchanged.
		/// </summary>
		public override int AddDoc()
		{

			if (_Mobitel_Id==0) return 0;
			if (TestDemo())
			{
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{

				_sSQL="INSERT INTO rt_route (TimeStartPlan,TimeEndFact,Id_sample, Id_mobitel, Id_driver, Remark) "+
						" VALUES (?TimeStart,?TimeEndFact,"+_Sample_Id+","+
						_Mobitel_Id.ToString()+","+
						_Driver_Id.ToString()+",?Remark)";

				MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[3];

                myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?TimeStart", MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = _dtStart;		
				myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Remark",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[1].Value = _Remark;
				myParams[2]=new MySql.Data.MySqlClient.MySqlParameter("?TimeEndFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[2].Value= (_Mobitel_Id==0)?_dtStart:_dtEnd;
				_ID=_cn.ExecuteReturnLastInsert(_sSQL, myParams);
				IsDocNew=true;
				}
			}
			return _ID;
		}

		/// <summary>
		/// Writes the editable header fields. When the start has moved since the last save, it then
		/// shifts all planned row times through ContentUpdateSampleTimes, which also resets the
		/// shift. It always returns true.
		/// </summary>
		public override bool UpdateDoc()
		{

			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
				_sSQL=
					"UPDATE rt_route SET "+
					" TimeStartPlan = ?TimeStart" +
					" ,TimeEndFact = ?TimeEndFact"+
					",Id_sample = "+_Sample_Id+
					", Type = "+Type+
					",Id_mobitel = "+_Mobitel_Id+
					",Id_driver = "+_Driver_Id+
					", Remark = ?Remark"+
					" WHERE (ID = "+_ID+")"; 


				MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[3];
				myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?TimeStart",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = _dtStart;		
				myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Remark",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[1].Value = _Remark;
				myParams[2]=new MySql.Data.MySqlClient.MySqlParameter("?TimeEndFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[2].Value=_dtEnd;
				_cn.ExecuteNonQueryCommand(_sSQL, myParams);
				
			}
			// Subtracting TimeSpan.Zero leaves the value unchanged, so the test is only whether
			// any non-zero shift has built up.
			if (tsUpdateContent.Subtract(TimeSpan.Zero).TotalSeconds!=0)
			{
				ContentUpdateSampleTimes();
			}

			return true;
		}
		
		/// <summary>
		/// DeleteDocTest always allows deletion here. The optional Yes/No prompt shows the route
		/// id, and only the rt_route header row is deleted by this statement. A database exception
		/// gives false instead of propagating.
		/// </summary>
		public override bool DeleteDoc(bool bQuestionNeed)
		{
			if (DeleteDocTest()) 
			{
				if (bQuestionNeed)
				{
					if (global::DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.RouteDeleteQuestion+" "+_ID+"?",global::Route.Properties.Resources.Routers1,System.Windows.Forms.MessageBoxButtons.YesNo)==DialogResult.No) return false;
				}
				try
				{
					_sSQL="DELETE FROM rt_route WHERE ID = "+_ID;
					_cnDI.ExecuteNonQueryCommand(_sSQL);
					return true;
				} catch
				{
					return false;
				}
			} 
			else 
			{
				return false;
			}

		}

		public override bool DeleteDocTest()
		{
			return true;
		}

		/// <summary>
		/// Removes the checkpoint rows and resets the in-memory totals. The stored header totals in
		/// rt_route are not touched here.
		/// </summary>
		public override bool DeleteDocContent()
		{
			try
			{
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{

				string sSQL="DELETE FROM rt_routet where Id_main = "+_ID;
				_cn.ExecuteNonQueryCommand(sSQL);
				}
				ClearTotals();
				return true;
			} 
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Applies only when g_ROUTE equals 1. Once 100 or more routes exist, it shows the limit
		/// message and returns false, so AddDoc inserts nothing.
		/// </summary>
		public override bool TestDemo()
		{
			if (Agro.GlobalVars.g_ROUTE==1)
			{
				int CC = 0;
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{
					
				_sSQL="SELECT   COUNT(rt_route.Id) AS CC"+
					" FROM rt_route"
						;
				
				CC=_cn.GetScalarValueIntNull(_sSQL);
				}
				if (CC>=100)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.RouteDemoRestrict+" - "+100+"!",global::Route.Properties.Resources.Routers1);
					return false;
				}
			}
			return true;
		}
#endregion
#region GetContent**
		/// <summary>
		/// Returns the checkpoint rows in plan order, then by id. Location falls back to the stored
		/// text when the zone is missing, as with settlement rows whose zone id is 0. A running
		/// DistanceCollect column is added.
		/// </summary>
		public override DataTable GetContent()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			_sSQL=
				" SELECT rt_routet.Id, rt_routet.Id_zone, rt_routet.Id_event, rt_routet.DatePlan, rt_routet.DateFact,"+
				" COALESCE(zones.Name,rt_routet.Location) as Location, rt_routet.Deviation, rt_routet.Remark,"+
				"  rt_routet.Id_main, rt_routet.Distance,CONCAT(rt_events.Name,' ', zones.Name) as P,rt_events.Name as NameEvent "+
				" FROM rt_routet "+
				" LEFT OUTER JOIN  rt_events ON rt_routet.Id_event = rt_events.Id "+
				" LEFT OUTER JOIN  zones ON rt_routet.Id_zone = zones.Zone_ID "+
                " WHERE  rt_routet.Id_main = "+_ID+ " ORDER BY rt_routet.DatePlan,rt_routet.Id";

			DataTable dt = _cn.GetDataTable(_sSQL);
			DataColumn dc=new DataColumn("DistanceCollect",typeof(double));
			dc.DefaultValue=0;
			dt.Columns.Add(dc);
			if (dt.Rows.Count>0)
			{
				double distPath = 0;
				double ddd=0;
				for (int i=0;i<dt.Rows.Count;i++)
				{
					// The cast expects a non-null double. Non-positive distances are skipped in
					// the running sum. Example: distances 2.5, 0 and 3.0 give DistanceCollect
					// values 2.5, 2.5 and 5.5.
					ddd=(double)dt.Rows[i]["Distance"];
					if (ddd>0) distPath+=ddd;
					dt.Rows[i]["DistanceCollect"]=distPath;
				}
			}
			return dt;
			}
		}

		/// <summary>
		/// Stop rows written by ContentFindStops, in start-time order.
		/// </summary>
		public DataTable GetStops()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			_sSQL=
  				" SELECT   rt_route_stops.* FROM "+
						" rt_route_stops "+
						" WHERE   rt_route_stops.Id_main = "+_ID+ 
						" ORDER BY rt_route_stops.InitialTime" ;
			return _cn.GetDataTable(_sSQL);
			}
		}

		/// <summary>
		/// Sensor event rows written by ContentFindSensors, in event-time order.
		/// </summary>
		public DataTable GetSensors()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			_sSQL=
				" SELECT   rt_route_sensors.* FROM "+
						" rt_route_sensors "+
						" WHERE   rt_route_sensors.Id_main = "+_ID+
						" ORDER BY rt_route_sensors.EventTime" ;
			return _cn.GetDataTable(_sSQL);
			}
		}

		/// <summary>
		/// Fuel event rows written by ContentFindFuelDUT or SetFuelDUT, in time order.
		/// </summary>
		public DataTable GetFuelDUT()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			_sSQL=
				" SELECT   rt_route_fuel.* FROM "+
						" rt_route_fuel "+
						" WHERE   rt_route_fuel.Id_main = "+_ID+
						" ORDER BY rt_route_fuel.time_" ;
				return _cn.GetDataTable(_sSQL);
			}
		}
		/// <summary>
		/// Saves a manual fuel value. A positive RecordID updates that row's time, location and
		/// handle value and returns the same id, leaving the calculated value as it was. Otherwise
		/// it inserts a new row for this route and returns the new id.
		/// </summary>
		public int SetFuelDUT(int RecordID, DateTime TimeAction, double ValueHandle, string Location)
		{
			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[3];

			myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?time_",MySql.Data.MySqlClient.MySqlDbType.Datetime);
			myParams[0].Value = TimeAction;		
			
			myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
			myParams[1].Value = Location;		

			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?dValueHandle",MySql.Data.MySqlClient.MySqlDbType.Double);
			myParams[2].Value = ValueHandle;		

			
			if (RecordID>0)
			{
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{
				_sSQL="UPDATE rt_route_fuel SET Location = ?Location, time_ = ?time_ , dValueHandle = ?dValueHandle WHERE (ID = "+RecordID+")";
				_cn.ExecuteNonQueryCommand(_sSQL, myParams);
				return RecordID;
			}
			}
			else
			{
				using (TrackControl.General.ConnectMySQL ccn=new TrackControl.General.ConnectMySQL())			
				{
				_sSQL="INSERT INTO rt_route_fuel (Id_main ,Location, time_,dValueHandle) VALUES ("+_ID+",?Location,?time_,?dValueHandle)";
				return ccn.ExecuteReturnLastInsert(_sSQL, myParams);
			}
		}

		}
		#endregion
#region Contents Tasks creation
		/// <summary>
		/// Builds the header summary from data already prepared: stop rows, the fact window,
		/// _Distance and the filtered track. Call it only after those steps. It then writes the
		/// totals to rt_route and the distance to the sample.
		/// </summary>
		private void HeaderSave()
		{
			string _cSQL=
				" SELECT SEC_TO_TIME(SUM(TIME_TO_SEC(rt_route_stops.`Interval`))) AS StopsSUM "+
				" FROM  rt_route_stops  "+
				"  WHERE  rt_route_stops.Id_main = "+_ID;
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			// Stop total is the sum of all stop intervals of this route. Moving time is the fact
			// window minus that total.
			TimeSpan tsStop=_cn.GetScalarValueTimeSpanNull(_cSQL);
			TimeSpan tsMoveFact=_dtFactEnd.Subtract(_dtFactStart);
			TimeSpan ts=tsMoveFact.Subtract(tsStop);
			// Average speed is distance divided by moving hours, rounded to two places. Example:
			// fact 08:00 to 12:00 with 1 hour of stops leaves 3 hours, so 150 gives 50. Zero
			// moving time gives 0.
			_SpeedAvg=(ts.TotalSeconds==0)?0:Math.Round(_Distance/(ts.TotalSeconds/3600),2);
			
			// Select returns only rows still present after ContentClearNoRouteData, sorted by
			// time. The largest gap between neighbouring points becomes PointsIntervalMax.
			LocalCache.cymerioDataSet.dataviewRow[] rows=(LocalCache.cymerioDataSet.dataviewRow[]) _dsCymerio.dataview.Select("","time ASC");
			int i;
			TimeSpan TSMax=TimeSpan.Zero;
			TimeSpan TSN;
			for(i=1;i<rows.Length;i++)
			{
				DateTime dt=rows[i].time;
				TSN=dt.Subtract(rows[i-1].time);
				if (TSMax.TotalSeconds<TSN.TotalSeconds) TSMax=TSN;
			}
			this._PointsIntervalMax=TSMax.ToString();
			_PointsValidity=0;
			// Validity compares received points with the span of log ids. Example: ids 1000 to
			// 1100 with 90 rows give 90/100, which is 90 percent. Equal first and last ids count
			// as 100 percent.
			if (rows.Length>0)
			{
				int IDN=rows[0].LogID;
				int IDV=rows[rows.Length-1].LogID;
				double PIG=(IDV==IDN)?1:(double)rows.Length/(IDV-IDN);
				_PointsValidity=(int)Math.Round(PIG*100,0);
				_PointsCalc=IDV-IDN;
				_PointsFact=rows.Length;
			} else
			{
				_PointsValidity=0;
				_PointsCalc=0;
				_PointsFact=0;
			}
			_TimeFactTotal=tsMoveFact.ToString();
			_TimeMove=ts.ToString();
			_TimeStop=tsStop.ToString();

			// Plan figures exist only with a sample. Deviation is fact duration minus plan
			// duration, and DeviationAr is fact end minus plan end. Example: plan 08:00 to 12:00
			// and fact 08:10 to 12:30 give a plan total of 04:00, a deviation of 00:20 and a
			// DeviationAr of 00:30.
			if (_Sample_Id!=0)
			{
				TimeSpan tsDev=_dtPlanEnd.Subtract(_dtPlanStart);
				TimeSpan tsDeviation=tsMoveFact.Subtract(tsDev);
				TimeSpan tsDeviationAr=_dtFactEnd.Subtract(_dtPlanEnd);

				_TimePlanTotal=tsDev.ToString();
				_Deviation=tsDeviation.ToString();
				_DeviationAr=tsDeviationAr.ToString();
			}
			else 
			{
				_TimePlanTotal="";
				_Deviation="";
				_DeviationAr="";
			}
			

			// Numbers are inlined and all text or date values go through parameters. TimeEndFact
			// is overwritten with the computed fact end.
			_sSQL=
				"UPDATE rt_route "+
				"Set Distance = ?Distance "+
				",TimeFactTotal = ?TimeFactTotal "+
				",TimeMove = ?TimeMove "+
				",TimeStop = ?TimeStop "+
				",SpeedAvg = ?SpeedAvg "+
				",PointsFact = "+_PointsFact+
				" ,PointsCalc = "+_PointsCalc+
				" ,PointsValidity = "+_PointsValidity.ToString() +
				",Type = "+Type  +
				" ,PointsIntervalMax = ?PointsIntervalMax "+
				" ,TimeEndFact = ?TimeEndFact "+
				",TimePlanTotal = ?TimePlanTotal "+
				",Deviation = ?Deviation "+
				",DeviationAr = ?DeviationAr"+
				" WHERE rt_route.Id = "+_ID;
			
			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[10];

			myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?Distance",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[0].Value = _Distance;		
            myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?SpeedAvg",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[1].Value = _SpeedAvg;	
			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?TimeEndFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[2].Value = _dtFactEnd;	
			myParams[3] = new MySql.Data.MySqlClient.MySqlParameter("?TimeFactTotal",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[3].Value = _TimeFactTotal;	
			myParams[4] = new MySql.Data.MySqlClient.MySqlParameter("?TimeMove",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[4].Value = _TimeMove;	
			myParams[5] = new MySql.Data.MySqlClient.MySqlParameter("?TimeStop",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[5].Value = _TimeStop;	
			myParams[6] = new MySql.Data.MySqlClient.MySqlParameter("?TimePlanTotal",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[6].Value = _TimePlanTotal;	
			myParams[7] = new MySql.Data.MySqlClient.MySqlParameter("?Deviation",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[7].Value = _Deviation;	
			myParams[8] = new MySql.Data.MySqlClient.MySqlParameter("?DeviationAr",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[8].Value = _DeviationAr;	
			myParams[9] = new MySql.Data.MySqlClient.MySqlParameter("?PointsIntervalMax",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[9].Value = _PointsIntervalMax;	
                _cn.ExecuteNonQueryCommand(_sSQL, myParams);
			
			// The decimal comma is replaced by a dot, so cultures that format doubles with a comma
			// still produce a valid SQL number.
			_sSQL="UPDATE rt_sample Set Distance = "+this._Distance.ToString().Replace(",",".")+" WHERE rt_sample.Id = "+_Sample_Id;
				_cn.ExecuteNonQueryCommand(_sSQL);
		}
		}


		/// <summary>
		/// Rebuilds the checkpoint rows from the sample, replacing the old ones, and returns how
		/// many rows were inserted. Zero is returned without changes when either the sample or the
		/// route id is 0. The inner join skips sample rows whose zone no longer exists.
		/// </summary>
		public int ContentCreateFromSample()
		{
			SetStatusEvent(global::Route.Properties.Resources.RouteCreateSample); 

			if ((_Sample_Id==0)||(_ID==0)) return 0;
			ContentDelete();
			_sSQL=
  				" SELECT  "+
				"  rt_samplet.Id_event"+
				", rt_samplet.Id_zone"+
				" , rt_samplet.TimeRel,rt_samplet.TimeAbs,zones.Name "+
				" FROM  zones "+
				" INNER JOIN  rt_samplet ON  zones.Zone_ID = rt_samplet.Id_zone "+
				" WHERE "+
   				"  rt_samplet.Id_main = "+_Sample_Id+
				" ORDER BY rt_samplet.Position" ;

			// The reader stays open through the loop, so the inserts go through a separate
			// connection.
			MySql.Data.MySqlClient.MySqlDataReader rdr =_cnDI.GetDataReader(_sSQL);

			DateTime dtPlan=_dtStart; 
			TimeSpanConverter TimeConvert=new TimeSpanConverter();
			int PP = 0;
			using(TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			bool firstItem=true;
			while (rdr.Read())
			{
				string sTimeDiff;
				// The first row is offset from the route start by TimeAbs, and each later row from
				// the previous planned time by TimeRel. Example: start 08:00, TimeAbs 00:30, then
				// TimeRel 01:15 gives 08:30 and 09:45.
				if (firstItem)
				{
					sTimeDiff =rdr.GetString(rdr.GetOrdinal("TimeAbs"));
					firstItem=false;
				}
				else
				{
					sTimeDiff =rdr.GetString(rdr.GetOrdinal("TimeRel"));
				}
				TimeSpan ts=(TimeSpan) TimeConvert.ConvertFromInvariantString(sTimeDiff);
				dtPlan=dtPlan.AddMinutes(ts.TotalMinutes);

				_sSQL =String.Format("INSERT INTO rt_routet (Id_main, Id_zone, Id_event, DatePlan, Location) "+
					" VALUES ({0},{1},{2},?DatePlan,?Location)",_ID,rdr.GetInt32("Id_zone"),rdr.GetInt32(rdr.GetOrdinal("Id_event")));
				MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[2];
				myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?DatePlan",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = dtPlan;
				myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[1].Value = rdr.GetString("Name");
                _cn.ExecuteNonQueryCommand(_sSQL, myParams);
				PP++;
			}
			}
			rdr.Close();
			return PP;

		}

		/// <summary>
		/// Type 2 fills from settlements found by the geolocator; every other type fills from check
		/// zone crossings.
		/// </summary>
		public bool ContentAutoFill()
		{
			if (_Type==2) 
			{
				return ContentAutoFillFactLocation();
			}
			return ContentAutoFillFact();
		}


		/// <summary>
		/// Loads the track, gathers zones and checks that the vehicle visited at least one. It
		/// creates the header if needed, then builds or matches checkpoint rows, filters the track
		/// and computes every total. Most failure paths call ContentDataSetReturnClear so the
		/// shared dataset is restored.
		/// </summary>
		public bool ContentAutoFillFact()
		{
			if(TestData()==false)return false;
			TaskZones=new List<int>();
			TaskZoneNames=new List<string>();
			if (!GetZoneTask())
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.CheckZonesAbsence,global::Route.Properties.Resources.Routers1);
				ContentDataSetReturnClear();
				return false;
			}

			// Selects the vehicle row in the freshly loaded dataset and keeps it in m_row for the
			// later steps and for GetSensor.
			m_row = _dsCymerio.mobitels.FindByMobitel_ID(_Mobitel_Id);
			m_row.Check = true;

			SetStatusEvent(global::Route.Properties.Resources.WorkZonesDetect);

			if (!ContentAnalizZonesCross(m_row))
			{
				SetStatusEvent(global::Route.Properties.Resources.CheckZonesAbsenceVisits);
				DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.RouteNCreate,global::Route.Properties.Resources.Routers1);
				ContentDataSetReturnClear();
				return false;
			}
			if (_ID==0)
			{
				AddDoc();
			}
			
			if (_ID ==0)
			{
				return false;
			}
			// The single & evaluates IsExistPlanInEveryRecord even when a sample is set. Without a
			// sample and without a plan on every row, rows are rebuilt from crossings; otherwise
			// the plan rows are matched against the facts.
			if ((_Sample_Id==0)&(!IsExistPlanInEveryRecord()))
			{
				SetStatusEvent(global::Route.Properties.Resources.RouteListCreate);
				if (!ContentCreateFromFact())
				{
					// Only a header created during this same call is deleted, so an existing route
					// survives a failed rebuild.
					if (IsDocNew)
					{
						DeleteDoc(false);
					}
					ContentDataSetReturnClear();
					return false;
				}
			}
			else
			{
				if (!ContentPlanFactCompare()) 
				{
					ContentDataSetReturnClear();
					return false;
				}
			}

			// The order matters. Filtering needs the fact window set just above, SetDistance sums
			// the rows just written, and the averages in the fuel steps and HeaderSave divide by
			// that distance.
			SetStatusEvent(global::Route.Properties.Resources.DataFiter);
			ContentClearNoRouteData();	
			SetDistance();
			SetDistanceWithLogicSensor();
			
			SetStatusEvent(global::Route.Properties.Resources.MovingParamsCalc);
			ContentFindStops(m_row);
			
			ContentFindFuelDUT(m_row);
			
			ContentFindFuelDRT(m_row);
			
			ContentFindSensors(m_row);

			SetStatusEvent(global::Route.Properties.Resources.RouteHeaderSave);
			HeaderSave();
			
			ContentDataSetReturnClear();
			return true;

		}

		/// <summary>
		/// Same pipeline as ContentAutoFillFact, but it skips zone gathering and the visit check,
		/// and always rebuilds rows from settlements. Without zone names from an earlier fill,
		/// stops are stored with CheckZone false.
		/// </summary>
		public bool ContentAutoFillFactLocation()
		{
			if(TestData()==false)return false;
			
			m_row = _dsCymerio.mobitels.FindByMobitel_ID(_Mobitel_Id);
			m_row.Check = true;
			SetStatusEvent(global::Route.Properties.Resources.RouteListCreate);
			if (_ID==0)
			{
				AddDoc();
			}
			
			if (_ID ==0)
			{
				return false;
			}
			if (!ContentCreateFromLocation()) 
			{
				if (IsDocNew)
				{
					DeleteDoc(false);
				}
				ContentDataSetReturnClear();
				return false;
			}
			
			SetStatusEvent(global::Route.Properties.Resources.DataFiter);
			ContentClearNoRouteData();	
			SetDistance();
			SetDistanceWithLogicSensor();
			
			SetStatusEvent(global::Route.Properties.Resources.MovingParamsCalc);
			ContentFindStops(m_row);
			
			ContentFindFuelDUT(m_row);
			
			ContentFindFuelDRT(m_row);
			
			ContentFindSensors(m_row);

			SetStatusEvent(global::Route.Properties.Resources.RouteHeaderSave);
			HeaderSave();
			
			ContentDataSetReturnClear();
			return true;

		}

		/// <summary>
		/// Requires a vehicle and at least one loaded record. ContentDataSetCreate installs this
		/// item's dataset before the count is checked, so the failure branch restores it.
		/// </summary>
		private bool TestData()
		{
			if(_Mobitel_Id==0)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.CarNShow,global::Route.Properties.Resources.Routers1);
				ContentDataSetReturnClear();
				return false;
			}

			int DataCount=ContentDataSetCreate();
			if (DataCount==0)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.DataInitialAbsence,global::Route.Properties.Resources.Routers1);
				ContentDataSetReturnClear();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Walks the points in order and asks the geolocator for the settlement within the
		/// configured radius. An entry row is written once the vehicle has stayed in one settlement
		/// for at least the delay, and an exit row when it then leaves. It returns true only if at
		/// least one entry or exit was saved during the walk.
		/// </summary>
		private bool ContentCreateFromLocation()
		{
			if (global::BaseReports.Procedure.Algorithm.GeoLocator==null)
			{
				return false;
			}
			SetStatusEvent(global::Route.Properties.Resources.SettlementSearch); 
			if (!ContentDelete()) return false;
			double fDistance=0;
			// The delay in minutes and the search radius come from route settings.
			RouteSetItem ri=new RouteSetItem();
			int Delay=ri.RouteDelayForIdent;
			int Radius=ri.RouteRadius;

			DateTime dtLastLocation=((LocalCache.cymerioDataSet.dataviewRow)_dsCymerio.dataview.Rows[0]).time;
			double dLocationPath=0;
			bool IsIn=false;
			string sLocation="";
			bool IsEvent=false;
			bool IsFirstTime=true;
			string LastLocation="";
			int savedFacts=0;
			int dataIndex = 0;

			// MinValue marks the fact window as unset. The first saved entry or exit sets the
			// start, and each one moves the end.
			_dtFactStart=DateTime.MinValue;
			_dtFactEnd=DateTime.MinValue;


			SetProgressBar(_dsCymerio.dataview.Rows.Count);

			Application.DoEvents();
			foreach (LocalCache.cymerioDataSet.dataviewRow rowCymerio in _dsCymerio.dataview.Rows)
			{
				fDistance+=rowCymerio.dist;
				// Every point is looked up until the first stay is registered. After that, only
				// moving points are looked up: inside a settlement, once the delay has passed
				// since arrival; outside, at every moving point. A stationary point keeps the
				// previous result.
				if (IsFirstTime)
				{
					sLocation=global::BaseReports.Procedure.Algorithm.GeoLocator.GetLocationInfoRadius(new TrackControl.General.PointLatLng(rowCymerio.Lat,rowCymerio.Lon),Radius);
				}
				else 
				{
					if (rowCymerio.dist>0) //если трек 
					{
						if (IsIn)
						{							
							if (rowCymerio.time.Subtract(dtLastLocation).TotalMinutes>=Delay)
							{
								sLocation=global::BaseReports.Procedure.Algorithm.GeoLocator.GetLocationInfoRadius(new TrackControl.General.PointLatLng(rowCymerio.Lat,rowCymerio.Lon),Radius);
							} 
						} 
						else 
						{
							sLocation=global::BaseReports.Procedure.Algorithm.GeoLocator.GetLocationInfoRadius(new TrackControl.General.PointLatLng(rowCymerio.Lat,rowCymerio.Lon),Radius);
						} 
					}
				}

				dataIndex++;
				if ((dataIndex%100)==0)
				{
					SetProgressBar(dataIndex);
				}

			
				// A point counts as in place when a name was found and it matches the current
				// settlement, or no settlement is held yet.
				if ((sLocation.Length>0)&&((sLocation==LastLocation)||(LastLocation.Length==0)))
				{
					if (!IsIn) 
					{
						// Arrival: remember the time and the distance so far. Nothing is written
						// until the stay lasts long enough.
						IsIn=true;
						IsEvent=false;
						dtLastLocation=rowCymerio.time;
						dLocationPath=fDistance;
						LastLocation=sLocation;
					}
					else if (IsEvent==false) 
					{
						// Until the first entry is written, IsFirstTime lets it be saved at the
						// next matching point whatever the delay.
						if ((rowCymerio.time.Subtract(dtLastLocation).TotalMinutes>=Delay)||IsFirstTime)
						{
							ContentSetFact(1,dtLastLocation,dLocationPath,LastLocation);
							SetStatusEvent(global::Route.Properties.Resources.Entry +" "+LastLocation);
							// After the entry, fDistance holds only the distance since arrival, so
							// the exit row records the distance covered inside the settlement.
							fDistance-=dLocationPath;
							IsEvent=true;
							savedFacts++;
							if (_dtFactStart==DateTime.MinValue) _dtFactStart=dtLastLocation;
							_dtFactEnd=dtLastLocation;
						}
						IsFirstTime=false;
					}
				} 
				else 
				{
					// Leaving after a written entry stores an exit at this point's time and resets
					// the distance. Leaving before the delay passed drops the stay without a row,
					// and fDistance keeps growing.
					if ((IsIn)&&(IsEvent!=false))
                    {
						IsIn=false;
						IsEvent=false;
						ContentSetFact(2,rowCymerio.time,fDistance,LastLocation);
						SetStatusEvent(global::Route.Properties.Resources.Exit+" " +LastLocation);
						LastLocation="";
						fDistance=0;
                        savedFacts++;
						if (_dtFactStart==DateTime.MinValue) _dtFactStart=rowCymerio.time;
						_dtFactEnd=rowCymerio.time;
                    } 
					else 
					{
						IsIn=false;
						IsEvent=false;
						LastLocation="";
					} 
				}
				Application.DoEvents();

			} //End for each rows

			// A stay still open at the end of the track gets its entry row here. It does not count
			// toward savedFacts or move the fact window.
			if ((IsIn)&&(!IsEvent))
			{
				ContentSetFact(1,dtLastLocation,fDistance,LastLocation);
				SetStatusEvent(global::Route.Properties.Resources.Entry+" "+LastLocation);
			}
			
			//partial progress bar done
			SetProgressBar(-1);

			if (savedFacts>0) 
			{
				return true;
			} 
			else 
			{
				return false;
			}

		}

		/// <summary>
		/// Replaces the checkpoint rows with one fact row per zone crossing from the shared
		/// crossing list. CrossIn and BeginIn become event 1, CrossOut becomes event 2, and other
		/// crossing types are ignored. The first kept crossing sets the fact start with distance 0;
		/// each later one sets the fact end and keeps its own Kilometrage.
		/// </summary>
		private bool ContentCreateFromFact()
		{
			if (!ContentDelete()) return false;
			SetStatusEvent(global::Route.Properties.Resources.CheckZonesCrossSearch); 
			global::BaseReports.CrossingCZ.CrossingInfo[] rows=TrackControl.General.Core.Singleton<BaseReports.CrossingCZ.CrossZones>.Instance.GetCrossInfoArray(_Mobitel_Id);

			bool FirstTime=true;
			for(int i=0;i<rows.Length;i++)
			{
				int typecode=0;
				global::BaseReports.CrossingCZ.CrossingInfo rowInfo=rows[i];
				switch (rowInfo.PointLocationType)
				{
					case global::BaseReports.CrossingCZ.PointLocationType.CrossIn:
						typecode=1;
						break;
					case global::BaseReports.CrossingCZ.PointLocationType.BeginIn:
						typecode=1;
						break;
					case global::BaseReports.CrossingCZ.PointLocationType.CrossOut:
						typecode=2;
						break;			
				}
				if ((FirstTime) && (typecode>0))
				{
					_dtFactStart=rowInfo.CrossingTime;
					ContentSetFact(rowInfo.ZoneID,typecode,rowInfo.CrossingTime,0,rowInfo.ZoneName);
					FirstTime=false;
				} 
				else 
				{
					if (typecode>0)
					{
					_dtFactEnd=rowInfo.CrossingTime;
					ContentSetFact(rowInfo.ZoneID,typecode,rowInfo.CrossingTime,rowInfo.Kilometrage,rowInfo.ZoneName);
					}
				}
			}
			// No usable crossing at all shows a message and returns false.
			if (FirstTime)
			{
	    		DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.RouteNCreate,global::Route.Properties.Resources.Routers1);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Number of record adjusted times at PLAN
		/// </summary>
		/// <returns></returns>
        public int ContentUpdateSampleTimes()
		{
			// Shifts every planned row time by the built-up shift and recomputes each row's
			// deviation against its fact time. The shift is then reset and the number of updated
			// rows returned. Rows without a readable plan time are skipped. Example: plan 10:00,
			// shift +00:30, fact 10:40 give a plan of 10:30 and a deviation of 00:10:00.
			if (this._ID==0) return 0;
			TrackControl.General.ConnectMySQL _cn = new TrackControl.General.ConnectMySQL();

			_sSQL="SELECT   rt_routet.Id,rt_routet.DatePlan,rt_routet.DateFact"+
			 " FROM rt_routet WHERE   rt_routet.Id_main = "+_ID+" ORDER BY rt_routet.Id";
	
				
			MySql.Data.MySqlClient.MySqlDataReader rdr = _cn.GetDataReader(_sSQL);

			TrackControl.General.ConnectMySQL _cn2=new TrackControl.General.ConnectMySQL();
			int Position = 0;
			DateTime dtFact = _dtEnd;
			DateTime dtPlan = _dtEnd;
			string sUpdate="";
			bool IsRecAdjustedDeviationAr=false;
			while (rdr.Read())
			{
				// NULL is read as an empty string, so TryParse fails and the row is skipped.
				if  (DateTime.TryParse((Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DatePlan","")).ToString(),out dtPlan))
				{
					dtPlan=dtPlan.AddMinutes(tsUpdateContent.TotalMinutes);
					sUpdate="UPDATE rt_routet SET DatePlan = ?DatePlan";
					if (DateTime.TryParse((Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DateFact","")).ToString(),out dtFact))
					{
						TimeSpan tsSpan = dtFact.Subtract(dtPlan);
						sUpdate+=",Deviation = '"+tsSpan.ToString()+"'";
						IsRecAdjustedDeviationAr=true;
					}
					else
					{
						IsRecAdjustedDeviationAr=false;
					}
					sUpdate+=" WHERE rt_routet.Id = "+rdr.GetInt32("Id");
					MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[1];
					myParams[0]=new MySql.Data.MySqlClient.MySqlParameter("?DatePlan",MySql.Data.MySqlClient.MySqlDbType.Datetime);
					myParams[0].Value=dtPlan;				
					_cn2.ExecuteNonQueryCommand(sUpdate,myParams);
					
					Position++;
				}
			}
			rdr.Close();
			// The flag and both times reflect only the last row that had a plan. The header
			// DeviationAr becomes that row's fact minus its shifted plan.
			if (IsRecAdjustedDeviationAr)
			{
				sUpdate="UPDATE rt_route "+ 
					"Set DeviationAr = '"+ dtFact.Subtract(dtPlan)+"'"+
					" WHERE rt_route.Id = "+_ID;
				_cn.ExecuteNonQueryCommand(sUpdate);
			}
			_cn.CloseMySQLConnection();
			_cn2.CloseMySQLConnection();
			tsUpdateContent=TimeSpan.Zero;
			return Position;
		}

		/// <summary>
		/// get check zones
		/// </summary>
		/// <returns></returns>
		private bool GetZoneTask()
		{

			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			// With a sample, only zones used by this route's rows count. Without one, every zone
			// is a candidate. Duplicates and ids of 0 or less are skipped, and the result is true
			// when at least one zone was found.
			_sSQL=
				"SELECT  zones.Zone_ID, zones.Name FROM "+
				" rt_routet "+
				" INNER JOIN  zones ON rt_routet.Id_zone = zones.Zone_ID "+
				" WHERE "+
				"  rt_routet.Id_main = "+_ID;
			if (_Sample_Id==0)
			{
				_sSQL="SELECT   zones.Zone_ID,zones.Name FROM zones ";
			}

			MySql.Data.MySqlClient.MySqlDataReader rdrq=_cn.GetDataReader(_sSQL);
				
			while (rdrq.Read())
			{
				int IZone=(int)Agro.Utilites.TotUtilites.NDBNullReader(rdrq,"Zone_ID",0);
				string sName=(string)Agro.Utilites.TotUtilites.NDBNullReader(rdrq,"Name",0);
				if (IZone>0)
				{
				if (!TaskZones.Contains(IZone)) TaskZones.Add(IZone);
				if (!TaskZoneNames.Contains(sName)) TaskZoneNames.Add(sName);
			}
			}
			rdrq.Close();
			}
			if (TaskZones.Count>0) 
			{
				return true;
			} 
			else 
			{
				return false;
			}
		}


		/// <summary>
		/// Writes the matched fact onto an existing plan row. The fact time is cut to whole minutes
		/// before the deviation is taken. Example: plan 09:00 and fact 09:07:45 give 09:07 and a
		/// deviation of 00:07:00. The distance is rounded to two places.
		/// </summary>
		private void ContentSetFact(DateTime dtPlan, DateTime dtFact, double dbPath,int Id)
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			dtFact=new DateTime(dtFact.Year,dtFact.Month,dtFact.Day,dtFact.Hour,dtFact.Minute,0);
			
			TimeSpan ts=dtFact.Subtract(dtPlan);

			_sSQL="UPDATE rt_routet SET DateFact = ?DateFact,Deviation = '"+ts.ToString()+"',Distance = ?Path WHERE rt_routet.Id = "+Id;

			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[2];
				myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?DateFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = dtFact;
				myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Path",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[1].Value = Math.Round(dbPath,2);
            _cn.ExecuteNonQueryCommand(_sSQL,myParams);
		}
		}
		
		/// <summary>
		/// Appends a fact-only row for a zone crossing, with no plan time and a zero deviation.
		/// Seconds are dropped from the fact time.
		/// </summary>
		private void ContentSetFact(int ZoneId,int Event, DateTime dtFact, double dbPath, string sLocation)
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			dtFact=new DateTime(dtFact.Year,dtFact.Month,dtFact.Day,dtFact.Hour,dtFact.Minute,0);
			_sSQL="INSERT INTO rt_routet (Id_main,DatePlan,DateFact ,Deviation,Id_zone,Id_event,Distance,Location) "+
				" VALUES ("+_ID+",NULL,?DateFact,0,"+ZoneId+","+Event+",?Path,?Location)";

			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[3];

            myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?DateFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = dtFact;
			myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Path",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[1].Value = Math.Round(dbPath,2);
			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[2].Value = sLocation;				
				
			_cn.ExecuteNonQueryCommand(_sSQL,myParams);
		}
		}
		/// <summary>
		/// Same as the zone overload but with zone 0. The settlement name goes into Location, which
		/// GetContent shows because no zone matches.
		/// </summary>
		private void ContentSetFact(int Event, DateTime dtFact, double dbPath, string sLocation)
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			dtFact=new DateTime(dtFact.Year,dtFact.Month,dtFact.Day,dtFact.Hour,dtFact.Minute,0);
			_sSQL="INSERT INTO rt_routet (Id_main,DatePlan,DateFact ,Deviation,Id_zone,Id_event,Distance,Location) "+
				" VALUES ("+_ID+",NULL,?DateFact,0,0,"+Event+",?Path,?Location)";

			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[3];

				myParams[0]=new MySql.Data.MySqlClient.MySqlParameter("?DateFact",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value=dtFact;
			myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Path",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[1].Value = Math.Round(dbPath,2);
			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[2].Value = sLocation;				
				
			_cn.ExecuteNonQueryCommand(_sSQL,myParams);
		}

		}
		
		/// <summary>
		/// Runs sensor event detection for the vehicle. The results are read from _dsCymerio, the
		/// dataset ContentDataSetCreate installed for the algorithms, and replace this route's
		/// earlier sensor rows.
		/// </summary>
		private void ContentFindSensors(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{

			SetStatusEvent(global::Route.Properties.Resources.SensorEventsSearch); 
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			global::BaseReports.Procedure.SensorEvents SE = new global::BaseReports.Procedure.SensorEvents();
			SE.SelectItem(m_row);
			SE.Run();

			_sSQL="DELETE FROM rt_route_sensors WHERE Id_main = "+_ID;
			_cn.ExecuteNonQueryCommand(_sSQL);

			foreach (LocalCache.cymerioDataSet.SensorEventsRow rowSE in  _dsCymerio.SensorEvents.Rows)
			{
				_sSQL= "INSERT INTO rt_route_sensors (Id_main,Location,SensorName, EventTime,Duration,Description,Speed,Distance) VALUES ("+
					_ID.ToString()+",?Location,?SensorName,?EventTime,?Duration,?Description,?Speed,?Distance)";

				MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[7];
				myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?EventTime",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams[0].Value = rowSE.EventTime;
				myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?Duration",MySql.Data.MySqlClient.MySqlDbType.Time);
				myParams[1].Value = rowSE.Duration;
				myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[2].Value = rowSE.Location;
				myParams[3] = new MySql.Data.MySqlClient.MySqlParameter("?SensorName",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[3].Value = rowSE.SensorName;
				myParams[4] = new MySql.Data.MySqlClient.MySqlParameter("?Speed",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[4].Value = Math.Round(rowSE.Speed,2);
				myParams[5] = new MySql.Data.MySqlClient.MySqlParameter("?Description",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams[5].Value = rowSE.Description;
				myParams[6] = new MySql.Data.MySqlClient.MySqlParameter("?Distance",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[6].Value = rowSE.Distance;				
				_cn.ExecuteNonQueryCommand(_sSQL, myParams);
			}

		}
		}
		
		/// <summary>
		/// Runs the fuel-level algorithm, copies its summary into the fuel fields and writes them
		/// to the header. Example for the average: 30 consumed over a distance of 200 gives 15 per
		/// 100; a zero distance gives 0.
		/// </summary>
		private void ContentFindFuelDUT(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{

			SetStatusEvent(global::Route.Properties.Resources.FuelAddSubSearch); 
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			global::BaseReports.Procedure.Fuel F = new global::BaseReports.Procedure.Fuel(TrackControl.Reports.AlgorithmType.Fuel);
			F.SelectItem(m_row);
			F.Run();

			global::BaseReports.Procedure.Fuel.Summary fs=F.summary;

			_FuelStart =  Math.Round(fs.Before,2);
			_FuelEnd =  Math.Round(fs.After,2);
			_FuelAdd =  Math.Round(fs.Fueling,2);
			_FuelSub =  Math.Round(fs.Discharge,2);
			_FuelAddQty = fs.FuelingCount;
			_FuelSubQty = fs.DischargeCount;
			_FuelExpens =	Math.Round(fs.Total,2);
			_FuelExpensAvg =	(_Distance==0)?0:Math.Round((fs.Total*100/_Distance),2);

			this._sSQL="Update rt_route SET FuelStart = ?FuelStart"+
							",FuelAdd = ?FuelAdd"+
							",FuelSub = ?FuelSub"+
							",FuelAddQty = ?FuelAddQty"+
							",FuelSubQty = ?FuelSubQty"+
							",FuelEnd = ?FuelEnd"+
							",FuelExpens = ?FuelExpens"+
							",FuelExpensAvg  = ?FuelExpensAvg "+
							" WHERE Id = "+_ID;
			
			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[8];
			myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?FuelStart",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[0].Value = _FuelStart;
			myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?FuelAdd",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[1].Value = _FuelAdd;
			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?FuelSub",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[2].Value = _FuelSub;			
			myParams[3] = new MySql.Data.MySqlClient.MySqlParameter("?FuelAddQty",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[3].Value = _FuelAddQty;
			myParams[4] = new MySql.Data.MySqlClient.MySqlParameter("?FuelSubQty",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[4].Value = _FuelSubQty;
			myParams[5] = new MySql.Data.MySqlClient.MySqlParameter("?FuelEnd",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[5].Value = _FuelEnd;
			myParams[6] = new MySql.Data.MySqlClient.MySqlParameter("?FuelExpens",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[6].Value = _FuelExpens;
			myParams[7] = new MySql.Data.MySqlClient.MySqlParameter("?FuelExpensAvg",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[7].Value = _FuelExpensAvg;
			_cn.ExecuteNonQueryCommand(_sSQL,myParams);
			
			// Old fuel events are replaced. Each event stores the same rounded value as both the
			// calculated and the handle value; SetFuelDUT later changes only the handle value.
			_sSQL="DELETE FROM rt_route_fuel WHERE Id_main = "+_ID;
			_cn.ExecuteNonQueryCommand(_sSQL);

			foreach (LocalCache.cymerioDataSet.FuelReportRow rowFuel in _dsCymerio.FuelReport.Rows)
			{
				_sSQL=
				"INSERT INTO rt_route_fuel (Id_main,Location,time_,dValueCalc, dValueHandle) "+
				" VALUES ("+
				_ID+",?Location,?time_,?Value,?Value)";

				MySql.Data.MySqlClient.MySqlParameter[] myParams2 = new MySql.Data.MySqlClient.MySqlParameter[3];
				myParams2[0]=new MySql.Data.MySqlClient.MySqlParameter("?time_",MySql.Data.MySqlClient.MySqlDbType.Datetime);
				myParams2[0].Value = rowFuel.time_;
				myParams2[1] = new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String);
				myParams2[1].Value = rowFuel.Location;
				myParams2[2]=new MySql.Data.MySqlClient.MySqlParameter("?Value",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams2[2].Value = Math.Round(rowFuel.dValue,2);
                _cn.ExecuteNonQueryCommand(_sSQL, myParams2);
			}
		}
		}
		
		/// <summary>
		/// Computes flow-meter consumption from the filtered track. Select without arguments skips
		/// rows deleted by ContentClearNoRouteData. With no rows left, the fields and header keep
		/// their previous values.
		/// </summary>
		private void ContentFindFuelDRT(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{
			global::BaseReports.Procedure.PartialAlgorithms PA=new global::BaseReports.Procedure.PartialAlgorithms(m_row);
            
			LocalCache.cymerioDataSet.dataviewRow[] rows=(LocalCache.cymerioDataSet.dataviewRow[]) _dsCymerio.dataview.Select();
		
			if (rows.Length>0)
			{
				_Fuel_ExpensMove=Math.Round(PA.GetFuelUseInMotionDrt(LocalCache.DataSetManager.ConvertDataviewRowsToDataGpsArray(rows),0),2);
				_Fuel_ExpensStop=Math.Round(PA.GetFuelUseInStopDrt(LocalCache.DataSetManager.ConvertDataviewRowsToDataGpsArray(rows),0,0),2);
				_Fuel_ExpensTotal=Math.Round(_Fuel_ExpensMove+_Fuel_ExpensStop,2);
				// The average uses moving consumption only and is rounded to a whole number.
				// Example: 12.4 over a distance of 150 gives 8.27, stored as 8.
				_Fuel_ExpensAvg=(_Distance>0)?Math.Round(Convert.ToDouble((_Fuel_ExpensMove*100)/_Distance),0):0;
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{
				_sSQL="Update rt_route SET Fuel_ExpensMove = ?Fuel_ExpensMove"+
					",Fuel_ExpensStop = ?Fuel_ExpensStop"+
					",Fuel_ExpensTotal = ?Fuel_ExpensTotal"+
					",Fuel_ExpensAvg  = ?Fuel_ExpensAvg "+
					" WHERE Id = "+_ID;
			
				MySql.Data.MySqlClient.MySqlParameter[] myParams2 = new MySql.Data.MySqlClient.MySqlParameter[4];
				myParams2[0]=new MySql.Data.MySqlClient.MySqlParameter("?Fuel_ExpensStop",MySql.Data.MySqlClient.MySqlDbType.Double);
					myParams2[0].Value = _Fuel_ExpensStop;
				myParams2[1]=new MySql.Data.MySqlClient.MySqlParameter("?Fuel_ExpensTotal",MySql.Data.MySqlClient.MySqlDbType.Double);
					myParams2[1].Value = _Fuel_ExpensTotal;
				myParams2[2]=new MySql.Data.MySqlClient.MySqlParameter("?Fuel_ExpensAvg",MySql.Data.MySqlClient.MySqlDbType.Double);
					myParams2[2].Value = _Fuel_ExpensAvg;
				myParams2[3]=new MySql.Data.MySqlClient.MySqlParameter("?Fuel_ExpensMove",MySql.Data.MySqlClient.MySqlDbType.Double);
					myParams2[3].Value = _Fuel_ExpensMove;
				_cn.ExecuteNonQueryCommand(_sSQL,myParams2);
                    }
			}
		}

		/// <summary>
		/// Runs mileage analysis and stores only the rows whose state matches the Stop text,
		/// replacing this route's earlier stops. CheckZone marks stops whose location name is one
		/// of the task zone names.
		/// </summary>
		private void ContentFindStops(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{
			
			SetStatusEvent(global::Route.Properties.Resources.StopsSearch);  

			global::BaseReports.Procedure.Kilometrage K = new global::BaseReports.Procedure.Kilometrage();
			K.SelectItem(m_row);
			K.Run();
			string sSQL="DELETE FROM rt_route_stops WHERE Id_main = "+_ID;
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
				_cn.ExecuteNonQueryCommand(sSQL);
			
			for (int i=0;i<_dsCymerio.KilometrageReport.Rows.Count;i++)
			{
				LocalCache.cymerioDataSet.KilometrageReportRow rowStop = (LocalCache.cymerioDataSet.KilometrageReportRow)_dsCymerio.KilometrageReport.Rows[i];
			
				if (rowStop.State==global::Route.Properties.Resources.Stop)
				{
					sSQL="INSERT INTO rt_route_stops (Id_main,Location,InitialTime, FinalTime,`Interval`,CheckZone) "+
						" VALUES ("+_ID.ToString()+",?Location,?InitialTime,?FinalTime,?Interval,?CheckZone)";
					MySql.Data.MySqlClient.MySqlParameter[] myParams2 = new MySql.Data.MySqlClient.MySqlParameter[5];
					myParams2[0]=new MySql.Data.MySqlClient.MySqlParameter("?InitialTime",MySql.Data.MySqlClient.MySqlDbType.Datetime);
					myParams2[0].Value=rowStop.InitialTime;
					myParams2[1]=new MySql.Data.MySqlClient.MySqlParameter("?FinalTime",MySql.Data.MySqlClient.MySqlDbType.Datetime);
					myParams2[1].Value=rowStop.FinalTime;
					myParams2[2]=new MySql.Data.MySqlClient.MySqlParameter("?Interval",MySql.Data.MySqlClient.MySqlDbType.Time);
					// Intervals longer than 838 hours are stored as zero, since the MySQL TIME
					// type cannot hold them.
					myParams2[2].Value=(rowStop.Interval.TotalHours>838)?TimeSpan.Zero:rowStop.Interval;
					myParams2[3]=new MySql.Data.MySqlClient.MySqlParameter("?Location",MySql.Data.MySqlClient.MySqlDbType.String,255);
					myParams2[3].Value=rowStop.Location;
					myParams2[4]=new MySql.Data.MySqlClient.MySqlParameter("?CheckZone",MySql.Data.MySqlClient.MySqlDbType.Bit);
					if (TaskZoneNames!=null)
					{
						if (TaskZoneNames.Contains(rowStop.Location))
						{
							myParams2[4].Value=true;
						}
						else
						{
							myParams2[4].Value=false;
						}
					}
					else
					{
						myParams2[4].Value=false;
					}

					_cn.ExecuteNonQueryCommand(sSQL, myParams2);
				}
			}

		}
		}

		/// <summary>
		/// Removes track points outside the fact window, keeping both ends. The ids are collected
		/// first and the rows deleted after the loop, so the Rows collection is not changed while
		/// it is being enumerated.
		/// </summary>
		private void ContentClearNoRouteData()
		{
			List<long> othersRows=new List<long>();
			foreach (LocalCache.cymerioDataSet.dataviewRow rowData in _dsCymerio.dataview.Rows)
			{
				if ((rowData.time<_dtFactStart)||(rowData.time>_dtFactEnd))
				{
					othersRows.Add(rowData.DataGps_ID);
				}
			}
			othersRows.ForEach(delegate(long DataGPS_ID) 
				{
					LocalCache.cymerioDataSet.dataviewRow rowData = _dsCymerio.dataview.FindByDataGps_ID(DataGPS_ID);
					rowData.Delete();
				});
		}

		/// <summary>
		/// Matches each planned row, in plan order, with a crossing of the same zone and event
		/// type. It writes the fact time, deviation and distance, and sets the plan and fact
		/// windows. Position tracks how far into the crossing list matching has got.
		/// </summary>
		private bool ContentPlanFactCompare()
		{
			SetStatusEvent(global::Route.Properties.Resources.ComparisonPlanFact); 
			BaseReports.CrossingCZ.CrossingInfo[] rowsCZ=TrackControl.General.Core.Singleton<BaseReports.CrossingCZ.CrossZones>.Instance.GetCrossInfoArray(_Mobitel_Id);

			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			using (TrackControl.General.ConnectMySQL _cn2=new TrackControl.General.ConnectMySQL())
			{
			
			_sSQL="SELECT   rt_routet.* FROM rt_routet "+
				" WHERE   rt_routet.Id_main = "+_ID+" ORDER BY rt_routet.DatePlan";
				
			MySql.Data.MySqlClient.MySqlDataReader rdr = _cn.GetDataReader(_sSQL);

			int Position = 0;
			bool IsFirst = true;
			bool IsZone = false;
			_dtPlanEnd=_dtStart;
			_dtPlanStart=_dtStart;
			_dtFactEnd=_dtStart;
			_dtFactStart=_dtStart;
			int LastId=0;
			while (rdr.Read())
			{
				int ZID=(int)Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Id_zone",0);
				int TCode=(int)Agro.Utilites.TotUtilites.NDBNullReader(rdr,"Id_event",0);
				// The planned time falls back to the fact time, then to the route start.
				// _dtPlanEnd therefore ends up as the last row's time.
				_dtPlanEnd=(DateTime)Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DatePlan",(DateTime)Agro.Utilites.TotUtilites.NDBNullReader(rdr,"DateFact",_dtStart));
				double fPathDaley=0;

				if (IsFirst)
				{
					// The first row takes the matching crossing closest in time to its plan, at
					// most the route length away. Example: a route from 08:00 to 18:00 allows a
					// gap below 10 hours.
					TimeSpan ts_span=_dtEnd.Subtract(_dtStart);
					for (int r=0;r<rowsCZ.Length;r++)
					{
						BaseReports.CrossingCZ.CrossingInfo rowInfo=(BaseReports.CrossingCZ.CrossingInfo)rowsCZ[r];
						if (ZID==rowInfo.ZoneID)
						{
							switch (TCode)
							{
								case 1:
									if ((rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.CrossIn)||(rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.BeginIn))
									{
										IsZone=true;
									}
									break;
								case 2:
									if (rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.CrossOut)
									{
										IsZone=true;
									}
									break;
							}
							if (IsZone)
							{
								// A negative gap means the crossing comes after the planned time,
								// and the absolute gap is used. Once a candidate has been chosen,
								// the first matching crossing after the plan ends the search.
								TimeSpan ts=_dtPlanEnd.Subtract(rowInfo.CrossingTime);
								if (ts.TotalSeconds<0) 
								{
									if (!IsFirst) break;
									ts=ts.Negate();
								}
								if (ts_span.Subtract(ts).TotalSeconds>0)
								{
									ts_span=ts;
									// Later rows search from just after the chosen crossing.
									Position=r+1;
									IsFirst=false;
									_dtPlanStart=_dtPlanEnd;
									_dtFactStart=rowInfo.CrossingTime;
									fPathDaley=rowInfo.Kilometrage;
									LastId=((int)rdr.GetInt32(rdr.GetOrdinal("Id")));
								}
								IsZone=false;
							}
						}
					}
					// No matching crossing for the first row shows a message and returns false
					// before any row is written.
					if (IsFirst) 
					{
						DevExpress.XtraEditors.XtraMessageBox.Show(global::Route.Properties.Resources.EventFirstNFind,global::Route.Properties.Resources.Routers1);
						return false;
					}
					ContentSetFact(_dtPlanStart, _dtFactStart, 0,LastId);
				}
				else
				{
					// Later rows take the first matching crossing from Position onward. The path
					// adds up the Kilometrage of every crossing passed, matching or not. If
					// nothing matches, Position goes back so the next row searches from the same
					// place.
					fPathDaley=0;
					bool bFound=false;
					int StartPosition=Position;
					for (int pR=Position; pR<rowsCZ.Length;pR++)
					{
						Position++;
						BaseReports.CrossingCZ.CrossingInfo rowInfo=(BaseReports.CrossingCZ.CrossingInfo)rowsCZ[pR];
						fPathDaley+=rowInfo.Kilometrage;
						if (ZID==rowInfo.ZoneID)
						{
							IsZone=false;
							switch (TCode)
							{
								case 1:
									if ((rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.CrossIn)||(rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.BeginIn))
									{
										IsZone=true;
									}
									break;
								case 2:
									if (rowInfo.PointLocationType==global::BaseReports.CrossingCZ.PointLocationType.CrossOut)
									{
										IsZone=true;
									}
									break;
							}
							if (IsZone)
							{
									_dtFactEnd=rowInfo.CrossingTime;
									ContentSetFact(_dtPlanEnd, _dtFactEnd, fPathDaley,rdr.GetInt32("Id"));
									fPathDaley=0;
									bFound=true;
								break;
							}
						}
					}
					if (!bFound) Position=StartPosition;
				}
			}
			rdr.Close();
			}
			}
			return true;
		}

		/// <summary>
		/// Checks that every row of the task has a check zone and a fact time;
		/// otherwise shows a message with the row number.
		/// </summary>
		/// <param name="TestTable">Task rows</param>
		/// <returns>true - all rows are complete, false - a message was shown</returns>
		private bool TestContentData(DataTable TestTable)
		{
			// Row numbers in the messages start at 1. A zone value that cannot be read as a number
			// gets the same message as a zone of 0.
			string TStr=global::Route.Properties.Resources.ChackZoneAbsenceRow+" {0}";
			for (int ix=0;ix<TestTable.Rows.Count;ix++)
			{
				int IZone=0;
				if (int.TryParse(TestTable.Rows[ix]["Id_zone"].ToString(),out IZone))
				{
					if (IZone>0)
					{
						DateTime D;
						if (!DateTime.TryParse(TestTable.Rows[ix]["DateFact"].ToString(),out D))
						{
							DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(global::Route.Properties.Resources.TimeFactAbsence +" {0}",(ix+1)),global::Route.Properties.Resources.Routers1);				
							return false;
						}
					} 
					else
					{
						DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(TStr,(ix+1)),global::Route.Properties.Resources.Routers1);				
						return false;
					}
				}
				else
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(TStr,(ix+1)),global::Route.Properties.Resources.Routers1);								
					return false;
				}
			}
			return true;
		}

		private bool ContentAnalizZonesCross(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{
			// Runs crossing detection only for task zones present in the zone model, which fills
			// the shared crossing list used by ContentCreateFromFact and ContentPlanFactCompare.
			// It returns true when any crossing is in a task zone.
			SetStatusEvent(global::Route.Properties.Resources.CheckZonesVisitsAnaliz); 
			BaseReports.Procedure.CrossZonesAlgorithm C = new BaseReports.Procedure.CrossZonesAlgorithm();
			List<int> zIDs = new List<int>();
			foreach (TrackControl.General.IZone zone in  Agro.Documents.DocItem.ZonesModel.Zones)
			{
				if (TaskZones.Contains(zone.Id))
				{
					zIDs.Add(zone.Id);
				}
			}
			C.SelectItem(m_row);
			C.Run(zIDs);
			BaseReports.CrossingCZ.CrossingInfo[] rowsCZ=TrackControl.General.Core.Singleton<BaseReports.CrossingCZ.CrossZones>.Instance.GetCrossInfoArray(_Mobitel_Id);
			for(int r=0;r<rowsCZ.Length;r++)
			{
				if (TaskZones.Contains(rowsCZ[r].ZoneID)) return true;
			}
			return false;
		}
		
		/// <summary>
		/// Writes the in-memory fuel fills, drains and consumption back to the header, for example
		/// after FuelAdd was edited. FuelStart and FuelEnd are not written.
		/// </summary>
		public void ContentRecalcFuelDUT()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
			this._sSQL="Update rt_route SET FuelAdd = ?FuelAdd"+
				",FuelSub = ?FuelSub"+
				",FuelSubQty = ?FuelSubQty"+
				",FuelAddQty = ?FuelAddQty"+
				",FuelExpens = ?FuelExpens"+
				",FuelExpensAvg  = ?FuelExpensAvg "+
				" WHERE Id = "+_ID;
			MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[6];

			myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?FuelSub",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[0].Value = this._FuelSub;
			myParams[1] = new MySql.Data.MySqlClient.MySqlParameter("?FuelSubQty",MySql.Data.MySqlClient.MySqlDbType.Int32);
				myParams[1].Value = this._FuelSubQty;
			myParams[2] = new MySql.Data.MySqlClient.MySqlParameter("?FuelAdd",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[2].Value = this._FuelAdd;
			myParams[3] = new MySql.Data.MySqlClient.MySqlParameter("?FuelAddQty",MySql.Data.MySqlClient.MySqlDbType.Int32);
				myParams[3].Value = this._FuelAddQty;
			myParams[4] = new MySql.Data.MySqlClient.MySqlParameter("?FuelExpens",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[4].Value = this._FuelExpens;
			myParams[5] = new MySql.Data.MySqlClient.MySqlParameter("?FuelExpensAvg",MySql.Data.MySqlClient.MySqlDbType.Double);
				myParams[5].Value = this._FuelExpensAvg;
				_cn.ExecuteNonQueryCommand(_sSQL, myParams);
		}
		}

		#region calculated all data
		/// <summary>
		/// Set fuel expens and avg after independent calculated FuelAdd
		/// </summary>
		private void SetFuelExpensAndAvg()
		{
			// Consumption is start plus fills minus end. When the distance is zero, the per-100-km
			// value is 0 rather than a division by zero.
			_FuelExpens =Math.Round(_FuelStart+_FuelAdd-_FuelEnd,2);
			// Example: start 40, fills 60, end 20 give a consumption of 80; over a distance of 400
			// that is 20 per 100.
			_FuelExpensAvg=(_Distance==0)?0:Math.Round((_FuelExpens*100/_Distance),2);
		}

		/// <summary>
		/// Returns the share of TimeBase taken by TimeTest, rounded to whole percent, as text such
		/// as " (33%)". Example: 01:00 of 03:00 gives 0.333, rounded to 0.33, then multiplied by
		/// 100. Empty input gives "(0%)", and a zero base gives " (0%)".
		/// </summary>
		private string TimePersent(string TimeTest, string TimeBase)
		{
			if ((TimeTest.Length==0)||(TimeBase.Length==0)) return "(0%)";
			
			//HH:mm:ss
			TimeSpanConverter TimeConvert=new TimeSpanConverter();
			TimeSpan Sbase=(TimeSpan)TimeConvert.ConvertFromString(TimeBase);
			TimeSpan Stest=(TimeSpan)TimeConvert.ConvertFromString(TimeTest);
			if (Sbase.TotalSeconds==0) return " (0%)";
			double St=Math.Round(Stest.TotalSeconds/Sbase.TotalSeconds,2)*100;
			
			
			return " ("+St.ToString()+"%)";
		}
		/// <summary>
		/// Get new fuel data
		/// </summary>
		/// <returns>true- too data fact</returns>
		public bool ContentRefreshFuelDUT()
		{
			// Recomputes only stops and fuel for a saved route from freshly loaded track data. The
			// fact window runs from the earliest stored fact time to the route end. With no data,
			// the fuel rows are deleted, the shared dataset is restored, and true is still
			// returned.
			int DataCount=ContentDataSetCreate();
			if (DataCount==0)
			{
				SetStatusEvent(global::Route.Properties.Resources.DataFactAbsence);
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{
					_sSQL="DELETE FROM rt_route_fuel WHERE Id_main = "+_ID;
					_cn.ExecuteNonQueryCommand(_sSQL);
				}
				// Restores the shared algorithm dataset the same way ContentDataSetReturnClear
				// does, but without clearing the local data or sending the Ready status.
				BaseReports.Procedure.Algorithm.CymerioDataSet=_dsFromAlgorithm; 
				BaseReports.Procedure.Algorithm.RunFromModule=false;
				return true;
			}
			LocalCache.cymerioDataSet.mobitelsRow m_row = _dsCymerio.mobitels.FindByMobitel_ID(_Mobitel_Id);
			m_row.Check = true;
			SetDataFactStart();
			_dtFactEnd=_dtEnd;
			ContentClearNoRouteData();	
			ContentFindStops(m_row);			
			ContentFindFuelDUT(m_row);
			ContentDataSetReturnClear();
			return true;
		}
		
		private bool ContentDelete()
		{
			try
			{
				using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
				{
					string sSQL="DELETE FROM rt_routet  WHERE rt_routet.Id_main = "+_ID;
					_cn.ExecuteNonQueryCommand(sSQL);
				}
				ClearTotals();
				return true;
			} 
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Set distance
		/// </summary>
		private void SetDistance()
		{
			// Distance is the sum of all checkpoint row distances of this route, so it must run
			// after the rows are written.
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
				SetStatusEvent(global::Route.Properties.Resources.DistanceCalc);
				_sSQL="SELECT   SUM(rt_routet.Distance) FROM "+
					" rt_routet WHERE "+
					"  rt_routet.Id_main = "+_ID+" GROUP BY   rt_routet.Id_main";
				_Distance=_cn.GetScalarValueDblNull(_sSQL);
			}
		}

		/// <summary>
		/// Clear column totals
		/// </summary>
		private void ClearTotals()
		{
			// Resets only the in-memory totals. Ids, names, dates and DistanceWithLogicSensor stay
			// as they are.
			this._Distance = 0;
			this._TimeMove = "";
			this._TimeStop = "";
			this._SpeedAvg = 0;
			this._TimePlanTotal = "";
			this._TimeFactTotal = "";
			this._Deviation = "";
			this._DeviationAr = "";

			this._FuelStart = 0;
			this._FuelEnd = 0;
			this._FuelAddQty = 0;
			this._FuelSubQty = 0;
			this._FuelSub = 0;
			this._FuelAdd = 0;
			this._FuelExpensAvg = 0;
			this._FuelExpens = 0;

			this._Fuel_ExpensMove = 0;
			this._Fuel_ExpensStop = 0;
			this._Fuel_ExpensTotal = 0;
			this._Fuel_ExpensAvg = 0;
			this._PointsValidity = 0;
			this._PointsCalc = 0;
			this._PointsFact = 0;
			this._PointsIntervalMax = "";
		}

		private int ContentDataSetCreate()
		{
			// Saves the current shared algorithm dataset and installs this item's dataset in its
			// place, so algorithms run afterwards read and write _dsCymerio. It then loads the
			// vehicle's data for the plan window and returns the loaded count. Every call must be
			// followed by ContentDataSetReturnClear.
			Agro.Utilites.LocalCacheItem LCS=new Agro.Utilites.LocalCacheItem(_dtStart,_dtEnd,_Mobitel_Id);
			_dsFromAlgorithm=BaseReports.Procedure.Algorithm.CymerioDataSet;
			BaseReports.Procedure.Algorithm.RunFromModule=true;
			BaseReports.Procedure.Algorithm.CymerioDataSet=_dsCymerio;
			SetStatusEvent(global::Route.Properties.Resources.DataInitialReceipt);
			return LCS.CreateDSCymerio(ref _dsCymerio);
		}
		
		/// <summary>
		/// Action after procedure. Return clear datatable time 
		/// </summary>
		private void ContentDataSetReturnClear()
		{
			// Undoes ContentDataSetCreate, empties the local data and sends the unprefixed Ready
			// status.
			BaseReports.Procedure.Algorithm.CymerioDataSet=_dsFromAlgorithm;
			BaseReports.Procedure.Algorithm.RunFromModule=false;
			_dsCymerio.Clear();
			SetStatusEvent(global::Route.Properties.Resources.Ready);
		}


		/// <summary>
		/// Sums the distance of points where the distance logic sensor reads its active value, and
		/// stores the sum only when it is positive. A start bit of 0 counts as no sensor and
		/// returns early, leaving the previous value.
		/// </summary>
		private void SetDistanceWithLogicSensor()
		{
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
				SetStatusEvent(global::Route.Properties.Resources.DistanceWithOnLogicSensor);
				int SenStartBit = 0;
				int SenActiveStateValue = 0;
				GetSensor(TrackControl.Reports.AlgorithmType.Distance,out SenStartBit,out SenActiveStateValue);
				if (SenStartBit==0)return;
				_DistanceWithLogicSensor=0;
				foreach (LocalCache.cymerioDataSet.dataviewRow rowCymerio in _dsCymerio.dataview.Rows)
				{
					// Reads one bit at the sensor's start bit and compares it with the sensor's K
					// value taken as the active state.
					if (SenActiveStateValue==System.Convert.ToInt32(global::BaseReports.Procedure.Calibration.Calibrate.ulongSector(rowCymerio.sensor,1,SenStartBit)))   
					{
						_DistanceWithLogicSensor+=rowCymerio.dist;
					}
				}

				if (DistanceWithLogicSensor>0)
				{
					_sSQL="UPDATE  rt_route SET DistLogicSensor = ?DistanceWithLogicSensor  WHERE rt_route.Id = "+this._ID;
					MySql.Data.MySqlClient.MySqlParameter[] myParams = new MySql.Data.MySqlClient.MySqlParameter[1];

					myParams[0] = new MySql.Data.MySqlClient.MySqlParameter("?DistanceWithLogicSensor",MySql.Data.MySqlClient.MySqlDbType.Double);
					myParams[0].Value = this._DistanceWithLogicSensor;
                    _cn.ExecuteNonQueryCommand(_sSQL, myParams);
				}
			}
		}

		/// <summary>
		/// Returns zeros when no vehicle row was selected or no sensor of this kind is found.
		/// Otherwise it returns the sensor's start bit and its K value as an integer.
		/// </summary>
		private void GetSensor(TrackControl.Reports.AlgorithmType alg, out int senStartBit, out int senActiveStateValue)
		{
			senStartBit=0;
			senActiveStateValue=0;
			if (m_row==null) return;
			global::BaseReports.Procedure.Algorithm A = new global::BaseReports.Procedure.Algorithm();
			A.SelectItem(m_row);
			LocalCache.cymerioDataSet.sensorsRow rowSus =A.FindSensor(alg);
			if (rowSus!=null) 
			{
				senStartBit=rowSus.StartBit;
				senActiveStateValue=(int)rowSus.K;
			}
		}

		/// <summary>
		/// Add Date Fact (start ) after redo fuel data
		/// </summary>
		private void SetDataFactStart()
		{
			// The fact start becomes the earliest stored fact time of this route, or the route
			// start when the query yields nothing.
			using (TrackControl.General.ConnectMySQL _cn=new TrackControl.General.ConnectMySQL())
			{
				_sSQL="SELECT DateFact FROM rt_routet WHERE Id_main = "+_ID+" ORDER BY DateFact LIMIT 1";
				_dtFactStart=_cn.GetScalarValueDateTimeNull(_sSQL,_dtStart);
			}
		}

		/// <summary>
		/// False for a route without rows, and false as soon as any row's plan time cannot be
		/// parsed.
		/// </summary>
		private bool IsExistPlanInEveryRecord() 
		{
			DataTable dt = GetContent();
			if (dt.Rows.Count==0) return false;
			DateTime dResult;
			foreach (DataRow row in dt.Rows)
			{
				if (!DateTime.TryParse(row["DatePlan"].ToString(),out dResult)) return false;
			}
			return true;
		}

		/// <summary>
		/// Create a pattern of the current task
		/// </summary>
		public bool CreateTamplate()
		{
			// Only a route without a sample can become a sample. Every row must have a zone and a
			// fact time; the new sample id is then stored and saved through UpdateDoc. Rows in the
			// new sample keep the route's order and fact times.
			if (Sample_Id==0)
			{
				using (Route.Dictionaries.DictionaryRoute Dr = new Route.Dictionaries.DictionaryRoute())
				{
					Dr.Comment = string.Concat(Route.Properties.Resources.SampleCreateFromRoute," ",_ID);
					Dr.Name = string.Concat(Route.Properties.Resources.RouteList," ",_ID);
					if (Dr.Name.Length>0)
					{
						Dr.Distance=this._Distance;
						DataTable dt = GetContent();
						if (TestContentData(dt)==false) return false;
						this._Sample_Id=Dr.AddItem();
                        TimeSpan oldSpan = TimeSpan.Zero;
						for (int ix=0;ix<dt.Rows.Count;ix++)
						{
							// Relative times use only the time of day, so a step past midnight
							// adds one day. Example: 23:50 then 00:20 gives 00:30, and 08:10 then
							// 09:25 gives 01:15. Only the first five characters, hh:mm, are kept.
							DateTime Dnew = (DateTime)(dt.Rows[ix]["DateFact"]);
							TimeSpan newSpan = new TimeSpan(Dnew.Hour,Dnew.Minute,Dnew.Second);
							int Id_zone=(int)(dt.Rows[ix]["Id_zone"]);
							if (Id_zone>0)
							{
                                // The first row's relative time is 00:00. Its absolute time is the
                                // offset from the route start: a start of 08:00 and a fact of
                                // 08:10 give "00:10", which ContentCreateFromSample uses for the
                                // first row.
                                Dr.AddContent(ix+1,
                                            Id_zone,
                                            (int)(dt.Rows[ix]["Id_event"]),
                                            (ix==0)?new TimeSpan(0,0,0).ToString().Substring(0,5):newSpan.Subtract(oldSpan).Add(newSpan<oldSpan?TimeSpan.FromDays(1):TimeSpan.Zero).ToString().Substring(0,5),
                                            Dnew.Subtract(_dtStart).ToString().Substring(0,5),
                                            "00:00",
                                            "00:00");
                            // The previous time only advances on rows with a zone, which
                            // TestContentData has already required of every row.
                            oldSpan = newSpan;
							}
						}
						UpdateDoc();
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
		}
		#endregion
		#endregion
	}
}
