namespace TrackControl.MotorDepot
{
    /// <summary>
    /// Справочники модуля; значения = md_acs_objects.Id справочника (код в журнале изменений).
    /// </summary>
    public enum MdDictionaries
    {
        None = 0,
        Enterprise = 1,
        Cargo = 2,
        TransportationType = 3,
        AlarmingType = 4,
        ObjectsGroup = 5,
        Object = 6,
        OrderCategory = 7,
        VehicleState = 8,
        Route = 9,
        LoadUnloadTime = 10,
        WorkingShift = 11,
        OrderPriority = 12,
        Tariffs = 13
    }
}

namespace MotorDepot
{
    /// <summary>
    /// Статусы заказа = md_order_state.Id.
    /// </summary>
    public enum OrderStates
    {
        New = 1,
        Canceled = 2,
        Accepted = 3,
        InWork = 4,
        Executed = 5,
        Excluded = 6
    }

    /// <summary>
    /// Статусы заказа в отчетах (md_order_state.Id); EMPTY - без статуса.
    /// </summary>
    public enum EnumStateOrder
    {
        EMPTY = 0,
        NEW = 1,
        CANCELED = 2,
        ACCEPTED = 3,
        IN_WORK = 4,
        EXECUTED = 5,
        EXCLUDED = 6
    }

    public static class OrderOperations
    {
        /// <summary>
        /// Статус заказа при слежении; Closed - заказ выполнен.
        /// </summary>
        public enum StateOrder
        {
            Open = 1,
            Closed = 5
        }
    }

    public static class VehicleState
    {
        /// <summary>
        /// Состояния транспорта = vehicle_state.Id.
        /// </summary>
        public enum StateEnum
        {
            InOrder = 1,
            Free = 2,
            TO1 = 3,
            TO2 = 4
        }
    }
}
