using Common.Enums;
using DAL.EF;
using DAL.Entities;
using DAL.Repositories;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace DAL.Tests
{
    /// <summary>
    /// Gives each test its own in-memory SQLite database, kept open so that every new context and
    /// unit of work sees the same rows.
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        private readonly SqliteConnection _connection = new SqliteConnection("DataSource=:memory:");

        protected DbTest()
        {
            _connection.Open();
            using var context = NewContext();
            context.Database.EnsureCreated();
        }

        protected EFDbContext NewContext()
        {
            return new EFDbContext(new DbContextOptionsBuilder<EFDbContext>().UseSqlite(_connection).Options);
        }

        protected UnitOfWork NewUnitOfWork()
        {
            return new UnitOfWork(NewContext());
        }

        /// <summary>
        /// Reads through a unit of work of its own, so that no row tracked elsewhere fills a
        /// navigation that the query itself did not load.
        /// </summary>
        protected async Task<T> Read<T>(Func<UnitOfWork, Task<T>> read)
        {
            using var unitOfWork = NewUnitOfWork();
            return await read(unitOfWork);
        }

        protected static T Person<T>(T user, string? firstName) where T : User
        {
            user.FirstName = firstName!;
            user.LastName = "Smith";
            user.Email = firstName + "@example.com";
            user.PhoneNumber = "100";
            user.PasswordHash = "hash";
            user.Salt = "salt";
            return user;
        }

        protected static Flat NewFlat(string title, Landlord? landlord = null)
        {
            return new Flat { Title = title, Description = "", City = "City", Street = "Main", Building = "1", Apartment = "2", Landlord = landlord! };
        }

        protected static RentalContract Contract(RentalContractStatus status, string tenantName, Employee employee)
        {
            return new RentalContract { Status = status, Tenant = Person(new Tenant { Comment = "" }, tenantName), Employee = employee };
        }

        protected static Document NewDocument(string title)
        {
            return new Document { Title = title, Description = "", Comment = "" };
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
