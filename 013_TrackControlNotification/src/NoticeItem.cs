/*
 * Holds notification rules: NoticeSetItem reads and writes global timing settings through stored
 * parameters, and NoticeItem is one rule with display settings, covered vehicles and condition
 * sub-items. The loading constructor fetches a rule through NoticeProvider, and its fullest regime
 * also pairs sub-items with each vehicle into NoticeEventAnalyser objects. CheckEvent passes each
 * incoming GPS point to those analysers. For every analyser that fires, it builds popup and log
 * text, writes a log record unless that point is already logged for the rule, and optionally shows
 * a MessageNotice. CheckState does the same for timed no-data checks, and a debug region writes
 * synthetic rows into the Online table.
 */
using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MySqlDal;
using System.Diagnostics;
using System.Windows.Forms;
using TrackControl.Vehicles;
using MySql.Data.MySqlClient;
using TrackControl.UkrGIS.SearchEngine;
using TrackControl.Zones;

namespace TrackControl.Notification
{
    /// <summary>
    /// Nothing is cached in this class: each getter reads the stored parameter on every call, and a
    /// stored text that is not an integer makes Convert.ToInt32 throw FormatException.
    /// </summary>
    public class NoticeSetItem
    {
        /// <summary>
        /// Время пребывания информационного сообщения на экране в часах
        /// </summary>
        public int TimeForDelete
        {
            get { return Convert.ToInt32(Parameters.ReadParTotal(Parameters.Numpar.NtfTimeForDelete, "24")); }
            set 
            {
                int outInt;
                // The value is already an int, so parsing its own text always succeeds. Any value,
                // including zero or a negative number, is written as its decimal text.
                if (Int32.TryParse(value.ToString(), out outInt))
                {
                    Parameters.SetParTotal(Parameters.Numpar.NtfTimeForDelete, outInt.ToString());
                }
            }
        }

        /// <summary>
        /// Время на определения событий, как GPS-координат от объекта за период, в часах
        /// </summary>
        public int TimeForControl
        {
            get { return Convert.ToInt32(Parameters.ReadParTotal(Parameters.Numpar.NtfTimeForControl, "12")); }
            set
            {
                int outInt;
                // Same write path as TimeForDelete: every assigned int reaches SetParTotal.
                if (Int32.TryParse(value.ToString(), out outInt))
                {
                    Parameters.SetParTotal(Parameters.Numpar.NtfTimeForControl, outInt.ToString());
                }
            }
        }

        /// <summary>
        /// Период в секундах, с которым происходит опрос объектов на наличие актуальных событий
        /// </summary>
        public int TimePeriod
        {
            // Default 5 seconds.
            get { return Convert.ToInt32(Parameters.ReadParTotal(Parameters.Numpar.NtfTimePeriod, "5")); }
            set
            {
                int outInt;
                // Same write path as the other two settings; a value of 0 is stored as "0" like
                // any other.
                if (Int32.TryParse(value.ToString(), out outInt))
                {
                    Parameters.SetParTotal(Parameters.Numpar.NtfTimePeriod, outInt.ToString());
                }
            }
        }
    }

    /// <summary>
    /// A single notification rule. Vehicles and NoticeSIs can be filled by callers or by the
    /// loaders, while _analysers is built only by the loading constructor in its fullest regime and
    /// is what CheckEvent and CheckState walk.
    /// </summary>
    public class NoticeItem : Entity, IDisposable
    {
        /// <summary>
        /// Each regime builds on the previous one: Events loads sub-items only, the next also loads
        /// vehicles, and the last one also builds analysers.
        /// </summary>
        public enum LoadRegime : int
        {
            Events = 0,
            Events_ZonesBrief_Veh = 1,
            Events_ZonesFull_Veh_Analiz = 2
        }

        /// <summary>
        /// Null until CreateAnalizItems runs; it then holds one entry per vehicle and sub-item
        /// pairing chosen there.
        /// </summary>
        private List<NoticeEventAnalyser> _analysers;

        private bool _isActive;//разрешено или нет
        private bool _isPopup;//поп-ап сообщения
        private string _title;//описание
        private string _mesPopup;//сообщение для поп аплов
        private string _soundName;//звуковой сигнал
        private byte[] _iconSmall;//малая иконка
        private byte[] _iconLarge;//большая иконка

        /// <summary>
        /// Public fields. LoadVehicles and LoadNoticeSubItems replace these lists wholesale, so a
        /// reference taken before loading points to the old, cleared list.
        /// </summary>
        public List<Vehicle> Vehicles = new List<Vehicle>();//машины на которые распространяется действие информационного сообщения
        public List<NoticeSubItem> NoticeSIs = new List<NoticeSubItem>();//собание элементов информационного сообщения

        private int _timeForControl;//временной промежуток проверки событий относительно текущей даты
        private DateTime _timeStartControl;//дата с которой проверяется событие, получается как DateTime.Now - timeForControl

        // для отладки
        private double lat_in = 29882160;
        private double lon_in = 18453960;

        private double lat_out = 29881620;
        private double lon_out = 18448320;

        /// <summary>
        /// Written as Mobitel_ID by every debug insert.
        /// </summary>
        private int tt = 124;


        /// <summary>
        /// Builds an empty rule with both lists empty and _analysers null. Because analysers are
        /// built only by the loading constructor, CheckEvent on an instance made this way always
        /// returns false.
        /// </summary>
        public NoticeItem()
        {
        }

        /// <summary>
        /// Загружает объет
        /// </summary>
        /// <param name="id_notice"></param>
        public NoticeItem(int id_notice, LoadRegime loadRegime)
        {
            // The stored record's fields are copied into this instance rather than kept as an
            // object. When no record exists for id_notice, the constructor returns early and
            // leaves an empty rule with no analysers. MesPopup is not copied; CheckEvent and
            // CheckState build it later.
            NoticeItem nt = NoticeProvider.GetNotice(id_notice);
            if (nt == null) return;
            Id = nt.Id;
            _isActive = nt.IsActive;
            _title = nt.Title;
            _iconSmall = nt.IconSmall;
            _iconLarge = nt.IconLarge;
            _soundName = nt.SoundName;
            _isPopup = nt.IsPopup;
            _timeForControl = nt.TimeForControl;
            // Computed once at load time. For example, with TimeForControl 12 and a load at 14:00,
            // TimeStartControl becomes 02:00 the same day and stays there unless it is set again.
            _timeStartControl = DateTime.Now.AddHours(-_timeForControl);


            // A regime value outside the three cases loads nothing beyond the header fields copied
            // above.
            switch (loadRegime)
            {
                case LoadRegime.Events:
                    LoadNoticeSubItems(loadRegime);
                    break;
                case LoadRegime.Events_ZonesBrief_Veh:
                    LoadNoticeSubItems(loadRegime);
                    LoadVehicles();
                    break;
                case LoadRegime.Events_ZonesFull_Veh_Analiz:
                    LoadNoticeSubItems(loadRegime);
                    LoadVehicles();

                    // Analysers are built only when both lists are non-null. Otherwise _analysers
                    // stays null and CheckEvent returns false.
                    if (NoticeSIs != null && Vehicles != null)
                        CreateAnalizItems();
                    break;
            }//switch
        }

        #region Properties

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public bool IsPopup
        {
            get { return _isPopup; }
            set { _isPopup = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string MesPopup
        {
            get { return _mesPopup; }
            set { _mesPopup = value; }
        }

        public string SoundName
        {
            get { return _soundName; }
            set { _soundName = value; }
        }

        public byte[] IconSmall
        {
            get { return _iconSmall; }
            set { _iconSmall = value; }
        }

        public byte[] IconLarge
        {
            get { return _iconLarge; }
            set { _iconLarge = value; }
        }

        public int TimeForControl
        {
            get { return _timeForControl; }
            set { _timeForControl = value; }
        }

        public DateTime TimeStartControl
        {
            get { return _timeStartControl; }
            set { _timeStartControl = value; }
        }

        #endregion

        /// <summary>
        /// Добавляет транспортное средство к элементу информационного сообщения
        /// </summary>
        /// <param name="id_mobitel">ид подвижного объекта</param>
        public void AddVehicle(int id_mobitel) 
        {
            Vehicle vh = new Vehicle(id_mobitel);
            vh.Mobitel = new Mobitel(id_mobitel, "", "");
            // A vehicle whose Id is -1 after construction is dropped without any signal to the
            // caller.
            if (vh.Id != -1)Vehicles.Add(vh);
        }

        /// <summary>
        /// Добавляет транспортное средство к элементу информационного сообщения
        /// </summary>
        /// <param name="id_mobitel">ид подвижного объекта</param>
        /// <param name="id_logic_sensor">ид логичсекого датчика</param>
        public void AddVehicle(int id_mobitel, int id_logic_sensor, int id_sensor)
        {
            Vehicle vehicle = new Vehicle(id_mobitel);
            vehicle.Mobitel = new Mobitel(id_mobitel, "", "");

            // Sensor ids of zero or below leave the matching property unset, so a caller can
            // attach only one kind; the logic-sensor wizard page passes 0 for id_sensor. A vehicle
            // with Id -1 is skipped, as in the other overload.
            if (vehicle.Id != -1)
            {
                if (id_logic_sensor > 0)
                vehicle.LogicSensor = new LogicSensor(id_logic_sensor);  

                if (id_sensor > 0)
                vehicle.Sensor = new Sensor(id_sensor);

                Vehicles.Add(vehicle);
            }

        }

        /// <summary>
        /// Очищает коллекцию машин
        /// </summary>
        public void ClearVehicles()
        {
            Vehicles.Clear();
        }

        /// <summary>
        /// Очищает элементы информационного события с определенным типом
        /// </summary>
        /// <typeparam name="T"> Любой тип от NoticeSubItem</typeparam>
        public void ClearSubItems<T>()
        {
            // Matches are collected first and removed afterwards, because removing from NoticeSIs
            // inside its own foreach would throw InvalidOperationException. Subclasses of T match
            // too, since is tests assignability.
            List<NoticeSubItem> remove_si = new List<NoticeSubItem>();

            foreach (NoticeSubItem nsi in NoticeSIs)
            {
                if (nsi is T)
                    remove_si.Add(nsi);
            }

            if (remove_si.Count > 0)
            {
                foreach (NoticeSubItem nsi in remove_si)
                {
                    NoticeSIs.Remove(nsi);
                }

                remove_si.Clear();
            }
        }

        
        /// <summary>
        /// Добавляет дочерний элемент информационного события
        /// </summary>
        /// <param name="nsi"></param>
        public void AddSubItem(NoticeSubItem nsi)
        {
            NoticeSIs.Add(nsi);
        }

        /// <summary>
        /// Сохраняет объект информационного сообщения
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                // Inserts when IsNew and stores the returned key in Id, otherwise updates. A
                // returned Id of -1 or a false update means failure. On a failed insert Id is left
                // at -1. Any exception is caught and reported only as false.
                if (IsNew)
                {
                    Id = NoticeProvider.InsertRecord(this);

                    if (Id == -1)
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    if (NoticeProvider.UpdateRecord(this))
                    {
                        return true;
                    }

                    return false;
                }

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Загружает дочерники элементы информационного сообщения
        /// </summary>
        private void LoadNoticeSubItems(LoadRegime loadRegime)
        {
            // The old list is emptied before being replaced, so other code still holding it sees
            // it cleared. The regime is passed on to the provider.
            if( NoticeSIs != null )
                NoticeSIs.Clear();

            NoticeSIs = NoticeProvider.GetNoticeSubItems(this, loadRegime);
        }

        /// <summary>
        /// Загружает машины связанные с информационным событием
        /// </summary>
        private void LoadVehicles()
        {
            // Same replace-after-clear pattern as LoadNoticeSubItems.
            if (Vehicles != null)
                Vehicles.Clear();

            Vehicles = NoticeProvider.GetVehicles(this);
        }

        /// <summary>
        /// Получает элемент информационного собщения по типу из коллекции
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public NoticeSubItem GetSubItem<T>()
        {
            // Returns the first match in list order, or null when there is none; any later matches
            // are ignored.
            foreach (NoticeSubItem nsi in NoticeSIs)
            {
                if (nsi is T)
                    return nsi;
            }

            return null;
        }
        
        /// <summary>
        /// Получает список элементов информационного события определенного типа
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<NoticeSubItem> GetSubItemsType<T>()
        {
            // Together with GetSubItemsExcludeType, splits NoticeSIs into two new lists with no
            // item in both. Adding to or removing from a result does not change NoticeSIs.
            List<NoticeSubItem> nsis = new List<NoticeSubItem>();

            foreach (NoticeSubItem nsi in NoticeSIs)
            {
                if (nsi is T)
                    nsis.Add(nsi);
            }

            return nsis;
        }

        /// <summary>
        /// Получаент список элементов информационного сообщения исключая заданный тип
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public List<NoticeSubItem> GetSubItemsExcludeType<T>() 
        {
            List<NoticeSubItem> nsis = new List<NoticeSubItem>();

            foreach (NoticeSubItem nsi in NoticeSIs)
            {
                if (!(nsi is T))
                    nsis.Add(nsi);
            }

            return nsis;
        }

        /// <summary>
        /// Подсчитывает количество элементов информационного сообщения опреленного типа
        /// </summary>
        /// <typeparam name="T">Любой тип </typeparam>
        /// <returns></returns>
        public int GetNoticeSubItemsCount<T>()
        {
            int count = 0;
            // Counts subclasses of T as well, for the same reason as ClearSubItems.
            foreach (NoticeSubItem nsi in NoticeSIs)
            {
                if (nsi is T)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Создает аналитические объекты. Для каждого тс создается свой анализер
        /// </summary>
        private void CreateAnalizItems()
        {
            // The first zone check's event type picks the strategy for all of a vehicle's zone
            // checks. For example, with two vehicles, one EntryToZone check and one speed item,
            // each vehicle gets one zone-crossing analyser and the speed item gets none. With no
            // zone checks, each vehicle gets one analyser per other item.
            List<NoticeSubItem> nis_chz = GetSubItemsType<NoticeCheckZone>();
            List<NoticeSubItem> nis_exclude_chz = GetSubItemsExcludeType<NoticeCheckZone>();
            // Replaced by a new list, so _analysers is non-null after this call even when Vehicles
            // is empty.
            _analysers = new List<NoticeEventAnalyser>();

            foreach (Vehicle vh in Vehicles)
            {
                if (nis_chz.Count > 0)
                {
                    switch (((NoticeCheckZone)nis_chz[0]).ZoneEventType)
                    {
                        case ZoneEventTypes.EntryToZone:
                            CreateEventAnalysersZoneCross(nis_chz, vh);
                            break;
                        case ZoneEventTypes.ExitFromZone:
                            CreateEventAnalysersZoneCross(nis_chz, vh);
                            break;
                        case ZoneEventTypes.LocateInZone:
                            CreateEventAnalysersZoneLocateIn(nis_chz, nis_exclude_chz, vh);
                            break;
                        case ZoneEventTypes.LocateOutZone:
                            CreateEventAnalysersZoneLocateOut(nis_chz, nis_exclude_chz, vh);
                            break;
                        // A zone event type outside these four creates no analyser for this
                        // vehicle.
                        default:
                            break;
                    }
                    
                    // Skips the plain-item path. Once any zone check exists, non-zone items are
                    // analysed only as partners in the LocateIn and LocateOut strategies.
                    continue;
                }

                if(nis_exclude_chz.Count > 0)
                    CreateEventAnalysersNotice(nis_exclude_chz, vh);
            }
        }

        /// <summary>
        /// Создает аналитические сущности для событий связанных с пребыванием вне зоны
        /// </summary>
        /// <param name="nis_chz"></param>
        /// <param name="nis_exclude_chz"></param>
        /// <param name="vh"></param>
        private void CreateEventAnalysersZoneLocateOut(List<NoticeSubItem> nis_chz, List<NoticeSubItem> nis_exclude_chz, Vehicle vh)
        {
            // All zones go into one NoticeCheckZoneList with id -1, created once per vehicle and
            // passed uncloned to every analyser of that vehicle. For example, three zones and two
            // other items give two analysers holding the same three-zone list. With no other
            // items, nothing is created.
            List<Zone> zones = new List<Zone>();
            foreach (NoticeCheckZone nsi in nis_chz)
            {
                zones.Add(nsi.Zone);
            }

            NoticeCheckZoneList ncz_list = new NoticeCheckZoneList(this, -1, ZoneEventTypes.LocateOutZone, zones);
            foreach (NoticeSubItem nsi in nis_exclude_chz)
            {
                NoticeEventAnalyser nevi = new NoticeEventAnalyser(vh, ncz_list, nsi.Clone());
                _analysers.Add(nevi);
            }
        }

        /// <summary>
        /// Создает аналитические сущности для событий исключающих проверку зоны
        /// </summary>
        /// <param name="nis_exclude_chz"></param>
        /// <param name="vh"></param>
        private void CreateEventAnalysersNotice(List<NoticeSubItem> nis_exclude_chz, Vehicle vh)
        {
            // The zone part is null, so CheckEvent reports these analysers only through its Nsi
            // branch.
            NoticeEventAnalyser nevi;

            foreach (NoticeSubItem nsi in nis_exclude_chz)
            {
                nevi = new NoticeEventAnalyser(vh, null, nsi.Clone());
                _analysers.Add(nevi);

            }
        }

        /// <summary>
        /// Создает аналитические сущности для событий нахождения в зоне
        /// </summary>
        /// <param name="nis_chz"></param>
        /// <param name="nis_exclude_chz"></param>
        /// <param name="vh"></param>
        private void CreateEventAnalysersZoneLocateIn(List<NoticeSubItem> nis_chz, List<NoticeSubItem> nis_exclude_chz, Vehicle vh) 
        {
            // Builds the cross product of LocateInZone checks and other items; for example, two
            // zones and three items give six analysers per vehicle. Zone checks of any other type
            // are skipped here, and with no other items nothing is created.
            foreach (NoticeCheckZone nsi_chz in nis_chz)
            {
                if (nsi_chz.ZoneEventType == ZoneEventTypes.LocateInZone)
                {
                    foreach (NoticeSubItem nsi_ex_chz in nis_exclude_chz)
                    {
                        NoticeEventAnalyser nevi = new NoticeEventAnalyser(vh, (NoticeCheckZone)nsi_chz.Clone(), nsi_ex_chz.Clone());
                        _analysers.Add(nevi);
                    }
                }
            }
        }

        /// <summary>
        /// Создает аналитические сущности для событий пересечения зон
        /// </summary>
        /// <param name="nis_chz"></param>
        /// <param name="vh"></param>
        private void CreateEventAnalysersZoneCross(List<NoticeSubItem> nis_chz, Vehicle vh) 
        {
            NoticeEventAnalyser nevi;

            // Creates one analyser per zone check with no partner item, whatever each check's own
            // type. The Nsi branch of CheckEvent is therefore skipped for these analysers.
            foreach (NoticeCheckZone nsi_chz in nis_chz)
            {
                nevi = new NoticeEventAnalyser(vh, (NoticeCheckZone)nsi_chz.Clone(), null);
                _analysers.Add(nevi);
            }
        }

        /// <summary>
        /// Осуществляет проверку события при получение GPS- координаты
        /// </summary>
        /// <param name="gps"></param>
        /// <returns></returns>
        public bool CheckEvent(GpsData gps)
        {
            // Walks every analyser without stopping at the first hit and returns true if at least
            // one fired. Returns false when the rule fails IsValid or its analysers were never
            // built.
            if (!IsValid()) return false;

            bool result = false;
            if (_analysers == null) return false;

            foreach (NoticeEventAnalyser anlz in _analysers)
            {
                if (anlz.CheckEvent(gps))
                {
                    // Rebuilt from scratch for each firing analyser, so no text carries over from
                    // an earlier one. It starts as two lines: "<Vehicle>: <RegNumber>" and
                    // "<Time>: <point time>".
                    _mesPopup = string.Format("{3}: {0}{2}{4}: {1}{2}", anlz.Vehicle.RegNumber, gps.Time, Environment.NewLine, Properties.Resources.Vehicle, Properties.Resources.Time);

                    // mesAll is the shorter text passed to WriteLog: the title plus one
                    // parenthesised detail per part.
                    string mesAll = string.Format("{0}", Title);

                    if (anlz.Nsi_chz != null) // событие зона
                    {
                        string mesToZone = "";

                        switch (anlz.Nsi_chz.ZoneEventType)
                        {
                            case ZoneEventTypes.EntryToZone:
                                mesToZone = Properties.Resources.Entry;
                                break;
                            case ZoneEventTypes.ExitFromZone:
                                mesToZone = Properties.Resources.Exit;
                                break;
                            case ZoneEventTypes.LocateInZone:
                                mesToZone = Properties.Resources.ZoneIn;
                                break;
                            case ZoneEventTypes.LocateOutZone:
                                mesToZone = Properties.Resources.ZonesOut;
                                // The location comes from the partner item's event point. A
                                // locate-out analyser always has that partner, because
                                // CreateEventAnalysersZoneLocateOut only builds analysers with
                                // one.
                                anlz.Nsi_chz.Location = Singleton<GeoLocator>.Instance.GetLocationInfo(anlz.Nsi.Gps_event.LatLng);
                                break;
                        }

                        // Appends a line such as "<Entry> <CHZ>: <zone name>".
                        _mesPopup += string.Format("{0} {3}: {1}{2}", mesToZone, anlz.Nsi_chz.Zone_name, Environment.NewLine, Properties.Resources.CHZ);

                        mesAll += string.Format(" (-> {0})", mesToZone);
                    }

                    if (anlz.Nsi != null)
                    {
                        // Location is resolved for every fired partner item before the type
                        // switch, so it is set even for types that the switch does not handle.
                        anlz.Nsi.Location = Singleton<GeoLocator>.Instance.GetLocationInfo(anlz.Nsi.Gps_event.LatLng);

                        // Each case casts Nsi to the class that matches TypeEvent. If TypeEvent
                        // disagrees with the item's actual class, an InvalidCastException is
                        // thrown.
                        switch (anlz.Nsi.TypeEvent)
                        {
                            case NoticeSubItemTypes.SpeedControl:
                                // For example, a point at 72 adds "<Speed> 72 <kmh>" plus a
                                // newline, and mesAll gets " (-> 72 <kmh>)".
                                _mesPopup += string.Format("{2} {0} {3} {1}", gps.Speed, Environment.NewLine, Properties.Resources.Speed, Properties.Resources.kmh);

                                mesAll += string.Format(" (-> {0} {1})", gps.Speed, Properties.Resources.kmh);
                                break;
                            case NoticeSubItemTypes.SensorControl:
                                // Produces three lines: sensor name; in-range or out-of-range
                                // wording with the bottom and top limits; and the current sensor
                                // value.
                                _mesPopup += string.Format("{6} {0}{2}{5} {7} {3} {8} {4}{2}{9} {1}{2}", ((NoticeSensor)anlz.Nsi).Sensor.Name, ((NoticeSensor)anlz.Nsi).Sensor.Value, Environment.NewLine,
                                                                                         ((NoticeSensor)anlz.Nsi).ValueBottom, ((NoticeSensor)anlz.Nsi).ValueTop,
                                                                                         ((NoticeSensor)anlz.Nsi).InRange ? Properties.Resources.OperateInDiapazon : Properties.Resources.OperateOutDiapazon,
                                                                                         Properties.Resources.Sensor, Properties.Resources.From, Properties.Resources.To, Properties.Resources.Value);

                                mesAll += string.Format(" (-> {0})", ((NoticeSensor)anlz.Nsi).Sensor.Value);
                                break;
                            case NoticeSubItemTypes.SensorLogicControl:
                                _mesPopup += string.Format("{2} {0} {1}", ((NoticeLogicSensor)anlz.Nsi).Sensor.Name, Environment.NewLine, Properties.Resources.Sensor);

                                mesAll += string.Format(" (-> {0})", ((NoticeLogicSensor)anlz.Nsi).Sensor.Name);
                                break;
                            case NoticeSubItemTypes.StopControl:
                                // Appends the configured stop duration followed by the short
                                // minutes word.
                                _mesPopup += string.Format("{2}  {0} {3} {1}", ((NoticeStop)anlz.Nsi).Stop_time, Environment.NewLine, Properties.Resources.Parking, Properties.Resources.MinBrief);

                                mesAll += string.Format(" (> {0} {1})", ((NoticeStop)anlz.Nsi).Stop_time, Properties.Resources.MinBrief);
                                break;
                            case NoticeSubItemTypes.LossGPS:
                                // Appends the configured loss duration after "<LossGPS> >".
                                _mesPopup += string.Format("{3} > {0} {2} {1}", ((NoticeLossGPS)anlz.Nsi).Loss_time, Environment.NewLine, Properties.Resources.MinBrief, Properties.Resources.LossGPS);

                                mesAll += string.Format(" (> {0} мин)", ((NoticeLossGPS)anlz.Nsi).Loss_time,Properties.Resources.LossGPS );
                                break;
                            case NoticeSubItemTypes.LossPower:
                                _mesPopup += string.Format("{3} > {0} {2} {1}", ((NoticeLossPower)anlz.Nsi).Loss_time, Environment.NewLine, Properties.Resources.MinBrief, Properties.Resources.BackupWorking);

                                mesAll += string.Format(" (> {0} {1})", ((NoticeLossPower)anlz.Nsi).Loss_time, Properties.Resources.MinBrief, Properties.Resources.BackupWorking);
                                break;
                            default:
                                break;
                        }

                    }

                    // A log record is written at most once per GPS point id and rule id. The id
                    // comes from the partner item's event when there is one, else from the zone
                    // item's, and the record stores the zone item when present. The popup and the
                    // true result below do not depend on this check.
                    if (!IsEventInLog(anlz.Nsi == null ? anlz.Nsi_chz.Gps_event.Id : anlz.Nsi.Gps_event.Id))
                        NoticeProvider.WriteLog(anlz.Nsi_chz == null ? anlz.Nsi : anlz.Nsi_chz, anlz.Vehicle.Mobitel.Id, mesAll);

                    if (_isPopup) 
                    {
                        new MessageNotice(this).Show();
                    }

                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Осуществляет проверку события, что гпс- координаты не получались более чем определенный интервал
        /// </summary>
        /// <returns></returns>
        public bool CheckState()
        {
            // Works from timers rather than a GPS point, so the popup time is DateTime.Now. Only
            // LossData items produce a log record, a popup or a true result. Expects _analysers to
            // have been built by the full analysis load.
            bool result = false;

            foreach (NoticeEventAnalyser anlz in _analysers)
            {
                if (anlz.CheckState())
                {
                    _mesPopup = string.Format("{3}: {0}{2}{4}: {1}{2}", anlz.Vehicle.RegNumber, System.DateTime.Now, Environment.NewLine, Properties.Resources.Vehicle, Properties.Resources.Time);

                    switch (anlz.Nsi.TypeEvent)
                    {
                        case NoticeSubItemTypes.LossData:
                            // An event id of 0 means no point is attached yet, so the vehicle's
                            // last active point is fetched. If none exists, the id stays 0 and the
                            // log lookup goes by time instead.
                            if (anlz.Nsi.Gps_event.Id == 0)
                            {
                                GpsData gd = GpsDataProvider.GetLastActiveDataGps(anlz.Vehicle.Mobitel.Id);

                                if (gd != null)
                                {
                                    anlz.Nsi.Gps_event = gd;
                                }
                            }

                            // Skips writing when the log already holds this point or period.
                            // Loss_time goes through an int cast to become the period in minutes.
                            if (!IsStateInLog(anlz.Vehicle.Mobitel.Id, anlz.Nsi.Gps_event, (int)((NoticeLossData)anlz.Nsi).Loss_time))
                            {
                                _mesPopup += string.Format("{3} > {0} {2} {1}", ((NoticeLossData)anlz.Nsi).Loss_time, Environment.NewLine, Properties.Resources.MinBrief,Properties.Resources.LossData);
                                string mesAll = string.Format("{0} (> {1} {2})", Title, ((NoticeLossData)anlz.Nsi).Loss_time, Properties.Resources.MinBrief);

                                // Location is resolved only when a real point is attached; with id
                                // 0 the record is written without it.
                                if (anlz.Nsi.Gps_event.Id != 0)
                                {
                                    anlz.Nsi.Location = Singleton<GeoLocator>.Instance.GetLocationInfo(anlz.Nsi.Gps_event.LatLng);
                                }

                                NoticeProvider.WriteLog(anlz.Nsi, anlz.Vehicle.Mobitel.Id, mesAll);

                                if (_isPopup)
                                    new MessageNotice(this).Show();

                                result = true;
                            }
                            break;
                    }
                }
            }

            return result;
        }

        private bool IsEventInLog(long gpsID)
        {
            // Keyed on both the GPS point id and this rule's Id, so the same point can be logged
            // once for each rule.
            return NoticeProvider.IsEventInLog(gpsID, Id);
        }

        private bool IsStateInLog(int mobitelID, GpsData gps, int periodMinute)
        {
            // With a stored point (id > 0), the check is by point id, as in IsEventInLog.
            // Otherwise the provider is asked by rule, vehicle, point time and period in minutes.
            if(gps.Id > 0)
            {
                return NoticeProvider.IsEventInLog(gps.Id, Id);
            }
            return NoticeProvider.IsStateInLog(Id, mobitelID, gps.Time, periodMinute);
        }

        /// <summary>
        /// Информационное событие валидный, когда содержит определенные дочерние объекты и транспортные средствы
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Does not look at _analysers, so a rule loaded without analysis can be valid and
            // still fire nothing.
            if (NoticeSIs == null || NoticeSIs.Count <= 0 || Vehicles == null || Vehicles.Count <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Освобождает внутренние ресурсы
        /// </summary>
        public void Dispose()
        {
            // Only empties the lists, which stay non-null. Afterwards IsValid is false, so
            // CheckEvent returns false, and CheckState finds no analysers.
            if (Vehicles != null)
                Vehicles.Clear();
            
            if (NoticeSIs != null)
                NoticeSIs.Clear();

            if (_analysers != null)
                _analysers.Clear();
            
        }

        #region Debug TEST

        private void TestClearOnline()
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Deletes every row of Online, not only the rows for the test Mobitel_ID.
                string sqlCommand = "Delete FROM Online";
                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }

        private void TestClearNtfLog()
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Deletes every row of ntf_log.
                string sqlCommand = "Delete FROM ntf_log";
                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }

        private int TestConvertToTimestamp(DateTime value)
        {
            // Subtracts the 1970-01-01 moment, read as UTC and converted to local time, so a local
            // DateTime.Now yields Unix seconds. The seconds are truncated by the int cast, so a
            // value 90.7 s past that moment gives 90.
            TimeSpan span = (value - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime());
            return (int)span.TotalSeconds;
        }

        private void TestTTEventsArray()
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                TestClearOnline();

                // Inserts Events values 256, 0, 128, 256, 0, 0 about two seconds apart, then shows
                // a "Ready" box.
                TestTTEvent(256);
                System.Threading.Thread.Sleep(2000);
                TestTTEvent(0);
                System.Threading.Thread.Sleep(2000);
                TestTTEvent(128);
                System.Threading.Thread.Sleep(2000);
                TestTTEvent(256);
                System.Threading.Thread.Sleep(2000);
                TestTTEvent(0);

                System.Threading.Thread.Sleep(2000);
                TestTTEvent(0);

                MessageBox.Show("Ready");
            }
        }

        private void TestTTEvent(uint gpsEvent)
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Inserts one Online row at the _in position with Valid 1 and the current Unix
                // time; the values are formatted straight into the SQL text.
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid) 
                Values ({0},{1},{2},{3},{4},{5})", tt, lat_in, lon_in, gpsEvent, TestConvertToTimestamp(DateTime.Now),1);

                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }


        private void TestCrossZonesArray()
        {
            // Alternates rows at the out and in positions with no pauses, so several rows can
            // share one UnixTime second.
            TestZoneOut();
            TestZoneIn();
            TestZoneOut();
            TestZoneOut();
            TestZoneIn();

            TestZoneIn();
            TestZoneOut();
            TestZoneIn();
        }


        private void TestZoneOut()
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Uses the same literals as lat_out and lon_out, with speed 20.
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},{6})", tt, 29881620, 18448320, 0, TestConvertToTimestamp(DateTime.Now), 1, 20);

                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }

        private void TestZoneIn()
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Uses the same literals as lat_in and lon_in, with speed 25.
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},{6})", tt, 29882160, 18453960, 0, TestConvertToTimestamp(DateTime.Now), 1, 25);

                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }

        private void TestSpeedArray()
        {
            // Inserts speeds 1, 25, 30, 59 and 61 at the out position with no pauses.
            TestSpeedOne(1);
            TestSpeedOne(25);
            TestSpeedOne(30);
            TestSpeedOne(59);
            TestSpeedOne(61);
        }

        private void TestSpeedOne(double speed)
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},?speed)", tt, 29881620, 18448320, 0, TestConvertToTimestamp(DateTime.Now), 1);

                // Speed is bound as a parameter after division by 1.852; for example, 61 is stored
                // as about 32.94.
                db.ExecuteNonQueryCommand(sqlCommand, new MySqlParameter("?speed", speed / 1.852));
            }
        }

        private void TestStopArray()
        {
            // Inserts zero-speed rows in pairs with a 2 s gap and then a 6 s gap, then shows a
            // "Ready" box.
            TestSpeedOne(0);
            TestSpeedOne(0);
            System.Threading.Thread.Sleep(2000);
            TestSpeedOne(0);
            TestSpeedOne(0);
            System.Threading.Thread.Sleep(6000);
            TestSpeedOne(0);
            TestSpeedOne(0);

            MessageBox.Show("Ready");
        }

        private void TestValidOne(int valid)
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                // Inserts a row at the in position with the given Valid flag and speed 25.
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},{6})", tt, 29882160, 18453960, 0, TestConvertToTimestamp(DateTime.Now), valid, 25);

                db.ExecuteNonQueryCommand(sqlCommand);
            }
        }

        private void TestValidArray()
        {
            TestValidOne(0);
            // The 1001 ms pause makes the two rows' truncated UnixTime seconds differ by at least
            // one.
            System.Threading.Thread.Sleep(1001);
            TestValidOne(0);
        }

        private void TestSpeedInZoneArray()
        {
            // Inserts speeds 5 and 100 outside, 50 and 77 inside, then 100 outside, each divided
            // by 1.852 as in TestSpeedOne.
            TestZoneOutSpeed(5);
            TestZoneOutSpeed(100);
            TestZoneInSpeed(50);

            TestZoneInSpeed(77);
            TestZoneOutSpeed(100);

        }

        private void TestZoneOutSpeed(double speed)
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},?speed)", tt, lat_out, lon_out, 0, TestConvertToTimestamp(DateTime.Now), 1);

                db.ExecuteNonQueryCommand(sqlCommand, new MySqlParameter("?speed", speed / 1.852));
            }
        }

        private void TestZoneInSpeed(double speed)
        {
            using (ConnectMySQL db = new ConnectMySQL())
            {
                string sqlCommand = string.Format(@"Insert into Online (Mobitel_ID,Latitude,Longitude,Events,UnixTime,Valid,Speed) 
                Values ({0},{1},{2},{3},{4},{5},?speed)", tt, lat_in, lon_in, 0, TestConvertToTimestamp(DateTime.Now), 1);

                db.ExecuteNonQueryCommand(sqlCommand, new MySqlParameter("?speed", speed / 1.852));
            }
        }

        /// <summary>
        /// Стоянка в зоне
        /// </summary>
        private void TestStopInZoneArray()
        {
            // Inserts zero-speed rows: two outside, two inside, then one outside, with 2 s pauses
            // except before the last.
            TestZoneOutSpeed(0);
            System.Threading.Thread.Sleep(2000);
            TestZoneOutSpeed(0);
            System.Threading.Thread.Sleep(2000);
            TestZoneInSpeed(0);
            System.Threading.Thread.Sleep(2000);
            TestZoneInSpeed(0);
            TestZoneOutSpeed(0);
        }

        /// <summary>
        /// Calls to this method are dropped unless the calling code is built with DEBUG defined. It
        /// wipes Online and ntf_log, then runs the stop-in-zone sequence.
        /// </summary>
        [Conditional("DEBUG")]
        public void TestEvents()
        {
            TestClearOnline();
            TestClearNtfLog();

            TestStopInZoneArray();
        }
        #endregion
    }
}
