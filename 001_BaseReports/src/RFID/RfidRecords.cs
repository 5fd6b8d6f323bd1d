namespace BaseReports.RFID
{
    /// <summary>
    /// Отрезок трека с водителем, опознанным по RFID-карте (Algorithm.DicRfidRecords)
    /// </summary>
    public class DriverRFIDRecord
    {
    }

    /// <summary>
    /// Отрезок трека с опознанным идентификатором Т/С (Algorithm.DicIDRecords)
    /// </summary>
    public class VehicleIDRecord
    {
    }
}
