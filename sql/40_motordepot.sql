-- Motor depot module (025): the tables of its model (025_MotorDepot/src/MotorDepotModel.ssdl, EF4 over the
-- provider stand-in stubs/MySqlEntity), the columns it maps on shared tables, and the rows a start needs.
-- Column types are those EF reads back as the property types: INT for Int32, BIGINT for Int64, TINYINT(1) for
-- bool, TIME for TimeSpan, DECIMAL for decimal, DOUBLE for double. Foreign keys are plain Id columns.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS `md_acs_objects` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdType INT NOT NULL DEFAULT 0,
  TypeEF VARCHAR(255) NOT NULL DEFAULT '',
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Level INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_acs_roles` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_acs_roles_objects` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_type INT NOT NULL DEFAULT 0,
  ObjectDateType VARCHAR(255) NOT NULL DEFAULT '',
  IsEdit TINYINT(1) NOT NULL DEFAULT 0,
  IsVisible TINYINT(1) NOT NULL DEFAULT 0,
  IdRole INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_acs_users` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdRole INT NULL,
  IdEnterprise INT NULL,
  IdUser INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_alarming_types` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_cargo` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  Unit VARCHAR(255) NULL,
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_enterprise` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Dispartchable TINYINT(1) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  Current TINYINT(1) NOT NULL DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_loading_time` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TimeLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeUnLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  IdCargo INT NULL,
  IdObject INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_log` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DateEvent DATETIME NOT NULL DEFAULT '2000-01-01',
  ParamValue VARCHAR(255) NULL,
  ParamMessage VARCHAR(255) NULL,
  IdDataGps BIGINT NULL,
  IdOrderT INT NOT NULL DEFAULT 0,
  IsRead TINYINT(1) NULL,
  IdObject INT NULL,
  IdOrder INT NULL,
  IdWayBill INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_object` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Number INT NOT NULL DEFAULT 0,
  NumberParent INT NOT NULL DEFAULT 0,
  DelayTime DECIMAL(18,4) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  IdObjectGroup INT NULL,
  IdZone INT NOT NULL DEFAULT 0
) ENGINE=InnoDB;

-- mobitels: columns the model maps
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS ID BIGINT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS Flags INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS ServiceInit_ID INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS MapStyleLine_ID INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS MapStyleLastPoint_ID INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS MapStylePoint_ID INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS Route_ID INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS DeviceType INT NULL;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS DeviceEngine INT NULL;

CREATE TABLE IF NOT EXISTS `md_object_group` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_order` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Number VARCHAR(255) NULL,
  DateInit DATETIME NULL,
  DateCreate DATETIME NOT NULL DEFAULT '2000-01-01',
  DateRefuse DATETIME NULL,
  DateEdit DATETIME NULL,
  DateDelete DATETIME NULL,
  DateExecute DATETIME NULL,
  DateStartWork DATETIME NULL,
  Remark VARCHAR(255) NULL,
  TimeDelay TIME NULL,
  IsClose TINYINT(1) NOT NULL DEFAULT 0,
  UserCreator VARCHAR(255) NULL,
  BlockUserId INT NOT NULL DEFAULT 0,
  BlockDate DATETIME NULL,
  IdEnterprise INT NULL,
  IdObjectCustomer INT NULL,
  IdObjectStart INT NULL,
  IdCategory INT NULL,
  IdPriority INT NULL,
  IdState INT NULL,
  IdTransportationYipe INT NULL,
  IdWayBill INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_order_category` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_order_job` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdObject INT NULL,
  IdOrder INT NULL,
  IdWayBill INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_order_priority` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_order_state` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT ''
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_ordert` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  QtyLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  QtyUnLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeUnLoading DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeDelay DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeToObject DECIMAL(18,4) NOT NULL DEFAULT 0,
  DistanceToObject DECIMAL(18,4) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  IsClose TINYINT(1) NOT NULL DEFAULT 0,
  DistanceToObjectFact DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeToObjectFact DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeStopFact DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeEnter DATETIME NULL,
  TimeExit DATETIME NULL,
  TimeStopFactInObject DECIMAL(18,4) NOT NULL DEFAULT 0,
  TimeDelayInPath DECIMAL(18,4) NOT NULL DEFAULT 0,
  DistanceInObject DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdAlarmingType INT NULL,
  IdCargoLoad INT NULL,
  IdCargoUnLoad INT NULL,
  IdObject INT NULL,
  IdOrder INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_route` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Distance DECIMAL(18,4) NOT NULL DEFAULT 0,
  Time DECIMAL(18,4) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  IdObjectFrom INT NULL,
  IdObjectTo INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_tariff` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DateIssue DATETIME NULL,
  TMove DECIMAL(18,4) NOT NULL DEFAULT 0,
  TMoveBt DECIMAL(18,4) NOT NULL DEFAULT 0,
  TTime DECIMAL(18,4) NOT NULL DEFAULT 0,
  TTimeBt DECIMAL(18,4) NOT NULL DEFAULT 0,
  TTimeStop DECIMAL(18,4) NOT NULL DEFAULT 0,
  TTimeStopBt DECIMAL(18,4) NOT NULL DEFAULT 0,
  LimitKm DECIMAL(18,4) NOT NULL DEFAULT 0,
  IdVehicleCategory INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_transportation_types` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  Remark VARCHAR(255) NULL
) ENGINE=InnoDB;

-- vehicle: columns the model maps
ALTER TABLE vehicle ADD COLUMN IF NOT EXISTS Category_id INT NULL;
ALTER TABLE vehicle ADD COLUMN IF NOT EXISTS State_id INT NULL;

CREATE TABLE IF NOT EXISTS `vehicle_category` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Tonnage DECIMAL(18,4) NOT NULL DEFAULT 0,
  FuelNormMoving DOUBLE NOT NULL DEFAULT 0,
  FuelNormParking DOUBLE NOT NULL DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `vehicle_state` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  MaxTime DECIMAL(18,4) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  Tariffication TINYINT(1) NOT NULL DEFAULT 0
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_waybill` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Date DATETIME NOT NULL DEFAULT '2000-01-01',
  IsClose TINYINT(1) NOT NULL DEFAULT 0,
  IsBusinessTrip TINYINT(1) NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  DinnerTime DECIMAL(18,4) NOT NULL DEFAULT 0,
  DateStart DATETIME NULL,
  DateEnd DATETIME NULL,
  TotalPath DOUBLE NULL,
  TotalTimeStop DOUBLE NULL,
  BlockUserId INT NOT NULL DEFAULT 0,
  BlockDate DATETIME NULL,
  IdDriver INT NULL,
  IdEnterprise INT NULL,
  IdTariff INT NULL,
  IdShift INT NULL,
  IdVehicle INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_waybill_delays` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Start DATETIME NOT NULL DEFAULT '2000-01-01',
  End DATETIME NULL,
  Hours DOUBLE NOT NULL DEFAULT 0,
  Remark VARCHAR(255) NULL,
  IdWayBill INT NULL,
  IdVehicleState INT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS `md_working_shift` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NOT NULL DEFAULT '',
  Start TIME NOT NULL DEFAULT '00:00:00',
  End TIME NOT NULL DEFAULT '00:00:00',
  Remark VARCHAR(255) NULL,
  DinnerStart TIME NOT NULL DEFAULT '00:00:00',
  DinnerEnd TIME NOT NULL DEFAULT '00:00:00'
) ENGINE=InnoDB;

-- zones: columns the model maps
ALTER TABLE zones ADD COLUMN IF NOT EXISTS ID INT NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS TextColor INT NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS TextFontName VARCHAR(255) NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS TextFontSize DOUBLE NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS TextFontParams VARCHAR(255) NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS Icon MEDIUMBLOB NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS HatchStyle INT NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS DateCreate DATETIME NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS Id_main INT NULL;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS StyleId BIGINT NOT NULL DEFAULT 0;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS OutLinkId VARCHAR(255) NULL;
-- Types the model reads as Int64 / Int32.
ALTER TABLE zones MODIFY ZonesGroupId BIGINT NOT NULL DEFAULT 1;
ALTER TABLE driver MODIFY Identifier INT NULL;

-- Order states (ids = EnumStateOrder / OrderStates: 2 cancelled, 5 executed, 6 excluded).
INSERT IGNORE INTO md_order_state (Id, Name) VALUES
  (1, 'Новый'), (2, 'Отменен'), (3, 'Принят'), (4, 'В работе'), (5, 'Выполнен'), (6, 'Исключен');
-- Defaults a new order takes (OrderProvider: category ЗАВОДСКОЙ, priority СРЕДНИЙ).
INSERT IGNORE INTO md_order_category (Id, Name) VALUES (1, 'Заводской');
INSERT IGNORE INTO md_order_priority (Id, Name) VALUES (1, 'Высокий'), (2, 'Средний'), (3, 'Низкий');
-- Vehicle states (ids = VehicleState.StateEnum: 1 in order, 2 free, 3 TO1, 4 TO2).
INSERT IGNORE INTO vehicle_state (Id, Name, MaxTime, Tariffication) VALUES
  (1, 'В заказе', 0, 1), (2, 'Свободная', 0, 0), (3, 'ТО1', 0, 0), (4, 'ТО2', 0, 0);
INSERT IGNORE INTO md_enterprise (Id, Name, Dispartchable, `Current`) VALUES (1, 'Автопредприятие', 1, 1);

-- Objects a role is given rights to: IdType 4 = dictionary (TypeEF = entity type, as the change journal looks
-- them up), 3 = report (TypeEF = report class).
INSERT IGNORE INTO md_acs_objects (Id, IdType, TypeEF, Name) VALUES
  (1, 4, 'enterprise', 'Предприятия'), (2, 4, 'cargo', 'Грузы'), (3, 4, 'transportation_types', 'Виды перевозок'),
  (4, 4, 'alarming_types', 'Тревожные ситуации'), (5, 4, 'object_group', 'Группы объектов'), (6, 4, 'md_object', 'Объекты'),
  (7, 4, 'order_category', 'Категории заказов'), (8, 4, 'vehicle_state', 'Состояния транспорта'), (9, 4, 'route', 'Маршруты'),
  (10, 4, 'loading_time', 'Время погрузки/разгрузки'), (11, 4, 'working_shift', 'Смены'), (12, 4, 'order_priority', 'Приоритеты'),
  (13, 4, 'tariff', 'Тарифы'),
  (14, 3, 'MotorDepot.Reports.LogEvents', 'Журнал событий'), (15, 3, 'MotorDepot.Reports.DeviationTime', 'Отклонение от плана по времени'),
  (16, 3, 'MotorDepot.Reports.DeviationKilometrage', 'Отклонение от плана по пробегу'),
  (17, 3, 'MotorDepot.Reports.Dispatcher', 'Отчет диспетчера'), (18, 3, 'MotorDepot.Reports.Customer', 'Отчет по заказчикам');

-- The administrator (users_list 1) in role 1, which reads and edits every object, at enterprise 1.
INSERT IGNORE INTO md_acs_roles (Id, Name) VALUES (1, 'Администратор');
INSERT IGNORE INTO md_acs_roles_objects (Id_type, ObjectDateType, IsEdit, IsVisible, IdRole)
  SELECT o.IdType, o.TypeEF, 1, 1, 1 FROM md_acs_objects o
  WHERE NOT EXISTS (SELECT 1 FROM md_acs_roles_objects r WHERE r.IdRole = 1 AND r.ObjectDateType = o.TypeEF);
INSERT IGNORE INTO md_acs_users (Id, IdRole, IdEnterprise, IdUser) VALUES (1, 1, 1, 1);
