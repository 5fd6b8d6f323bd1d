/*
 * Maps Entity Framework rows (vehicle, zones, users_list) to the application's model objects and
 * back by matching ids. It also copies a vehicle's order state from the database onto an
 * OnlineVehicle. The static ZonesModel and VehiclesModel must be assigned before the vehicle or
 * zone converters run, because those converters read them without a null check. Every lookup loads
 * the whole set into memory and scans it linearly for the first matching id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MotorDepot.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.Online;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace MotorDepot.MonitoringGps
{
    public static class EntityFrameworkModelConverter
    {
        #region members

        /// <summary>
        /// Both models are null until assigned from outside. The vehicle and zone converters below
        /// depend on them.
        /// </summary>
        public static IZonesManager ZonesModel;                 // базовая модель понятия зон (для получения моделей зон для Online)
        public static VehiclesModel VehiclesModel;              // базовая модель понятия транспорта(для получения моделей ТС для Online) - есть в MVC

        #endregion


        #region models

        /// <summary>
        /// Returns the first model vehicle whose Id equals the EF row's id, or null when no vehicle
        /// matches.
        /// </summary>
        public static Vehicle ConvertVehicleEfToModel(vehicle vhEf)
        {
            foreach (Vehicle vhModel in VehiclesModel.Vehicles)
            {
                if (vhModel.Id == vhEf.id) return vhModel;
            }
            return null;
        }

        public static OnlineVehicle ConvertVehicleEfToModelOnlineVehicle(vehicle vhEf)
        {
            foreach (Vehicle vhModel in VehiclesModel.Vehicles)
            {
                if (vhModel.Id == vhEf.id)
                {
                    // The OnlineVehicle wraps the model vehicle found by id. When the row has no
                    // vehicle_state, OrderState and OrderNumber keep the defaults that
                    // OnlineVehicle gives them.
                    OnlineVehicle onlV = new OnlineVehicle( vhModel );
                    if (vhEf.vehicle_state != null)
                    {
                        onlV.OrderState = vhEf.vehicle_state.Id;
                        // An order number is fetched only for state id 1. Every other state leaves
                        // OrderNumber untouched.
                        if (onlV.OrderState == 1)
                        {
                            onlV.OrderNumber = GetVehicleOrderNumber(Singleton<OnlineController>.Instance.ContextMotorDepotOnline, vhEf);
                        }
                    }

                    return onlV;
                }
            }
            return null;
        }

        /// <summary>
        /// Zone lookup is delegated entirely to ZonesModel.GetById. The result for an unknown
        /// Zone_ID is whatever that manager returns.
        /// </summary>
        public static IZone ConvertZoneEfToModel(zones zone)
        {
            return ZonesModel.GetById(zone.Zone_ID);
        }

        /// <summary>
        /// Выставить с базы Состояние и №заказ - наряда для ТС
        /// </summary>
        /// <param name="contextMotorDepot"></param>
        /// <param name="ov"></param>
        public static void SetVehicleOrderStateToOnlineVehicle(MotorDepotEntities contextMotorDepot, OnlineVehicle ov)
        {
            if (ov == null || contextMotorDepot == null) 
                return;

            // The whole vehicleSet is read to find one vehicle. The loop stops at the first row
            // with a matching id and a non-null state.
            var lstVehicles = contextMotorDepot.vehicleSet.ToList();
            if (lstVehicles == null) 
                return;
            
            foreach (vehicle vh in lstVehicles)
            {
                if (vh == null || vh.id != ov.Id || vh.vehicle_state == null) 
                    continue;

                // StoreWins discards in-memory values for this row, so the state check below sees
                // what the database currently holds.
                contextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, vh);

                // A vehicle already in an order keeps its state. Any other vehicle gets the state
                // WayBillController reports for the current moment, or Free when it reports none,
                // and that result is saved back.
                if (vh.vehicle_state.Id != (int)VehicleState.StateEnum.InOrder)
                {
                    DateTime now = DateTime.Now;
                    int idState;

                    if (WayBillController.IsVehicleInState(contextMotorDepot, vh, now, out idState))
                        vh.vehicle_state = GetVehicleState(contextMotorDepot, idState);
                    else
                        vh.vehicle_state = GetVehicleState(contextMotorDepot, (int)VehicleState.StateEnum.Free);

                    // сохранить состояние
                    VehicleProvider.SaveVehicleState(vh);
                }

                // The state id is copied to the online vehicle even when it was left unchanged
                // above.
                ov.OrderState = vh.vehicle_state.Id;
                if (ov.OrderState == (int)VehicleState.StateEnum.InOrder)
                {
                    ov.OrderNumber = GetVehicleOrderNumber(contextMotorDepot, vh);
                }

                // Only the first matching vehicle is processed.
                break;
            }
        }

        private static vehicle_state GetVehicleState(MotorDepotEntities contextMotorDepot, int idState)
        {
            // Returns null when no vehicle_state has this id.
            vehicle_state vehSt = contextMotorDepot.vehicle_stateSet.Where(vs => vs.Id == idState).FirstOrDefault();
            return vehSt;
        }

        /// <summary>
        /// Searches the MDController context, not the online context. Returns null when no vehicle
        /// has ov.Id.
        /// </summary>
        public static waybill GetWayBillOnlineVehicle(OnlineVehicle ov)
        {
            List<vehicle> vhs = Singleton<MDController>.Instance.ContextMotorDepot.vehicleSet.ToList();
            foreach (vehicle efVehicle in vhs)
            {
                if (efVehicle.id == ov.Id)
                {
                    // The vehicle's open waybill, or null when there is none.
                    waybill wb = efVehicle.md_waybill.Where(wbl => !wbl.IsClose).FirstOrDefault();
                    return wb;
                }
            }
            return null;
        }

        /// <summary>
        /// Reverse direction: finds the users_list row whose Id equals the model user's Id, or null
        /// when there is none.
        /// </summary>
        public static users_list ConvertUserModelToEf(UserBase ub)
        {
            List<users_list> ulst = Singleton<MDController>.Instance.ContextMotorDepot.users_listSet.ToList();
            foreach (users_list ul in ulst)
            {
                if (ub.Id == ul.Id)
                {
                    return ul;
                }
            }
            return null;
        }

        /// <summary>
        /// The order number comes from OrderProvider, keyed only by the vehicle id.
        /// </summary>
        private static string GetVehicleOrderNumber(MotorDepotEntities contextMotorDepot, vehicle vh)
        {
            return OrderProvider.GetVehicleOrderNumber(vh.id);
        }
        #endregion
    }
}
