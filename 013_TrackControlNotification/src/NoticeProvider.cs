/*
 * Stores notification rules and their trigger log in MySQL and reads them back. A rule is one
 * ntf_main row plus child rows: ntf_mobitels rows for the vehicles it watches, and ntf_events rows
 * with one row per sub-item, told apart by the TypeEvent column, with their settings in the
 * generic ParInt1, ParDbl1, ParDbl2 and ParBool columns. To save, call InsertRecord or
 * UpdateRecord, which then call WriteSubItems; each writer deletes the rule's rows of one kind and
 * inserts them again from the NoticeItem. To load, use GetNotice, GetVehicles and
 * GetNoticeSubItems, which map the same columns back onto the same sub-item classes. Triggered
 * events go into ntf_log through WriteLog, are checked for repeats with IsEventInLog and
 * IsStateInLog, and are read, purged or marked read by the log methods. Each method that queries
 * the database opens its own ConnectMySQL, and the save, load and WriteLog methods show failures
 * in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TrackControl.Vehicles;
using TrackControl.Zones;
using MySql.Data.MySqlClient;
using TrackControl.MySqlDal;
using System.Drawing.Imaging;
using TrackControl.General;

namespace TrackControl.Notification
{
    public static class NoticeProvider
    {

        /// <summary>
        /// Inserts the main row and stores the returned key in ni.Id before writing the sub-items,
        /// because every child row uses ni.Id as its Id_main. Returns the new Id, or -1 if the
        /// insert throws. Failures inside the sub-item writers are caught by each writer and do not
        /// change the returned Id.
        /// </summary>
        public static int InsertRecord(NoticeItem ni)
        {
            try
            {
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    string sql = "INSERT INTO ntf_main (IsActive,IsPopup, Title, IconSmall,IconLarge,SoundName,TimeForControl) VALUES (?IsActive,?IsPopup, ?Title, ?IconSmall, ?IconLarge, ?SoundName, ?TimeForControl)";
                    // The Id must be assigned before WriteSubItems runs, since each writer returns
                    // false without writing anything when ni.Id is -1.
                    ni.Id = cn.ExecuteReturnLastInsert(sql, GetNoticeParameters(ni));

                    WriteSubItems(ni);
                    return ni.Id;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "InsertRecord");
                // -1 is also the Id value that the writers treat as an unsaved rule.
                return -1;
            }
        }

        /// <summary>
        /// Обновление основной записи события 
        /// </summary>
        public static bool UpdateRecord(NoticeItem ni)
        {
            try
            {
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Rewrites every main-row column from the item, using the same parameter set
                    // as InsertRecord. The row is selected by ni.Id, so an item that was never
                    // saved (Id -1) matches no row, and WriteSubItems then skips every child table
                    // too.
                    string sql = string.Format("UPDATE ntf_main SET IsActive = ?IsActive ,IsPopup = ?IsPopup ,Title = ?Title, IconSmall = ?IconSmall, IconLarge = ?IconLarge, SoundName = ?SoundName,TimeForControl = ?TimeForControl WHERE ( Id = {0})", ni.Id);
                    cn.ExecuteNonQueryCommand(sql, GetNoticeParameters(ni));
                    // Child rows are not updated in place: each writer deletes the rule's rows of
                    // its kind and inserts them again, so sub-items get new Ids on every save.
                    WriteSubItems(ni);
                    return true;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                // False only when the main update throws; failures in sub-item writers show their
                // own message boxes and still leave true as the result.
                return false;
            }

        }
        /// <summary>
        /// Runs the writers in a fixed order and ignores their boolean results, so a failing writer
        /// shows its message and the rest still run. Each writer uses its own connection, and rows
        /// written by earlier writers are not undone here when a later one fails.
        /// </summary>
        static void WriteSubItems(NoticeItem ni)
        {
            WriteVehicles(ni);
            WriteZones(ni);
            WriteStops(ni);
            WriteSpeeds(ni);
            WriteLossData(ni);
            WriteLossGPS(ni);
            WriteLossPower(ni);
            WriteLogicSensor(ni);
            WriteSensor(ni);
        }
        /// <summary>
        /// Запись машин для контрроля
        /// </summary>
        static bool WriteVehicles(NoticeItem ni)
        {
            try
            {
                // An unsaved item (Id -1) has no main row to attach vehicles to, so nothing is
                // deleted or inserted.
                if (ni.Id == -1)
                {
                    return false;
                }
                bool ret = false;
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Clears all vehicle links of the rule first, so the table ends up matching
                    // ni.Vehicles exactly, including removing vehicles dropped from the list.
                    string sql = string.Format("DELETE FROM ntf_mobitels WHERE Id_main = {0}", ni.Id);
                    cn.ExecuteNonQueryCommand(sql);

                    foreach (Vehicle vi in ni.Vehicles)
                    {
                        // Vehicles with Id -1 are skipped; for example, a list of three vehicles
                        // where one has Id -1 produces two rows.
                        if (vi.Id != -1)
                        {
                            // A missing logic sensor or sensor is stored as 0; GetVehicles later
                            // reads that back as a Sensor or LogicSensor object with Id 0, not as
                            // null.
                            sql = "INSERT INTO ntf_mobitels (Id_main, MobitelId,SensorLogicId,SensorId) VALUES (?Id_main, ?MobitelId, ?SensorLogicId, ?SensorId)";
                            cn.ExecuteNonQueryCommand(sql,
                                new MySqlParameter("?Id_main", ni.Id),
                                new MySqlParameter("?MobitelId", vi.Mobitel.Id),
                                new MySqlParameter("?SensorLogicId", vi.LogicSensor == null ? 0 : vi.LogicSensor.Id),
                                new MySqlParameter("?SensorId", vi.Sensor == null ? 0 : vi.Sensor.Id)
                            );
                            ret = true;
                        }
                    }
                }
                // True only when at least one row was inserted, so an empty list, or one holding
                // only -1 vehicles, returns false even though the old rows were already deleted.
                return ret;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "WriteVehicles");
                return false;
            }
        }
        /// <summary>
        /// Запись зоны контроля
        /// </summary>
        public static bool WriteZones(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Deletes only this rule's zone rows (TypeEvent ChackZoneControl) and leaves
                    // the other event kinds to their own writers.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.ChackZoneControl);
                    cn.ExecuteNonQueryCommand(sql);

                    // Only NoticeCheckZone sub-items are written here; the other types in the
                    // shared NoticeSIs list are written by their own writers.
                    ni.NoticeSIs.ForEach(nsi =>
                    {

                        if (nsi is NoticeCheckZone)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,EventId,ParInt1) VALUES (?Id_main, ?TypeEvent,?EventId,?ParInt1)";
                            // Zone rows keep the zone in EventId and the zone event type in
                            // ParInt1; GetNoticeSubItems reads the same two columns back into a
                            // NoticeCheckZone.
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                                new MySqlParameter("?TypeEvent", MySqlDbType.Int16),
                                new MySqlParameter("?EventId", MySqlDbType.Int32),
                                new MySqlParameter("?ParInt1", MySqlDbType.Int32)
                                };
                            param[0].Value = ni.Id;
                            param[1].Value = (int)NoticeSubItemTypes.ChackZoneControl;
                            param[2].Value = ((NoticeCheckZone)nsi).Zone_Id;
                            param[3].Value = ((NoticeCheckZone)nsi).ZoneEventType;
                            // The key returned for each inserted row replaces the sub-item's Id,
                            // so Ids from an earlier load are not kept.
                            nsi.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, "WriteZones");
                return false;
            }
        }
        /// <summary>
        /// Запись стоянки
        /// </summary>
        public static bool WriteStops(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Same delete-then-insert pattern as WriteZones, limited to StopControl rows.
                    // The stop time goes into ParDbl1, which GetNoticeSubItems passes back to the
                    // NoticeStop constructor and GetNoticeList shows as STOP.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.StopControl);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nstop =>
                    {
                        if (nstop is NoticeStop)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParDbl1) VALUES (?Id_main, ?TypeEvent,?ParDbl1)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                                new MySqlParameter("?TypeEvent", MySqlDbType.Int16),
                                new MySqlParameter("?ParDbl1", MySqlDbType.Double)
                                };
                            param[0].Value = ni.Id;
                            param[1].Value = (int)NoticeSubItemTypes.StopControl;
                            param[2].Value = ((NoticeStop)nstop).Stop_time;
                            nstop.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Запись потери связи
        /// </summary>
        public static bool WriteLossData(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Loss-of-data rows store Loss_time in ParDbl1; only the LossData type code
                    // separates them from the stop, GPS and power rows that use the same column.
                    // GetNoticeList shows this value as LOSS_DATA.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.LossData);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nldata =>
                    {
                        if (nldata is NoticeLossData)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParDbl1) VALUES (?Id_main, ?TypeEvent,?ParDbl1)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                                new MySqlParameter("?TypeEvent", MySqlDbType.Int16),
                                new MySqlParameter("?ParDbl1", MySqlDbType.Double)
                                };
                            param[0].Value = ni.Id;
                            param[1].Value = (int)NoticeSubItemTypes.LossData;
                            param[2].Value = ((NoticeLossData)nldata).Loss_time;
                            nldata.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Запись потери GPS
        /// </summary>
        public static bool WriteLossGPS(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Same layout as WriteLossData, told apart only by the LossGPS type code;
                    // GetNoticeList reads this value as LOSS_GPS.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.LossGPS);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nlgps =>
                    {
                        if (nlgps is NoticeLossGPS)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParDbl1) VALUES (?Id_main, ?TypeEvent,?ParDbl1)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                                new MySqlParameter("?TypeEvent", MySqlDbType.Int16),
                                new MySqlParameter("?ParDbl1", MySqlDbType.Double)
                                };
                            param[0].Value = ni.Id;
                            param[1].Value = (int)NoticeSubItemTypes.LossGPS;
                            param[2].Value = ((NoticeLossGPS)nlgps).Loss_time;
                            nlgps.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Запись потери питания
        /// </summary>
        public static bool WriteLossPower(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Loss-of-power rows also keep Loss_time in ParDbl1. GetNoticeList has no
                    // column for them, so they are read back only through GetNoticeSubItems.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.LossPower);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nlpower =>
                    {
                        if (nlpower is NoticeLossPower)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParDbl1) VALUES (?Id_main, ?TypeEvent,?ParDbl1)";
                            // These parameters take their types from the values rather than from
                            // an explicit MySqlDbType as in WriteLossData; the same three columns
                            // are filled.
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", ni.Id),
                                new MySqlParameter("?TypeEvent", (int)NoticeSubItemTypes.LossPower),
                                new MySqlParameter("?ParDbl1", ((NoticeLossPower)nlpower).Loss_time)
                                };

                            nlpower.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "WriteLossPower");
                return false;
            }
        }
        /// <summary>
        /// Запись логического датчика
        /// </summary>
        public static bool WriteLogicSensor(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Logic sensor rows store only Event_value, in ParBool. No sensor reference is
                    // written to the row, and GetNoticeSubItems rebuilds the item with 0 as its
                    // second constructor argument.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.SensorLogicControl);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nsl =>
                    {
                        if (nsl is NoticeLogicSensor)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParBool) VALUES (?Id_main, ?TypeEvent,?ParBool)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", ni.Id),
                                new MySqlParameter("?TypeEvent", (int)NoticeSubItemTypes.SensorLogicControl),
                                new MySqlParameter("?ParBool", ((NoticeLogicSensor)nsl).Event_value)
                                };
                            nsl.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    }
                        );
                }
                return true;
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Запись событий для датчика
        /// </summary>
        public static bool WriteSensor(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Sensor rows store InRange in ParBool, ValueBottom in ParDbl1 and ValueTop in
                    // ParDbl2. GetNoticeSubItems passes them back in the order bottom, top, flag.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.SensorControl);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(ns =>
                    {
                        if (ns is NoticeSensor)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParBool,ParDbl1,ParDbl2) VALUES (?Id_main, ?TypeEvent,?ParBool,?ParDbl1,?ParDbl2)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", ni.Id),
                                new MySqlParameter("?TypeEvent", (int)NoticeSubItemTypes.SensorControl),
                                new MySqlParameter("?ParBool", ((NoticeSensor)ns).InRange),
                                new MySqlParameter("?ParDbl1", ((NoticeSensor)ns).ValueBottom),
                                new MySqlParameter("?ParDbl2", ((NoticeSensor)ns).ValueTop)
                                };
                            ns.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Запись контроля скорости
        /// </summary>
        public static bool WriteSpeeds(NoticeItem ni)
        {
            try
            {
                if (ni.Id == -1)
                {
                    return false;
                }

                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Speed rows store Speed_min in ParDbl1 and Speed_max in ParDbl2, which
                    // GetNoticeList reads back as SPEED_MIN and SPEED_MAX.
                    string sql = string.Format("DELETE FROM ntf_events WHERE Id_main = {0} AND TypeEvent = {1}", ni.Id, (int)NoticeSubItemTypes.SpeedControl);
                    cn.ExecuteNonQueryCommand(sql);

                    ni.NoticeSIs.ForEach(nspeed =>
                    {
                        if (nspeed is NoticeSpeed)
                        {
                            sql = "INSERT INTO ntf_events (Id_main, TypeEvent,ParDbl1,ParDbl2) VALUES (?Id_main, ?TypeEvent,?ParDbl1,?ParDbl2)";
                            MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                                new MySqlParameter("?TypeEvent", MySqlDbType.Int16),
                                new MySqlParameter("?ParDbl1", MySqlDbType.Double),
                                new MySqlParameter("?ParDbl2", MySqlDbType.Double)
                                };
                            param[0].Value = ni.Id;
                            param[1].Value = (int)NoticeSubItemTypes.SpeedControl;
                            param[2].Value = ((NoticeSpeed)nspeed).Speed_min;
                            param[3].Value = ((NoticeSpeed)nspeed).Speed_max;
                            nspeed.Id = cn.ExecuteReturnLastInsert(sql, param);
                        }
                    });
                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
        }
        /// <summary>
        /// Список записей контроля событий
        /// </summary>
        public static DataTable GetNoticeList()
        {
            string sql = "";

            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // Builds one row per rule, sorted by title, with summary columns from correlated
                // subqueries. The counts use GROUP BY, so a rule with no vehicles or no zones gets
                // NULL rather than 0 in CNT_VEH or CNT_ZONE. For example, a rule with 3 vehicle
                // rows and 2 zone rows gives CNT_VEH 3 and CNT_ZONE 2. The value columns take one
                // matching event row through LIMIT 1 and are NULL when the rule has none of that
                // kind, and SpeedControl fills both {1} placeholders.
                sql = string.Format(@"SELECT ntf_main.Id , ntf_main.Title,ntf_main.IconSmall,ntf_main.IsActive,ntf_main.IsPopup,
               (SELECT count(ntf_mobitels.Id) AS CNT FROM   ntf_mobitels WHERE   ntf_mobitels.Id_main = ntf_main.Id GROUP BY  ntf_mobitels.Id_main) as CNT_VEH,
               (SELECT count(ntf_events.Id) AS CNT FROM   ntf_events WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {0}  GROUP BY   ntf_events.Id_main) as CNT_ZONE,
               (SELECT ntf_events.ParDbl1 FROM ntf_events  WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {1} LIMIT 1) as SPEED_MIN,
               (SELECT ntf_events.ParDbl2 FROM ntf_events  WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {1} LIMIT 1) as SPEED_MAX,
               (SELECT ntf_events.ParDbl1 FROM ntf_events  WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {2} LIMIT 1) as STOP,
               (SELECT ntf_events.ParDbl1 FROM ntf_events  WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {3} LIMIT 1) as LOSS_DATA,
               (SELECT ntf_events.ParDbl1 FROM ntf_events  WHERE   ntf_events.Id_main = ntf_main.Id AND ntf_events.TypeEvent = {4} LIMIT 1) as LOSS_GPS
               FROM   ntf_main ORDER BY   ntf_main.Title",
                 (int)NoticeSubItemTypes.ChackZoneControl,
                 (int)NoticeSubItemTypes.SpeedControl,
                 (int)NoticeSubItemTypes.StopControl,
                 (int)NoticeSubItemTypes.LossData,
                 (int)NoticeSubItemTypes.LossGPS);


                // Query exceptions are not caught here and reach the caller.
                return cn.GetDataTable(sql);
            }
        }

        /// <summary>
        /// Список записей контроля событий активных
        /// </summary>
        public static List<NoticeItem> GetNoticeEntityListForAnaliz()
        {
            List<NoticeItem> ret = new List<NoticeItem>();
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // Only rules with IsActive equal to 1 are loaded, ordered by title.
                string sql = "SELECT ntf_main.Id FROM   ntf_main WHERE IsActive = 1 ORDER BY   ntf_main.Title";
                MySqlDataReader dr = cn.GetDataReader(sql);
                while (dr.Read())
                {
                    int notice_id;
                    if (int.TryParse(dr.GetInt32("Id").ToString(), out notice_id))
                    {
                        // Each rule is built through the NoticeItem constructor with the
                        // Events_ZonesFull_Veh_Analiz regime, the regime in which
                        // GetNoticeSubItems gives zone items a ZonesProvider.
                        NoticeItem ni = new NoticeItem(notice_id, NoticeItem.LoadRegime.Events_ZonesFull_Veh_Analiz);

                        ret.Add(ni);
                    }
                }
                dr.Close();
            }

            return ret;
        }

        /// <summary>
        /// Параметры записи события
        /// </summary>
        static MySqlParameter[] GetNoticeParameters(NoticeItem ni)
        {
            // Shared by InsertRecord and UpdateRecord, so the parameter names must match the
            // ?-placeholders in both statements. The Id is not included because UpdateRecord
            // formats it into its WHERE clause.
            return new MySqlParameter[]{
                                    new MySqlParameter("?IsActive", ni.IsActive),
                                    new MySqlParameter("?IsPopup", ni.IsPopup),
                                    new MySqlParameter("?Title", ni.Title),
                                    new MySqlParameter("?IconSmall", ni.IconSmall),
                                    new MySqlParameter("?IconLarge", ni.IconLarge),
                                    new MySqlParameter("?SoundName", ni.SoundName),
                                    new MySqlParameter("?TimeForControl", ni.TimeForControl)};
        }

        /// <summary>
        /// Удаление записи
        /// </summary>
        public static bool DeleteRecord(int id_notice)
        {
            try
            {
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Deletes from ntf_main only; this method does no cleanup of the rule's
                    // ntf_mobitels, ntf_events or ntf_log rows.
                    string sql = string.Format("DELETE FROM ntf_main WHERE ID = {0}", id_notice);

                    cn.ExecuteNonQueryCommand(sql);

                }
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                // Any exception returns false after the message box; deleting an Id that has no
                // row still returns true.
                return false;
            }
        }

        /// <summary>
        /// Получение записей Событий 
        /// </summary>
        public static List<NoticeSubItem> GetNoticeSubItems(NoticeItem ni, NoticeItem.LoadRegime loadRegime)
        {
            try
            {
                // The zones provider is created up front but is passed only to zone items in the
                // Events_ZonesFull_Veh_Analiz regime.
                ZonesProvider zp = new ZonesProvider();
                List<NoticeSubItem> ret = new List<NoticeSubItem>();
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    string sql = string.Format("SELECT * FROM ntf_events WHERE ID_main = {0}", ni.Id);

                    // In the Events regime, zone rows are filtered out in SQL, and the switch
                    // below also ignores any that arrive.
                    if (loadRegime == NoticeItem.LoadRegime.Events)
                    {
                        sql = string.Format("SELECT * FROM ntf_events WHERE ID_main = {0}  AND  TypeEvent <> {1}", ni.Id, (int)NoticeSubItemTypes.ChackZoneControl);
                    }

                    MySqlDataReader dr = cn.GetDataReader(sql);
                    while (dr.Read())
                    {
                        // TypeEvent decides which sub-item class is built, and each built item
                        // receives the row's Id. Type codes with no case here are skipped without
                        // notice.
                        switch ((NoticeSubItemTypes)dr.GetInt32("TypeEvent"))
                        {
                            case NoticeSubItemTypes.ChackZoneControl:
                                // For zone rows, the load regime sets the detail: Events adds
                                // nothing, Events_ZonesBrief_Veh builds the zone with a null
                                // provider, and Events_ZonesFull_Veh_Analiz gives it the
                                // ZonesProvider created above. Any other regime also adds nothing.
                                switch (loadRegime)
                                {
                                    case NoticeItem.LoadRegime.Events:
                                        break;
                                    case NoticeItem.LoadRegime.Events_ZonesBrief_Veh:
                                        sql = string.Format("SELECT * FROM ntf_events WHERE ID_main = {0}", ni.Id);
                                        NoticeCheckZone ncz = new NoticeCheckZone(ni, dr.GetInt32("EventId"), (ZoneEventTypes)dr.GetInt32("ParInt1"), (IZonesProvider)null);
                                        ncz.Id = dr.GetInt32("Id");
                                        ret.Add(ncz);
                                        break;
                                    case NoticeItem.LoadRegime.Events_ZonesFull_Veh_Analiz:
                                        NoticeCheckZone ncz2 = new NoticeCheckZone(ni, dr.GetInt32("EventId"), (ZoneEventTypes)dr.GetInt32("ParInt1"), zp);
                                        ncz2.Id = dr.GetInt32("Id");
                                        ret.Add(ncz2);
                                        break;
                                }
                                break;
                            // The remaining cases mirror the writers: stop, loss-of-power,
                            // loss-of-data and loss-of-GPS read ParDbl1, while speed reads ParDbl1
                            // as the minimum and ParDbl2 as the maximum.
                            case NoticeSubItemTypes.StopControl:
                                NoticeStop ns = new NoticeStop(ni, dr.GetDouble("ParDbl1"));
                                ns.Id = dr.GetInt32("Id");
                                ret.Add(ns);
                                break;
                            case NoticeSubItemTypes.SpeedControl:
                                NoticeSpeed nspeed = new NoticeSpeed(ni, dr.GetDouble("ParDbl1"), dr.GetDouble("ParDbl2"));
                                nspeed.Id = dr.GetInt32("Id");
                                ret.Add(nspeed);
                                break;
                            case NoticeSubItemTypes.LossPower:
                                NoticeLossPower nlp = new NoticeLossPower(ni, dr.GetDouble("ParDbl1"));
                                nlp.Id = dr.GetInt32("Id");
                                ret.Add(nlp);
                                break;
                            case NoticeSubItemTypes.LossData:
                                NoticeLossData nsd = new NoticeLossData(ni, dr.GetDouble("ParDbl1"));
                                nsd.Id = dr.GetInt32("Id"); 
                                ret.Add(nsd);
                                break;
                            case NoticeSubItemTypes.LossGPS:
                                NoticeLossGPS nlgps = new NoticeLossGPS(ni, dr.GetDouble("ParDbl1"));
                                nlgps.Id = dr.GetInt32("Id");
                                ret.Add(nlgps);
                                break;
                            case NoticeSubItemTypes.SensorControl:
                                // The event row holds no sensor reference, so 0 is passed as the
                                // second constructor argument; ParBool supplies the flag for both
                                // sensor kinds.
                                NoticeSensor nse = new NoticeSensor(ni, 0, dr.GetDouble("ParDbl1"), dr.GetDouble("ParDbl2"), dr.GetBoolean("ParBool"));
                                nse.Id = dr.GetInt32("Id");
                                ret.Add(nse);
                                break;
                            case NoticeSubItemTypes.SensorLogicControl:
                                NoticeLogicSensor nsl = new NoticeLogicSensor(ni, 0, dr.GetBoolean("ParBool"));
                                nsl.Id = dr.GetInt32("Id");
                                ret.Add(nsl);
                                break;
                        }
                    }
                    dr.Close();
                }
                return ret;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "GetNoticeSubItems");
                // Returns null on failure rather than an empty list, so callers must test for
                // null.
                return null;
            }
        }


        /// <summary>
        /// Получение машин для записи события
        /// </summary>
        public static List<Vehicle> GetVehicles(NoticeItem ni)
        {
            try
            {
                List<Vehicle> ret = new List<Vehicle>();
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    // Reads every vehicle link of the rule; no join to vehicle details is made.
                    string sql = string.Format("SELECT * FROM ntf_mobitels WHERE ID_main = {0}", ni.Id);
                    MySqlDataReader dr = cn.GetDataReader(sql);
                    while (dr.Read())
                    {
                        int idVeh = dr.GetInt32("MobitelId");
                        // Only Ids are restored: the Vehicle and its Mobitel both get the stored
                        // MobitelId, and the Mobitel's two strings are left empty.
                        Vehicle vh = new Vehicle(idVeh);
                        vh.Mobitel = new Mobitel(idVeh, "", "");
                        // A 0 written for a missing sensor comes back as a Sensor or LogicSensor
                        // object with Id 0, so a null test on these properties does not show
                        // whether one was set.
                        vh.Sensor = new Sensor(dr.GetInt32("SensorId"));
                        vh.LogicSensor = new LogicSensor(dr.GetInt32("SensorLogicId"));
                        ret.Add(vh);
                    }
                }
                return ret;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "GetVehicles");
                // Returns null on failure instead of an empty list.
                return null;
            }
        }

        /// <summary>
        /// Получение записи события
        /// </summary>
        public static NoticeItem GetNotice(int id_notice)
        {
            try
            {
                // The item is created and given the requested Id before the query. An Id with no
                // row therefore yields an item with only the Id set, not null; null is returned
                // only when an exception is caught.
                NoticeItem ret = new NoticeItem();
                using (ConnectMySQL cn = new ConnectMySQL())
                {
                    ret.Id = id_notice;
                    string sql = string.Format("SELECT * FROM ntf_main WHERE ID = {0}", ret.Id);
                    MySqlDataReader dr = cn.GetDataReader(sql);
                    if (dr.Read())
                    {
                        ret.Title = dr.GetString("Title") ?? "";
                        // SoundName, both icons and TimeForControl are read only when they are not
                        // NULL, otherwise the item keeps its own defaults; Title, IsActive and
                        // IsPopup are read without that check.
                        if (dr["SoundName"] != DBNull.Value)
                        {
                            ret.SoundName = dr.GetString("SoundName") ?? "";
                        }
                        if (dr["IconSmall"] != DBNull.Value)
                        {
                            // Icons are kept as raw byte arrays and are not converted to images
                            // here.
                            ret.IconSmall = (byte[])dr["IconSmall"];
                        }
                        if (dr["IconLarge"] != DBNull.Value)
                        {
                            ret.IconLarge = (byte[])dr["IconLarge"];
                        }
                        ret.IsActive = dr.GetBoolean("IsActive");
                        ret.IsPopup = dr.GetBoolean("IsPopup");
                        if (dr["TimeForControl"] != DBNull.Value)
                        {
                            ret.TimeForControl = dr.GetInt32("TimeForControl");
                        }
                    }
                    dr.Close();
                }
                return ret;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "GetNotice");
                return null;
            }
        }


        /// <summary>
        /// Запись в журнал срабатывания
        /// </summary>
        public static void WriteLog(NoticeSubItem nsi, int mobitelID, string Infor)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                try
                {
                    // Fills the twelve parameters for one ntf_log row: time, position, speed and
                    // Id of the sub-item's triggering GPS point, its location text, the rule Id
                    // and the event type.
                    MySqlParameter[] param = new MySqlParameter[12];
                    param[0] = new MySqlParameter("?DateEvent", nsi.Gps_event.Time);
                    param[1] = new MySqlParameter("?Mobitel_id", mobitelID);
                    param[2] = new MySqlParameter("?Location", nsi.Location);
                    param[3] = new MySqlParameter("?Infor", Infor);
                    param[4] = new MySqlParameter("?Lng", nsi.Gps_event.LatLng.Lng);
                    param[5] = new MySqlParameter("?Lat", nsi.Gps_event.LatLng.Lat);
                    param[6] = new MySqlParameter("?DataGps_ID", nsi.Gps_event.Id);
                    param[7] = new MySqlParameter("?Id_main", nsi.Ni.Id);
                    param[8] = new MySqlParameter("?TypeEvent", nsi.TypeEvent);

                    // Only zone items carry a zone; every other type is logged with Zone_id -1.
                    if (nsi is NoticeCheckZone)
                    {
                        param[9] = new MySqlParameter("?Zone_id", (nsi as NoticeCheckZone).Zone_Id);
                    }
                    else
                    {
                        param[9] = new MySqlParameter("?Zone_id", -1);
                    }

                    param[10] = new MySqlParameter("?Speed", nsi.Gps_event.Speed);
                    // DateWrite is the local time of logging, not of the event, and GetLog's purge
                    // compares against this column.
                    param[11] = new MySqlParameter("?DateWrite", DateTime.Now);

                    cn.ExecuteNonQueryCommand(@"INSERT INTO ntf_log (DateEvent,Mobitel_id, Location,Infor,Lng,Lat,DataGps_ID,Id_main,TypeEvent,Zone_id,Speed,DateWrite) 
                        VALUES (?DateEvent,?Mobitel_id, ?Location,?Infor,?Lng,?Lat,?DataGps_ID,?Id_main,?TypeEvent,?Zone_id,?Speed,?DateWrite)", param);
                }
                catch (Exception er)
                {
                    // Errors are shown but not rethrown, so the caller cannot tell whether the row
                    // was written.
                    MessageBox.Show(er.Message, "WriteLog");
                }
            }
        }

        /// <summary>
        /// Получение флага наличия записи в журнале срабатывания
        /// по идет записи и ID_main
        /// </summary>
        public static bool IsEventInLog(long gpsId, int niId)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // A GPS Id of 0 or below is never looked up and reports false. Log rows with
                // DataGps_ID 0 are matched by IsStateInLog instead.
                if (gpsId > 0)
                {
                    // True when at least one log row already has this GPS point for this rule; any
                    // count above 0 gives true.
                    return 0 == cn.GetScalarValueIntNull(string.Format(@"SELECT count(ntf_log.DataGps_ID) AS CNT FROM   
                    ntf_log WHERE   ntf_log.DataGps_ID = {0} AND ntf_log.Id_main = {1}", gpsId, niId)) ? false : true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Получение флага наличия записи в журнале срабатывания
        /// по машине, периоду времени и ID_main
        /// </summary>
        public static bool IsStateInLog(int niId, int mobitelID, DateTime timeEvent, int periodMinute)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // Counts only log rows with DataGps_ID 0 for the same vehicle and rule whose
                // DateEvent falls in the window that ends at timeEvent.
                string sqllog = @"SELECT count(ntf_log.DataGps_ID) AS CNT FROM   ntf_log    
                        WHERE ntf_log.DataGps_ID = 0 AND ntf_log.Mobitel_id = {0} AND (ntf_log.DateEvent Between ?DateStart  and ?DateEnd) 
                        AND ntf_log.Id_main = {1}";
                sqllog = string.Format(sqllog, mobitelID, niId);
                // The window starts periodMinute minutes before timeEvent, and BETWEEN includes
                // both ends. For example, timeEvent 10:30 with periodMinute 15 checks 10:15
                // through 10:30 inclusive, and periodMinute 0 matches only rows at exactly
                // timeEvent.
                MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?DateStart", timeEvent.Subtract (new TimeSpan(0, periodMinute,0))),
                                new MySqlParameter("?DateEnd", timeEvent)
                                };
                return 0 == cn.GetScalarValueIntNull(sqllog, param) ? false : true;
            }
        }

        /// <summary>
        /// Получение журнала
        /// </summary>
        public static DataTable GetLog()
        {
            // TimeForDelete from the settings item is the retention period in hours; a value of 0
            // or below turns the purge off.
            NoticeSetItem ns = new NoticeSetItem();
            int period = ns.TimeForDelete;
            string sql;

            using (ConnectMySQL cn = new ConnectMySQL())
            {
                if (period > 0)
                {
                    // For example, with 24, every row whose DateWrite is more than 24 hours before
                    // now is deleted. The purge runs each time the log is fetched, before the
                    // read.
                    sql = "DELETE FROM ntf_log WHERE ntf_log.DateWrite < ?DateWrite";
                    MySqlParameter[] param = new MySqlParameter[]{
                                new MySqlParameter("?DateWrite", DateTime.Now.AddHours(-period))
                                };

                    cn.ExecuteNonQueryCommand(sql, param);

                }

                // The master table lists events newest first. The INNER JOIN drops log rows whose
                // rule is no longer in ntf_main, and the LEFT JOIN keeps rows with no matching
                // vehicle, leaving NumberPlate NULL.
                sql = @" SELECT ntf_log.Id , ntf_log.DateEvent , ntf_main.IconSmall , ntf_main.IsPopup ,vehicle.NumberPlate , ntf_log.Infor , ntf_log.IsRead, 
                ntf_log.Mobitel_id , ntf_log.Lat, ntf_log.Lng, ntf_log.TypeEvent, ntf_log.Zone_id, ntf_log.Id_main, ntf_log.Speed
                FROM ntf_log
                INNER JOIN ntf_main ON ntf_log.Id_main = ntf_main.Id
                LEFT OUTER JOIN vehicle ON ntf_log.Mobitel_id = vehicle.Mobitel_id
                ORDER BY ntf_log.DateEvent DESC";

                DataSet ds = cn.GetDataSet(sql, "ntf_master");
                // If the master query yields no DataSet, null is returned without building the
                // detail table.
                if (ds == null)
                {
                    return null;
                }

                // The detail table holds the Location text for each log Id under the same join, so
                // it covers the same Ids as the master table.
                sql = @" SELECT ntf_log.Id , ntf_log.DateEvent , ntf_log.Location  
                        FROM ntf_log
                        INNER JOIN ntf_main ON ntf_log.Id_main = ntf_main.Id";

                cn.FillDataSet(sql, ds, "ntf_slave");

                DataColumn parentColumn = ds.Tables["ntf_master"].Columns["Id"];
                DataColumn childColumn = ds.Tables["ntf_slave"].Columns["Id"];

                // The relation links each master row to its detail rows by Id. Adding it requires
                // master Ids to be unique and every detail Id to exist in the master table, which
                // holds because both queries read the same joined rows.
                ds.Relations.Add("Местоположение", parentColumn, childColumn);

                // Only the master table is returned; the detail rows stay reachable through its
                // DataSet and the relation.
                return ds.Tables["ntf_master"];
            }
        }

        /// <summary>
        /// удаление записей журнала
        /// </summary>
        public static void ClearLog()
        {
            // Deletes every log row of every rule, with no date or rule filter.
            string sql = "DELETE FROM ntf_log";
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                cn.ExecuteNonQueryCommand(sql);
            }
        }

        /// <summary>
        /// Изменение признака активности
        /// </summary>
        public static void UpdateActivity(int recordId, int isActive)
        {
            // The integer is stored as given, so callers set the stored value directly;
            // GetNoticeEntityListForAnaliz selects only rules where it equals 1.
            string sql = string.Format("UPDATE ntf_main SET IsActive = {1} WHERE Id= {0}", recordId, isActive);
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                cn.ExecuteNonQueryCommand(sql);
            }
        }

        /// <summary>
        /// Изменение признака просмотра
        /// </summary>
        public static void UpdateReading(int recordId)
        {
            // Marks one log row as read by its ntf_log Id; this method only ever sets the flag to
            // 1.
            string sql = string.Format("UPDATE ntf_log SET IsRead = 1 WHERE Id= {0}", recordId);
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                cn.ExecuteNonQueryCommand(sql);
            }
        }

        /// <summary>
        /// Adds one coefficient to calibrate.Collection for each sensorcoefficient row of the
        /// sensor, keyed by the raw SensorValue and carrying UserValue, K and b. Entries already in
        /// the collection are not cleared first, and exceptions are not caught.
        /// </summary>
        public static void SetCalibration(int id_sensor, ref BaseReports.Procedure.Calibration.Calibrate calibrate)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                string sql = string.Format("SELECT * FROM sensorcoefficient WHERE Sensor_id = {0}", id_sensor);
                MySqlDataReader dr = cn.GetDataReader(sql);
                while (dr.Read())
                {
                    BaseReports.Procedure.Calibration.Coefficient coef = new BaseReports.Procedure.Calibration.Coefficient();
                    coef.User = dr.GetDouble("UserValue");
                    coef.K = dr.GetDouble("K");
                    coef.b = dr.GetDouble("b");
                    calibrate.Collection.Add(dr.GetDouble("SensorValue"), coef);

                }

                dr.Close();
            }

        }
    }
}
