/*
 * Checks that invoice reads by Id, by predicate and for all rows each come back with their flat.
 * Contract reads come back with flat, employee and tenant. Everything is saved through
 * FlatRepository.Create, which writes the flat's graph at once.
 */
using Common.Enums;
using DAL.Entities;
using Xunit;

namespace DAL.Tests
{
    public class InvoiceAndContractTests : DbTest
    {
        [Fact]
        public async Task InvoiceReadsIncludeTheFlatAndContractReadsFlatEmployeeAndTenant()
        {
            var flat = NewFlat("A");
            flat.Invoices.Add(new Invoice { Title = "I1", Description = "" });
            flat.RentalContracts.Add(Contract(RentalContractStatus.Open, "Tom", Person(new Employee { Comment = "", Position = "" }, "Emma")));
            using (var unitOfWork = NewUnitOfWork())
            {
                // No Commit is needed, because this Create saves the invoice and the contract
                // along with the flat.
                await unitOfWork.FlatRepository.Create(flat);
            }

            var invoices = new[]
            {
                await Read(u => u.InvoiceRepository.GetByID(flat.Invoices[0].Id)),
                Assert.Single((await Read(u => u.InvoiceRepository.GetAll()))!),
                Assert.Single((await Read(u => u.InvoiceRepository.GetByPredicate(i => i.Title == "I1")))!),
            };
            Assert.All(invoices, invoice => Assert.Equal("A", invoice!.Flat.Title));
            var contracts = new[]
            {
                Assert.Single((await Read(u => u.RentalContractRepository.GetAll()))!),
                Assert.Single((await Read(u => u.RentalContractRepository.GetByPredicate(c => c.Status == RentalContractStatus.Open)))!),
            };
            // The tuple checks flat, employee and tenant in one assertion for both read paths.
            Assert.All(contracts, contract => Assert.Equal(("A", "Emma", "Tom"), (contract.Flat.Title, contract.Employee.FirstName, contract.Tenant.FirstName)));
        }
    }
}
