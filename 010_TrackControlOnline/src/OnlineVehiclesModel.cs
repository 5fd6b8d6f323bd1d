/*
 * Wraps each vehicle of a VehiclesModel in an OnlineVehicle once, at construction, and serves them
 * as a tree model. The IsSelected flag decides Current and Checked. Vehicles added to the
 * underlying model later do not appear, because the list is built only in init. Activate sets each
 * vehicle's Tag to its wrapper.
 */
using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.Vehicles;
namespace TrackControl.Online
{
    public class OnlineVehiclesModel : ITreeModel<OnlineVehicle>
    {
        private VehiclesModel _model;
        private List<OnlineVehicle> _vehicles;
        public OnlineVehiclesModel(VehiclesModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            _model = model;
            init();
        }
        public void Activate()
        {
            _vehicles.ForEach(ov => ov.Bind());
        }
        /// <summary>
        /// Первое выбранное транспортное средство.
        /// </summary>
        public OnlineVehicle Current
        {
            // Null when no vehicle is selected.
            get { return _vehicles.Find(ov => ov.IsSelected); }
        }
        /// <summary>
        /// Выбранные (отмеченные) транспортные средства; их опрашивает OnlineController.
        /// </summary>
        public IList<OnlineVehicle> Checked
        {
            // Builds a new list on each call; it is empty when nothing is selected.
            get { return _vehicles.FindAll(ov => ov.IsSelected); }
        }
        public IList<OnlineVehicle> GetAll()
        {
            // Returns the internal list itself, so a caller's changes alter the model.
            return _vehicles;
        }
        public OnlineVehicle GetById(int id)
        {
            // First match, or null if no wrapper has this id.
            return _vehicles.Find(ov => ov.Id == id);
        }
        private void init()
        {
            var vehicles = _model.Vehicles;
            _vehicles = new List<OnlineVehicle>(vehicles.Count);
            foreach (var vehicle in vehicles)
            {
                _vehicles.Add(new OnlineVehicle(vehicle));
            }
        }
    }
}
