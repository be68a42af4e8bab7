/*
 * Data access for landlords, adding one read that loads every landlord with its flats and each
 * flat's invoices.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class LandlordRepository : BaseRepository<Landlord>, ILandlordRepository
    {
        public LandlordRepository(EFDbContext context) : base(context)
        {
        }
        public async Task<IEnumerable<Landlord>?> GetAllWithFlatsAndInvoices()
        {
            // Gives an empty list, not null, when there are no landlords.
            return await _context.Landlords
                .Include(l => l.Flats).ThenInclude(f => f.Invoices)
                .ToListAsync();
        }
    }
}
