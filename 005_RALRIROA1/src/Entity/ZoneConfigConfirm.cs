/*
 * The decoder's result for ZONERESPONSE: ZoneMsgID is read from the first four payload bytes,
 * followed by the ZoneState and Result bytes. It is a plain holder with no checks.
 */
using System;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Подтверждение обработки контрольных зон.
    /// </summary>
    public class ZoneConfigConfirm : CommonDescription
    {
        private Int32 zoneMsgID;

        public Int32 ZoneMsgID
        {
            get { return zoneMsgID; }
            set { zoneMsgID = value; }
        }

        private Byte zoneState;

        public Byte ZoneState
        {
            get { return zoneState; }
            set { zoneState = value; }
        }

        private Byte result;

        public Byte Result
        {
            get { return result; }
            set { result = value; }
        }

        public ZoneConfigConfirm()
        {
        }
    }
}
