using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Employees through the base repository.
    /// </summary>
    public interface IEmployeeRepository : IRepository<Employee>
    {
    }
}
