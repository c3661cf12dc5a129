using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SELVAZO.CORE;

namespace SELVAZO.DATA
{
    /// <summary>
    /// IRepository over one entity set of the context; every change is saved at once.
    /// </summary>
    public class EfRepository<T> : IRepository<T> where T : BaseEntity
    {
        private readonly SelvazoDbContext _context;

        public EfRepository(SelvazoDbContext context)
        {
            _context = context;
        }

        private DbSet<T> Entities => _context.Set<T>();

        public IQueryable<T> Table => Entities;

        public IQueryable<T> TableNoTracking => Entities.AsNoTracking();

        public T GetById(object id) => Entities.Find(id);

        public void Insert(T entity)
        {
            Entities.Add(entity);
            Save();
        }

        public void Insert(IEnumerable<T> entities)
        {
            Entities.AddRange(entities);
            Save();
        }

        public void Update(T entity)
        {
            Entities.Update(entity);
            Save();
        }

        public void Update(IEnumerable<T> entities)
        {
            Entities.UpdateRange(entities);
            Save();
        }

        public void Delete(T entity)
        {
            Entities.Remove(entity);
            Save();
        }

        public void Delete(IEnumerable<T> entities)
        {
            Entities.RemoveRange(entities);
            Save();
        }

        /// <summary>A refused save leaves nothing behind in the shared context for the next one.</summary>
        private void Save()
        {
            try
            {
                _context.SaveChanges();
            }
            catch
            {
                foreach (var entry in _context.ChangeTracker.Entries().Where(e => e.State != EntityState.Unchanged).ToList())
                    entry.State = EntityState.Detached;
                throw;
            }
        }
    }
}
