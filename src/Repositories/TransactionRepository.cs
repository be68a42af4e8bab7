/*
 * Data access for transactions whose filtered and by-id reads also load the flat and export files.
 * GetAll keeps the base read, without them.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class TransactionRepository : BaseRepository<Transaction>, ITransactionRepository
    {
        public TransactionRepository(EFDbContext context) : base(context)
        {
        }

        public async override Task<IEnumerable<Transaction>?> GetByPredicate(Func<Transaction, bool> expression)
        {
            // The delegate filters in memory after every transaction with its relations is read.
            return _context.Transactions.Include(x => x.Flat).Include(x=>x.ExportFiles).Where(expression).ToList();
        }
        public override async Task<Transaction?> GetByID(int id)
        {
            // Unlike FindAsync, this always queries the database.
            return await _context.Transactions.Include(x => x.Flat).Include(x=>x.ExportFiles).FirstOrDefaultAsync(x=>x.Id==id);
        }
    }
}
