/*
 * Base for entities keyed by a 64-bit id, where -1 marks an object not yet stored (IsNew), plus a
 * free string link field kept beside the id.
 */
namespace TrackControl.General
{
    public abstract class Entity64
    {
        private long _id;

        protected Entity64() { _id = -1; }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsNew
        {
            get { return -1 == this._id; }
        }

        protected string _IdOutLink;
        public string IdOutLink
        {
            get { return _IdOutLink; }
            set { _IdOutLink = value; }
        }
    }
}
