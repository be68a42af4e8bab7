using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Equipment through the base repository.
    /// </summary>
    public interface IEquipmentRepostiory : IRepository<Equipment>
    {
    }
}
