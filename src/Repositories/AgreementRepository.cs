/*
 * Data access for Agreement entities, using only the shared base repository operations unchanged.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
namespace DAL.Repositories
{
    internal class AgreementRepository : BaseRepository<Agreement>, IAgreementRepository
    {
        public AgreementRepository(EFDbContext context) : base(context)
        {
        }
    }
}
