namespace Agro
{
    /// <summary>
    /// Вид объекта контроля строки наряда (agro_ordert_control.Type_object)
    /// </summary>
    public enum OrderT_State
    {
        Sown = 1
    }
}
