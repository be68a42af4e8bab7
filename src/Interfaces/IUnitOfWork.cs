/*
 * Callers stage changes through any of these repositories and then save them together with Commit
 * or CommitAsync. The tests rely on nothing reaching the database before that call, except
 * FlatRepository.Create, which saves on its own. BeginTransactionAsync returns a database
 * transaction that later commits run inside, so rolling it back undoes what they saved.
 */
using Microsoft.EntityFrameworkCore.Storage;

namespace DAL.Interfaces
{
    /// <summary>
    /// Hands out repositories over one context and saves their changes together.
    /// </summary>
    public interface IUnitOfWork
    {
        IDocumentRepository DocumentRepository { get; }
        IUserRepository UserRepository { get; }
        ILandlordRepository LandlordRepository { get; }
        IEmployeeRepository EmployeeRepository { get; }
        ITenantRepository TenantRepository { get; }
        IFlatRepository FlatRepository { get; }
        IEquipmentRepostiory EquipmentRepository { get; }
        IInspectionRepository InspectionRepository { get; }
        IRentalContractRepository RentalContractRepository { get; }
        IAgreementRepository AgreementRepository { get; }
        IMeterRepository MeterRepository { get; }
        IInvoiceRepository InvoiceRepository { get; }
        IExpensesRepository ExpensesRepository { get; }
        IExportFilesRepository ExportFilesRepository { get; }
        ITransactionRepository TransactionRepository { get; }
        IBalanceDeductionsHistoryRepository BalanceDeductionsHistoryRepository { get; }
        void Commit();
        Task CommitAsync();
        Task<IDbContextTransaction> BeginTransactionAsync();
    }
}
