using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.Vehicles;

namespace Agro
{
    /// <summary>
    /// A work plan for one vehicle and date, which links its plan records to the records of the
    /// order being worked.
    /// </summary>
    public class PlanEntity : IDocumentEntity
    {
        private VehiclesGroup _vehicleGroup;
        private Vehicle _vehicle;
        private OrderItem _order;

        private IList<PlanTRecord> _planRecords;
        private IList<OrderItemRecord> _orderRecords;

        public PlanEntity()
        {
        }

        #region IDocumentEntity

        /// <summary>
        /// Мобитель плана
        /// </summary>
        public Vehicle VehiclePlan
        {
            get { return _vehicle; }
            set
            {
                _vehicle = value;
                // Setting the vehicle also takes over its group, and this throws if the value is
                // null. A later VehicleGroup set overrides the group.
                _vehicleGroup = _vehicle.Group;
            }
        }

        /// <summary>
        /// Команда мобителя плана
        /// </summary>
        public VehiclesGroup VehicleGroup
        {
            get { return _vehicleGroup; }
            set { _vehicleGroup = value; }
        }

        /// <summary>
        /// Распланированная площадь, с учетом процент выполнения наряда, если он есть
        /// </summary>
        public double SquarePlanned { get; set; }

        /// <summary>
        /// Количество топлива на начало рабочего дня
        /// </summary>
        public double FuelAtStart { get; set; }

        /// <summary>
        /// Количество топлива на рабочий день
        /// </summary>
        public double FuelForWork { get; set; }

        #endregion

        /// <summary>
        /// Статус плана
        /// </summary>
        public int PlanStatus { get; set; }

        /// <summary>
        /// Ник пользователя, создавшего план
        /// </summary>
        public string UserCreated { get; set; }

        #region Простой

        /// <summary>
        /// Является ли в данный момент работа продолжением/прерыванием от простоя?
        /// </summary>
        public bool IsDownTime { get; set; }
        
        /// <summary>
        /// Причина простоя
        /// </summary>
        public int? PlanDowntimeReason { get; set; }

        /// <summary>
        /// Время начала простоя
        /// </summary>
        public DateTime? DowntimeStart { get; set; }

        /// <summary>
        /// Время окончания простоя
        /// </summary>
        public DateTime? DowntimeEnd { get; set; }

        #endregion

        #region BLL

        /// <summary>
        /// Записи плана
        /// </summary>
        public IList<PlanTRecord> PlanRecords
        {
            get { return _planRecords; }
            set { _planRecords = value; }
        }

        /// <summary>
        /// Записи наряда
        /// </summary>
        public IList<OrderItemRecord> OrderRecords
        {
            get { return _orderRecords; }
            set { _orderRecords = value; }
        }

        /// <summary>
        /// Наряд, по которому ведется работа
        /// </summary>
        public OrderItem Order
        {
            get { return _order; }
            set
            {
                _order = value;
                // Assigning the order at once loads and links the records, which reaches the
                // database. ID must already be set at that point.
                ConnectToOrderRecords();
            }
        }

        /// <summary>
        /// соединяем записи плана и записи наряда
        /// </summary>
        public void ConnectToOrderRecords()
        {
            if (_planRecords == null)
            {
                _planRecords = PlanTController.GetList(ID);
            }
            if (_order == null)
            {
                return;
            }
            
            _orderRecords = _order.GetOrderItemRecords();
            if (_planRecords == null || _orderRecords == null)
            {
                return;
            }
            
            PlanOrderConnector pc = new PlanOrderConnector();
            
            pc.FillPlanRecordsOrderValues(_planRecords, _orderRecords);
        }

        #endregion

        #region IDocumentEntity

        /// <summary>
        /// Идентификатор задания
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Дата заказа (рабочей смены)
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Примечание
        /// </summary>
        public string Remark { get; set; }

        #endregion
    }
}
