namespace TrackControl.General
{
    /// <summary>
    /// Журнал действий пользователей: запись документа модуля (заказ, справочник) в users_actions_log.
    /// </summary>
    public static class UserLog
    {
        public static void InsertLog(UserLogTypes typeLog, string textLog, int idDocument)
        {
            UserBaseProvider.InsertLog(typeLog, textLog, idDocument);
        }
    }
}
