-- Data manager service TDataMngr (011, 021): server address, trackers, buffer of new GPS data,
-- lost ranges, A1 messages to and from the trackers, and the procedures the service calls.

-- Short tracker id (4 characters) under which the transit server knows the tracker.
ALTER TABLE mobitels ADD COLUMN IF NOT EXISTS DevIdShort CHAR(4) NOT NULL DEFAULT '';

-- Transit server address for the data manager (ServiceType_ID = 3): A1 host, A2 port, A3 login, A4 password.
CREATE TABLE IF NOT EXISTS ServiceInit (
  ServiceType_ID INT NOT NULL PRIMARY KEY,
  A1 VARCHAR(100) NULL,
  A2 INT NULL,
  A3 VARCHAR(50) NULL,
  A4 VARCHAR(50) NULL
) ENGINE=InnoDB;

INSERT INTO ServiceInit (ServiceType_ID, A1, A2, A3, A4) VALUES (3, '127.0.0.1', 9010, 'dispatcher', 'dispatcher');

-- New GPS data written by the service; OnTransferBuffer moves it into datagps.
CREATE TABLE IF NOT EXISTS datagpsbuffer_on (
  Mobitel_ID INT NOT NULL DEFAULT 0,
  LogID INT NOT NULL DEFAULT 0,
  UnixTime INT NOT NULL DEFAULT 0,
  Latitude INT NOT NULL DEFAULT 0,
  Longitude INT NOT NULL DEFAULT 0,
  Speed INT NOT NULL DEFAULT 0,
  Direction INT NOT NULL DEFAULT 0,
  Altitude INT NOT NULL DEFAULT 0,
  Valid TINYINT NOT NULL DEFAULT 1,
  Sensor1 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor2 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor3 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor4 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor5 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor6 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor7 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sensor8 TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Events INT UNSIGNED NOT NULL DEFAULT 0,
  whatIs SMALLINT NOT NULL DEFAULT 0,
  SrvPacketID BIGINT NOT NULL DEFAULT 0
) ENGINE=InnoDB;

-- Ranges of server packet ids (exclusive at both ends) in which a tracker may have data the service lacks.
CREATE TABLE IF NOT EXISTS datagpslost_on (
  Mobitel_ID INT NOT NULL,
  Begin_SrvPacketID BIGINT NOT NULL,
  End_SrvPacketID BIGINT NOT NULL,
  PRIMARY KEY (Mobitel_ID, Begin_SrvPacketID)
) ENGINE=InnoDB;

-- A1 messages. Direction 0: to the tracker; Params holds the command's entity values as lines
-- "Property=Value" (a zone: "Zone=entry,exit,in,out;lat,lon;lat,lon;..."); isNew = 1 until sent,
-- Source then holds the sent frame. Direction 1: an answer from the tracker to message Out_ID.
CREATE TABLE IF NOT EXISTS messages (
  Message_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Mobitel_ID INT NOT NULL DEFAULT 0,
  Command_ID INT NOT NULL DEFAULT 0,
  Direction TINYINT NOT NULL DEFAULT 0,
  isNew TINYINT NOT NULL DEFAULT 1,
  isSend TINYINT NOT NULL DEFAULT 0,
  AnswerCode INT NOT NULL DEFAULT 0,
  Out_ID INT NOT NULL DEFAULT 0,
  Params TEXT NULL,
  Source TEXT NULL,
  Time INT NOT NULL DEFAULT 0,
  KEY IX_New (Direction, isNew, Mobitel_ID)
) ENGINE=InnoDB;

DELIMITER //

-- Trackers served online: MobitelID, DevIdShort, LastPacketID.
CREATE PROCEDURE OnListMobitelConfig()
BEGIN
  SELECT Mobitel_ID AS MobitelID, DevIdShort, LastPacketID FROM mobitels WHERE DevIdShort <> '';
END //

-- Buffer -> datagps, and the same rows with their DataGps_ID into online, which keeps the last day
-- (86400 s before the newest record) of each tracker. A tracker whose first new packet is not the next
-- after its LastPacketID gets a lost range up to it; LastPacketID moves on. The event below calls it
-- every few seconds, the service at its start and stop: the buffer is locked first, so calls run one
-- after the other.
CREATE PROCEDURE OnTransferBuffer()
BEGIN
  DECLARE moved INT DEFAULT 0;
  DECLARE firstID BIGINT DEFAULT 0;
  START TRANSACTION;

  SELECT COUNT(*) INTO moved FROM datagpsbuffer_on FOR UPDATE;

  INSERT IGNORE INTO datagpslost_on (Mobitel_ID, Begin_SrvPacketID, End_SrvPacketID)
    SELECT m.Mobitel_ID, m.LastPacketID, MIN(b.SrvPacketID)
    FROM mobitels m JOIN datagpsbuffer_on b ON b.Mobitel_ID = m.Mobitel_ID
    WHERE m.LastPacketID > 0 AND b.SrvPacketID > m.LastPacketID
    GROUP BY m.Mobitel_ID, m.LastPacketID
    HAVING MIN(b.SrvPacketID) > m.LastPacketID + 1;

  INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude, Valid,
    Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8, Events, whatIs, SrvPacketID)
    SELECT Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude, Valid,
      Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8, Events, whatIs, SrvPacketID
    FROM datagpsbuffer_on;
  -- One INSERT ... SELECT takes consecutive ids (innodb_autoinc_lock_mode 0 or 1, the default).
  SET moved = ROW_COUNT(), firstID = LAST_INSERT_ID();

  IF moved > 0 THEN
    INSERT INTO online (DataGps_ID, Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude,
      Valid, Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8, Events, whatIs, SrvPacketID)
      SELECT DataGps_ID, Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude,
        Valid, Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8, Events, whatIs, SrvPacketID
      FROM datagps WHERE DataGps_ID BETWEEN firstID AND firstID + moved - 1;
    DELETE o FROM online o
      JOIN (SELECT Mobitel_ID, MAX(UnixTime) AS MaxTime FROM online
            WHERE Mobitel_ID IN (SELECT Mobitel_ID FROM datagpsbuffer_on) GROUP BY Mobitel_ID) t
        ON t.Mobitel_ID = o.Mobitel_ID
      WHERE o.UnixTime < t.MaxTime - 86400;
  END IF;

  UPDATE mobitels m JOIN (SELECT Mobitel_ID, MAX(SrvPacketID) AS MaxID FROM datagpsbuffer_on GROUP BY Mobitel_ID) b
    ON b.Mobitel_ID = m.Mobitel_ID
    SET m.LastPacketID = GREATEST(m.LastPacketID, b.MaxID);

  DELETE FROM datagpsbuffer_on;

  COMMIT;
END //

-- The periodic move while the service runs (its state cycle calls OnTransferBuffer only at start and
-- stop). Needs the server's event scheduler on (sql/setup.sh; event_scheduler=ON in the server's config).
CREATE EVENT OnTransferBufferEvent ON SCHEDULE EVERY 5 SECOND DO CALL OnTransferBuffer() //

-- A lost range is filled (and goes) as soon as a packet inside it reaches the buffer.
CREATE TRIGGER datagpsbuffer_on_lost AFTER INSERT ON datagpsbuffer_on FOR EACH ROW
BEGIN
  DELETE FROM datagpslost_on WHERE Mobitel_ID = NEW.Mobitel_ID
    AND NEW.SrvPacketID > Begin_SrvPacketID AND NEW.SrvPacketID < End_SrvPacketID;
END //

-- A lost range the server has no data for.
CREATE PROCEDURE OnDeleteLostRange(IN MobitelID INT, IN BeginSrvPacketID BIGINT)
BEGIN
  DELETE FROM datagpslost_on WHERE Mobitel_ID = MobitelID AND Begin_SrvPacketID = BeginSrvPacketID;
END //

DELIMITER ;
