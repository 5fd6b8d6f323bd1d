using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Agro.Utilites
{
    /// <summary>
    /// Общие проверки полей форм справочников
    /// </summary>
    public static class DicUtilites
    {
        /// <summary>
        /// Поле заполнено: иначе оно отмечается ошибкой
        /// </summary>
        public static bool ValidateFieldsText(TextEdit te, DXErrorProvider dxErrP)
        {
            if (te.Text.Trim().Length == 0)
            {
                dxErrP.SetError(te, Properties.Resources.ValueNEmpty);
                return false;
            }
            dxErrP.SetError(te, "");
            return true;
        }

        /// <summary>
        /// Поле заполнено числом не меньше нуля: иначе оно отмечается ошибкой
        /// </summary>
        public static bool ValidateFieldsTextDoublePositive(TextEdit te, DXErrorProvider dxErrP)
        {
            if (!ValidateFieldsText(te, dxErrP)) return false;
            double value;
            if (!Double.TryParse(te.Text, out value) || value < 0)
            {
                dxErrP.SetError(te, Properties.Resources.ValueMustPositive);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Водитель машины телетрека (vehicle.driver_id), иначе 0
        /// </summary>
        public static int GetDriverId_Mobitel(int Mobitel_Id)
        {
            using (TrackControl.General.ConnectMySQL cn = new TrackControl.General.ConnectMySQL())
            {
                MySql.Data.MySqlClient.MySqlParameter[] p = { new MySql.Data.MySqlClient.MySqlParameter("?Mobitel_id", Mobitel_Id) };
                return cn.GetScalarValueIntNull("SELECT driver_id FROM vehicle WHERE Mobitel_id = ?Mobitel_id", p);
            }
        }
    }
}
