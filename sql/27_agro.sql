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
