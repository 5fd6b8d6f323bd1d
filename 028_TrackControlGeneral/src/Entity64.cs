/*
 * Base class for entities keyed by a 64-bit Id. An Id of -1 marks an entity that has not yet been
 * given an identifier.
 */
namespace TrackControl.General {
  public abstract class Entity64 {
    private long _id;

    protected Entity64() {
      _id = -1;
    }

    public long Id {
      get { return _id; }
      set { _id = value; }
    }

    public bool IsNew {
      // Any other assigned Id, including 0, counts as not new.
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
