/*
 * Declares the value types used when analysing logged rows. These are the algorithm codes, a
 * per-row record of GPS time, log and packet IDs and validity, and per-mobitel name, period and
 * count.
 */
using System;
using System.Data.SqlClient;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TrackControl.Setting.Control
{
    enum AnalizAlgoritms
    {
        /// <summary>
        /// Numbering starts at 1, so a default AnalizAlgoritms value of 0 matches no named member.
        /// </summary>
        GPS_ABSENT = 1,
        POWER_ABSENT = 2,
        DATA_OMIT = 3,
        DATA_DOUBLES = 4,
        DATA_STATISTIC = 5
    }

    struct DataRowAnaliz
    {
        public DateTime DataGPS;
        
        public long LogID;
        public long SrvPacketID;        
        
        public int Mobitel_ID;
        public int Valid;     
       
    }


    struct MobitelInfo
    {
        public string Name;
        public DateTime dtBegin;
        public DateTime dtEnd;
        public int CNT;
    }
}
