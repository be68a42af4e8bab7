/*
 * Data access for Document entities, using the shared base repository operations with nothing
 * added.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class DocumentRepository : BaseRepository<Document>, IDocumentRepository
    {
        public DocumentRepository(EFDbContext context) : base(context)
        {
        }
    }
}
