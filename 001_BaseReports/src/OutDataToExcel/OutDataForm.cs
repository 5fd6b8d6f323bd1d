/*
 * Builds a dialog for picking data columns for one vehicle and writing them into an Excel workbook
 * built from a template. The constructor reads the static selectMobitel. It loads that vehicle's
 * data rows and sensors, then fills the combo column with five fixed fields plus every sensor that
 * has a linked algorithm. On export, the template's first sheet is cloned and filled one column
 * per grid row, the template sheet is removed, and the book is saved under a timestamped name and
 * opened. The first fuel or flowmeter row of an export expands into several columns, tracked by
 * the static flags isFuel and isFlowmeter.
 */
using System.Windows.Forms;
using TrackControl.General.Log;
using System;
using System.Diagnostics;
using TrackControl.Reports;
using System.Collections.Generic;
using System.IO;
using C1.C1Excel;
using BaseReports.Properties;

namespace BaseReports.OutDataToExcel
{
    public class OutDataForm : System.Windows.Forms.Form
    {
        #region enum

        /// <summary>
        /// Negative codes for the fixed data-row fields. They share the int values of
        /// variantDictionary with sensor AlgorithmIDs, and IsDataTypeBase matches exactly these
        /// five.
        /// </summary>
        private struct DataTypeBase
        {
            public const int DataTime = -100;
            public const int DataGps = -101;
            public const int LogID = -102;
            public const int Speed = -103;
            public const int Acceleration = -104;
        }

        #endregion

        #region Constructors

		public OutDataForm()
		{
			// InitializeComponent must run first so the controls exist; Init then replaces the
			// designer captions with resource strings.
			InitializeComponent();
            Init();
			// selectMobitel must be set before the form is constructed; with the default -1 the
			// form shows an error and disables add, delete and export.
			if (selectMobitel > 0)
			{
				myOutDataAlg = new Procedure.Algorithm();

				m_row = ReportTabControl.Dataset.mobitels.FindByMobitel_ID(selectMobitel);
				dv_rows = m_row.GetdataviewRows();
				myOutDataAlg.SelectItem(m_row);
				// Appends the row count to the caption Init placed in the label.
				labelDataViewRows.Text += dv_rows.Length.ToString();
				sens_rows = m_row.GetsensorsRows();

				variantDictionary = new Dictionary<string, int>();
				variantDictionary.Add("Data and Time", DataTypeBase.DataTime);
				variantDictionary.Add("DataGPS_ID", DataTypeBase.DataGps);
				variantDictionary.Add("log_ID", DataTypeBase.LogID);
				variantDictionary.Add("Speed", DataTypeBase.Speed);
				variantDictionary.Add("Acceleration", DataTypeBase.Acceleration);
				foreach (LocalCache.cymerioDataSet.sensorsRow sens_row in sens_rows)
				{
					// Only the first relation's AlgorithmID is used. The key is name + " sens:" +
					// id, so two sensors with the same name still get distinct keys, and
					// GetSensorName later strips the suffix back to the name.
					if (sens_row.GetrelationalgorithmsRows().Length > 0)
						variantDictionary.Add(sens_row.Name + extentionName + sens_row.id.ToString(),
											  sens_row.GetrelationalgorithmsRows()[0].AlgorithmID);
				}

				foreach (KeyValuePair<string, int> variant in variantDictionary)
				{
					this.ColumnData.Items.Add(variant.Key);
				}

				// Preselects two columns so a plain export gives time and speed.
				dataGridViewSelectData.Rows.Add(new object[] {"Data and Time"});

				dataGridViewSelectData.Rows.Add(new object[] {"Speed"});

				this.Text = string.Format(Resources.OutDataFormSelectData, m_row.Descr, m_row.Name);
			}
			else
			{
				labelDataViewRows.Text = Resources.OutDataFormTtError;
                MessageBox.Show( Resources.OutDataFormTtError);
				buttonAddRow.Enabled = false;
				buttonDeleteRow.Enabled = false;
				buttonExportToFile.Enabled = false;
			}
		}
        
        #endregion

        #region Fields

        /// <summary>
        /// Separator between a sensor's name and id in combo keys; GetSensorName splits on it.
        /// </summary>
        private const string extentionName = " sens:";
        private LocalCache.cymerioDataSet.mobitelsRow m_row;
        private LocalCache.cymerioDataSet.dataviewRow[] dv_rows;
        private Procedure.Algorithm myOutDataAlg;
        private LocalCache.cymerioDataSet.sensorsRow[] sens_rows;
        private IDictionary<string, int> variantDictionary;
        /// <summary>
        /// Static, so shared by every instance of the form; buttonExportToFile_Click resets both
        /// before each export.
        /// </summary>
        private static bool isFuel;
        private static bool isFlowmeter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonExportToFile;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.DataGridView dataGridViewSelectData;
        private System.Windows.Forms.Label labelDataViewRows;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnData;
        private System.Windows.Forms.Button buttonAddRow;
        private System.Windows.Forms.Button buttonDeleteRow;
        private C1.C1Excel.C1XLBook c1XLBook;
        private string excelPatern = Resources.OutDataFormXlsPattern;
        /// <summary>
        /// Chosen vehicle id, read only by the constructor.
        /// </summary>
        public static int selectMobitel = -1;

        #endregion

        #region  Methops

        private void Init()
        {
            Text = Resources.OutDataFormCaption;
            buttonExportToFile.Text = Resources.ExportText;
            buttonClose.Text = Resources.Close;
            labelDataViewRows.Text = Resources.OutDataFormRowCount;
            
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void buttonExportToFile_Click(object sender, System.EventArgs e)
		{
			// Cleared so each export expands fuel and flowmeter data again.
			isFuel = false;
			isFlowmeter = false;
			if (File.Exists(Path.Combine(ReportTabControl.TemplReportDirectoryName, excelPatern)))
			{
				c1XLBook.Load(Path.Combine(ReportTabControl.TemplReportDirectoryName, excelPatern));
				// addXlsSheet appends a filled clone of this sheet; removing the template
				// afterwards leaves only the clone in the saved book.
				XLSheet s = c1XLBook.Sheets[0];
				addXlsSheet(s, m_row.Mobitel_ID);
				c1XLBook.Sheets.Remove(s);

				const bool openF = true;
				SaveExcel(Resources.OutDataFormXlsFileName, openF);
			}
			else
                MessageBox.Show(string.Format(Resources.FileNotFound, excelPatern), "error");
		}

        private bool IsDataTypeBase(int dataType)
        {
            if (dataType == DataTypeBase.DataTime ||
                dataType == DataTypeBase.DataGps ||
                dataType == DataTypeBase.LogID ||
                dataType == DataTypeBase.Speed ||
                dataType == DataTypeBase.Acceleration)
                return true;
            return false;
        }

		/// <summary>
		/// Returns false for types that take the special path in addXlsSheet. Temperature and
		/// advance sensor types always do. Fuel and flowmeter do so only while their flag is unset.
		/// For example, the first FUEL row gets false and the fuel branch sets isFuel; a second
		/// FUEL row then gets true and goes through the generic sensor path.
		/// </summary>
		private bool IsDataTypeSimply(int dataType)
		{
			if ((dataType == (int)AlgorithmType.FUEL && !isFuel) ||
				(dataType == (int)AlgorithmType.FLOWMETER && !isFlowmeter) ||
				dataType == (int)AlgorithmType.TEMPERATURE_1 ||
				dataType == (int)AlgorithmType.TEMPERATURE_2 ||
				dataType == (int)AlgorithmType.ADVANCE_SENSOR )
				return false;
			return true;
		}

		/// <summary>
		/// For "Tank sens:12" this returns "Tank". Fixed fields such as "Speed" have no separator
		/// and give "", and pos &gt; 0 also turns a value starting with the separator into "".
		/// Callers pass only rows whose cell is non-null.
		/// </summary>
		private string GetSensorName(DataGridViewRow dgv_row)
		{
			string value = (string)dgv_row.Cells["ColumnData"].Value;
			int pos = value.IndexOf(extentionName);
			if (pos > 0)
				return value.Remove(pos);
			return "";
		}

		/// <summary>
		/// Searches the sensors of the given algorithm type by exact name. The match is also stored
		/// in myOutDataAlg.S_row before the caller invokes myOutDataAlg.Calibration(). Returns null
		/// when no name matches, as with the "" name of fixed fields.
		/// </summary>
		private LocalCache.cymerioDataSet.sensorsRow FindSensor(int dataType, string SensorName)
		{
			LocalCache.cymerioDataSet.sensorsRow[] rows = myOutDataAlg.FindSensors((AlgorithmType)dataType);
			foreach (LocalCache.cymerioDataSet.sensorsRow sens_Row in rows)
			{
				if (sens_Row.Name == SensorName)
				{
					myOutDataAlg.S_row = sens_Row;
					return sens_Row;
				}
			}
			return null;
		}
        
        /// <summary>
        /// Sheet layout: row 1 holds the period begin and end in columns 1 and 4, and row 3 the
        /// data row count and vehicle info. Row 4 supplies cell styles, with column 0 for dates and
        /// column 1 for numbers. Row 5 gets headers, and data starts at row 6 with one sheet row
        /// per dv_rows item. col is the next free column.
        /// </summary>
        private void addXlsSheet(XLSheet template, int mobitelId)
        {
            XLSheet s = template.Clone();
            s[1, 1].Value = Procedure.Algorithm.Period.Begin;
            s[1, 4].Value = Procedure.Algorithm.Period.End;

            LocalCache.VehicleInfo vehicleInfo = new LocalCache.VehicleInfo(m_row);
            s[3, 1].Value = dv_rows.Length.ToString();
            s[3, 4].Value = vehicleInfo.Info;
           
        	int col = 0;
			LocalCache.cymerioDataSet.sensorsRow sensRow;
			Procedure.Calibration.Calibrate calibrat;
			foreach (DataGridViewRow row in dataGridViewSelectData.Rows)
			{
				// Skips rows added with Add Row but left without a choice.
				if ((string)row.Cells["ColumnData"].Value != null)
				{
					int dataType = variantDictionary[(string)row.Cells["ColumnData"].Value];
					// Header from the combo text; the fuel and flowmeter branches overwrite it
					// with sensor names.
					s[5, col].Value = row.Cells["ColumnData"].Value;
					//-------------- Данные sensors --------------
					if (IsDataTypeBase(dataType) || IsDataTypeSimply(dataType))
					{
						sensRow = FindSensor(dataType, GetSensorName(row));
						calibrat = null;
						if(sensRow != null)
							calibrat = myOutDataAlg.Calibration();

						for (int i = 0; i < dv_rows.Length; i++)
						{
							switch (dataType)
							{
								case DataTypeBase.DataTime:
                                    s[6 + i, col].Style = s[4, 0].Style;
                                    s[6 + i, col].Value = dv_rows[i].time;
									break;
								case DataTypeBase.DataGps:
									s[6 + i, col].Value = dv_rows[i].DataGps_ID;
									break;
								case DataTypeBase.LogID:
									s[6 + i, col].Value = dv_rows[i].LogID;
									break;
								case DataTypeBase.Speed:
									s[6 + i, col].Style = s[4, 1].Style;
									s[6 + i, col].Value = dv_rows[i].speed;
									break;
								case DataTypeBase.Acceleration:
									s[6 + i, col].Style = s[4, 1].Style;
									s[6 + i, col].Value = dv_rows[i].accel;
									break;
								default:
									// Generic sensor column. The raw value is calibrated with
									// factor 1 and then scaled by sensRow.K. Cells stay empty when
									// no sensor with that name and type was found.
									if (sensRow != null && calibrat != null)
									{
										double val = calibrat.GetUserValue(dv_rows[i].sensor, sensRow.Length, sensRow.StartBit, 1);
										val *= sensRow.K;
										s[6 + i, col].Value = val;
									}
									break;
							}
						}
						col++;
					}
					//-------------- Данные DUT --------------
					else
					{
                        // Fuel expands to 2 columns for one sensor: value and average. With two
                        // sensors it expands to 6: value and average for each, then total and
                        // total average. With two sensors colPlus is 6, so col += 5 here plus
                        // col++ below advances 6. Values are looked up by each row's DataGps_ID.
                        // With no fuel values only the header from the grid row remains in one
                        // column.
                        if (dataType == (int)AlgorithmType.FUEL && !isFuel)
						{
							isFuel = true;
							Procedure.FuelDictionarys myFuelDictionarys = new Procedure.FuelDictionarys();
							Procedure.Fuel fuelDUT = new Procedure.Fuel();
							fuelDUT.SelectItem(m_row);
							fuelDUT.GettingValuesDUT(myFuelDictionarys);
							if (myFuelDictionarys.valueFuelArrayDict.Count > 0)
							{
								int colPlus = 2;
								s[5, col].Value = myFuelDictionarys.fuelSensors[0].Name;
								s[5, col + 1].Value = string.Format("{0}{1}", myFuelDictionarys.fuelSensors[0].Name, Resources.OutDataFormAvg);
								if (myFuelDictionarys.valueFuelArrayDict.Count > 1)
								{
									s[5, col + 2].Value = myFuelDictionarys.fuelSensors[1].Name;
									s[5, col + 3].Value = string.Format("{0}{1}", myFuelDictionarys.fuelSensors[1].Name, Resources.OutDataFormAvg);
									s[5, col + 4].Value = Resources.OutDataFormTotalFuel;
									s[5, col + 5].Value = string.Format("{0} {1}", Resources.OutDataFormTotalFuel, Resources.OutDataFormAvg);
									colPlus += 4;
								}
								for (int i = 0; i < dv_rows.Length; i++)
								{
                                    s[6 + i, col].Style = s[4, 1].Style;
									s[6 + i, col].Value = myFuelDictionarys.valueFuelArrayDict[0][dv_rows[i].DataGps_ID].value;
                                    s[6 + i, col + 1].Style = s[4, 1].Style;
									s[6 + i, col + 1].Value = myFuelDictionarys.valueFuelArrayDict[0][dv_rows[i].DataGps_ID].averageValue;
									if (myFuelDictionarys.valueFuelArrayDict.Count > 1)
									{
                                        s[6 + i, col + 2].Style = s[4, 1].Style;
										s[6 + i, col + 2].Value = myFuelDictionarys.valueFuelArrayDict[1][dv_rows[i].DataGps_ID].value;
                                        s[6 + i, col + 3].Style = s[4, 1].Style;
										s[6 + i, col + 3].Value = myFuelDictionarys.valueFuelArrayDict[1][dv_rows[i].DataGps_ID].averageValue;
                                        s[6 + i, col + 4].Style = s[4, 1].Style;
										s[6 + i, col + 4].Value = myFuelDictionarys.ValueFuelSum[dv_rows[i].DataGps_ID].value;
                                        s[6 + i, col + 5].Style = s[4, 1].Style;
										s[6 + i, col + 5].Value = myFuelDictionarys.ValueFuelSum[dv_rows[i].DataGps_ID].averageValue;
									}
								}
								col += colPlus - 1;
							}
							myFuelDictionarys.Clear();
						}
						else if (dataType == (int)AlgorithmType.FLOWMETER && !isFlowmeter)
						{
							// Flowmeter uses 1 column, or 3 when a second series exists: sensor 1,
							// sensor 2 and their sum. Columns advance the same way as for fuel.
							isFlowmeter = true;
							Procedure.FlowMeter flowmeterDUT = Procedure.FlowMeter.GetFlowMeter();
							Procedure.FuelRateDictionarys myFuelRateDictionarys = new Procedure.FuelRateDictionarys();
							flowmeterDUT.SelectItem(m_row);
							flowmeterDUT.FindSensorsDRT(myFuelRateDictionarys, (AlgorithmType)dataType);
							flowmeterDUT.GettingValuesDRT(myFuelRateDictionarys);
							if (myFuelRateDictionarys.ValSeries1.Count > 0)
							{
								int colPlus = 1;
								s[5, col].Value = myFuelRateDictionarys.fuelRateSensor1.Name;
								if (myFuelRateDictionarys.ValSeries2.Count > 0)
								{
									s[5, col + 1].Value = myFuelRateDictionarys.fuelRateSensor2.Name;
									s[5, col + 2].Value = Resources.OutDataFormTotalFuelRate;
									colPlus += 2;
								}
								for (int i = 0; i < dv_rows.Length; i++)
								{
                                    s[6 + i, col].Style = s[4, 1].Style;
									s[6 + i, col].Value = myFuelRateDictionarys.ValSeries1[dv_rows[i].DataGps_ID].value;
									if (myFuelRateDictionarys.ValSeries2.Count > 0)
									{
                                        s[6 + i, col + 1].Style = s[4, 1].Style;
										s[6 + i, col + 1].Value = myFuelRateDictionarys.ValSeries2[dv_rows[i].DataGps_ID].value;
                                        s[6 + i, col + 2].Style = s[4, 1].Style;
										s[6 + i, col + 2].Value = myFuelRateDictionarys.ValueSeriesSum[dv_rows[i].DataGps_ID];
									}
								}
								col += colPlus - 1;
							}
						}
                        else if (dataType == (int)AlgorithmType.TEMPERATURE_1 || dataType == (int)AlgorithmType.TEMPERATURE_2)
						{
							// Temperature uses a separate Algorithm instance and takes the sensor
							// drtDUT.FindSensor returns for the type, not the one named in the
							// grid row. K goes into GetUserValue directly and the result is
							// truncated to uint.
							uint[] drt = new uint[dv_rows.Length];
							Procedure.Algorithm drtDUT = new Procedure.Algorithm();
							drtDUT.SelectItem(m_row);
							LocalCache.cymerioDataSet.sensorsRow sensDrt = drtDUT.FindSensor((AlgorithmType)dataType);
							Procedure.Calibration.Calibrate calibrDrt = drtDUT.Calibration();
							for (int i = 0; i < dv_rows.Length; i++)
							{
								drt[i] = (uint)calibrDrt.GetUserValue(dv_rows[i].sensor, sensDrt.Length, sensDrt.StartBit, sensDrt.K);
							}
							// коррекция значений Drt
							CorrectValues(drt, sensDrt);
							s[5, col].Value = sensDrt.Name;
							for (int i = 0; i < dv_rows.Length; i++)
							{
								s[6 + i, col].Value = drt[i];
							}
						}
						else if (dataType == (int)AlgorithmType.ADVANCE_SENSOR)
						{
							// Advance sensor values are calibrated with the sensor's K, then
							// smoothed by CorrectDipValue with threshold 10 and a look-ahead of 3.
							double[] dip = new double[dv_rows.Length];
							sensRow = FindSensor(dataType, GetSensorName(row));
							calibrat = null;
							if (sensRow != null)
								calibrat = myOutDataAlg.Calibration();
							for (int i = 0; i < dv_rows.Length; i++)
							{
								dip[i] = calibrat.GetUserValue(dv_rows[i].sensor, sensRow.Length, sensRow.StartBit, sensRow.K);
							}
							CorrectDipValue(10, 3, ref dip);
							s[5, col].Value = sensRow.Name;
							for (int i = 0; i < dv_rows.Length; i++)
							{
								s[6 + i, col].Value = dip[i];
							}
						}
						col++;
					}
				}
			}

           // Sheet name is the registration number, or the vehicle name when that is empty.
           s.Name = vehicleInfo.RegistrationNumber.Length > 0 ? vehicleInfo.RegistrationNumber : m_row.Name;
		   c1XLBook.Sheets.Add(s); // добавляем sheet
		}

		/// <summary>
		/// Removes short spikes in place. When data[i+1] differs from data[i] by more than dip, the
		/// method checks up to lenDip further points. At the first point within dip of data[i], it
		/// replaces data[i+1] with the mean of data[i] and that point. Example with dip 10 and data
		/// [50, 80, 51]: |50-80| = 30 &gt; 10, and data[2] = 51 is within 10, so data[1] becomes
		/// 50.5. Later comparisons use the corrected values. The loop bound means the last pair is
		/// never tested.
		/// </summary>
		private void CorrectDipValue(int dip, int lenDip, ref double[] data)
		{
			for (int i = 0; i < data.Length - 2; i++)
			{
				if (Math.Abs(data[i] - data[i + 1]) > dip)
				{
					for (int j = 1; (j < (lenDip + 1)) && (i + j + 1 < data.Length); j++)
					{
						if (Math.Abs(data[i] - data[i + j + 1]) <= dip)
						{
							data[i + 1] = (data[i] + data[i + j + 1]) / 2.0f;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves to XslReportDirectoryName, creating it if needed, as file + ddMMyyHHmm + ".xls".
		/// When open is true, the file is then opened with its associated program. A failure in
		/// saving or opening is logged and shown rather than thrown.
		/// </summary>
		protected void SaveExcel(string file, bool open)
		{
			if (!Directory.Exists(ReportTabControl.XslReportDirectoryName))
			{
				Directory.CreateDirectory(ReportTabControl.XslReportDirectoryName);
			}
			
			string FileName = Path.Combine(ReportTabControl.XslReportDirectoryName, string.Format("{0}{1:ddMMyyHHmm}.xls", file, DateTime.Now));
			try
			{
				c1XLBook.Save(FileName);
				if (open)
				{
					Process.Start(FileName);
				}
			}
			catch (Exception ex)
			{
				ExecuteLogging.Log("App",string.Format(Resources.FileCreationError, string.Format("{0}\r\n{1}", FileName, ex)));
                MessageBox.Show(FileName.ToString(), string.Format(Resources.FileCreationError, FileName), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonAddRow_Click(object sender, EventArgs e)
		{
			dataGridViewSelectData.Rows.Add();
		}

		/// <summary>
		/// Removes the current row; does nothing when no row is current.
		/// </summary>
		private void buttonDeleteRow_Click(object sender, EventArgs e)
		{
			if (dataGridViewSelectData.CurrentRow != null)
				dataGridViewSelectData.Rows.Remove(dataGridViewSelectData.CurrentRow);
		}

		/// <summary>
		/// Turns a counter reading that can wrap into a running total starting at 0. A rise adds
		/// the difference. A drop adds the new reading. It also adds (1016·K − previous) when
		/// elapsed seconds·K·3 is at least 1016·K − previous + current, meaning enough time passed
		/// to wrap. Example with K = 1, readings 1000 then 10, and 10 s apart: 30 ≥ 26, so the step
		/// is 10 + 16 = 26 and the result is [0, 26]. With 5 s apart, 15 &lt; 26 and the step stays
		/// 10. series must match dv_rows in length, since times come from dv_rows.
		/// </summary>
		private void CorrectValues(uint[] series, LocalCache.cymerioDataSet.sensorsRow sensor)
		{
			if (series.Length == 0)
				return;
			uint[] tempSeries = new uint[series.Length];
			tempSeries[series.Length - 1] = 0;
			for (int i = 1; i < series.Length; i++)
			{
				if (series[i] >= series[i - 1])
				{
					tempSeries[i - 1] = series[i] - series[i - 1];
				}
				else
				{
					tempSeries[i - 1] = series[i];
					if ((dv_rows[i].time - dv_rows[i - 1].time).TotalSeconds * sensor.K * 3 >= (1016 * sensor.K - series[i - 1] + series[i]))
					{
						tempSeries[i - 1] += (uint)(1016 * sensor.K - series[i - 1]);
					}
				}
			}
			// tempSeries holds the step from i-1 to i at index i-1.
			series[0] = 0;
			for (int i = 1; i < series.Length; i++)
			{
				series[i] = series[i - 1] + tempSeries[i - 1];
			}
		}

        /// <summary>
        /// Releases designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Captions set here are replaced by Init, and the constructor then fills
        /// the combo items and default rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonExportToFile = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.dataGridViewSelectData = new System.Windows.Forms.DataGridView();
            this.ColumnData = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labelDataViewRows = new System.Windows.Forms.Label();
            this.buttonAddRow = new System.Windows.Forms.Button();
            this.buttonDeleteRow = new System.Windows.Forms.Button();
            this.c1XLBook = new C1.C1Excel.C1XLBook();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectData)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExportToFile
            // 
            this.buttonExportToFile.Location = new System.Drawing.Point(154, 229);
            this.buttonExportToFile.Name = "buttonExportToFile";
            this.buttonExportToFile.Size = new System.Drawing.Size(58, 23);
            this.buttonExportToFile.TabIndex = 0;
            this.buttonExportToFile.Text = "Экспорт";
            this.buttonExportToFile.UseVisualStyleBackColor = true;
            this.buttonExportToFile.Click += new System.EventHandler(this.buttonExportToFile_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(218, 229);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(62, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Закрыть";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dataGridViewSelectData
            // 
            this.dataGridViewSelectData.AllowUserToAddRows = false;
            this.dataGridViewSelectData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSelectData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnData});
            this.dataGridViewSelectData.Location = new System.Drawing.Point(12, 26);
            this.dataGridViewSelectData.MultiSelect = false;
            this.dataGridViewSelectData.Name = "dataGridViewSelectData";
            this.dataGridViewSelectData.RowHeadersVisible = false;
            this.dataGridViewSelectData.Size = new System.Drawing.Size(268, 197);
            this.dataGridViewSelectData.TabIndex = 2;
            // 
            // ColumnData
            // 
            this.ColumnData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnData.HeaderText = "Data";
            this.ColumnData.Name = "ColumnData";
            // 
            // labelDataViewRows
            // 
            this.labelDataViewRows.AutoSize = true;
            this.labelDataViewRows.Location = new System.Drawing.Point(12, 234);
            this.labelDataViewRows.Name = "labelDataViewRows";
            this.labelDataViewRows.Size = new System.Drawing.Size(89, 13);
            this.labelDataViewRows.TabIndex = 3;
            this.labelDataViewRows.Text = "Строк данных = ";
            // 
            // buttonAddRow
            // 
            this.buttonAddRow.Location = new System.Drawing.Point(12, 2);
            this.buttonAddRow.Name = "buttonAddRow";
            this.buttonAddRow.Size = new System.Drawing.Size(75, 21);
            this.buttonAddRow.TabIndex = 4;
            this.buttonAddRow.Text = "Add Row";
            this.buttonAddRow.UseVisualStyleBackColor = true;
            this.buttonAddRow.Click += new System.EventHandler(this.buttonAddRow_Click);
            // 
            // buttonDeleteRow
            // 
            this.buttonDeleteRow.Location = new System.Drawing.Point(93, 2);
            this.buttonDeleteRow.Name = "buttonDeleteRow";
            this.buttonDeleteRow.Size = new System.Drawing.Size(75, 21);
            this.buttonDeleteRow.TabIndex = 4;
            this.buttonDeleteRow.Text = "Delete Row";
            this.buttonDeleteRow.UseVisualStyleBackColor = true;
            this.buttonDeleteRow.Click += new System.EventHandler(this.buttonDeleteRow_Click);
            // 
            // OutDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.buttonDeleteRow);
            this.Controls.Add(this.buttonAddRow);
            this.Controls.Add(this.labelDataViewRows);
            this.Controls.Add(this.dataGridViewSelectData);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonExportToFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор данных для Excel";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelectData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
	}
}
