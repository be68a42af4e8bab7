using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Flats; Create saves at once and returns the new Id.
    /// </summary>
    public interface IFlatRepository : IRepository<Flat>
    {
        Task<IEnumerable<Flat>?> GetFullModels(Func<Flat, bool> expression);
        Task<IEnumerable<Flat>?> GetFlatsForMonthlyPayment(int skip, int batchSize);
        new Task<int?> Create(Flat item);
    }
}
