/*
 * Groups every repository over one shared EF context, so changes made through any of them are
 * written together by a single save. Each repository is built lazily on first access and cached in
 * its backing field. Commit and CommitAsync save through the context and then clear all cached
 * repositories, so the next access builds fresh ones over the same context. CommitAsync opens its
 * own database transaction unless the caller already started one with BeginTransactionAsync.
 * Dispose ends the context and with it every repository handed out.
 */
using DAL.EF;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace DAL.Repositories
{
    public class UnitOfWork : IUnitOfWork, IDisposable
    {
        /// <summary>
        /// The single context given to every repository, so all of them share one change tracker
        /// and one SaveChanges writes all their pending changes.
        /// </summary>
        private readonly EFDbContext _context;

        /// <summary>
        /// Backing fields for the lazy repositories; each stays null until its property is first
        /// read and goes back to null after every commit.
        /// </summary>
        private IDocumentRepository _documentRepository;
        public IUserRepository _userRepository;
        public ILandlordRepository _landlordRepository;
        public IEmployeeRepository _employeeRepository;
        public ITenantRepository _tenantRepository;
        public IFlatRepository _flatRepository;
        public IEquipmentRepostiory _equipmentRepostiory;
        public IInspectionRepository _inspectionRepository;
        public IRentalContractRepository _rentalContractRepository;
        public IAgreementRepository _agreementRepository;
        public IMeterRepository _meterRepository;
        public IInvoiceRepository _invoiceRepository;
        public IExpensesRepository _expensesRepository;
        public IExportFilesRepository _exportFilesRepository;
        public ITransactionRepository _transactionRepository;
        public IBalanceDeductionsHistoryRepository _balanceDeductions;



        /// <summary>
        /// The context is not created here, but Dispose disposes it, so the caller must not keep
        /// using it after disposing this unit of work.
        /// </summary>
        public UnitOfWork(EFDbContext context)
        {
            _context = context;
        }


        /// <summary>
        /// Each repository property follows this pattern: build the repository on first read and
        /// return that same instance until a commit clears it. Two reads before a commit give the
        /// same object; a read after a commit gives a new one over the same context.
        /// </summary>
        public IDocumentRepository DocumentRepository
        {
            get
            {
                if (_documentRepository == null)
                {
                    _documentRepository = new DocumentRepository(_context);
                }

                return _documentRepository;
            }
        }

        public IUserRepository UserRepository
        {
            get
            {
                if (_userRepository == null)
                {
                    _userRepository = new UserRepository(_context);
                }

                return _userRepository;
            }
        }   

        public ILandlordRepository LandlordRepository
        {
            get
            {
                if (_landlordRepository == null)
                {
                    _landlordRepository = new LandlordRepository(_context);
                }

                return _landlordRepository;
            }
        }

        public IEmployeeRepository EmployeeRepository
        {
            get
            {
                if (_employeeRepository == null)
                {
                    _employeeRepository = new EmployeeRepository(_context);
                }

                return _employeeRepository;
            }
        }


        public ITenantRepository TenantRepository
        {
            get
            {
                if (_tenantRepository == null)
                {
                    _tenantRepository = new TenantRepository(_context);
                }

                return _tenantRepository;
            }
        }

        public IFlatRepository FlatRepository
        {
            get
            {
                if (_flatRepository == null)
                {
                    _flatRepository = new FlatRepository(_context);
                }

                return _flatRepository;
            }
        }


        public IEquipmentRepostiory EquipmentRepository
        {
            get
            {
                if (_equipmentRepostiory == null)
                {
                    _equipmentRepostiory = new EquipmentRepostiory(_context);
                }

                return _equipmentRepostiory;
            }
        }

        public IInspectionRepository InspectionRepository
        {
            get
            {
                if (_inspectionRepository == null)
                {
                    _inspectionRepository = new InspectionRepository(_context);
                }

                return _inspectionRepository;
            }
        }


        public IRentalContractRepository RentalContractRepository
        {
            get
            {
                if (_rentalContractRepository == null)
                {
                    _rentalContractRepository = new RentalContractRepository(_context);
                }

                return _rentalContractRepository;
            }
        }

        public IAgreementRepository AgreementRepository
        {
            get
            {
                if (_agreementRepository == null)
                {
                    _agreementRepository = new AgreementRepository(_context);
                }

                return _agreementRepository;
            }
        }

        public IMeterRepository MeterRepository
        {
            get
            {
                if (_meterRepository == null)
                {
                    _meterRepository = new MeterRepository(_context);
                }

                return _meterRepository;
            }
        }


        public IInvoiceRepository InvoiceRepository
        {
            get
            {
                if (_invoiceRepository == null)
                {
                    _invoiceRepository = new InvoiceRepository(_context);
                }

                return _invoiceRepository;
            }
        }

        public IExpensesRepository ExpensesRepository
        {
            get
            {
                if (_expensesRepository == null)
                {
                    _expensesRepository = new ExpensesRepository(_context);
                }

                return _expensesRepository;
            }
        }

        public IExportFilesRepository ExportFilesRepository
        {
            get
            {
                if (_exportFilesRepository == null)
                {
                    _exportFilesRepository = new ExportFilesRepository(_context);
                }

                return _exportFilesRepository;
            }
        }

        public ITransactionRepository TransactionRepository
        {
            get
            {
                if (_transactionRepository == null)
                {
                    _transactionRepository = new TransactionRepository(_context);
                }

                return _transactionRepository;
            }
        }


        /// <summary>
        /// Backed by _balanceDeductions, whose name breaks the pattern of the other fields, so
        /// resetRepositories must clear it under that name.
        /// </summary>
        public IBalanceDeductionsHistoryRepository BalanceDeductionsHistoryRepository
        {
            get
            {
                if (_balanceDeductions == null)
                {
                    _balanceDeductions = new BalanceDeductionsHistoryRepository(_context);
                }

                return _balanceDeductions;
            }
        }

        /// <summary>
        /// Saves without opening a transaction of its own. SaveChanges writes every pending change
        /// in the shared context, and any failure is logged to the console and rethrown with its
        /// stack trace intact.
        /// </summary>
        public void Commit()
        {
            try
            {
                _context.SaveChanges();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
            finally
            {
                // Runs on success and on failure. Only the repository cache is cleared; the
                // context and its tracked entities stay as they are, so changes from a failed save
                // remain pending.
                resetRepositories();
            }

        }
        /// <summary>
        /// Wraps SaveChangesAsync in its own database transaction so a failed save rolls back every
        /// change in the batch. Inside a transaction the caller holds from BeginTransactionAsync the
        /// save joins that one, and the caller commits or rolls it back.
        /// </summary>
        public async Task CommitAsync()
        {
            // Opens a transaction only when the context has none. Otherwise transaction is null,
            // and using accepts a null resource, so nothing is disposed here and the outer
            // transaction is left to its owner.
            using (var transaction = _context.Database.CurrentTransaction == null ? await _context.Database.BeginTransactionAsync() : null)
            {
                try
                {
                    await _context.SaveChangesAsync();
                    // Only a transaction opened here is committed. Under an outer transaction, the
                    // saved rows stay uncommitted until the caller commits.
                    if (transaction != null)
                    {
                        await transaction.CommitAsync();
                    }
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        // Undoes whatever this SaveChangesAsync already wrote. Under an outer
                        // transaction nothing is rolled back here, so the caller must roll back.
                        await transaction.RollbackAsync();
                    }
                    Console.WriteLine(ex);
                    throw;
                }
                finally
                {
                    // Runs before the using block disposes the transaction, clearing the cached
                    // repositories whether the save succeeded or threw.
                    resetRepositories();
                }
            }
        }

        /// <summary>
        ///  A transaction in this case refers to a sequence of database operations that are treated as a single, atomic unit of work. 
        ///  In other words, all the database operations within a transaction either succeed together (commit) or fail together (rollback), ensuring data integrity and consistency.
        /// </summary>
        public async Task<IDbContextTransaction> BeginTransactionAsync() => await _context.Database.BeginTransactionAsync();

        /// <summary>
        /// Sets every backing field to null. A repository added later must be cleared here too, or
        /// it would outlive commits while the others are rebuilt.
        /// </summary>
        private void resetRepositories()
        {
            _documentRepository = null;
            _userRepository = null;
            _landlordRepository = null;
            _employeeRepository = null;
            _tenantRepository = null;
            _flatRepository = null;
            _equipmentRepostiory = null;
            _inspectionRepository = null;
            _rentalContractRepository = null;
            _agreementRepository = null;
            _meterRepository = null;
            _invoiceRepository = null;
            _expensesRepository = null;
            _exportFilesRepository = null;
            _transactionRepository = null;
            _balanceDeductions = null;  
        }

        /// <summary>
        /// Disposes the shared context, after which no repository obtained from this unit of work
        /// can be used.
        /// </summary>
        public void Dispose()
        {
            _context.Dispose();
        }


    }
}
