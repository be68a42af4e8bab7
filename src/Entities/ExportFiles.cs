/*
 * Holds a file's name, hash and two stored counts, CountAll and CountSuccessful, plus the
 * Transactions whose ExportFilesId points to this record.
 */
namespace DAL.Entities
{
    public class ExportFiles
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public int CountAll { get; set; }
        public int CountSuccessful { get; set; }
        public string Hash { get; set; }
        public DateTime CreateTime { get; set; }
        public List<Transaction> Transactions { get; set; } = new List<Transaction>();
    }
}
