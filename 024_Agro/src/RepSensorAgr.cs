/*
 * Agro aggregate report built on RepSensor: it selects the vehicles and bit fields of sensors
 * bound to algorithm id 14 and resolves identifiers to aggregate names. With AGR_SENSOR_TT it
 * covers one vehicle and any identifier, and with AGR_SENSOR_AGR it covers every such vehicle but
 * only the chosen aggregate's identifier.
 */
using System;
using System.Data;
using TrackControl.General;
using MySql.Data.MySqlClient;
using TrackControl.Reports;
using Agro.Dictionaries;

namespace Agro
{
    public class RepSensorAgr : RepSensor
    {
        private int _AGR;

        /// <summary>
        /// For AGR_SENSOR_AGR, the aggregate's identifier and name are read once and cached in
        /// advance; any other RL value leaves _TT, _AGR and _identSensor at their defaults.
        /// </summary>
        public RepSensorAgr(int ID, DateTime Start, DateTime End, ReportsList RL)
        {
            switch (RL)
            {
                case ReportsList.AGR_SENSOR_TT:
                    this._TT = ID;
                    this._AGR = 0;
                    this._identSensor = 0;
                    break;
                case ReportsList.AGR_SENSOR_AGR:
                    this._TT = 0;
                    this._AGR = ID;
                    using (DictionaryAgroAgregat agr = new DictionaryAgroAgregat(_AGR))
                    {
                        this._identSensor = agr.Identifier;
                        SensorAtributs sa = new SensorAtributs(_AGR, agr.Name + " " + agr.InvNumber);
                        this.Sensor_Atributs.Add(this._identSensor, sa);
                    }
                    break;
            }
            this._RL = RL;
            this._Start = Start;
            this._End = End;
        }

        /// <summary>
        /// A nonzero identifier resolves from the cache first, then from the aggregate dictionary
        /// (caching a hit), and otherwise falls to LimitUnknownId; zero means no aggregate and
        /// State 0.
        /// </summary>
        protected override void SensorNameStateIdentify(ref DataForDataRow dfdr)
        {
            if (dfdr.Identifier != 0)
            {
                if (this.Sensor_Atributs.ContainsKey(dfdr.Identifier))
                {
                    dfdr.State = 1;
                    dfdr.SensorInBase = Sensor_Atributs[dfdr.Identifier].Id;
                    dfdr.SensorName = Sensor_Atributs[dfdr.Identifier].Name;
                }
                else
                {
                    using (DictionaryAgroAgregat agr = new DictionaryAgroAgregat())
                    {
                        if (agr.InitFromIdentifier(dfdr.Identifier))
                        {
                            dfdr.State = 1;
                            dfdr.SensorInBase = agr.Id;
                            dfdr.SensorName = agr.Name + " " + agr.InvNumber;
                            SensorAtributs sa = new SensorAtributs(dfdr.SensorInBase, dfdr.SensorName);
                            this.Sensor_Atributs.Add(dfdr.Identifier, sa);
                        }
                        else
                        {
                            this.LimitUnknownId(ref dfdr);
                        }
                    }
                }
            }
            else
            {
                dfdr.SensorInBase = 0;
                dfdr.SensorName = "";
                dfdr.State = 0;
            }
        }

        /// <summary>
        /// Returns true only when at least one sensor row was read. Each vehicle may appear once,
        /// since Dictionary.Add throws on a repeated mobitel_id.
        /// </summary>
        protected override bool GetMobitelsStartLength()
        {
            bool RetVal = false;
            using (ConnectMySQL conn = new ConnectMySQL())
            {
                this._SQL = "SELECT"
                            + "   sensors.mobitel_id ,"
                            + "   sensors.StartBit,"
                            + "   sensors.Length"
                            + " FROM"
                            + "   relationalgorithms"
                            + "  INNER JOIN"
                            + "   sensors"
                            + "  ON relationalgorithms.SensorID = sensors.id"
                            + " WHERE"
                            + "   relationalgorithms.AlgorithmID = " + 14;
                // The per-vehicle report narrows the query to that vehicle, while the
                // per-aggregate report keeps all vehicles.
                if (this._RL == ReportsList.AGR_SENSOR_TT)
                {
                    this._SQL += " AND sensors.mobitel_id = " + this._TT;
                }
                MySqlDataReader reader = conn.GetDataReader(this._SQL);
                TT_SLs.Clear();
                while (reader.Read())
                {
                    TTStartLen tt_sl = new TTStartLen((short)reader.GetUInt16("StartBit"), (short)reader.GetUInt16("Length"));
                    TT_SLs.Add(reader.GetInt32("mobitel_id"), tt_sl);
                    RetVal = true;
                }
                reader.Close();
            }
            return RetVal;

        }
    }
}
