namespace Agro.Utilites
{
    /// <summary>
    /// Contract for reference-book edit forms: validation, loading, saving and deleting one record.
    /// </summary>
    public interface IFormDictionary
    {
        /// <summary>
        /// Проверка на null заполненных полей формы
        /// </summary>
        bool ValidateFields();

        /// <summary>
        /// Проверка на null заполненных полей формы
        /// </summary>
        bool ValidateFieldsAction();

        /// <summary>
        /// Сохранение изменений в БД
        /// </summary>
        void SaveChanges(bool Question);

        /// <summary>
        /// Проверка заполнения зависимых таблиц
        /// </summary>
        bool TestLinks();

        /// <summary>
        /// Удаление записи из таблицы
        /// </summary>
        bool DeleteRecord(bool Question);

        /// <summary>
        /// Установка доступа к контроллам
        /// </summary>
        void SetControls();

        /// <summary>
        /// Считывание свойств объекта
        /// </summary>
        void GetFields();

        /// <summary>
        /// Заполнение формы
        /// </summary>
        void SetFields();

        /// <summary>
        /// Перечитывание в GRN
        /// </summary>
        void UpdateGRN();

    }
}
