/*
 * Data access for flats, replacing the base reads with ones that also load each flat's landlord
 * and expenses, and adding a full-graph read and a paged read for monthly payments. Its Create
 * saves at once, unlike the base one.
 */
using Common.Enums;
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class FlatRepository : BaseRepository<Flat>, IFlatRepository
    {
        public FlatRepository(EFDbContext context) : base(context)
        {
        }
        public async Task<IEnumerable<Flat>?> GetFullModels(Func<Flat,bool> expression)
        {
            // All flats are read with seven related collections, then the delegate filters them in
            // memory.
            return _context.Flats
                .Include(x => x.Agreements)
                .Include(x => x.RentalContracts).ThenInclude(x => x.Tenant)
                .Include(x => x.Equipments)
                .Include(x => x.Inspections)
                .Include(x => x.Meters)
                .Include(x => x.Expenses)
                .Include(x => x.Invoices).Where(expression)
                .ToList();
        }
        public async Task<IEnumerable<Flat>?> GetFlatsForMonthlyPayment(int skip, int batchSize)
        {
            // Only flats with an open rental contract qualify, and just their current expenses and
            // open contracts are loaded; ordering by Id keeps pages stable, so skip 100 with
            // batchSize 50 gives qualifying flats 101 to 150.
            var query = _context.Flats
        .Include(f => f.Landlord)
        .Include(f => f.Expenses.Where(e => e.Status == ExpensesStatus.Current))
        .Include(f => f.RentalContracts.Where(rc => rc.Status == RentalContractStatus.Open))
        .ThenInclude(rc => rc.Tenant)
        .Where(f => f.RentalContracts.Any(rc => rc.Status == RentalContractStatus.Open))
        .OrderBy(f => f.Id)
        .Skip(skip)
        .Take(batchSize);

            return await query.ToListAsync();
        }
        public async Task<int?> Create(Flat item)
        {
            await _context.Flats.AddAsync(item);
            // Saving here lets the database assign the key, which EF Core writes back to item.Id
            // before it is returned. This hides rather than overrides the base Create, so a call
            // through a BaseRepository<Flat> reference does not save.
            await _context.SaveChangesAsync();
            return item.Id;
        }

        public async override Task<IEnumerable<Flat>?> GetAll()
        {
            return await _context.Flats.Include(x => x.Landlord)
                .Include(x => x.Expenses).ToListAsync();
        }

        public async override Task<IEnumerable<Flat>?> GetByPredicate(Func<Flat, bool> expression)
        {
            return _context.Flats.Include(x => x.Landlord)
                .Include(x => x.Expenses).Where(expression).ToList();
        }

        public async override Task<Flat?> GetByID(int id)
        {
            // Unlike FindAsync, this always queries the database so that the included relations
            // are loaded.
            return await _context.Flats.Include(x => x.Expenses).Include(x => x.Landlord).FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
