/*
 * Generic data access over one DbSet of an FDTContext. Add, Update and Remove only stage changes
 * in the context's change tracker, and nothing reaches the database until SaveChanges, which
 * returns the number of rows written. Reads return IQueryable, so queries run only when
 * enumerated. FetchEntityBy and GetAllAsNoTracking return untracked entities, so edits to them are
 * saved only after they are passed to Update.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;

namespace SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository
{
    public class Repository< TEntity >: IRepository<TEntity> where TEntity: class
    {
        protected readonly FDTContext Db;
        protected readonly DbSet<TEntity> DbSet;


        public Repository(FDTContext context)
        {
            Db = context;
            DbSet = Db.Set<TEntity>(); //或者ORM中的context.Users属性的意思相同
        }

        public virtual void Add(TEntity obj)
        {
            DbSet.Add(obj);
        }

        public virtual void AddRange(List<TEntity> objs)
        {
            DbSet.AddRange(objs);
        }

        public virtual TEntity GetById(Guid id)
        {
            return DbSet.Find(id);
        }

        public IQueryable<TEntity> FetchEntityBy(Expression<Func<TEntity, bool>> predicate)
        {
            return DbSet.AsNoTracking().Where(predicate);
        }
        /// <summary>
        /// 得到的结果放入IQueryable中
        /// </summary>
        /// <returns></returns>
        public IQueryable<TEntity> GetAllAsNoTracking()
        {
            return DbSet.AsNoTracking();
        }

        public virtual IQueryable<TEntity> GetAll()
        {
            return DbSet;
        }

        public virtual void Update(TEntity obj)
        {
            // Setting the state to Modified attaches a detached entity and makes SaveChanges write
            // all its columns; this is how untracked query results get saved.
            Db.Entry(obj).State = EntityState.Modified;
        }

        public virtual void Remove(Guid id)
        {
            DbSet.Remove(DbSet.Find(id));
        }

        public virtual void Remove(TEntity obj)
        {
            DbSet.Remove(obj);
        }

        public virtual void RemoveRange(List<TEntity> objs)
        {
            DbSet.RemoveRange(objs);
        }

        public int SaveChanges()
        {
            return Db.SaveChanges();
        }

        public void Dispose()
        {
            // Disposing the repository also disposes the context it was given, so any other
            // repository built on the same FDTContext can no longer be used.
            Db.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
