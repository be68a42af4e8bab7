/*
 * Exercises the shared create, read, update and delete members through repositories that add none
 * of their own. Records staged through several repositories reach the database only on Commit. A
 * later unit of work reads them back, an Update of an entity loaded by no context is saved, and
 * deletes wait for the commit. Each phase uses a new unit of work, so every result comes from the
 * database and not from tracked objects.
 */
using DAL.Entities;
using Xunit;

namespace DAL.Tests
{
    public class BaseRepositoryTests : DbTest
    {
        [Fact]
        public async Task OtherRecordsAreCreatedReadAndUpdatedThroughTheBaseRepository()
        {
            var flat = NewFlat("A");
            // Kept in a variable so its generated Id can be used after the commit, and so it can
            // be changed later while no context tracks it.
            var equipment = new Equipment { Title = "Washer", Description = "Brand", Comment = "new", Flat = flat };
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.AgreementRepository.Create(new Agreement { Title = "Lease", Description = "", Flat = flat });
                await unitOfWork.EquipmentRepository.Create(equipment);
                await unitOfWork.InspectionRepository.Create(new Inspection { Employee = Person(new Employee { Comment = "", Position = "" }, "Emma"), Flat = flat });
                await unitOfWork.MeterRepository.Create(new Meter { Value = 42, Flat = flat });
                await unitOfWork.ExpensesRepository.Create(new Expenses { Comment = "Water", Flat = flat });
                await unitOfWork.DocumentRepository.Create(NewDocument("Plan"));
                // This read goes through a unit of work of its own before Commit; an empty result
                // shows that Create only stages.
                Assert.Empty(await Read(u => u.EquipmentRepository.GetAll()));
                unitOfWork.Commit();
            }

            using (var unitOfWork = NewUnitOfWork())
            {
                Assert.Equal("Lease", Assert.Single(await unitOfWork.AgreementRepository.GetAll()).Title);
                Assert.Equal("Washer", Assert.Single(await unitOfWork.EquipmentRepository.GetAll()).Title);
                Assert.Equal(flat.Id, Assert.Single(await unitOfWork.InspectionRepository.GetAll()).FlatId);
                Assert.Equal(42, Assert.Single(await unitOfWork.MeterRepository.GetAll()).Value);
                Assert.Equal("Water", Assert.Single(await unitOfWork.ExpensesRepository.GetAll()).Comment);
                Assert.Equal("Plan", Assert.Single(await unitOfWork.DocumentRepository.GetAll()).Title);
                // There is only one equipment row, so an Id one past it cannot exist; the expected
                // result is null, not an exception.
                Assert.Null(await unitOfWork.EquipmentRepository.GetByID(equipment.Id + 1));
            }

            // Changed outside any unit of work, so the Update below must make a new context save a
            // change to an object it never loaded.
            equipment.Comment = "repaired";
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.EquipmentRepository.Update(equipment);
                unitOfWork.Commit();
            }

            Assert.Equal("repaired", (await Read(u => u.EquipmentRepository.GetByID(equipment.Id)))!.Comment);
            Assert.Empty(await Read(u => u.EquipmentRepository.GetByPredicate(e => e.Comment == "new")));
        }

        [Fact]
        public async Task DeleteByIdAndByPredicateRemoveRowsOnlyWhenTheUnitOfWorkCommitsAndSkipAnUnknownId()
        {
            // In the steps below, a is deleted by Id, b by predicate, and c's Id plus one names no
            // row.
            var documents = new[] { NewDocument("a"), NewDocument("b"), NewDocument("c") };
            using (var unitOfWork = NewUnitOfWork())
            {
                foreach (var document in documents)
                {
                    await unitOfWork.DocumentRepository.Create(document);
                }
                unitOfWork.Commit();
            }

            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.DocumentRepository.Delete(documents[0].Id);
                await unitOfWork.DocumentRepository.Delete(d => d.Title == "b");
                // An unknown Id is expected to pass without an exception.
                await unitOfWork.DocumentRepository.Delete(documents[2].Id + 1);
                // All three rows still exist before the commit.
                Assert.Equal(3, (await Read(u => u.DocumentRepository.GetAll())).Count());
                unitOfWork.Commit();
            }

            Assert.Equal("c", Assert.Single(await Read(u => u.DocumentRepository.GetAll())).Title);
        }
    }
}
