using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Imported bank-statement files, also loaded with their transactions.
    /// </summary>
    public interface IExportFilesRepository : IRepository<ExportFiles>
    {
        Task<IEnumerable<ExportFiles>?> GetFullModels(Func<ExportFiles, bool> expression);
    }
}
