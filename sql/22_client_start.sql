-- Client start (027 Program.Main): the objects the schema check (019 DbCommon.TestIsExistNewObjects)
-- looks for, and the sound names the alert sounds are installed under (EventTracker.Helper).
-- Tables another area creates in full are only created here when missing.
CREATE TABLE IF NOT EXISTS setting (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE setting ADD COLUMN IF NOT EXISTS FuelingMinMaxAlgorithm INT NOT NULL DEFAULT 0;

CREATE TABLE IF NOT EXISTS mobitels_rotate_bands (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS ntf_main (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
ALTER TABLE ntf_main ADD COLUMN IF NOT EXISTS SoundName VARCHAR(100) NULL;

CREATE TABLE IF NOT EXISTS ntf_events (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS ntf_log (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;

CREATE TABLE IF NOT EXISTS ntf_mobitels (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) ENGINE=InnoDB;
