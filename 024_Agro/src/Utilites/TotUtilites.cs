using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Agro.Utilites
{
    /// <summary>
    /// Общие утилиты модуля: чтение полей с NULL, выбор файла, дата наряда
    /// </summary>
    public static class TotUtilites
    {
        /// <summary>
        /// Значение поля записи, а для NULL - значение по умолчанию
        /// </summary>
        public static object NDBNullReader(IDataRecord reader, string column, object valueIfNull)
        {
            object value = reader[column];
            return value == DBNull.Value ? valueIfNull : value;
        }

        /// <summary>
        /// Значение поля текущей записи драйвера БД, а для NULL - значение по умолчанию
        /// </summary>
        public static object NdbNullReader(this DriverDb db, string column, object valueIfNull)
        {
            object value = db[column];
            return value == null || value == DBNull.Value ? valueIfNull : value;
        }

        public static string ShowOpenFileDialog(string title, string filter)
        {
            return StaticMethods.ShowOpenFileDialog(title, filter);
        }

        /// <summary>
        /// Начало рабочих суток наряда, в которые попадает момент (настройки часа начала нет: 00:00)
        /// </summary>
        public static DateTime GetOrderDate(DateTime time)
        {
            return time.Date;
        }

        /// <summary>
        /// Ячейка списка: Mono не выбирает в списке код ячейки и разбирает выбранное наименование как число
        /// </summary>
        public sealed class LookupCell : DataGridViewComboBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ((ComboBox)DataGridView.EditingControl).SelectedValue = GetValue(rowIndex);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return ((ComboBox)DataGridView.EditingControl).SelectedValue ?? Value;
            }
        }

        /// <summary>
        /// Ячейка списка показывает наименование выбранного кода (Mono показывает сам код)
        /// </summary>
        public static void ComboCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxColumn column = ((DataGridView)sender).Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            if (column == null || e.Value == null || e.Value == DBNull.Value) return;
            foreach (DataRowView value in (System.Collections.IEnumerable)ListBindingHelper.GetList(column.DataSource))
            {
                if (Convert.ToInt32(value[column.ValueMember]) != Convert.ToInt32(e.Value)) continue;
                e.Value = value[column.DisplayMember].ToString();
                e.FormattingApplied = true;
                return;
            }
        }
    }
}
