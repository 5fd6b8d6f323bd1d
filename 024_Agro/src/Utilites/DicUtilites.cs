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
    }
}
