/*
 * Data access for export files, adding a read that loads each file's transactions and then filters
 * by a delegate in memory.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
namespace DAL.Repositories
{
    internal class ExportFilesRepository : BaseRepository<ExportFiles>, IExportFilesRepository
    {
        public ExportFilesRepository(EFDbContext context) : base(context)
        {
        }
        public async Task<IEnumerable<ExportFiles>?> GetFullModels(Func<ExportFiles, bool> expression)
        {
            // Every export file is read with its transactions before the delegate is applied.
            return _context.ExportFiles.Include(x => x.Transactions).Where(expression).ToList();
        }
    }
}
