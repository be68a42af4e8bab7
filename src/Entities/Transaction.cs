/*
 * Payment record with a sum, a description, a payment time, a status and a hash, tied by
 * ExportFilesId to the file record it belongs to.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class Transaction : IEntity
    {
        public int Id { get; set; }
        public decimal Sum { get; set; }
        public string Description { get; set; }
        public int? InternalFlatId { get; set; } // used in external transactions DTO
        public DateTime PaymentTime { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }
        public Common.Enums.TransactionStatus Status { get; set; }
        public string Hash { get; set; }
        public bool? IsFlatBalance { get; set; }
        /// <summary>
        /// FlatId and Flat are nullable, so a transaction can be stored without a flat, while
        /// ExportFilesId is required.
        /// </summary>
        public int? FlatId { get; set; }
        public Flat? Flat { get; set; }
        public int ExportFilesId { get; set; }
        public ExportFiles? ExportFiles { get; set; }
    }
}
