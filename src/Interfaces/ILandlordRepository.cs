using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Landlords, also loaded with their flats and the flats' invoices.
    /// </summary>
    public interface ILandlordRepository : IRepository<Landlord>
    {
        Task<IEnumerable<Landlord>?> GetAllWithFlatsAndInvoices();
    }
}
