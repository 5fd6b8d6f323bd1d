/*
 * Reads the polygons of one region object from the shared MIF reader and adds one Zone per
 * polygon, all carrying the name passed in and placed in the controller's TargetGroup. When every
 * polygon has been read, it queues GeometryState to continue with the file. Any unreadable count
 * or vertex line reports WrongFormat and stops, and zones already added stay in the controller's
 * list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using TrackControl.General;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Читает полигоны области (число вершин, затем строки "долгота широта"); каждый полигон
    /// становится зоной с именем объекта
    /// </summary>
    public class RegionsState : IState
    {
        IController _controller;
        int _polygons;
        string _name;

        public RegionsState(IController controller, int polygons, string name)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            _controller = controller;
            _polygons = polygons;
            _name = name;
        }

        public void Activate()
        {
            var reader = _controller.MIFReader;
            for (int p = 0; p < _polygons; p++)
            {
                int count;
                string line = reader.ReadLine();
                // Each polygon starts with a line that holds only its vertex count.
                if (line == null || !int.TryParse(line.Trim(), out count))
                {
                    _controller.SetError(FileTrouble.WrongFormat);
                    return;
                }
                List<PointLatLng> points = new List<PointLatLng>(count);
                for (int i = 0; i < count; i++)
                {
                    line = reader.ReadLine();
                    string[] parts = line == null ? new string[0]
                        : line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    double lng, lat;
                    // Tokens after the first two are ignored; numbers parse with the invariant
                    // culture, so a dot is the decimal separator whatever the system locale.
                    if (parts.Length < 2
                        || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
                        || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lat))
                    {
                        _controller.SetError(FileTrouble.WrongFormat);
                        return;
                    }
                    // The file lists longitude first. Example: 37.5 55.7 becomes a point with
                    // latitude 55.7 and longitude 37.5.
                    points.Add(new PointLatLng(lat, lng));
                }
                Zone zone = new Zone(_name, String.Empty, _controller.TargetGroup, new ZonesStyle());
                zone.Points = points.ToArray();
                _controller.Zones.Add(zone);
            }

            IState state = new GeometryState(_controller);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }
    }
}
