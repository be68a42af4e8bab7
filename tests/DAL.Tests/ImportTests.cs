/*
 * Checks the import records. A file loaded through GetFullModels brings all its transactions, and
 * a transaction read by Id or predicate brings its flat and its file. AnyAsync answers from saved
 * rows.
 */
using DAL.Entities;
using Xunit;

namespace DAL.Tests
{
    public class ImportTests : DbTest
    {
        [Fact]
        public async Task FilesLoadTheirTransactionsAndTransactionsTheirFlatAndFile()
        {
            var file = new ExportFiles { FileName = "statement.csv", Hash = "file" };
            var matched = new Transaction { Description = "rent", Hash = "t1", Flat = NewFlat("A") };
            file.Transactions.Add(matched);
            // This transaction has no flat, so the test also covers a transaction that still loads
            // with Flat left null.
            file.Transactions.Add(new Transaction { Description = "unknown", Hash = "t2" });
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.ExportFilesRepository.Create(file);
                await unitOfWork.CommitAsync();
            }

            var loaded = Assert.Single((await Read(u => u.ExportFilesRepository.GetFullModels(f => f.Hash == "file")))!);
            // The hashes are sorted because the load order is not part of what is checked.
            Assert.Equal(new[] { "t1", "t2" }, loaded.Transactions.Select(t => t.Hash).OrderBy(h => h));
            var byId = await Read(u => u.TransactionRepository.GetByID(matched.Id));
            Assert.Equal(("A", "statement.csv"), (byId!.Flat!.Title, byId.ExportFiles!.FileName));
            // Neither transaction sets Sum, so the predicate matches both rows.
            var all = (await Read(u => u.TransactionRepository.GetByPredicate(t => t.Sum == 0)))!.OrderBy(t => t.Hash).ToList();
            Assert.Equal(("A", "statement.csv"), (all[0].Flat!.Title, all[0].ExportFiles!.FileName));
            Assert.Equal((null, "statement.csv"), (all[1].Flat, all[1].ExportFiles!.FileName));
        }

        [Fact]
        public async Task AnyAsyncAsksTheDatabaseWhetherADeductionMatches()
        {
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.BalanceDeductionsHistoryRepository.Create(new BalanceDeductionsHistory { FlatId = 7, Sum = 50, UpdatedBalance = 150 });
                await unitOfWork.CommitAsync();
            }

            // A new unit of work, so only the saved row can answer: FlatId 7 matches it and 8
            // matches nothing.
            using var check = NewUnitOfWork();
            Assert.True(await check.BalanceDeductionsHistoryRepository.AnyAsync(x => x.FlatId == 7));
            Assert.False(await check.BalanceDeductionsHistoryRepository.AnyAsync(x => x.FlatId == 8));
        }
    }
}
