using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Inspections through the base repository.
    /// </summary>
    public interface IInspectionRepository : IRepository<Inspection>
    {
    }
}
