using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Tenants through the base repository.
    /// </summary>
    public interface ITenantRepository : IRepository<Tenant>
    {
    }
}
