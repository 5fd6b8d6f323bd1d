/*
 * Runs the motor-depot module as a singleton. Start builds an Entity Framework connection string
 * for the active database driver and creates one object context, which it shares with the static
 * order, waybill, dictionary and user controllers. It also preloads the reference sets and opens
 * the main window with its vehicle tree, map, reports, users and dictionaries. Order and waybill
 * forms open through this class, which wires their save and close events. A SavingChanges hook
 * turns pending entity and relationship changes into user-journal rows with translated property
 * names. Dispose tears all of this down so Start can run again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using TrackControl.GMap;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.Vehicles;
using TrackControl.Zones;
using MotorDepot.AccessObjects;
using MotorDepot.MonitoringGps;
using MotorDepot.Reports;
using System.IO;
using System.Reflection;
using DevExpress.Data;

namespace MotorDepot
{
  /// <summary>
  /// Most members use _view or _contextMotorDepot, so they need Start to have run past context and
  /// window creation. Dispose resets the started flag, so a later Start builds everything afresh.
  /// </summary>
  public class MDController : Singleton<MDController>, IDisposable
  {
    internal static readonly string MesCaption = "Автопредприятие";

    /// <summary>
    /// Last state entry seen while walking a save. An added relationship entry waits here until the
    /// next entry shows whether a matching deletion follows it. The field is not cleared between
    /// saves.
    /// </summary>
    ObjectStateEntry _prevEntity;
    /// <summary>
    /// Display name of the entity that the most recent added relationship points to. An empty
    /// string means no added relationship is waiting to be written to the journal.
    /// </summary>
    private string _addRelationValue = string.Empty;
    /// <summary>
    /// Set only at the end of a successful Start and cleared in Dispose. While it is set, Start
    /// only brings the existing window to the front.
    /// </summary>
    private bool _isStarted;
    private MainMD _view;

    internal MdVehicles MdVehList;
    internal GoogleMapControl MdGoogleMap;
    internal ControlReports MdReports;
    internal MdUsersList MdUsersList;
    internal MdDictionariesList MdDictList;

    // отдельные формы заказов/путевых\
    OrderForm _viewOrder;
    WayBillForm _viewWayBill;

    /// <summary>
    /// Filled by CreateConnectionString. For a driver type other than MySql or MsSql it keeps
    /// whatever value it had before.
    /// </summary>
    internal static string ModelConString;
    private MapDrawController _MapDrawController;

    private MotorDepotEntities _contextMotorDepot;
    public MotorDepotEntities ContextMotorDepot
    {
      get
      {
        return _contextMotorDepot;
      }
    }

    /// <summary>
    /// All setup happens in Start, not here, so the singleton can be created without touching the
    /// database.
    /// </summary>
    public MDController()
    {
    }

    /// <summary>
    /// The context is created before the access check. If access is denied, the method returns
    /// without setting _isStarted, so the next call repeats the context setup.
    /// </summary>
    public void Start()
    {
      if (_isStarted)
      {
        if (_view != null)
          _view.BringToFront();
        return;
      }

      // DevExpress static switch, set before any of the module's grids or controls are created.
      CurrencyDataController.DisableThreadingProblemsDetection = true;
      SetConnectToEntities();
      // если нет доступа к модулю не отображаем форму
      if (!Singleton<MdUser>.Instance.IsUserHasAccessToModule()) return;

      // MdVehList must exist before UpdateLog runs below, because UpdateLog calls RefreshTree on
      // it.
      MdVehList = new MdVehicles(this);
      MdGoogleMap = new GoogleMapControl();
      MdReports = new ControlReports();
      MdUsersList = new MdUsersList();
      MdDictList = new MdDictionariesList();

      _view = new MainMD(this);
      // The caption combines the calling assembly's name and version with the current user's name.
      _view.Text = string.Format("Автопредприятие {0} пользователь {1}", Assembly.GetCallingAssembly().GetName().Name + " " +
        Assembly.GetCallingAssembly().GetName().Version, Singleton<UserBaseCurrent>.Instance.Name);

      // Отрисовка events
      OrderRecordPointChecker.UpdateLog += UpdateLogInvoke;
      // These are static events, so Dispose must unsubscribe them or they keep calling into this
      // instance. The direct UpdateLog call fills the journal and tree once before any event
      // fires.
      MapDrawController.UpdateLog += UpdateLogInvoke;
      UpdateLog();

      // Created after the window and vehicle list exist, because it receives both of them.
      _MapDrawController = new MapDrawController(MdVehList, MdGoogleMap, _view);
      _view.Show();

      _isStarted = true;
    }

    /// <summary>
    /// Hooks SavingChanges before any data is loaded. Every static controller gets the same context
    /// instance, so all of them track the same entities and share a single SaveChanges.
    /// </summary>
    private void SetConnectToEntities()
    {
      CreateConnectionString();
      _contextMotorDepot = new MotorDepotEntities(MDController.ModelConString);
      _contextMotorDepot.SavingChanges += _contextMotorDepot_SavingChanges;
      OrderController.ContextMotorDepot = _contextMotorDepot;
      OrderTController.ContextMotorDepot = _contextMotorDepot;
      WayBillController.ContextMotorDepot = _contextMotorDepot;
      DictController.ContextMotorDepot = _contextMotorDepot;
      UsersController.ContextMotorDepot = _contextMotorDepot;

      InitEntyties(_contextMotorDepot);
    }

    /// <summary>
    /// Each ToList forces its query to run, so the rows become tracked by the context and
    /// relationship fix-up links them. The returned lists are discarded. The method is static so a
    /// caller can preload any context.
    /// </summary>
    public static void InitEntyties(MotorDepotEntities contextMotorDepot)
    {
      contextMotorDepot.zonesSet.ToList();
      contextMotorDepot.vehicle_stateSet.ToList();
      contextMotorDepot.teamSet.ToList();
      contextMotorDepot.vehicleSet.ToList();
      contextMotorDepot.order_stateSet.ToList();
      contextMotorDepot.object_groupSet.ToList();
      contextMotorDepot.md_objectSet.ToList();
      contextMotorDepot.acs_rolesSet.ToList();
      contextMotorDepot.enterpriseSet.ToList();
      contextMotorDepot.vehicle_categorySet.ToList();
      contextMotorDepot.cargoSet.ToList();
    }

    //создание строки подключения для сущностей
    private void CreateConnectionString()
    {
      if (DriverDb.TypeDataBaseUsing == TrackControl.General.DatabaseDriver.TypeDatabase.MySql)
      {
        GetMySQLConnectionString();
        return;
      }
      if (DriverDb.TypeDataBaseUsing == TrackControl.General.DatabaseDriver.TypeDatabase.MsSql)
      {
        GetMsSQLConnectionString();
        return;
      }
    }

    //строка соединения для MySql
    private void GetMySQLConnectionString()
    {
      var entityStringBuilder = new EntityConnectionStringBuilder()
      {
        Metadata = "res://*/MotorDepotModel.csdl|res://*/MotorDepotModel.ssdl|res://*/MotorDepotModel.msl",
        Provider = "MySql.Data.MySqlClient",
        ProviderConnectionString = DriverDb.ConnectionString
      };

      ModelConString = entityStringBuilder.ConnectionString;
    }

    //строка соединения для MsSql
    private void GetMsSQLConnectionString()
    {
      // Shares the conceptual and mapping models with the MySql variant, but its storage model is
      // loaded from a file path instead of an embedded resource.
      var entityStringBuilder = new EntityConnectionStringBuilder()
      {
        Metadata = "res://*/MotorDepotModel.csdl|MotorDepotModelMsSQL2008.ssdl|res://*/MotorDepotModel.msl",
        Provider = "System.Data.SqlClient",
        ProviderConnectionString = DriverDb.ConnectionString
      };

      ModelConString = entityStringBuilder.ConnectionString;
    }

    #region Path

    // выводит путевые листы
    internal void WayBillSetViewDataSource()
    {
      WayBillController.SetViewDataSource(_view);
    }
    // создать новый путевой
    internal void WayBillAddNew()
    {
      // Only one waybill form reference is kept, so opening a new form replaces the stored one.
      // Events are wired before the controller fills or shows the form.
      _viewWayBill = new WayBillForm();
      SubscribeToWayBillFormEvents(_viewWayBill);
      WayBillController.AddNewWayBill(_viewWayBill);
    }
    // подписаться на события формы путевого
    private void SubscribeToWayBillFormEvents(WayBillForm viewWayBill)
    {
      viewWayBill.SaveWayBill += WayBillSaveItem;
      viewWayBill.WayBillViewClosed += WayBillViewClosed;
    }
    // сохранение путевого
    internal void WayBillSaveItem(waybill wbToSave)
    {
      WayBillController.SaveItem(wbToSave);
    }
    //закрытие представления путевого
    private void WayBillViewClosed()
    {
      // Unsubscribes from the form held in the field and drops the reference, so the closed form
      // no longer calls into this controller.
      if (_viewWayBill != null)
      {
        _viewWayBill.SaveWayBill -= WayBillSaveItem;
        _viewWayBill.WayBillViewClosed -= WayBillViewClosed;
        _viewWayBill = null;
      }
    }
    // создание представления для путевого
    internal void WayBillView(waybill wbForView)
    {
      _viewWayBill = new WayBillForm();
      SubscribeToWayBillFormEvents(_viewWayBill);
      // Same wiring as WayBillAddNew, except the controller loads the existing waybill into the
      // form.
      WayBillController.ViewWayBill(wbForView, _viewWayBill);      
    }

    #endregion

    #region Order

    //выводит заказы
    internal void OrderSetViewDataSource(bool showWorked)
    {
      // The showWorked flag is passed through unchanged to decide which orders the controller
      // lists.
      OrderController.SetViewDataSource(_view, showWorked);
    }

    // сохранение
    void OrderSaveItem(order orderToSave)
    {
      OrderController.SaveOrder(orderToSave);
    }

    //создать новый заказ
    internal void OrderAddNewOrder()
    {
      // Only one order form reference is kept, so opening a new form replaces the stored one. Save
      // and close events are wired before the controller fills the form.
      _viewOrder = new OrderForm();
      SubscribeToOrderFormEvents(_viewOrder);

      OrderController.AddNewOrder(_viewOrder);
    }

    //создать представление для заказа
    internal void OrderViewOrder(order orderForView)
    {
      _viewOrder = new OrderForm();
      SubscribeToOrderFormEvents(_viewOrder);
      // если нет доступа
      if (!OrderController.ViewOrder(orderForView, _viewOrder)) _viewOrder.Dispose();
    }

    // открыть заказ
    internal void OrderViewOrder(int orderId)
    {
      // Finds the order by Id through the shared context. If there is no match, nothing opens.
      order orderForView =
        _contextMotorDepot.orderSet.Where(od => od.Id == orderId).FirstOrDefault();

      if (orderForView != null) OrderViewOrder(orderForView);
    }

    // подписаться на события формы заказов
    private void SubscribeToOrderFormEvents(OrderForm viewOrder)
    {
      viewOrder.SaveOrder += OrderSaveItem;
      viewOrder.OrderViewClosed += OrderViewClosed;
    }
    // закрытие представления по заказу
    private void OrderViewClosed()
    {
      if (_viewOrder != null)
      {
        _viewOrder.SaveOrder -= OrderSaveItem;
        _viewOrder.OrderViewClosed -= OrderViewClosed;
        _viewOrder = null;
      }
    }
    #endregion

    #region LogTable

    // Обновление списка объектов
    public void UpdateLogInvoke()
    {
      // The static update events can be raised off the UI thread. Invoke runs UpdateLog
      // synchronously on the window's thread, which requires _view to be set.
      VoidHandler i = UpdateLog;

      if (_view.InvokeRequired)
      {
        _view.Invoke(i);
      }
      else
      {
        i();
      }
    }
    // обновление объектов журнала
    void UpdateLog()
    {
      LogController.SetViewDataSource(_view);
      // обновление списка объектов
      MdVehList.RefreshTree();
    }

    #endregion

    //Проверка изменений сущнсотей
    #region Отслеживание изменения сущностей

    void _contextMotorDepot_SavingChanges(object sender, EventArgs e)
    {
      // Runs inside every SaveChanges before Entity Framework writes, and covers both entity
      // entries and relationship entries. Changing a reference produces an added relationship and
      // a deleted relationship. The added one stores its target's name in _addRelationValue. If a
      // deleted relationship comes right after it, the pair is merged into one "old -> new"
      // journal line. Otherwise the check below writes the addition on its own as " -> new". Added
      // entities are not journaled.
      IEnumerable<ObjectStateEntry> objectStateEntries =
        _contextMotorDepot.ObjectStateManager.
        GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified);

      foreach (ObjectStateEntry stateEntryEntity in objectStateEntries)
      {
        // A pending addition is written out only when the current entry is not a deletion. A
        // deletion is left to pair with the pending addition instead.
        if (IsRelationOnlyAdd(stateEntryEntity))
        {
          WriteToLogEntityRelAdded(_prevEntity);
        }

        _prevEntity = stateEntryEntity;

        if (stateEntryEntity.IsRelationship)
        {
          switch (stateEntryEntity.State)
          {
            case EntityState.Added:
              // Clears any previous target name before GetEntityRelAdded stores the new one.
              _addRelationValue = "";
              GetEntityRelAdded(stateEntryEntity);
              break;
            case EntityState.Deleted:
              WriteToLogEntityRelDeleted(stateEntryEntity);
              break;
            default:
              continue;
          }
        }
        else
        {
          // Entries without an entity object, such as key entries, are skipped.
          if (stateEntryEntity.Entity == null) continue;
          // сохранение записей журнала
          switch (stateEntryEntity.State)
          {
            case EntityState.Deleted:
              WriteToLogEntityDeleted(stateEntryEntity);
              break;
            case EntityState.Modified:
              WriteToLogEntityModified(stateEntryEntity);
              break;
            // Added entities are not logged here.
            default:
              continue;
          }
        }
      }

      // The last entry of the loop has no successor to trigger the check above, so it is checked
      // here. _prevEntity is passed as both the remembered and the current entry; an added entry
      // passes the not-deleted condition.
      if (IsRelationOnlyAdd(_prevEntity))
      {
        WriteToLogEntityRelAdded(_prevEntity);
      }
    }

    // проверяет нужно ли добовлять аосоциацию в журнал моделирует event PropertyChanged
    private bool IsRelationOnlyAdd(ObjectStateEntry stateEntryEntity)
    {
      // True when the remembered entry is a still-attached added relationship with a stored target
      // name and the current entry is not a deletion.
      return _prevEntity != null
        && _prevEntity.State != EntityState.Detached
        && _prevEntity.IsRelationship
        && _prevEntity.State == EntityState.Added
        && stateEntryEntity.State != EntityState.Deleted
        && _addRelationValue.Length > 0;
    }

    // возвращает название навигационного свойства в виде строки
    private string GetNavigationPropertyName(ObjectStateEntry entry, EntityKey key)
    {
      // A relationship entry's set element type is the association. The navigation property on the
      // key's entity type whose RelationshipType matches that association is the one returned.
      // SingleOrDefault throws if several navigation properties use the same association. If none
      // does, the method returns null.
      EntityTypeBase relationshipType = entry.EntitySet.ElementType;
      var entitySet = key.GetEntitySet(entry.ObjectStateManager.MetadataWorkspace);

      NavigationProperty navigationProperty = entitySet.ElementType.NavigationProperties.Where(
        p => p.RelationshipType == relationshipType).SingleOrDefault();

      if (navigationProperty == null) return null;
      return navigationProperty.Name;
    }

    #region Записи в EntityObject

    //сохранить запись об изменении объекта
    private void WriteToLogEntityModified(ObjectStateEntry entry)
    {
      if (entry.State != EntityState.Modified) return;

      //проверка типа сущности
      string dbTableName = GetEntityDbTableName(entry);
      // Order edits are filed under the order's own Id. Order-content rows are filed under their
      // parent order's Id and marked as content. Any other table is logged only if
      // GetDictionaryCode finds it, under that dictionary code.
      switch (dbTableName)
      {
        case "order":
          {
            WriteToLogEntityProperties(entry, UserLogTypes.Order_Edit,
                  (int)entry.OriginalValues["Id"], false);
            return;
          }
        case "ordert":
          {
            WriteToLogEntityProperties(entry, UserLogTypes.Order_Edit,
                  ((ordert)entry.Entity).md_order.Id, true);
            return;
          }
      }
      int dictionaryCode = GetDictionaryCode(dbTableName);
      if (dictionaryCode >= 0)
      {
        WriteToLogEntityProperties(entry, UserLogTypes.Dictionary_Edit,
                  dictionaryCode, false);
      }
    }

    //сохранить запись об удшении объекта
    private void WriteToLogEntityDeleted(ObjectStateEntry entry)
    {
      if (entry.State != EntityState.Deleted &&
        entry.EntityKey == (System.Data.EntityKey)null)
        return;

      string dbTableName = GetEntityDbTableName(entry);
      // Reads the first key value as an int, so the entity must have a single integer key.
      int idEntity = (int)entry.EntityKey.EntityKeyValues[0].Value;

      string message = string.Format("Id {0}: ", idEntity);
      //проверка типа сущности
      switch (dbTableName)
      {
        case "order":
          {
            message = string.Format("{0} Удаление", message);
            //проверка типа журнала Orders || tOrders
            UserLog.InsertLog(UserLogTypes.Order_Edit,
                              message, idEntity);
            return;
          }
        case "ordert":
          {
            //проверка типа журнала Orders || tOrders
            message = string.Format("{0} Удаление содержания", message);

            // Looks up the content row to find its parent order. If the row or its order is
            // missing, nothing is logged.
            var orderSubView = (_contextMotorDepot.ordertSet.Where(ot => ot.Id == idEntity)).FirstOrDefault();
            if (orderSubView != null)
            {
              if (orderSubView.md_order != null)
              {
                UserLog.InsertLog(UserLogTypes.Order_Edit,
                                  message, orderSubView.md_order.Id);
              }
            }
            return;
          }
      }
      // Tables without a dictionary code (-1) are not logged.
      int dictionaryCode = GetDictionaryCode(dbTableName);
      if (dictionaryCode >= 0)
      {
        message = string.Format("{0} Удаление ", message);
        UserLog.InsertLog(UserLogTypes.Dictionary_Edit,
                          message, dictionaryCode);
      }
    }

    // возвращает имя таблицы в бд
    private static string GetEntityDbTableName(ObjectStateEntry entry)
    {
      // Splits the element type's text at dots and keeps the second segment. For example,
      // "Model.ordert" yields "ordert".
      string dbTableName = entry.EntitySet.ElementType.ToString();
      string[] entityClass = dbTableName.Split(new[] { '.' });

      return entityClass[1];
    }

    // запись в журнал таблицы базы типа "order_journal"
    private void WriteToLogEntityProperties(ObjectStateEntry entry,
      UserLogTypes typeLog, int entryId, bool contentDoc)
    {
      // Writes one journal row per modified property. DBNull becomes an empty string, and values
      // that match as text are skipped. For example, Name changing from "A" to "B" on Id 5 gives
      // "Id 5: Изменение Название A -> B". The Id in the text comes from the entity's own original
      // Id, while entryId is the record the row is filed under.
      if (entry == null) return;

      if (entry.Entity is EntityObject)
      {
        //если event был EditValueChanging то сравнивает свойства объекта
        foreach (string propName in entry.GetModifiedProperties())
        {
          #region текст сообщения
          object oldValue = entry.OriginalValues[propName];
          if (oldValue == System.DBNull.Value) oldValue = "";
          object newValue = entry.CurrentValues[propName];
          if (newValue == System.DBNull.Value) newValue = "";

          if (newValue.ToString() == oldValue.ToString()) continue;

          string message = string.Format("{0} {1} -> {2}", GetPropertyRuName(propName), oldValue, newValue);
          int idOrder = (int)(entry.OriginalValues["Id"]);

          if (contentDoc)
            message = string.Format("Id {0}: Изменение содержания  {1}", idOrder, message);
          else
            message = string.Format("Id {0}: Изменение {1}", idOrder, message);
          #endregion
          UserLog.InsertLog(typeLog, message, entryId);
        }
      }

    }

    // вернуть перевод имени свойства
    private string GetPropertyRuName(string propName)
    {
      // Labels not listed here fall back to the raw property name.
      switch (propName)
      {
        case "Name": return "Название";
        case "Remark": return "Примечание";
        case "Unit": return "ед.изм";
        case "Dispartchable": return "Диспетчиризация";
        case "TimeLoading": return "Время погрузки";
        case "TimeUnLoading": return "Время разгрузки";
        case "Number": return "Номер";
        case "NumberParent": return "Номер объекта-родителя";
        case "DelayTime": return "Время задержки";
        case "Distance": return "Расстояние";
        case "Time": return "Время";
        case "Start": return "Время начала";
        case "End": return "Время окончания";
        case "md_object_to": return "Объект куда";
        case "md_object_from": return "Объект откуда";
        case "md_object": return "Объект";
        case "zones": return "Контрольная зона";
        case "md_object_group": return "Группа объектов";
        case "md_cargo": return "Груз";

        case "DateEdit": return "Дата редактирования";
        case "IsClose": return "Закрыт";
        case "DateCreate": return "Дата создания";
        case "DateRefuse": return "Дата отказа";
        case "DateDelete": return "Дата удаления";
        case "DateExecute": return "Дата выполнения";
        case "DateStartWork": return "Дата начала работы";
        case "TimeDelay": return "Время задержки";

        case "UserCreator": return "Оформил";
        case "md_objectCustomer": return "Заказчик";
        case "md_objectStart": return "Начальная точка";
        case "md_transportation_types": return "Вид перевозок";
        case "md_order_priority": return "Приоритет";
        case "QtyLoading": return "Количество погрузки";
        case "QtyUnLoading": return "Количество разгрузки";

        case "TimeDelayInPath": return "Время задержки в пути";
        case "TimeToObject": return "Время движения к объекту";
        case "DistanceToObject": return "Расстояние к объекту";
        case "TimeToObjectFact": return "Время движения к объекту(факт)";
        case "DistanceToObjectFact": return "Расстояние к объекту(факт)";
        case "TimeStopFact": return "Время остановок в пути";
        case "TimeStopFactInObject": return "Время остановок на объекте";
        case "TimeEnter": return "Время въезда";
        case "TimeExit": return "Время выезда";

        case "DistanceInObject": return "Путь по объекту";
        case "md_cargoLoad": return "Груз погрузки";
        case "md_cargoUnLoad": return "Груз разгрузки";
        case "md_alarming_types": return "Тревожная ситуация";
        case "DateInit": return "Дата получения";

        case "md_waybill": return "Транспорт";
        case "DinnerStart": return "Начало обеда";
        case "DinnerEnd": return "Окончание обеда";
        case "Tariffication": return "Тарификация";
        case "TMove": return "Тариф пробег";
        case "TMoveBt": return "Тариф пробег ком.";
        case "TTime": return "Тариф время";
        case "TTimeBt": return "Тариф время ком.";
        case "TTimeStop": return "Тариф простой";
        case "TTimeStopBt": return "Тариф простой ком.";
        case "DateIssue": return "Дата внедрения";
        case "vehicle_category": return "Категория транспорта";
        case "LimitKm": return "Лимит";
        case "md_order_state": return "Статус заказа";

        default:
          return propName;
      }
    }

    #endregion


    #region Связи 
    // сохраняет в журнале удаление связи
    private void WriteToLogEntityRelDeleted(ObjectStateEntry entry)
    {
      if (entry.State != EntityState.Deleted) return;

      // The code treats the first end as the referenced entity, whose name is displayed, and the
      // second end as the owner whose record gets the journal row.
      System.Data.EntityKey key0 = entry.OriginalValues[0] as EntityKey;
      System.Data.EntityKey key1 = entry.OriginalValues[1] as EntityKey;

      string delRelationValue = GetNavigationPropertyValue(key0);

      // If the removed target has the same name as the pending added target, the reference did not
      // visibly change, so nothing is logged.
      if (delRelationValue == _addRelationValue)//запись об изменении свойства
      { return; }

      // With no pending addition, _addRelationValue is empty, so the line reads "old -> ".
      WriteToLogRel(entry, key1, delRelationValue);
    }

    // сохраняет в журнале добавление связи
    private void WriteToLogEntityRelAdded(ObjectStateEntry entry)
    {
      if (entry.State != EntityState.Added) return;

      // Added entries have no original values, so the owner key comes from CurrentValues. The old
      // value is left blank.
      System.Data.EntityKey key1 = entry.CurrentValues[1] as EntityKey;

      WriteToLogRel(entry, key1, "");
      _addRelationValue = "";
    }

    private void WriteToLogRel(ObjectStateEntry entry, System.Data.EntityKey key1, string delRelationValue)
    {
      // A temporary key of an entity that has not been saved yet has no key values, so there is no
      // record to file the row under.
      if (key1.EntityKeyValues == null) return;

      string propName = GetNavigationPropertyName(entry, key1);

      // The name of the association's second end decides which journal branch below is taken.
      string dbTableName = (entry.EntitySet.ElementType.KeyMembers[1]).Name;

      string message = string.Format("{0} {1} -> {2}",
        GetPropertyRuName(propName), delRelationValue, _addRelationValue);
      // Cleared as soon as the message is built, so a pending addition is used only once.
      _addRelationValue = "";

      if (dbTableName == "order" || dbTableName == "md_order")
      {
        message = string.Format("Изменение {0}", message);
        // The owner's first key value is the order Id the row is filed under.
        UserLog.InsertLog(UserLogTypes.Order_Edit, message, (int)key1.EntityKeyValues[0].Value);
      }
      else
        if (dbTableName == "md_ordert" || dbTableName == "ordert")
        {
          message = string.Format("Id {0}: Изменение содержания {1}",
          (int)key1.EntityKeyValues[0].Value, message);

          var idOrderT = (int)key1.EntityKeyValues[0].Value;

          // Content rows are filed under their parent order. If the row or its order cannot be
          // found, nothing is written.
          var orderSubView = (_contextMotorDepot.ordertSet.Where(ot => ot.Id == idOrderT)).FirstOrDefault();
          if (orderSubView != null && orderSubView.md_order != null)
            UserLog.InsertLog(UserLogTypes.Order_Edit,
                              message, orderSubView.md_order.Id);

        }
        else
        {
          int dictionaryCode = GetDictionaryCode(dbTableName);
          if (dictionaryCode >= 0)
          {
            message = string.Format("Id {0}: Изменение {1}",
            (int)key1.EntityKeyValues[0].Value, message);
            UserLog.InsertLog(UserLogTypes.Dictionary_Edit,
                              message, dictionaryCode);
          }
        }
    }

    //вернуть код записи в словарях
    private int GetDictionaryCode(string dbTableName)
    {
      // An empty name gets -1, meaning the table is not logged.
      if (dbTableName.Length == 0) return -1;

      //если с md_ начинается log другого сбрасываем m_d
      if (dbTableName.Substring(0, 3) == "md_" && dbTableName != "md_object")
        dbTableName = dbTableName.Substring(3, dbTableName.Length - 3);

      // The table is logged only if acs_objectsSet has a row of type 4 whose TypeEF equals the
      // name. Otherwise the method returns -1.
      var dictEntity =
          (TrackControl.General.Core.Singleton<MotorDepot.MDController>.Instance.ContextMotorDepot.acs_objectsSet.
          Where(dt => dt.IdType == 4 && dt.TypeEF == dbTableName)).FirstOrDefault();

      if (dictEntity == null) return -1;

      return (int)MotorDepot.DictController.GetDictionaryCode(dbTableName);
    }

    // вернуть имя нового свойства ассоциации
    private void GetEntityRelAdded(ObjectStateEntry entry)
    {
      if (entry.State != EntityState.Added) return;

      // The first end is the newly referenced entity, and its display name waits for the next
      // journal entry.
      System.Data.EntityKey key0 = entry.CurrentValues[0] as EntityKey;

      _addRelationValue = GetNavigationPropertyValue(key0);
    }

    // метод возвращет значение навигационного свойства
    private string GetNavigationPropertyValue(EntityKey key)
    {
      // Each known set runs its own query by the first key value. Zones match on Zone_ID, and
      // waybills show VehicleForOrder instead of Name. An unknown set or a missing row returns an
      // empty string.
      var idEntity = (int)key.EntityKeyValues[0].Value;
      var value = string.Empty;
      switch (key.EntitySetName)
      {
        case "md_objectSet":
          {
            var langEntity =
              (_contextMotorDepot.md_objectSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (langEntity == null) return value;
            value = langEntity.Name;
          }
          break;

        case "object_groupSet":
          {
            var countryEntity =
              (_contextMotorDepot.object_groupSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (countryEntity == null) return value;
            value = countryEntity.Name;

          }
          break;

        case "zonesSet":
          {
            var frequencyEntity =
              (_contextMotorDepot.zonesSet.Where(ob => ob.Zone_ID == idEntity)).FirstOrDefault();

            if (frequencyEntity == null) return value;
            value = frequencyEntity.Name;

          }
          break;

        case "cargoSet":
          {
            var documentEntity =
              (_contextMotorDepot.cargoSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (documentEntity == null) return value;
            value = documentEntity.Name;
          }
          break;

        case "order_prioritySet":
          {
            var figureEntity =
              (_contextMotorDepot.order_prioritySet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (figureEntity == null) return value;
            value = figureEntity.Name;
          }
          break;

        case "order_stateSet":
          {
            var titleEntity =
              (_contextMotorDepot.order_stateSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (titleEntity == null) return value;
            value = titleEntity.Name;
          }
          break;

        case "waybillSet":
          {
            var protocolEntity =
              (_contextMotorDepot.waybillSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (protocolEntity == null) return value;
            value = protocolEntity.VehicleForOrder;
          }
          break;

        case "transportation_typesSet":
          {
            var protocolEntity =
              (_contextMotorDepot.transportation_typesSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (protocolEntity == null) return value;
            value = protocolEntity.Name;
          }
          break;

        case "alarming_typesSet":
          {
            var protocolEntity =
              (_contextMotorDepot.alarming_typesSet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (protocolEntity == null) return value;
            value = protocolEntity.Name;
          }
          break;

        case "vehicle_categorySet":
          {
            var protocolEntity =
              (_contextMotorDepot.vehicle_categorySet.Where(ob => ob.Id == idEntity)).FirstOrDefault();

            if (protocolEntity != null)
              value = protocolEntity.Name;
          }
          break;
      }
      return value;
    }

    #endregion

    #endregion



    /// <summary>
    /// On a concurrency conflict, Refresh with ClientWins reloads the store's original values for
    /// objToSave but keeps local edits, then saves once more. An exception from that retry is not
    /// caught by the second catch. Any other failure shows a message box and returns false.
    /// </summary>
    public  bool MotorDepotEntitiesSaveChanges(object objToSave)
    {
      try
      {
        _contextMotorDepot.SaveChanges();
        return true;
      }
      catch (OptimisticConcurrencyException)
      {
        _contextMotorDepot.Refresh(RefreshMode.ClientWins, objToSave);
        _contextMotorDepot.SaveChanges();
        return true;
      }
      catch (Exception ex)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show((ex.Message + Environment.NewLine + ex.InnerException));
        return false;
      }
    }

    /// <summary>
    /// Dispose stops the online controller and clears the started flag, so a later Start builds
    /// everything again. The window reference is dropped without closing the window. The static
    /// controllers keep the disposed context until the next Start replaces it.
    /// </summary>
    public void Dispose()
    {
      if (_contextMotorDepot != null)
      {
        _contextMotorDepot.Dispose();
      }
      Singleton<OnlineController>.Instance.Stop();
    
      if (MdVehList != null)
      {
        MdVehList.Dispose();
      }
      _isStarted = false;
      if (_view != null)
      { 
        _view = null; 
      }

      // Without these removals the static events would keep calling UpdateLogInvoke on this
      // instance after the view is gone.
      OrderRecordPointChecker.UpdateLog -= UpdateLogInvoke;
      MapDrawController.UpdateLog -= UpdateLogInvoke;
      if (_MapDrawController != null)
      {
        _MapDrawController.Dispose();
        _MapDrawController = null;
      }
    }
  }
}
