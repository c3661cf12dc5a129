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

        /// <summary>
        /// Brings a tracked entity up to its stored row, keeping what was changed on it since it
        /// was read: amounts by their difference, other values (and the amounts named in
        /// totals, which are worked out whole) as set.
        /// </summary>
        public void Merge(T entity, params string[] totals)
        {
            var entry = _context.Entry(entity);
            var stored = entry.State == EntityState.Detached ? null : entry.GetDatabaseValues();
            if (stored == null)
                return;
            foreach (var property in entry.Properties)
            {
                string name = property.Metadata.Name;
                object original = entry.OriginalValues[name];
                if (property.CurrentValue is decimal current && !totals.Contains(name))
                    property.CurrentValue = (decimal)stored[name] + current - (decimal)original;
                else if (Equals(property.CurrentValue, original))
                    property.CurrentValue = stored[name];
                entry.OriginalValues[name] = stored[name];
            }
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
