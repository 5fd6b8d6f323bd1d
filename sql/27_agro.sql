-- Agro module (024): dictionaries (field groups, fields, units, work types, price lists and their lines).
CREATE TABLE IF NOT EXISTS agro_fieldgroupe (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  Comment TEXT NULL
) ENGINE=InnoDB;

-- A field is a zone (Id_zone) in a field group (Id_main); its area is zones.Square.
CREATE TABLE IF NOT EXISTS agro_field (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_main INT NOT NULL DEFAULT 0,
  Id_zone INT NOT NULL DEFAULT 0,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  Comment TEXT NULL,
  KEY IX_main (Id_main),
  KEY IX_zone (Id_zone)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS agro_unit (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  NameShort VARCHAR(20) NULL,
  Factor DOUBLE NOT NULL DEFAULT 0,
  Comment TEXT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS agro_work (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  SpeedBottom DOUBLE NOT NULL DEFAULT 0,
  SpeedTop DOUBLE NOT NULL DEFAULT 0,
  Comment TEXT NULL
) ENGINE=InnoDB;

-- Price list (header) and its lines (agro_pricet.Id_main).
CREATE TABLE IF NOT EXISTS agro_price (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  DateComand DATETIME NULL,
  DateInit DATETIME NULL,
  Comment TEXT NULL
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS agro_pricet (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_main INT NOT NULL DEFAULT 0,
  Id_work INT NOT NULL DEFAULT 0,
  Id_mobitel INT NOT NULL DEFAULT 0,
  Id_agregat INT NOT NULL DEFAULT 0,
  Id_unit INT NOT NULL DEFAULT 0,
  Price DOUBLE NOT NULL DEFAULT 0,
  Comment TEXT NULL,
  KEY IX_main (Id_main)
) ENGINE=InnoDB;

-- Implements (agregats), read by the order rows.
CREATE TABLE IF NOT EXISTS agro_agregat (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL DEFAULT '',
  Width DOUBLE NOT NULL DEFAULT 0,
  Identifier SMALLINT UNSIGNED NULL,
  InvNumber VARCHAR(50) NOT NULL DEFAULT '',
  Comment TEXT NULL
) ENGINE=InnoDB;

-- Orders (work orders) and their rows: what vehicle (agro_order.Id_mobitel), driver, implement and work type
-- processed which field, when, how much area (FactSquare, ha) and fuel: FuelExpens / FuelExpensAvg (l, l/ha) from the
-- level sensor, Fuel_ExpensTotal / Fuel_ExpensAvg from the flow meter.
CREATE TABLE IF NOT EXISTS agro_order (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Date DATETIME NOT NULL,
  Id_mobitel INT NOT NULL DEFAULT 0,
  Comment TEXT NULL,
  KEY IX_mobitel (Id_mobitel, Date)
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS agro_ordert (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_main INT NOT NULL DEFAULT 0,
  Id_field INT NOT NULL DEFAULT 0,
  Id_zone INT NOT NULL DEFAULT 0,
  Id_driver INT NOT NULL DEFAULT 0,
  Id_agregat INT NOT NULL DEFAULT 0,
  Id_work INT NOT NULL DEFAULT 0,
  TimeStart DATETIME NOT NULL,
  TimeEnd DATETIME NOT NULL,
  Distance DOUBLE NOT NULL DEFAULT 0,
  FactSquare DOUBLE NOT NULL DEFAULT 0,
  FuelExpens DOUBLE NOT NULL DEFAULT 0,
  FuelExpensAvg DOUBLE NOT NULL DEFAULT 0,
  Fuel_ExpensTotal DOUBLE NOT NULL DEFAULT 0,
  Fuel_ExpensAvg DOUBLE NOT NULL DEFAULT 0,
  Comment TEXT NULL,
  KEY IX_main (Id_main),
  KEY IX_field (Id_field),
  KEY IX_driver (Id_driver, TimeStart)
) ENGINE=InnoDB;

-- Controlled objects of order rows (Type_object: Agro.OrderT_State, 1 = sown field).
CREATE TABLE IF NOT EXISTS agro_ordert_control (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_main INT NOT NULL DEFAULT 0,
  Id_object INT NOT NULL DEFAULT 0,
  Type_object SMALLINT NOT NULL DEFAULT 0,
  TimeStart DATETIME NULL,
  TimeEnd DATETIME NULL
) ENGINE=InnoDB;

-- Implements attached to vehicles; the client's schema check requires it once agro_order exists.
CREATE TABLE IF NOT EXISTS agro_agregat_vehicle (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_agregat INT NOT NULL DEFAULT 0,
  Id_vehicle INT NOT NULL DEFAULT 0,
  Id_sensor INT NOT NULL DEFAULT 0
) ENGINE=InnoDB;

-- Work marks set by hand for a vehicle (start, optional end, work type): break points of its order day.
CREATE TABLE IF NOT EXISTS agro_events_manual (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Id_mobitel INT NOT NULL DEFAULT 0,
  Id_work INT NOT NULL DEFAULT 0,
  TimeStart DATETIME NOT NULL,
  TimeEnd DATETIME NULL
) ENGINE=InnoDB;
