/*
 * Holds one report entry: an id, a tab type name and caption fixed at construction, and a
 * visibility flag that starts true.
 */
using TrackControl.General;

namespace BaseReports.ReportListSetting
{
    /// <summary>
    /// Отчет из users_reports_list: тип вкладки, заголовок, видимость для роли
    /// </summary>
    public class ReportSetting : IEntity
    {
        public ReportSetting(int id, string typeName, string caption)
        {
            Id = id;
            TypeName = typeName;
            Caption = caption;
            Visible = true;
        }

        public int Id { get; set; }

        public bool IsNew
        {
            // An entry counts as new only while its Id is 0, so assigning any nonzero Id clears
            // IsNew.
            get { return Id == 0; }
        }

        public string TypeName { get; private set; }
        public string Caption { get; private set; }
        public bool Visible { get; set; }
    }
}
