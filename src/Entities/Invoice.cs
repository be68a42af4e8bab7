/*
 * Invoice for one flat with a status, text fields and an optional Value. EndTime is required,
 * while Comment and Value may be null.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class Invoice : IEntity
    {
        public int Id { get; set; }
        public InvoiceStatus Status { get; set; }
        public string Title { get; set; } // External Key If import
        public string Description { get; set; }
        public string? Comment { get; set; }
        public decimal? Value { get; set; } //Sum -> Importn
        public DateTime CreateTime { get; set; }
        public DateTime EndTime { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
