using DAL.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.EF
{
    /// <summary>
    /// The program's database; the caller chooses the provider through the options it hands in.
    /// Entities that no set names are reached through the flat's and the users' navigations.
    /// </summary>
    public class EFDbContext : DbContext
    {
        public EFDbContext(DbContextOptions<EFDbContext> options) : base(options)
        {
        }

        public DbSet<User> Users { get; set; }
        public DbSet<Landlord> Landlords { get; set; }
        public DbSet<Flat> Flats { get; set; }
        public DbSet<Invoice> Invoices { get; set; }
        public DbSet<RentalContract> RentalContracts { get; set; }
        public DbSet<ExportFiles> ExportFiles { get; set; }
        public DbSet<Transaction> Transactions { get; set; }
        public DbSet<BalanceDeductionsHistory> BalanceDeductionsHistories { get; set; }
        public DbSet<Document> Documents { get; set; }
    }
}
