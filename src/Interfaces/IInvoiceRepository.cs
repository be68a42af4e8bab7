using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Invoices; reads include the flat.
    /// </summary>
    public interface IInvoiceRepository : IRepository<Invoice>
    {
    }
}
