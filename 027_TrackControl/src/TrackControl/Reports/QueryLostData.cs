/*
 * Carries one Mobitel_ID together with a LogID range and a SrvPacketID range, each given as begin
 * and end fields.
 */
using System.Windows.Forms;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Vehicles;
using MySql.Data.MySqlClient;




namespace TrackControl.Reports
{
    public struct QueryLostData
    {
        public int Mobitel_ID;

        public long  Begin_LogID;
        public long  End_LogID;
        
        public long Begin_SrvPacketID;
        public long End_SrvPacketID;    

    }
}
