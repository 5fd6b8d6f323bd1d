/*
 * Saves GPS records returned by a server range query for one device. The constructor takes the
 * packet-ID-to-bytes map, the device's ID and its short ID. Execute parses each record into a row
 * string and inserts all rows that parse in a single DataManager call. The command needs no
 * response.
 */
namespace RALRIRO.TDataMngrLib.TSrvCommand
{
    using System;
    using System.Collections.Generic;

    using RALRIRO.SrvKernel.SrvCommand;
    using RALRIRO.TDataMngrLib.DataManagement;
    using TransitServisLib;

    internal class InsertQueryDataGpsCommand : TCommand
    {
        private Dictionary<long, byte[]> gpsData;
        private int mobitelID;
        private string devIdShort;

        public InsertQueryDataGpsCommand(DataManager dataMngr, ConnectionInfo connectionContext, Dictionary<long, byte[]> gpsData, int mobitelID, string devIdShort)
            : base(dataMngr, connectionContext)
        {
            // A null map is rejected at construction, so InternalExecute can iterate it without
            // checking; an empty map is allowed and inserts nothing.
            if (gpsData == null)
            {
                throw new System.ArgumentNullException(
                    "Dictionary<int, byte[]> gpsData",
                    string.Format("Srv_60. В конструктор команды {0} не передан обязательный параметр byte[] Params.", "InsertQueryDataGpsCommand"));
            }

            this.gpsData = gpsData;
            this.mobitelID = mobitelID;
            this.devIdShort = devIdShort;
        }

        protected override void InternalExecute()
        {
            List<string> resultStrings = new List<string>();
            string stringPlaceholderForNoLogging = null;

            foreach (KeyValuePair<long, byte[]> pair in gpsData)
            {
                // The packet ID is passed as a one-element string array; a record that fails to
                // parse is skipped, and the remaining records are still inserted.
                if (GetParsedRow(mobitelID, pair.Value, devIdShort, new string[] { Convert.ToString(pair.Key) }, out stringPlaceholderForNoLogging))
                {
                    resultStrings.Add(stringPlaceholderForNoLogging);
                }
            }

            // When no record parsed, InsertDataGPS is not called.
            if (resultStrings.Count > 0)
            {
                dataManager.InsertDataGPS(resultStrings.ToArray());
            }
        }

        protected override int GetCommandID()
        {
            return (int)PKType.InsertGPSDataArr;
        }

        protected override string GetCommandDescr()
        {
            return Enum.GetName(typeof(PKType), PKType.InsertGPSDataArr);
        }

        protected override bool GetNeedResponse()
        {
            return false;
        }

        public override bool IsInsertFunc()
        {
            return true;
        }
    }
}
