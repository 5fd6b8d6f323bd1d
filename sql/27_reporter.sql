-- 030 Reporter (TrackControl.SrvRepLib): the vehicle's comment, which VehicleCommentProvider.GetComment reads
-- as the identifier of the vehicle a report is made for.
ALTER TABLE vehicle ADD COLUMN IF NOT EXISTS VehicleComment VARCHAR(200) NOT NULL DEFAULT '';
