using TrackControl.General.DatabaseDriver;

namespace LocalCache
{
    /// <summary>
    /// Сведения о Т/С телетрека для заголовков отчетов
    /// </summary>
    public class VehicleInfo
    {
        public VehicleInfo(cymerioDataSet.mobitelsRow m_row)
        {
            RegistrationNumber = "";
            CarMaker = "";
            CarModel = "";
            DriverFullName = "";
            OutLinkId = "";
            _name = m_row.Name;
            cymerioDataSet.vehicleRow[] vehicleRows = m_row.GetvehicleRows();
            if (vehicleRows.Length == 0)
                return;
            cymerioDataSet.vehicleRow vehicle = vehicleRows[0];
            RegistrationNumber = vehicle.NumberPlate;
            CarMaker = vehicle.MakeCar;
            CarModel = vehicle.CarModel;
            OutLinkId = vehicle.IsNull("OutLinkId") ? "" : vehicle.OutLinkId;
            Identificator = vehicle.IsNull("Identifier") ? 0 : vehicle.Identifier;
            if (vehicle.driverRow != null)
                DriverFullName = string.Format("{0} {1}", vehicle.driverRow.Family, vehicle.driverRow.Name);
        }

        public VehicleInfo(int mobitelId, cymerioDataSet.mobitelsRow m_row)
            : this(m_row)
        {
        }

        /// <summary>
        /// Сведения из базы (Т/С телетрека mobitelId; без Т/С - пустые)
        /// </summary>
        public VehicleInfo(int mobitelId)
        {
            _name = "";
            RegistrationNumber = CarMaker = CarModel = DriverFullName = OutLinkId = "";
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "id", mobitelId);
                db.GetDataReader(string.Format(@"SELECT v.NumberPlate, v.MakeCar, v.CarModel, v.OutLinkId,
                    IFNULL(v.Identifier, 0) AS Identifier, IFNULL(d.Family, '') AS Family, IFNULL(d.Name, '') AS DName
                    FROM vehicle v LEFT JOIN driver d ON d.id = v.driver_id WHERE v.Mobitel_id = {0}id", db.ParamPrefics),
                    db.GetSqlParameterArray);
                if (db.Read())
                {
                    RegistrationNumber = db.GetString("NumberPlate");
                    CarMaker = db.GetString("MakeCar");
                    CarModel = db.GetString("CarModel");
                    OutLinkId = db.GetString("OutLinkId");
                    Identificator = db.GetInt32("Identifier");
                    if (db.GetString("Family").Length + db.GetString("DName").Length > 0)
                        DriverFullName = string.Format("{0} {1}", db.GetString("Family"), db.GetString("DName"));
                }
                db.CloseDataReader();
            }
        }

        private readonly string _name;

        public string OutLinkId { get; private set; }
        public int Identificator { get; private set; }

        /// <summary>
        /// Водитель Т/С (как DriverFullName)
        /// </summary>
        public string DriverName
        {
            get { return DriverFullName; }
        }

        public string RegistrationNumber { get; private set; }
        public string CarMaker { get; private set; }
        public string CarModel { get; private set; }
        public string DriverFullName { get; private set; }

        /// <summary>
        /// Номер и марка с моделью в кавычках, без Т/С - имя телетрека
        /// </summary>
        public string Info
        {
            get
            {
                if (CarMaker.Length > 0)
                    return string.Format("{0} \"{1} {2}\"", RegistrationNumber, CarMaker, CarModel);
                if (CarModel.Length > 0)
                    return string.Format("{0} \"{1}\"", RegistrationNumber, CarModel);
                return RegistrationNumber.Length > 0 ? RegistrationNumber : _name;
            }
        }
    }
}
