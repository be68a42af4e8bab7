/*
 * Generic EF Core data access over one entity set, which every repository here extends. Create,
 * Update and both Deletes only change what the context tracks, so nothing is written until
 * SaveChanges runs on that shared context.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal abstract class BaseRepository<T> : IRepository<T> where T : class
    {
        internal EFDbContext _context;
        internal DbSet<T> _dbSet;

        protected BaseRepository(EFDbContext context)
        {
            _context = context;
            _dbSet = context.Set<T>();
        }

        public virtual async Task<IEnumerable<T>> GetAll()
        {
            return await _dbSet.ToListAsync();
        }

        public virtual async Task<T?> GetByID(int id)
        {
            // FindAsync returns an entity the context already tracks without querying, otherwise
            // it loads by key, and gives null when none exists.
            return await _dbSet.FindAsync(id);
        }

        public virtual async Task<IEnumerable<T>> GetByPredicate(Func<T, bool> expression)
        {
            // Because the predicate is a delegate, every row is read and filtered in memory, and
            // the results are not tracked.
            return _dbSet.AsNoTracking().Where(expression).ToList();
        }

        public virtual async Task Create(T item)
        {
            await _dbSet.AddAsync(item);
        }

        public virtual async Task Update(T item)
        {
            _dbSet.Attach(item);
            // Marking the entry Modified makes the next save update every column, not only changed
            // ones.
            _context.Entry(item).State = EntityState.Modified;
        }

        public virtual async Task Delete(int id)
        {
            // Find returns null for an unknown id: there is nothing to delete.
            T? entityToDelete = _dbSet.Find(id);

            if (entityToDelete == null)
            {
                return;
            }

            if (_context.Entry(entityToDelete).State == EntityState.Detached)
            {
                _dbSet.Attach(entityToDelete);
            }

            _dbSet.Remove(entityToDelete);
        }

        public virtual async Task Delete(Func<T, bool> expression)
        {
            // All rows are loaded, and the delegate decides which of them are marked deleted.
            _dbSet.RemoveRange(_dbSet.Where(expression));
        }
    }
}
