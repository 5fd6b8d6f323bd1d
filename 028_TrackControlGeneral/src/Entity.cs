namespace TrackControl.General
{
    /// <summary>
    /// Stored object with an int id; -1 marks an object not yet stored (see Entity64 for the long id).
    /// </summary>
    public abstract class Entity : IEntity
    {
        private int _id;

        protected Entity()
        {
            _id = -1;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsNew
        {
            get { return -1 == _id; }
        }

        //внешний идентификатор
        protected string _IdOutLink;
        /// <summary>
        /// внешний идентификатор
        /// </summary>
        public string IdOutLink
        {
            get { return _IdOutLink; }
            set { _IdOutLink = value; }
        }
    }
}
