/*
 * Generic, disposable contract for a reference-type entity: add, fetch by Guid, query, update and
 * remove entities, plus SaveChanges, which returns an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.FdtContainer.DbAdapter.Domain.Interfaces
{
    public interface IRepository<TEntity> : IDisposable where TEntity : class
    {
        void Add(TEntity obj);
        void AddRange(List<TEntity> objs);
        TEntity GetById(Guid id);
        IQueryable<TEntity> GetAll();
        /// <summary>
        /// Returns an IQueryable like GetAll, so callers can still compose the query.
        /// </summary>
        IQueryable<TEntity> GetAllAsNoTracking();
        void Update(TEntity obj);
        void Remove(Guid id);
        void Remove(TEntity obj);
        void RemoveRange(List<TEntity> objs);
        int SaveChanges();
    }
}
