-- Reports (001 BaseReports, the Reports mode of 027): sensor algorithms, the report list the tabs are
-- registered in, rotation bands, report settings of setting row 1, points between two log ids.
SET NAMES utf8mb4;

-- One row per algorithm kind; ID = AlgorithmID (019 joins relationalgorithms on ID).
INSERT IGNORE INTO sensoralgorithms (ID, Name, Description, AlgorithmID) VALUES
  (1, 'Дополнительный датчик', 'Аналоговый датчик общего назначения', 1),
  (2, 'Зажигание', 'Датчик зажигания', 2),
  (3, 'Температура 1', 'Датчик температуры 1', 3),
  (4, 'Температура 2', 'Датчик температуры 2', 4),
  (5, 'Температура', 'Данные датчика температуры', 5),
  (6, 'Напряжение', 'Данные датчика напряжения', 6),
  (7, 'Тахометр', 'Обороты двигателя', 7),
  (8, 'Расходомер', 'Расходомер топлива (КАН интегральный)', 8),
  (9, 'Пассажиры 1', 'Датчик пассажиров 1', 9),
  (10, 'Пассажиры 2', 'Датчик пассажиров 2', 10),
  (11, 'Дверь 1', 'Датчик двери 1', 11),
  (12, 'Дверь 2', 'Датчик двери 2', 12),
  (13, 'RFID водителя', 'Карта водителя', 13),
  (14, 'Агрегат', 'Идентификатор навесного агрегата', 14),
  (15, 'ДУТ', 'Датчик уровня топлива', 15),
  (16, 'Код RFID', 'Код RFID', 16),
  (17, 'Поиск значения', 'Поиск значения', 17),
  (18, 'ДРТ', 'Датчик расхода топлива', 18),
  (19, 'ДРТ разностный', 'Датчик расхода топлива, разность', 19),
  (20, 'ДРТ разности', 'Датчик расхода топлива, сумма разностей', 20),
  (21, 'Холостой ход', 'Время работы на холостом ходу', 21),
  (22, 'Пройденный путь', 'Пройденный путь', 22),
  (23, 'Угол', 'Датчик угла', 23),
  (24, 'Расход и сумма топлива', 'Расходомер и сумма топлива', 24),
  (25, 'Расход и сумма топлива (двигатель)', 'Расходомер и сумма топлива двигателя', 25),
  (26, 'Дальномер', 'Дальномер (локатор)', 26),
  (27, 'ДУТ и расходомер', 'ДУТ и расходомер', 27),
  (28, 'Инклинометр X', 'Крен по оси X', 28),
  (29, 'ДУТ и расходомер, сумма ДУТ', 'ДУТ и расходомер, сумма ДУТов', 29),
  (30, 'Инклинометр Y', 'Крен по оси Y', 30),
  (31, 'Работа агрегата', 'Логический датчик работы агрегата', 31),
  (32, 'Выгрузка', 'Логический датчик выгрузки', 32),
  (33, 'УПИ', 'Логический датчик, активный при значении K', 33),
  (34, 'Цифровой датчик', 'Цифровой датчик, все единицы - ноль', 34);

-- Report tabs (ReportListCtrl): one row per tab type; a role hides a tab by its Id
-- (users_acs_objects).
CREATE TABLE IF NOT EXISTS users_reports_list (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReportType VARCHAR(100) NOT NULL DEFAULT '',
  ReportCaption VARCHAR(200) NOT NULL DEFAULT ''
) ENGINE=InnoDB;
INSERT IGNORE INTO users_reports_list (Id, ReportType, ReportCaption) VALUES
  (1, 'ParamOfMovingControl', 'Параметры движения');

-- Rotation bands of a tracker (Rotation, MobitelsRotateBandsProvider), rpm.
ALTER TABLE mobitels_rotate_bands ADD COLUMN IF NOT EXISTS Mobitel_ID INT NOT NULL DEFAULT 0;
ALTER TABLE mobitels_rotate_bands ADD COLUMN IF NOT EXISTS Bound INT NOT NULL DEFAULT 0;

-- Default settings: speed limit km/h, critical acceleration and braking m/s2, fueling and
-- discharge thresholds l (0 would flag every point).
UPDATE setting SET speedMax = 90, accelMax = 2, breakMax = 3, FuelingEdge = 10, FuelingDischarge = 10 WHERE id = 1;

DELIMITER //

-- Points of a tracker from log id prevLogId to currLogId, as the fuel and grain reports read them.
CREATE OR REPLACE PROCEDURE getDiapasone(IN mobile INT, IN prevLogId INT, IN currLogId INT)
BEGIN
  SELECT DataGps_ID, FROM_UNIXTIME(UnixTime) AS `time`, SrvPacketID AS srvPack, Events,
    (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS sensor
  FROM datagps
  WHERE Mobitel_ID = mobile AND LogID BETWEEN prevLogId AND currLogId
  ORDER BY UnixTime, LogID;
END //

DELIMITER ;
