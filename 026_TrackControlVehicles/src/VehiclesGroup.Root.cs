namespace TrackControl.Vehicles
{
    public partial class VehiclesGroup
    {
        private bool _isRoot;

        /// <summary>
        /// Корневая группа (все транспортные средства); в БД она не хранится.
        /// </summary>
        public bool IsRoot
        {
            get { return _isRoot; }
            set { _isRoot = value; }
        }
    }
}
