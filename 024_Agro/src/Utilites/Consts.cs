namespace Agro.Utilites.Consts
{
    /// <summary>
    /// Вид объекта контроля строки наряда (agro_ordert_control.Type_object, SMALLINT)
    /// </summary>
    public enum TypeControlObject : short
    {
        Sown = OrderT_State.Sown
    }

    /// <summary>
    /// Таблицы модуля (имя таблицы для последнего вставленного кода)
    /// </summary>
    public enum TableNames
    {
        agro_ordert_control
    }
}
