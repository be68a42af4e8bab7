/*
 * Checks how users are stored and found. Each kind has its own table, joined to Users on a shared
 * Id. UserRepository finds users of any kind by email or by Id and returns the derived type.
 * GetByPredicate leaves nothing tracked, and an Update of a tenant loaded elsewhere is saved.
 */
using DAL.Entities;
using DAL.Repositories;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace DAL.Tests
{
    public class PeopleTests : DbTest
    {
        [Fact]
        public async Task PeopleHaveTablesOfTheirOwnAndTheUserRepositoryFindsAndUpdatesThem()
        {
            var flat = NewFlat("A", Person(new Landlord(), "Lena"));
            flat.Invoices.Add(new Invoice { Title = "I1", Description = "" });
            var employee = Person(new Employee { Comment = "", Position = "" }, "Emma");
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.FlatRepository.Create(flat);
                await unitOfWork.EmployeeRepository.Create(employee);
                await unitOfWork.TenantRepository.Create(Person(new Tenant { Comment = "" }, "Tom"));
                unitOfWork.Commit();
            }

            using (var context = NewContext())
            {
                foreach (var (table, name) in new[] { ("Landlords", "Lena"), ("Employees", "Emma"), ("Tenants", "Tom") })
                {
                    // The per-kind tables have no DbSet, so raw SQL reads them. The Value alias is
                    // the column name SqlQueryRaw uses for a scalar string.
                    var names = context.Database.SqlQueryRaw<string>("SELECT u.FirstName AS Value FROM " + table + " t JOIN Users u ON u.Id = t.Id").ToList();
                    Assert.Equal(name, Assert.Single(names));
                }
            }

            // Person built the email as the first name plus @example.com. IsType confirms the user
            // comes back as a Tenant, not a plain User.
            var tom = Assert.IsType<Tenant>(Assert.Single(await Read(u => u.UserRepository.GetByEmail("Tom@example.com"))));
            Assert.Equal("Emma", (await Read(u => u.UserRepository.GetById(employee.Id))).FirstName);
            var landlord = Assert.Single((await Read(u => u.LandlordRepository.GetAllWithFlatsAndInvoices()))!);
            Assert.Equal("I1", Assert.Single(Assert.Single(landlord.Flats).Invoices).Title);

            var updateContext = NewContext();
            using (var unitOfWork = new UnitOfWork(updateContext))
            {
                var others = await unitOfWork.UserRepository.GetByPredicate(x => x.FirstName != "Tom");
                Assert.Equal(new[] { "Emma", "Lena" }, others.Select(x => x.FirstName).OrderBy(x => x));
                // After the predicate read, the context tracks nothing, so the Update below cannot
                // clash with a tracked copy of a user.
                Assert.Empty(updateContext.ChangeTracker.Entries());
                tom.LastName = "Changed";
                await unitOfWork.UserRepository.Update(tom);
                unitOfWork.Commit();
            }

            Assert.Equal("Changed", (await Read(u => u.UserRepository.GetById(tom.Id))).LastName);
        }
    }
}
