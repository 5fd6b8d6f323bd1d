/*
 * Carries the parameters of a GPS data request: selection masks and limits, start and end bounds
 * for time, speed, position, altitude, direction, log ID and flags, and five log IDs. All values
 * are plain stored properties. LastMeters, StartFlags and EndFlags have no setter, so they keep
 * the zero the constructor assigns. Validate checks only the four coordinates, against the same
 * ±108000000 longitude and ±54000000 latitude limits the decoder uses to judge GPS records. It
 * reports the first failure as A1_11.
 */
using System;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Сообщение содержит команду (запрос GPS данных)
    /// </summary>
    public class DataGpsQuery : CommonDescription
    {
        private UInt32 checkMask;

        public UInt32 CheckMask
        {
            get { return checkMask; }
            set { checkMask = value; }
        }

        private UInt32 events;

        public UInt32 Events
        {
            get { return events; }
            set { events = value; }
        }

        private UInt32 lastRecords;

        public UInt32 LastRecords
        {
            get { return lastRecords; }
            set { lastRecords = value; }
        }
        
        private UInt32 lastTimes;

        public UInt32 LastTimes
        {
            get { return lastTimes; }
            set { lastTimes = value; }
        }

        /// <summary>
        /// Nothing in this class writes lastMeters after construction, so LastMeters always reads
        /// 0.
        /// </summary>
        private UInt32 lastMeters;

        public UInt32 LastMeters
        {
            get { return lastMeters; }
        }

        private UInt32 maxSmsNumber;

        public UInt32 MaxSmsNumber
        {
            get { return maxSmsNumber; }
            set { maxSmsNumber = value; }
        }

        private UInt32 whatSend;

        public UInt32 WhatSend
        {
            get { return whatSend; }
            set { whatSend = value; }
        }

        /// <summary>
        /// The Start* and End* properties form pairs of bounds. Validate does not compare a start
        /// value with its end value.
        /// </summary>
        private Int32 startTime;

        public Int32 StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        private Byte startSpeed;

        public Byte StartSpeed
        {
            get { return startSpeed; }
            set { startSpeed = value; }
        }

        private Int32 startLatitude;

        public Int32 StartLatitude
        {
            get { return startLatitude; }
            set { startLatitude = value; }
        }

        private Int32 startLongitude;

        public Int32 StartLongitude
        {
            get { return startLongitude; }
            set { startLongitude = value; }
        }

        private Byte startAltitude;

        public Byte StartAltitude
        {
            get { return startAltitude; }
            set { startAltitude = value; }
        }

        private Byte startDirection;

        public Byte StartDirection
        {
            get { return startDirection; }
            set { startDirection = value; }
        }

        private Int32 startLogId;

        public Int32 StartLogId
        {
            get { return startLogId; }
            set { startLogId = value; }
        }

        /// <summary>
        /// StartFlags has no setter and stays 0.
        /// </summary>
        private Byte startFlags;

        public Byte StartFlags
        {
            get { return startFlags; }
        }

        private Int32 endTime;

        public Int32 EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        private Byte endSpeed;

        public Byte EndSpeed
        {
            get { return endSpeed; }
            set { endSpeed = value; }
        }

        private Int32 endLatitude;

        public Int32 EndLatitude
        {
            get { return endLatitude; }
            set { endLatitude = value; }
        }

        private Int32 endLongitude;

        public Int32 EndLongitude
        {
            get { return endLongitude; }
            set { endLongitude = value; }
        }

        private Byte endAltitude;

        public Byte EndAltitude
        {
            get { return endAltitude; }
            set { endAltitude = value; }
        }

        private Byte endDirection;

        public Byte EndDirection
        {
            get { return endDirection; }
            set { endDirection = value; }
        }

        private Int32 endLogId;

        public Int32 EndLogId
        {
            get { return endLogId; }
            set { endLogId = value; }
        }

        /// <summary>
        /// EndFlags has no setter and stays 0.
        /// </summary>
        private Byte endFlags;

        public Byte EndFlags
        {
            get { return endFlags; }
        }

        private Int32 logId1;

        public Int32 LogId1
        {
            get { return logId1; }
            set { logId1 = value; }
        }

        private Int32 logId2;

        public Int32 LogId2
        {
            get { return logId2; }
            set { logId2 = value; }
        }

        private Int32 logId3;

        public Int32 LogId3
        {
            get { return logId3; }
            set { logId3 = value; }
        }

        private Int32 logId4;

        public Int32 LogId4
        {
            get { return logId4; }
            set { logId4 = value; }
        }
        
        private Int32 logId5;

        public Int32 LogId5
        {
            get { return logId5; }
            set { logId5 = value; }
        }
        
        public DataGpsQuery()
        {
            // These assignments repeat the default zero values of the fields.
            this.lastMeters = 0;
            this.startFlags = 0;
            this.endFlags = 0;
        }
        
           /// <summary>
        /// Проверка корректности введенных данных.
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке.</param>
        /// <returns>False - данные некорретные, True - корректные.</returns>
        public override bool Validate(out String errorMessage)
        {
            // On success errorMessage stays empty, so callers can rely on it not being null.
            errorMessage = String.Empty;
            // The bound is inclusive: 108000000 passes and -108000001 fails. Math.Abs throws
            // OverflowException for Int32.MinValue, so that value raises an exception instead of
            // returning false.
            if (Math.Abs(this.StartLongitude) > 108000000)
            {
                errorMessage = String.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.", "StartLongitude(Начало интервала долготы)", "DataGpsQuery(Запрос GPS данных)",
                    -108000000, 108000000);
                    return false;
            }
            // Latitude allows half the longitude range, ±54000000. A latitude of 54000001 fails
            // here, but only if the start longitude has already passed.
            if (Math.Abs(this.StartLatitude) > 54000000)
            {
                errorMessage = String.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.", "StartLatitude(Начало интервала широты)", "DataGpsQuery(Запрос GPS данных)",
                    -54000000, 54000000);
                return false;
            }
            // The end bounds are checked after both start bounds, so when several coordinates are
            // out of range only the first in this order is reported.
            if (Math.Abs(this.EndLongitude) > 108000000)
            {
                errorMessage = String.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.", "EndLongitude(Конец интервала долготы)", "DataGpsQuery(Запрос GPS данных)",
                    -108000000, 108000000);
                return false;
            }
            if (Math.Abs(this.EndLatitude) > 54000000)
            {
                errorMessage = String.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.", "EndLatitude(Конец интервала широты)", "DataGpsQuery(Запрос GPS данных)",
                     -54000000, 54000000);
                return false;
            }
            // true means only that all four coordinates are in range. No other field is checked.
            return true;
        }

    }
}
