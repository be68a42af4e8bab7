/*
 * Landlord is a User stored in the Landlords table, with an optional balance, account number and
 * comment, and a list of flats.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
    [Table("Landlords")]
    public class Landlord : User
    {
        public string? AccountNumber { get; set; }
        public string? Comment { get; set; }
        public decimal? Balance { get; set; }
        public List<Flat> Flats { get; set; } = new List<Flat>();
    }
}
