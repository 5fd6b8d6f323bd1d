using TrackControl.General.DatabaseDriver;

namespace TrackControl.Vehicles.DAL
{
    /// <summary>
    /// Комментарий объекта слежения (vehicle.VehicleComment) по Id трекера
    /// </summary>
    public static class VehicleCommentProvider
    {
        /// <summary>
        /// Комментарий машины трекера; пустая строка, если машины нет
        /// </summary>
        public static string GetComment(int mobitelId)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "mobitel", mobitelId);
                return db.GetScalarValueNull<string>(string.Format("SELECT VehicleComment FROM vehicle WHERE Mobitel_id = {0}mobitel", db.ParamPrefics),
                    db.GetSqlParameterArray, "");
            }
        }
    }
}
