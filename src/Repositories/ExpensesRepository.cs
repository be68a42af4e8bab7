/*
 * Data access for Expenses entities, using the shared base repository operations with nothing
 * added.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class ExpensesRepository : BaseRepository<Expenses>, IExpensesRepository
    {
        public ExpensesRepository(EFDbContext context) : base(context)
        {
        }
    }
}
