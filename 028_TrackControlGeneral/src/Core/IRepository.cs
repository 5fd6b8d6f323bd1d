/*
 * Repository contract for Entity types: list all items, and save or delete one, reporting success.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace TrackControl.General.Core
{
    public interface IRepository<T> where T : Entity
    {
        IList<T> GetAll();
        bool Save(T entity);
        bool Delete(T entity);
    }
}
