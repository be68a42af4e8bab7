/*
 * Data access for rental contracts whose list reads also load each contract's flat, employee and
 * tenant. Lookup by id stays the base one, without them.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class RentalContractRepository : BaseRepository<RentalContract>, IRentalContractRepository
    {
        public RentalContractRepository(EFDbContext context) : base(context)
        {
        }

        public override async Task<IEnumerable<RentalContract>?> GetAll()
        {
            return await _context.RentalContracts.Include(x => x.Flat).Include(x => x.Employee).Include(x => x.Tenant).ToListAsync();
        }

        public override async Task<IEnumerable<RentalContract>?> GetByPredicate(Func<RentalContract, bool> expression)
        {
            // The delegate filters in memory after all contracts and their relations are read, and
            // the results stay tracked.
            return _context.RentalContracts.Include(x => x.Flat).Include(x => x.Employee).Include(x => x.Tenant).Where(expression).ToList();
        }
    }
}
