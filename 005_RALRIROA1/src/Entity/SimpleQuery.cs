namespace RALRIRO.A1.Entity
{
    ///<summary>
    ///SimpleQuery
    ///</summary>
    public class SimpleQuery
        : CommonDescription
    {

        ///<summary>
        ///Конструктор класса
        ///</summary>
        public SimpleQuery()
        {
        }

    }
}
