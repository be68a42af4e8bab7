using DAL.Entities;
using System.Linq.Expressions;

namespace DAL.Interfaces
{
    /// <summary>
    /// Balance deductions; AnyAsync asks the database whether one matches.
    /// </summary>
    public interface IBalanceDeductionsHistoryRepository : IRepository<BalanceDeductionsHistory>
    {
        Task<bool> AnyAsync(Expression<Func<BalanceDeductionsHistory, bool>> predicate);
    }
}
