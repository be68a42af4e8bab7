/*
 * Stores a Sum and the resulting UpdatedBalance for the flat in FlatId, with no Flat navigation
 * declared here.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class BalanceDeductionsHistory : IEntity
    {
        public int Id { get; set; }
        public decimal Sum { get; set; }
        public decimal UpdatedBalance { get; set; }
        public DateTime CreateTime { get; set; }
        public int FlatId { get; set; }
    }
}
