/*
 * Data access for Equipment entities, using the shared base repository operations with nothing
 * added.
 */
using DAL.EF;
using DAL.Entities;
using DAL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace DAL.Repositories
{
    internal class EquipmentRepostiory : BaseRepository<Equipment>, IEquipmentRepostiory
    {
        public EquipmentRepostiory(EFDbContext context) : base(context)
        {
        }
    }
}
