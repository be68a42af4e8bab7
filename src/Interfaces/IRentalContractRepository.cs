using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Rental contracts; GetAll and GetByPredicate include flat, employee and tenant.
    /// </summary>
    public interface IRentalContractRepository : IRepository<RentalContract>
    {
    }
}
