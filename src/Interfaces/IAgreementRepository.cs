using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Agreements through the base repository.
    /// </summary>
    public interface IAgreementRepository : IRepository<Agreement>
    {
    }
}
