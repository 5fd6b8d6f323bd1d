namespace TrackControl.Notification
{
     /// <summary>Переход мастера к следующему состоянию</summary>
     public delegate void StateHandler(IState state);

     /// <summary>Интерфейс состояния</summary>
     public interface IState
     {
          /// <summary>событие выбора следующего состояния</summary>
          event StateHandler NextState;

          /// <summary>Выполняется при выборе состояния</summary>
          void SelectPage();
          /// <summary>Номер страницы с состоянием</summary>
          int PageIndex();
          /// <summary>Занести изменения</summary>
          bool SetPage();
          /// <summary>Заполняет страницу данными при создании формы</summary>
          void InitPage();
     }
}
