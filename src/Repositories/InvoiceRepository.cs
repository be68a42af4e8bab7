/*
 * Data access for invoices whose reads, unlike the base ones, also load each invoice's flat.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class InvoiceRepository : BaseRepository<Invoice>, IInvoiceRepository
    {
        public InvoiceRepository(EFDbContext context) : base(context)
        {
        }

        public async override Task<IEnumerable<Invoice>?> GetAll()
        {
            return await _context.Invoices.Include(x => x.Flat).ToListAsync();
        }

        public async override Task<IEnumerable<Invoice>?> GetByPredicate(Func<Invoice, bool> expression)
        {
            // Every invoice and its flat are read before the delegate filters in memory, and the
            // results stay tracked.
            return _context.Invoices.Include(x => x.Flat).Where(expression).ToList();
        }

        public async override Task<Invoice?> GetByID(int id)
        {
            // Unlike FindAsync, this always queries the database.
            return await _context.Invoices.Include(x => x.Flat).FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
