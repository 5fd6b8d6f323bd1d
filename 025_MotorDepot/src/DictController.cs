/*
 * Connects one shared Entity Framework object context to the dictionary editing form. For a chosen
 * dictionary kind, SetViewDataSource switches the grid to that kind's view, reloads the matching
 * entity set from the database and gives the form's binding source a fresh list, along with lookup
 * lists where the kind needs them. DeleteItem and SaveItem read the focused row of the view for
 * the same kind, then mark it deleted or attach it as new, and pass it to MDController's save
 * routine. GetDictionaryCode turns an entity type name into a dictionary kind. ContextMotorDepot
 * must be assigned before any method here runs, because all of them use that one context.
 */
using System;
using System.Data.Objects;
using System.Diagnostics;
using System.Linq;
using DevExpress.XtraEditors;
using TrackControl.General.Core;
using TrackControl.MotorDepot;

namespace MotorDepot
{
    /// <summary>
    /// Holds no state of its own apart from the shared context field, so every caller works against
    /// the same tracked entities.
    /// </summary>
    static class DictController
    {
        /// <summary>
        /// Assigned from outside this class. The rows SetViewDataSource loads are tracked by this
        /// context, which is why DeleteObject and change tracking in the other methods can act on
        /// them.
        /// </summary>
        internal static MotorDepotEntities ContextMotorDepot;

        /// <summary>
        /// Loads one dictionary into the form and sets whether its grid can be edited. The
        /// isEditable flag is applied only to the view chosen for that kind. Any exception is
        /// caught and shown as a message, so the caller never sees a failure here.
        /// </summary>
        internal static void SetViewDataSource(MdDictionariesList view, MdDictionaries typeDictionary, bool isEditable)
        {
            try
            {
                switch (typeDictionary)
                {
                    case MdDictionaries.Enterprise:
                        {
                            // Every case follows the same order: show the view for that kind,
                            // reload the set from the store, give the binding source a new list,
                            // then apply the edit flag to that view.
                            view.gcDict.MainView = view.gvEnterpise;
                            // StoreWins overwrites the values of entities this context already
                            // tracks with the values in the database. Unsaved edits to this set in
                            // the context are therefore discarded before the grid shows the data.
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.enterpriseSet);
                            // The binding source gets a List snapshot rather than the set itself.
                            // A row the user adds in the grid lands only in this list and is not
                            // in the context, which is why SaveItem attaches rows whose Id is 0.
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.enterpriseSet.ToList();
                            view.gvEnterpise.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.Cargo:
                        {
                            view.gcDict.MainView = view.gvCargo;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.cargoSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.cargoSet.ToList();
                            view.gvCargo.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.TransportationType:
                        {
                            view.gcDict.MainView = view.gvTranspType;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.transportation_typesSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.transportation_typesSet.ToList();
                            view.gvTranspType.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.AlarmingType:
                        {
                            view.gcDict.MainView = view.gvAlarmType;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.alarming_typesSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.alarming_typesSet.ToList();
                            view.gvAlarmType.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.ObjectsGroup:
                        {
                            view.gcDict.MainView = view.gvObjGr;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.object_groupSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.object_groupSet.ToList();
                            view.gvObjGr.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.Object:
                        {
                            // Object rows refer to groups and zones, so those two sets are
                            // reloaded together with the objects. The lookup editors then show
                            // current names for the references.
                            view.gcDict.MainView = view.gvObject;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.object_groupSet);
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.zonesSet);
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.md_objectSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.md_objectSet.ToList();
                            // Feeds the lookup editors that display a group and a zone in each
                            // object row.
                            view.rleObjGroup.DataSource = ContextMotorDepot.object_groupSet.ToList();
                            view.rleZones.DataSource = ContextMotorDepot.zonesSet.ToList();
                            view.gvObject.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.OrderCategory:
                        {
                            view.gcDict.MainView = view.gvCateg;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.order_categorySet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.order_categorySet.ToList();
                            view.gvCateg.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.VehicleState:
                        {
                            view.gcDict.MainView = view.gvState;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.vehicle_stateSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.vehicle_stateSet.ToList();
                            view.gvState.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.Route:
                        {
                            view.gcDict.MainView = view.gvRoute;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.routeSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.routeSet.ToList();
                            // Routes show objects through the rleObject lookup editor, so that
                            // editor is filled with the object list.
                            view.rleObject.DataSource = ContextMotorDepot.md_objectSet.ToList();
                            view.gvRoute.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.LoadUnloadTime:
                        {
                            view.gcDict.MainView = view.gvLoading;
                            // Loading times refer to both cargo and objects. All three sets are
                            // reloaded, and two of them feed the rleObject and rleCargo lookup
                            // editors.
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.cargoSet);
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.md_objectSet);
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.loading_timeSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.loading_timeSet.ToList();
                            view.rleObject.DataSource = ContextMotorDepot.md_objectSet.ToList();
                            view.rleCargo.DataSource = ContextMotorDepot.cargoSet.ToList();
                            view.gvLoading.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.WorkingShift:
                        {
                            view.gcDict.MainView = view.gvShift;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.working_shiftSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.working_shiftSet.ToList();
                            view.gvShift.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.OrderPriority:
                        {
                            view.gcDict.MainView = view.gvPriority;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.order_prioritySet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.order_prioritySet.ToList();
                            view.gvPriority.OptionsBehavior.Editable = isEditable;
                        }
                        break;
                    case MdDictionaries.Tariffs:
                        {
                            view.gcDict.MainView = view.bgvTariff;
                            ContextMotorDepot.Refresh(RefreshMode.StoreWins, ContextMotorDepot.tariffSet);
                            view.bsMotorDepotEntity.DataSource = ContextMotorDepot.tariffSet.ToList();
                            view.bgvTariff.OptionsBehavior.Editable = isEditable;
                            // Tariff rows show a vehicle category through the rleVehCategory
                            // lookup editor, which is filled after the tariff list is bound.
                            view.rleVehCategory.DataSource = ContextMotorDepot.vehicle_categorySet.ToList();
                        }
                        break;
                    // None and any unlisted kind leave the grid, its view and its data source
                    // unchanged.
                    case MdDictionaries.None:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Building the trace with true asks for file and line information. Without debug
                // symbols, the line number comes back as 0.
                var st = new StackTrace(ex, true);
                // When the trace has no frames, no message is shown and the exception is swallowed
                // without notice.
                if (st.FrameCount > 0)
                {
                    // The last frame of an exception's trace is the outermost method the exception
                    // passed through, so the message names that method and its line.
                    var frame = st.GetFrame(st.FrameCount - 1);
                    var line = frame.GetFileLineNumber();
                    var method = frame.GetMethod().Name;
                    // Example: a failed refresh in this method, caught here, shows the exception
                    // text followed by "Error in SetViewDataSource method on line" and the line
                    // the trace reports.
                    XtraMessageBox.Show("File DictController.cs: " + ex.Message + "\nError in " + method + " method on line " + line);
                }
            }

        }

        /// <summary>
        /// Returns whatever MDController's save returns for the deleted row. It returns false when
        /// no row of the expected type is focused, or when any step throws.
        /// </summary>
        internal static bool DeleteItem(MdDictionariesList view, MdDictionaries typeDictionary)
        {
            object row = null;
            try
            {
                switch (typeDictionary)
                {
                    case MdDictionaries.Enterprise:
                        // The as cast leaves row null when the focused row is not an entity of
                        // this kind. In that case nothing is deleted and the method returns false.
                        row = view.gvEnterpise.GetRow(view.gvEnterpise.FocusedRowHandle) as enterprise;
                        break;
                    case MdDictionaries.Cargo:
                        row = view.gvCargo.GetRow(view.gvCargo.FocusedRowHandle) as cargo;
                        break;
                    case MdDictionaries.TransportationType:
                        row = view.gvTranspType.GetRow(view.gvTranspType.FocusedRowHandle) as transportation_types;
                        break;
                    case MdDictionaries.AlarmingType:
                        row = view.gvAlarmType.GetRow(view.gvAlarmType.FocusedRowHandle) as alarming_types;
                        break;
                    case MdDictionaries.ObjectsGroup:
                        row = view.gvObjGr.GetRow(view.gvObjGr.FocusedRowHandle) as object_group;
                        break;
                    case MdDictionaries.Object:
                        row = view.gvObject.GetRow(view.gvObject.FocusedRowHandle) as md_object;
                        break;
                    case MdDictionaries.OrderCategory:
                        row = view.gvCateg.GetRow(view.gvCateg.FocusedRowHandle) as order_category;
                        break;
                    case MdDictionaries.VehicleState:
                        row = view.gvState.GetRow(view.gvState.FocusedRowHandle) as vehicle_state;
                        break;
                    case MdDictionaries.Route:
                        row = view.gvRoute.GetRow(view.gvRoute.FocusedRowHandle) as route;
                        break;
                    case MdDictionaries.LoadUnloadTime:
                        row = view.gvLoading.GetRow(view.gvLoading.FocusedRowHandle) as loading_time;
                        break;
                    case MdDictionaries.WorkingShift:
                        row = view.gvShift.GetRow(view.gvShift.FocusedRowHandle) as working_shift;
                        break;
                    case MdDictionaries.OrderPriority:
                        row = view.gvPriority.GetRow(view.gvPriority.FocusedRowHandle) as order_priority;
                        break;
                    case MdDictionaries.Tariffs:
                        row = view.bgvTariff.GetRow(view.bgvTariff.FocusedRowHandle) as tariff;
                        break;
                    case MdDictionaries.None:
                        break;
                    default:
                        break;
                }
                // Both None and unknown kinds reach this point with row still null.
                if (row != null)
                {
                    // DeleteObject only marks the entity as deleted in the context. The database
                    // row is removed when the save on the next line commits the context's changes.
                    // An entity the context does not track makes DeleteObject throw, and the catch
                    // below turns that into false.
                    ContextMotorDepot.DeleteObject(row);
                    return Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(row);
                }
                return false;
            }
            catch
            {
                // Every exception, from reading the row, deleting it or saving, becomes a plain
                // false with no message.
                return false;
            }
        }

        /// <summary>
        /// Has no try block, so exceptions from reading the row or saving go to the caller.
        /// MotorDepotEntitiesSaveChanges is called in every case, with row still null when the kind
        /// is None, unknown, or no row of that type is focused.
        /// </summary>
        internal static void SaveItem(MdDictionariesList view, MdDictionaries typeDictionary)
        {
            object row = null;
            switch (typeDictionary)
            {
                case MdDictionaries.Enterprise:
                    row = view.gvEnterpise.GetRow(view.gvEnterpise.FocusedRowHandle) as enterprise;
                    // An Id of 0 marks a row the user created in the grid that has not been stored
                    // yet. AddTo attaches it to the context as new so the save inserts it. Rows
                    // with any other Id were loaded through the refreshed set and are already
                    // tracked, so their edited values are saved without attaching. Example: a new
                    // cargo with Id 0 is added and then inserted, while an edited cargo with Id 5
                    // is only saved.
                    if (row != null && ((enterprise)row).Id == 0)
                    {
                        ContextMotorDepot.AddToenterpriseSet((enterprise)row);
                    }
                    break;
                case MdDictionaries.Cargo:
                    row = view.gvCargo.GetRow(view.gvCargo.FocusedRowHandle) as cargo;
                    if (row != null && ((cargo)row).Id == 0)
                    {
                        ContextMotorDepot.AddTocargoSet((cargo)row);
                    }
                    break;
                case MdDictionaries.TransportationType:
                    row = view.gvTranspType.GetRow(view.gvTranspType.FocusedRowHandle) as transportation_types;
                    if (row != null && ((transportation_types)row).Id == 0)
                    {
                        ContextMotorDepot.AddTotransportation_typesSet((transportation_types)row);
                    }
                    break;
                case MdDictionaries.AlarmingType:
                    row = view.gvAlarmType.GetRow(view.gvAlarmType.FocusedRowHandle) as alarming_types;
                    if (row != null && ((alarming_types)row).Id == 0)
                    {
                        ContextMotorDepot.AddToalarming_typesSet((alarming_types)row);
                    }
                    break;
                case MdDictionaries.ObjectsGroup:
                    row = view.gvObjGr.GetRow(view.gvObjGr.FocusedRowHandle) as object_group;
                    if (row != null && ((object_group)row).Id == 0)
                    {
                        ContextMotorDepot.AddToobject_groupSet((object_group)row);
                    }
                    break;
                case MdDictionaries.Object:
                    row = view.gvObject.GetRow(view.gvObject.FocusedRowHandle) as md_object;
                    if (row != null && ((md_object)row).Id == 0)
                    {
                        ContextMotorDepot.AddTomd_objectSet((md_object)row);
                    }
                    break;
                case MdDictionaries.OrderCategory:
                    row = view.gvCateg.GetRow(view.gvCateg.FocusedRowHandle) as order_category;
                    if (row != null && ((order_category)row).Id == 0)
                    {
                        ContextMotorDepot.AddToorder_categorySet((order_category)row);
                    }
                    break;
                case MdDictionaries.VehicleState:
                    row = view.gvState.GetRow(view.gvState.FocusedRowHandle) as vehicle_state;
                    if (row != null && ((vehicle_state)row).Id == 0)
                    {
                        ContextMotorDepot.AddTovehicle_stateSet((vehicle_state)row);
                    }
                    break;
                case MdDictionaries.Route:
                    row = view.gvRoute.GetRow(view.gvRoute.FocusedRowHandle) as route;
                    if (row != null && ((route)row).Id == 0)
                    {
                        ContextMotorDepot.AddTorouteSet((route)row);
                    }
                    break;
                case MdDictionaries.LoadUnloadTime:
                    row = view.gvLoading.GetRow(view.gvLoading.FocusedRowHandle) as loading_time;
                    if (row != null && ((loading_time)row).Id == 0)
                    {
                        ContextMotorDepot.AddToloading_timeSet((loading_time)row);
                    }
                    break;
                case MdDictionaries.WorkingShift:
                    row = view.gvShift.GetRow(view.gvShift.FocusedRowHandle) as working_shift;
                    if (row != null && ((working_shift)row).Id == 0)
                    {
                        ContextMotorDepot.AddToworking_shiftSet((working_shift)row);
                    }
                    break;
                case MdDictionaries.OrderPriority:
                    row = view.gvPriority.GetRow(view.gvPriority.FocusedRowHandle) as order_priority;
                    if (row != null && ((order_priority)row).Id == 0)
                    {
                        ContextMotorDepot.AddToorder_prioritySet((order_priority)row);
                    }
                    break;
                case MdDictionaries.Tariffs:
                    row = view.bgvTariff.GetRow(view.bgvTariff.FocusedRowHandle) as tariff;
                    if (row != null && ((tariff)row).Id == 0)
                    {
                        ContextMotorDepot.AddTotariffSet((tariff)row);
                    }
                    break;
                case MdDictionaries.None:
                    break;
                default:
                    break;
            }
            // Runs after the switch, so both newly attached rows and edited tracked rows go
            // through the same save call.
            Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(row);
        }

        /// <summary>
        /// Matches the exact, case-sensitive entity type name. Any name not listed below, including
        /// null, falls back to Enterprise.
        /// </summary>
        internal static MdDictionaries GetDictionaryCode(string typeEf)
        {
            switch (typeEf)
            {
                case "enterprise": return MdDictionaries.Enterprise;
                case "transportation_types": return MdDictionaries.TransportationType;
                case "loading_time": return MdDictionaries.LoadUnloadTime;
                case "cargo": return MdDictionaries.Cargo;
                case "object_group": return MdDictionaries.ObjectsGroup;
                case "md_object": return MdDictionaries.Object;
                case "order_category": return MdDictionaries.OrderCategory;
                case "route": return MdDictionaries.Route;
                case "order_priority": return MdDictionaries.OrderPriority;
                case "working_shift": return MdDictionaries.WorkingShift;
                case "vehicle_state": return MdDictionaries.VehicleState;
                case "tariff": return MdDictionaries.Tariffs;
                case "alarming_types": return MdDictionaries.AlarmingType;
                // Example: "Cargo" with a capital C does not match "cargo", so it returns
                // Enterprise instead of Cargo.
                default: return MdDictionaries.Enterprise;
            }
        }
    }
}
