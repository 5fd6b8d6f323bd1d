using System;
using System.Collections.Generic;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Описание сообщения, включающего контрольные зоны и описание процесса их установки 
    /// (маски зоны со множеством установленных бит). 
    /// </summary>
    public class ZoneConfig : CommonDescription
    {
        /// <summary>
        /// Количество пакетов данных всегда должно быть равно 25.
        /// </summary>
        public static int PACKET_COUNT = 25;

        private Int32 zoneMsgID;

        /// <summary>
        /// Уникальный номер команды. Позволяет проверить, какие 
        /// контрольные зоны были успешно обработаны.
        /// </summary>
        public Int32 ZoneMsgID
        {
            get { return zoneMsgID; }
            set { zoneMsgID = value; }
        }

        /// <summary>
        /// Количество задаваемых зон
        /// </summary>
        public int ZoneCount
        {
            get { return zoneList.Count; }
        }   

        /// <summary>
        /// At most 64 zones, enforced by AddZone; adding straight through the ZoneList getter skips
        /// that limit.
        /// </summary>
        private List<Zone> zoneList;

        /// <summary>
        /// Список контрольных зон.
        /// </summary>
        public List<Zone> ZoneList
        {
            get { return zoneList; }
        }
       
        /// <summary>
        /// These hide CommonDescription.Source and Message, so code holding a CommonDescription
        /// reference sees the base single-packet values, not these lists.
        /// </summary>
        private List<byte[]> source;

        /// <summary>
        /// Исходные байты сообщения
        /// </summary>
        public List<byte[]> Source
        {
            get { return source; }
        }

        private List<String> message;

        /// <summary>
        /// Сообщение в строковом представлении - HEX дамп.
        /// </summary>
        public List<String> Message
        {
            get { return message; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ZoneConfig()
        {
            zoneList = new List<Zone>();
            source = new List<byte[]>();
            message = new List<String>();
        }

        /// <summary>
        /// Добавление контрольной зоны в список зон.
        /// </summary>
        /// <param name="zone">Добавляемая контрольная зона.</param>
        public void AddZone(Zone zone)
        {
            if (zone == null)
            {
                throw new ArgumentNullException("zone", "Не передан параметр zone");
            }
            // The check runs before the add, so the 64th zone still succeeds and the 65th throws
            // A1_16.
            if (ZoneCount >= 64)
            {
                throw new A1Exception("A1_16. Невозможно добавить контрольную зону, т.к. достигнут предел кол-ва обслуживаемых зон: 64.");
            }
            zoneList.Add(zone);
        }

        /// <summary>
        /// Добавление исходного сообщения.
        /// </summary>
        /// <param name="source">Добавляемое исходное сообщение.</param>
        internal void AddSource(byte[] source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source", "Не передан параметр source");
            }
            // Caps the parts of a multi-packet message at 25, matching PACKET_COUNT.
            if (this.source.Count >= 25)
            {
                throw new A1Exception("Невозможно сохранить исходное сообщение - превышено кол-во сообщений 25");
            }
            this.source.Add(source);
        }

        /// <summary>
        /// Добавление сообщения в сторковом представлении.
        /// </summary>
        /// <param name="message">Добавляемое исходное сообщение.</param>
        internal  void AddMessage(String message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message", "Не передан параметр message");
            }
            if (this.message.Count >= 25)
            {
                throw new A1Exception("Невозможно сохранить исходное сообщение - превышено кол-во сообщений 25");
            }
            this.message.Add(message);
        }
        
        /// <summary>
        /// Проверка корректности введенных данных.
        /// </summary>
        /// <param name="errorMessage">Сообщение об ошибке.</param>
        /// <returns>False - данные некорретные, True - корректные.</returns>
        public override bool Validate(out String errorMessage)
        {
            errorMessage = String.Empty;
            Int32 ptrCount = 0;
            foreach (Zone zone in this.zoneList)
            {
                // Total points checked across all zones; a running sum allows a stop at the first
                // zone that passes 256, e.g. 200 then 60 fails on the second zone.
                ptrCount += zone.Points.Length;
                if (ptrCount > 256)
                {
                    errorMessage = "A1_17. Суммарное кол-во точек во всех контрольных зонах превысило 256.";
                    return false;
                }
            }
            return true;
        }
    }
}
