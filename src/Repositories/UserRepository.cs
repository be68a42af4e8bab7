/*
 * User lookups and updates over the context shared through the unit of work; nothing here saves,
 * so changes reach the database only on a commit.
 */
using Common.Interfaces;
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace DAL.Repositories
{
    class UserRepository : BaseRepository<User>, IUserRepository
    {
        private readonly EFDbContext _context;

        public UserRepository(EFDbContext context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// Returns every user with an exactly equal Email as a list, which is empty when none
        /// match.
        /// </summary>
        public async Task<IEnumerable<User>> GetByEmail(string email)
        {
            return await _context.Set<User>()
                .Where(x => x.Email == email)
                .ToListAsync();
        }

        public async Task<User> GetById(int id)
        {
            return await _context.Set<User>()
                .FindAsync(id);
        }

        /// <summary>
        /// The filter is a Func, so EF cannot translate it: all users are loaded untracked and
        /// filtered in memory.
        /// </summary>
        public async Task<IEnumerable<User>> GetByPredicate(Func<User, bool> expression)
        {
            return  _context.Set<User>()
                .AsNoTracking()
                .Where(expression)
                .ToList();
        }

        /// <summary>
        /// Marks every property as modified, so the next save writes the whole row from item.
        /// </summary>
        public async Task Update(User item)
        {
            _context.Set<User>().Attach(item);
            _context.Entry(item).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }
    }
}
