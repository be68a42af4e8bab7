using DAL.Entities;

namespace DAL.Interfaces
{
    /// <summary>
    /// Documents through the base repository.
    /// </summary>
    public interface IDocumentRepository : IRepository<Document>
    {
    }
}
