/*
 * Data access for balance deduction history, adding to the base operations an existence check that
 * the database answers.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace DAL.Repositories
{
    internal class BalanceDeductionsHistoryRepository : BaseRepository<BalanceDeductionsHistory>, IBalanceDeductionsHistoryRepository
    {
        public BalanceDeductionsHistoryRepository(EFDbContext context) : base(context)
        {
        }

        /// <summary>
        /// The predicate stays an expression tree, so EF Core translates it to SQL and answers
        /// without loading any rows.
        /// </summary>
        public async Task<bool> AnyAsync(Expression<Func<BalanceDeductionsHistory, bool>> predicate)
        {
            return await _context.BalanceDeductionsHistories.AnyAsync(predicate);
        }
    }
}
