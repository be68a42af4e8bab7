using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Expenses through the base repository.
    /// </summary>
    public interface IExpensesRepository : IRepository<Expenses>
    {
    }
}
