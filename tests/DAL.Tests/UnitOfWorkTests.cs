using DAL.Entities;
using DAL.Repositories;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace DAL.Tests
{
    public class UnitOfWorkTests : DbTest
    {
        [Fact]
        public async Task CommitAndCommitAsyncSaveStagedChangesAndDisposeDisposesTheContext()
        {
            // Kept in a variable so its disposal can be checked after the using ends.
            var context = NewContext();
            using (var unitOfWork = new UnitOfWork(context))
            {
                await unitOfWork.DocumentRepository.Create(NewDocument("first"));
                unitOfWork.Commit();
                await unitOfWork.DocumentRepository.Create(NewDocument("second"));
                await unitOfWork.CommitAsync();
            }

            // Using the context after the unit of work is disposed throws, which shows that the
            // unit of work disposed it.
            Assert.Throws<ObjectDisposedException>(() => context.Documents.Count());
            var documents = await Read(u => u.DocumentRepository.GetAll());
            Assert.Equal(new[] { "first", "second" }, documents.Select(d => d.Title).OrderBy(t => t));
        }

        [Fact]
        public async Task CommitAsyncRollsBackTheWholeBatchAndRethrowsWhenTheSaveFails()
        {
            using (var unitOfWork = NewUnitOfWork())
            {
                await unitOfWork.DocumentRepository.Create(NewDocument("batch"));
                // A null first name makes the save fail. The valid document staged just before it
                // must then be left unwritten as well.
                await unitOfWork.TenantRepository.Create(Person(new Tenant { Comment = "" }, null));
                await Assert.ThrowsAsync<DbUpdateException>(() => unitOfWork.CommitAsync());
            }

            Assert.Empty(await Read(u => u.DocumentRepository.GetAll()));
            Assert.Empty(await Read(u => u.UserRepository.GetAll()));
        }

        [Fact]
        public async Task ATransactionFromBeginTransactionAsyncRolledBackUndoesWhatCommitAndCommitAsyncSaved()
        {
            using (var unitOfWork = NewUnitOfWork())
            {
                // Begun before anything is staged, so both commits below run inside this
                // transaction.
                using var transaction = await unitOfWork.BeginTransactionAsync();
                await unitOfWork.DocumentRepository.Create(NewDocument("undone"));
                unitOfWork.Commit();
                await unitOfWork.DocumentRepository.Create(NewDocument("undone too"));
                await unitOfWork.CommitAsync();
                // Both rows are visible inside the transaction through the same context.
                Assert.Equal(2, (await unitOfWork.DocumentRepository.GetAll()).Count());
                await transaction.RollbackAsync();
            }

            // After the rollback, a new context sees neither row.
            Assert.Empty(await Read(u => u.DocumentRepository.GetAll()));
        }
    }
}
