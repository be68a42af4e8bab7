using Common.Enums;
using DAL.Entities;
using Xunit;

namespace DAL.Tests
{
    /// <summary>
    /// Tests the flat repository's own behaviour. Create writes at once and returns the generated
    /// Id, and each read includes the landlord and the expenses. GetFullModels loads every related
    /// collection. The monthly-payment query keeps flats with an open contract, loads only their
    /// open contracts and current expenses, and pages in Id order.
    /// </summary>
    public class FlatRepositoryTests : DbTest
    {
        [Fact]
        public async Task CreateSavesAtOnceAndReadsIncludeLandlordAndExpenses()
        {
            var flat = NewFlat("A", Person(new Landlord(), "Lena"));
            flat.Expenses.Add(new Expenses());
            int? id;
            // Commit is never called, so finding the row later shows that Create saved on its own.
            using (var unitOfWork = NewUnitOfWork())
            {
                id = await unitOfWork.FlatRepository.Create(flat);
            }

            // The returned Id matches the key that the save wrote back into the entity.
            Assert.Equal(flat.Id, id);
            var reads = new[]
            {
                await Read(u => u.FlatRepository.GetByID(id!.Value)),
                Assert.Single((await Read(u => u.FlatRepository.GetAll()))!),
                Assert.Single((await Read(u => u.FlatRepository.GetByPredicate(f => f.Title == "A")))!),
            };
            Assert.All(reads, read => Assert.Equal("Lena", read!.Landlord.FirstName));
            Assert.All(reads, read => Assert.Single(read!.Expenses));
        }

        [Fact]
        public async Task GetFullModelsLoadsTheFlatsRecords()
        {
            var employee = Person(new Employee { Comment = "", Position = "" }, "Emma");
            var flat = NewFlat("A");
            flat.Agreements.Add(new Agreement { Title = "", Description = "" });
            flat.RentalContracts.Add(Contract(RentalContractStatus.Open, "Tom", employee));
            flat.Equipments.Add(new Equipment { Title = "", Description = "", Comment = "" });
            flat.Inspections.Add(new Inspection { Employee = employee });
            flat.Meters.Add(new Meter());
            flat.Expenses.Add(new Expenses());
            flat.Invoices.Add(new Invoice { Title = "", Description = "" });
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.FlatRepository.Create(flat);
                // A second flat gives the predicate something to exclude.
                await unitOfWork.FlatRepository.Create(NewFlat("B"));
            }

            var full = Assert.Single((await Read(u => u.FlatRepository.GetFullModels(f => f.Title == "A")))!);
            Assert.Equal("Tom", Assert.Single(full.RentalContracts).Tenant.FirstName);
            // Each collection holds exactly the one record added above, in this order: agreements,
            // equipments, inspections, meters, expenses, invoices.
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { full.Agreements.Count, full.Equipments.Count, full.Inspections.Count, full.Meters.Count, full.Expenses.Count, full.Invoices.Count });
        }

        [Fact]
        public async Task MonthlyPaymentTakesOpenContractFlatsWithCurrentExpensesAndPagesById()
        {
            var employee = Person(new Employee { Comment = "", Position = "" }, "Emma");
            var billed = NewFlat("billed", Person(new Landlord(), "Lena"));
            billed.Expenses.Add(new Expenses { Status = ExpensesStatus.Current, Comment = "current" });
            billed.Expenses.Add(new Expenses { Status = ExpensesStatus.Archived });
            billed.RentalContracts.Add(Contract(RentalContractStatus.Open, "Tom", employee));
            billed.RentalContracts.Add(Contract(RentalContractStatus.Closed, "Old", employee));
            var closed = NewFlat("closed");
            closed.RentalContracts.Add(Contract(RentalContractStatus.Closed, "Cid", employee));
            var second = NewFlat("second");
            second.RentalContracts.Add(Contract(RentalContractStatus.Open, "Sue", employee));
            var third = NewFlat("third");
            third.RentalContracts.Add(Contract(RentalContractStatus.Open, "Ida", employee));
            using (var unitOfWork = NewUnitOfWork())
            {
                // Created in this order, so the Ids rise as billed, closed, empty, second, third.
                foreach (var flat in new[] { billed, closed, NewFlat("empty"), second, third })
                {
                    await unitOfWork.FlatRepository.Create(flat);
                }
            }

            var batch = (await Read(u => u.FlatRepository.GetFlatsForMonthlyPayment(0, 10)))!.ToList();
            // closed has only a closed contract and empty has none, so both are left out. second
            // and third qualify even though they have no expenses.
            Assert.Equal(new[] { "billed", "second", "third" }, batch.Select(f => f.Title));
            Assert.Equal("Lena", batch[0].Landlord.FirstName);
            // The archived expense is dropped from the loaded collection, and only the current one
            // remains.
            Assert.Equal("current", Assert.Single(batch[0].Expenses).Comment);
            // The closed contract of Old is dropped, and only Tom's open one is loaded.
            Assert.Equal("Tom", Assert.Single(batch[0].RentalContracts).Tenant.FirstName);
            // Skip 1 and size 1 give second only if skipping counts the qualifying flats billed,
            // second and third. If skipping counted all flats, it would land on closed, and no
            // flat would come back.
            var page = await Read(u => u.FlatRepository.GetFlatsForMonthlyPayment(1, 1));
            Assert.Equal("second", Assert.Single(page!).Title);
        }
    }
}
