/*
 * Seeds a SQLite file with a landlord who owns one rented flat and one vacant flat, then prints
 * what the monthly-payment query returns. The seeding unit of work saves the whole graph with one
 * CommitAsync. The reading unit of work gets a new context over the same options, so only what the
 * query itself loads fills the navigations.
 */
using Common.Enums;
using DAL.EF;
using DAL.Entities;
using DAL.Repositories;
using Microsoft.EntityFrameworkCore;

namespace Example
{
    /// <summary>
    /// Does a caller's part: builds the context's options for a SQLite file made anew on each run,
    /// stores a landlord with two flats through a unit of work, then reads the monthly billing
    /// batch back through a new one.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "rental-example.db");
            var options = new DbContextOptionsBuilder<EFDbContext>().UseSqlite($"Data Source={path}").Options;
            // Not wrapped in a using of its own, because disposing the unit of work below also
            // disposes this context, as UnitOfWorkTests checks.
            var context = new EFDbContext(options);
            // Deleting first means each run starts from an empty schema, so no row from an earlier
            // run shows up in the printed batch.
            context.Database.EnsureDeleted();
            context.Database.EnsureCreated();

            using (var unitOfWork = new UnitOfWork(context))
            {
                var now = DateTime.Now;
                var landlord = new Landlord { FirstName = "Lena", LastName = "Berg", Email = "lena.berg@example.com", PhoneNumber = "+49 30 1000", PasswordHash = "-", Salt = "-", CreateTime = now, UpdateTime = now };
                var employee = new Employee { FirstName = "Emil", LastName = "Kraus", Email = "emil.kraus@example.com", PhoneNumber = "+49 30 2000", PasswordHash = "-", Salt = "-", Comment = "", Position = "Manager", CreateTime = now, UpdateTime = now };
                var tenant = new Tenant { FirstName = "Tom", LastName = "Weber", Email = "tom.weber@example.com", PhoneNumber = "+49 30 3000", PasswordHash = "-", Salt = "-", Comment = "", CreateTime = now, UpdateTime = now };

                var rented = new Flat { Title = "Flat 1", Description = "Two rooms, balcony", City = "Berlin", Street = "Lindenstrasse", Building = "12", Apartment = "4", CreateTime = now, UpdateTime = now };
                // The Open status is what puts this flat in the monthly batch; a closed contract
                // would leave it out.
                rented.RentalContracts.Add(new RentalContract { Status = RentalContractStatus.Open, Tenant = tenant, Employee = employee, RentPrice = 900, HGMTFee = 50, StartDate = now.Date, EndDate = now.Date.AddYears(1), CreateTime = now });
                // The Current status keeps this expense in the batch's loaded Expenses; an
                // archived one would be filtered out.
                rented.Expenses.Add(new Expenses { Status = ExpensesStatus.Current, Value = 120, Comment = "Heating", CreateTime = now, UpdateTime = now });
                // With no contract, this flat is stored but not returned by the monthly query, so
                // only Flat 1 is printed.
                var vacant = new Flat { Title = "Flat 2", Description = "One room", City = "Berlin", Street = "Lindenstrasse", Building = "12", Apartment = "5", CreateTime = now, UpdateTime = now };
                landlord.Flats.Add(rented);
                landlord.Flats.Add(vacant);

                // Each Create only stages its record, and nothing is written until CommitAsync.
                await unitOfWork.EmployeeRepository.Create(employee);
                await unitOfWork.TenantRepository.Create(tenant);
                await unitOfWork.LandlordRepository.Create(landlord);
                await unitOfWork.CommitAsync();
            }

            using (var unitOfWork = new UnitOfWork(new EFDbContext(options)))
            {
                // Skip 0 and batch size 10 take the first ten qualifying flats in Id order. The
                // coalescing keeps the loop from failing on a null result.
                foreach (var flat in await unitOfWork.FlatRepository.GetFlatsForMonthlyPayment(0, 10) ?? Enumerable.Empty<Flat>())
                {
                    Console.WriteLine($"{flat.Title}: {flat.Street} {flat.Building}/{flat.Apartment}, {flat.City}; landlord {flat.Landlord.FirstName} {flat.Landlord.LastName}");
                    foreach (var contract in flat.RentalContracts)
                    {
                        // For the seed this prints rent 900.00 and fee 50.00; the expense line
                        // below prints Heating: 120.00.
                        Console.WriteLine($"  tenant {contract.Tenant.FirstName} {contract.Tenant.LastName}, rent {contract.RentPrice:0.00}, fee {contract.HGMTFee:0.00}");
                    }
                    foreach (var expense in flat.Expenses)
                    {
                        Console.WriteLine($"  expense {expense.Comment}: {expense.Value:0.00}");
                    }
                }
            }
        }
    }
}
