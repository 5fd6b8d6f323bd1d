/*
 * Reads waypoints from an XML file the user picks and stores each one in MySQL as a control zone.
 * A new zone group named after the file is inserted first. Each waypoint element then gets a zone
 * row and four point rows forming a diamond around its coordinates. Attributes are handled in
 * document order through the shared fields _zoneId, _lat and _lon: name inserts the zone, and
 * longitude triggers the points. So points are written only when name and latitude come before
 * longitude. cnt counts the zones that got points, and every insert opens its own connection.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;
using TrackControl.General;
using MySql.Data.MySqlClient;

namespace TrackControl.Zones.Tuning
{
    public class ImportPointsFromXML
    {
        /// <summary>
        /// Center-to-vertex distance of the diamond, multiplied by the per-unit degree steps from
        /// GetMetrLat and GetMetrLon.
        /// </summary>
        private const int RADIUS_ZONE = 2500; //meter
        int _groupeZoneId;
        int _zoneId;
        double _lat;
        double _lon;
        int cnt;

        public ImportPointsFromXML()  
        {
        }

        public void Start()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Выберите XML файл для ввода точек в виде контольных зон";
            open.Filter = "XML - файл|*.xml";

            if (open.ShowDialog() == DialogResult.OK)
            {
                FileInfo fInfo = new FileInfo(open.FileName);

                // The group is inserted before the file is read, so a file with no usable
                // waypoints still leaves a group with no zones.
                _groupeZoneId = NewGroupe(fInfo.Name);

                XmlTextReader xtr = new XmlTextReader(open.FileName);
                // With no resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                xtr.XmlResolver = null;

                while (xtr.Read())
                {
                    switch (xtr.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (xtr.Name == "waypoint")
                            {
                                // Reset for each waypoint, so values from the previous element
                                // cannot reach SetZonePoints; a missing attribute leaves 0 and the
                                // points are skipped.
                                _lat = 0;
                                _lon = 0;
                                _zoneId = 0;
                                while (xtr.MoveToNextAttribute())
                                {
                                    switch (xtr.Name)
                                    {
                                        case "name":
                                            // The zone row is inserted as soon as name is seen. A
                                            // waypoint whose coordinates are missing or come in
                                            // the wrong order still gets a zone, but it adds no
                                            // points and is not counted.
                                            _zoneId = NewZone(xtr.Value);
                                            break;
                                        case "latitude":
                                            _lat = Convert.ToDouble(xtr.Value, CultureInfo.InvariantCulture);
                                            break;
                                        case "longitude":
                                            _lon = Convert.ToDouble(xtr.Value, CultureInfo.InvariantCulture);
                                            // If longitude comes before latitude, _lat is still 0
                                            // here and SetZonePoints writes nothing for this
                                            // waypoint.
                                            SetZonePoints();
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }

                xtr.Close();

                // cnt counts zones that received points, not every zone row inserted.
                MessageBox.Show("Импотрировано " + cnt +" зон", fInfo.Name);
            }
            else
                MessageBox.Show("File not found!");
        }

        /// <summary>
        /// The value returned by ExecuteReturnLastInsert becomes _groupeZoneId, which every later
        /// NewZone call stores as ZonesGroupId.
        /// </summary>
        private int NewGroupe(string Name)
        {
            using (var sql = new ConnectMySQL())
            {
                var insertCommand = "INSERT INTO `zonesgroup` (`Title`, `Description`) VALUES (?Title, ?Description)";
                MySqlParameter[] mySqlParameters = new MySqlParameter[2];
                mySqlParameters[0] = new MySqlParameter("?Title", MySqlDbType.String); mySqlParameters[0].Value = Name;
                mySqlParameters[1] = new MySqlParameter("?Description", MySqlDbType.String); mySqlParameters[1].Value = "Импорт из XML";
                return sql.ExecuteReturnLastInsert(insertCommand, mySqlParameters);
            }
        }

        private int NewZone(string Name)
        {
            using (var sql = new ConnectMySQL())
            {
                var insertCommand = "INSERT INTO `zones` (`Name`, `Descr`, `Square`, `ZonesGroupId`) VALUES (?Name, ?Description,?Square,  ?ZonesGroupId)";
                MySqlParameter[] mySqlParameters = new MySqlParameter[4];
                mySqlParameters[0] = new MySqlParameter("?Name", MySqlDbType.String);
                // Names longer than 50 characters are cut to their first 50.
                if (Name.Length > 50)
                    mySqlParameters[0].Value = Name.Substring(0, 50);
                else
                    mySqlParameters[0].Value = Name;
                mySqlParameters[1] = new MySqlParameter("?Description", MySqlDbType.String); mySqlParameters[1].Value = "Импорт из XML";
                mySqlParameters[2] = new MySqlParameter("?ZonesGroupId", MySqlDbType.Int32); mySqlParameters[2].Value = _groupeZoneId;
                // zones.Square holds km²: the zone is a diamond with diagonals of twice the radius,
                // 2 * (2.5 km)² = 12.5 km².
                mySqlParameters[3] = new MySqlParameter("?Square", MySqlDbType.Double); mySqlParameters[3].Value = 2 * Math.Pow(RADIUS_ZONE / 1000.0, 2);

                return sql.ExecuteReturnLastInsert(insertCommand, mySqlParameters);
            }
        }

        /// <summary>
        /// A coordinate of exactly 0 counts as missing, so a waypoint on the equator or the prime
        /// meridian gets no points.
        /// </summary>
        private void SetZonePoints()
        {
            if (_zoneId == 0 || _lat == 0 || _lon == 0)
                return;

            Double mLon = GetMetrLon(_lon, _lat);
            Double mLat = GetMetrLat(_lon, _lat);

            // Vertices go south, west, north, east. For example, if GetMetrLat returns 0.000009,
            // the north and south vertices sit 0.000009 × 2500 = 0.0225 degrees from the center.
            AddOnePoint(_lat - (mLat * RADIUS_ZONE), _lon);
            AddOnePoint(_lat, _lon - (mLon * RADIUS_ZONE));
            AddOnePoint(_lat + (mLat * RADIUS_ZONE), _lon);
            AddOnePoint(_lat, _lon + (mLon * RADIUS_ZONE));

            cnt++;
        }

        private void AddOnePoint(Double lat, Double lon)
        {
            using (var sql = new ConnectMySQL())
            {
                var insertCommand = "INSERT INTO `points` (`Latitude`, `Longitude`, `Zone_ID`) VALUES (?Latitude, ?Longitude, ?Zone_ID)";
                MySqlParameter[] mySqlParameters = new MySqlParameter[3];
                // Degrees are stored as integers scaled by 600000 and rounded up. For example,
                // 50.45 becomes 30270000, and negative values round toward zero.
                mySqlParameters[0] = new MySqlParameter("?Latitude", MySqlDbType.Int32); mySqlParameters[0].Value = Math.Ceiling(lat * 600000);
                mySqlParameters[1] = new MySqlParameter("?Longitude", MySqlDbType.Int32); mySqlParameters[1].Value = Math.Ceiling(lon * 600000);
                mySqlParameters[2] = new MySqlParameter("?Zone_ID", MySqlDbType.Int32); mySqlParameters[2].Value = _zoneId;

                sql.ExecuteReturnLastInsert(insertCommand, mySqlParameters);
            }
        }

        /// <summary>
        /// Steps longitude east by 0.000001 degrees until CalculateFromGrad reaches 0.001, and
        /// returns that offset. The loop stops after 100 steps, so the result is at most 0.0001
        /// degrees. Longitude degrees shrink toward the poles, so more steps are needed there than
        /// near the equator.
        /// </summary>
        private Double GetMetrLon(Double Lon, Double Lat)
        {
            double result = 0;
            double newLon = 0;
            for (int i = 0; i < 100; i++)
            {
                newLon = newLon + 0.000001;
                result = СGeoDistance.CalculateFromGrad(Lat, Lon, Lat, Lon + newLon);
                if (result >= 0.001) //1mm
                    break;
            }
            return newLon;
        }

        /// <summary>
        /// Same search as GetMetrLon, but it moves north along the meridian, so the step count
        /// barely depends on longitude.
        /// </summary>
        private Double GetMetrLat(Double Lon, Double Lat)
        {
            double result = 0;
            double newLat = 0;
            for (int i = 0; i < 100; i++)
            {
                newLat = newLat + 0.000001;
                result = СGeoDistance.CalculateFromGrad(Lat, Lon, Lat + newLat, Lon);
                if (result >= 0.001) //1mm
                    break;
            }
            return newLat;
        }
    }
}
