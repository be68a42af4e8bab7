using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Users of every kind, found by email or id.
    /// </summary>
    public interface IUserRepository : IRepository<User>
    {
        Task<IEnumerable<User>> GetByEmail(string email);
        Task<User> GetById(int id);
    }
}
