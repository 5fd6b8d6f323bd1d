-- Client data layer (016 LocalCache, 019 TrackControl.MySqlDal, 010 TrackControl.Online): the trackers'
-- service records, track colours, report settings, zones and the procedures dataview and hystoryOnline.
-- Tables another area may also create are created only when missing; their columns are added one by one.

-- Trackers: the newest service / config record, last insert time, last confirmed log record.
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS servicesend_id INT NOT NULL DEFAULT 0;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS InternalMobitelConfig_ID INT NOT NULL DEFAULT 0;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS LastInsertTime INT NOT NULL DEFAULT 0;
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS ConfirmedID INT NOT NULL DEFAULT 0;

CREATE TABLE IF NOT EXISTS servicesend (
  ServiceSend_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE servicesend ADD COLUMN IF NOT EXISTS ID INT NOT NULL DEFAULT 0;
ALTER TABLE servicesend ADD COLUMN IF NOT EXISTS telMobitel INT NULL;

CREATE TABLE IF NOT EXISTS internalmobitelconfig (
  InternalMobitelConfig_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE internalmobitelconfig ADD COLUMN IF NOT EXISTS ID INT NOT NULL DEFAULT 0;
ALTER TABLE internalmobitelconfig ADD COLUMN IF NOT EXISTS devIdShort CHAR(4) NULL;

CREATE TABLE IF NOT EXISTS telnumbers (
  TelNumber_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE telnumbers ADD COLUMN IF NOT EXISTS TelNumber VARCHAR(50) NULL;

CREATE TABLE IF NOT EXISTS `lines` (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE `lines` ADD COLUMN IF NOT EXISTS Mobitel_ID INT NOT NULL DEFAULT 0;
ALTER TABLE `lines` ADD COLUMN IF NOT EXISTS Color INT NULL;

-- Report settings (016 SettingTableAdapter).
CREATE TABLE IF NOT EXISTS setting (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS TimeBreak TIME NOT NULL DEFAULT '00:01:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS RotationMain INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS RotationAdd INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelingEdge INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS band INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelingDischarge INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS idleRunningMain INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS idleRunningAdd INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS Name VARCHAR(100) NOT NULL DEFAULT '';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS `Desc` VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS accelMax DOUBLE NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS breakMax DOUBLE NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS speedMax DOUBLE NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS AvgFuelRatePerHour DOUBLE NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelApproximationTime TIME NOT NULL DEFAULT '00:00:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS TimeGetFuelAfterStop TIME NOT NULL DEFAULT '00:00:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS TimeGetFuelBeforeMotion TIME NOT NULL DEFAULT '00:00:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS CzMinCrossingPairTime TIME NOT NULL DEFAULT '00:00:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelerRadiusFinds INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelerMaxTimeStop TIME NOT NULL DEFAULT '00:00:00';
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelerMinFuelrate INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelerCountInMotion INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelrateWithDischarge INT NOT NULL DEFAULT 0;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelingMinMaxAlgorithm INT NOT NULL DEFAULT 0;
-- Settings 1: what vehicles and groups point at by default.
INSERT IGNORE INTO setting (id, Name) VALUES (1, 'Default');

-- Zones: groups, zones, their points (degrees * 600000), the zones of the passenger traffic report.
CREATE TABLE IF NOT EXISTS zonesgroup (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE zonesgroup ADD COLUMN IF NOT EXISTS Title VARCHAR(100) NOT NULL DEFAULT '';
ALTER TABLE zonesgroup ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NOT NULL DEFAULT '';
-- Group 1 is the root of the zones tree: zones with no group are saved under it.
INSERT IGNORE INTO zonesgroup (Id, Title) VALUES (1, 'Все');

CREATE TABLE IF NOT EXISTS zones (
  Zone_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS Name VARCHAR(100) NOT NULL DEFAULT '';
ALTER TABLE zones ADD COLUMN IF NOT EXISTS Descr VARCHAR(200) NOT NULL DEFAULT '';
ALTER TABLE zones ADD COLUMN IF NOT EXISTS ZoneColor INT NOT NULL DEFAULT 0;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS Square DOUBLE NOT NULL DEFAULT 0;
ALTER TABLE zones ADD COLUMN IF NOT EXISTS ZonesGroupId INT NOT NULL DEFAULT 1;

CREATE TABLE IF NOT EXISTS points (
  Point_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE points ADD COLUMN IF NOT EXISTS Latitude INT NOT NULL DEFAULT 0;
ALTER TABLE points ADD COLUMN IF NOT EXISTS Longitude INT NOT NULL DEFAULT 0;
ALTER TABLE points ADD COLUMN IF NOT EXISTS Zone_ID INT NOT NULL DEFAULT 0;

CREATE TABLE IF NOT EXISTS report_pass_zones (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE report_pass_zones ADD COLUMN IF NOT EXISTS ZoneID INT NOT NULL DEFAULT 0;

SET NAMES utf8mb4;

DELIMITER //

-- The points of one tracker for a period, decoded: degrees, km/h, degrees of course, the eight sensor
-- bytes as one 64-bit value (Sensor1 highest). val = 1 takes the valid points only.
CREATE OR REPLACE PROCEDURE dataview(IN m_id INT, IN val BIT, IN begin_time DATETIME, IN end_time DATETIME)
BEGIN
  SELECT DataGps_ID AS DataGps_ID, Mobitel_ID AS Mobitel_ID,
    (Latitude / 600000.00000) AS Lat, (Longitude / 600000.00000) AS Lon,
    Altitude AS Altitude, FROM_UNIXTIME(UnixTime) AS `time`, (Speed * 1.852) AS speed,
    ((Direction * 360) / 255) AS direction, Valid AS Valid,
    (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS sensor,
    Events AS Events, LogID AS LogID
  FROM datagps
  WHERE Mobitel_ID = m_id AND (val = 0 OR Valid = 1)
    AND UnixTime BETWEEN UNIX_TIMESTAMP(begin_time) AND UNIX_TIMESTAMP(end_time)
  ORDER BY UnixTime, LogID;
END //

-- Online records after the given DataGps_ID, in the column order of the online table of cymerioDataSet.
CREATE OR REPLACE PROCEDURE hystoryOnline(IN id INT)
BEGIN
  SELECT LogID AS Log_ID, Mobitel_ID AS MobitelId, FROM_UNIXTIME(UnixTime) AS `time`,
    (Latitude / 600000.00000) AS Lat, (Longitude / 600000.00000) AS Lon, Altitude,
    (Speed * 1.852) AS speed, ((Direction * 360) / 255) AS direction, Valid,
    (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS sensor,
    Events, DataGps_ID AS DataGPS_ID
  FROM online
  WHERE DataGps_ID > id
  ORDER BY DataGps_ID;
END //

DELIMITER ;

-- The daily history (016 DataviewTableAdapter.GetDailyHistory) forces this index on datagps.
CREATE INDEX IF NOT EXISTS Index_3 ON datagps (Mobitel_ID, UnixTime);

-- The vehicle's tracker identifier the fueler report matches (016 VehicleTableAdapter).
ALTER TABLE vehicle ADD COLUMN IF NOT EXISTS Identifier INT NULL;

-- Driver 1 stands for "no driver": trackers without a vehicle point at it (016 DataSetManager.Fill),
-- vehicles saved without a driver too (019 VehicleProvider); the driver list starts after it.
INSERT IGNORE INTO driver (id, Name, Family) VALUES (1, '', 'Unknown');
