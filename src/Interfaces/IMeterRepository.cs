using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Meters through the base repository.
    /// </summary>
    public interface IMeterRepository : IRepository<Meter>
    {
    }
}
