using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Bank transactions; GetByID and GetByPredicate include the flat and the file.
    /// </summary>
    public interface ITransactionRepository : IRepository<Transaction>
    {
    }
}
