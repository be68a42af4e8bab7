/*
 * Central property record that most other entities point to through a FlatId key. It holds the
 * address parts, up to three optional account numbers, a nullable balance and optional lease
 * details. It also owns lists of equipment, inspections, contracts, agreements, meters, expenses,
 * invoices and transactions, each tied back by its FlatId.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class Flat : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; } 
        public string City { get; set; } 
        public string Street { get; set; } 
        public string Building { get; set; } 
        public string Apartment { get; set; } 
        public string? Postcode { get; set; } 
        public int? InternalId { get; set; }
        public string? AccountNumber { get; set; }
        public string? AccountNumber2 { get; set; }
        public string? AccountNumber3 { get; set; }
        /// <summary>
        /// Null means no balance has been recorded, which is not the same as a zero balance.
        /// </summary>
        public decimal? Balance { get; set; }

        // LEASE INFO
        public decimal? Price { get; set; } // CurrentRentPrice
        public double? Size { get; set; } // SIZE SqrM
        public int? CountRooms { get; set; }
        public decimal? Deposit { get; set; }
        public decimal? AdminFees { get; set; }
        public double? Floor { get; set; }
        public bool? HasBalcony { get; set; }
        public bool? HasTerrace { get; set; }
        public int? CountParkingSpots { get; set; }
        public bool? PetAllowed { get; set; }
        public DateTime? YearBuilt { get; set; }

        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }


        /// <summary>
        /// LandlordId is nullable, so a flat can exist without a landlord, and Landlord is then
        /// null.
        /// </summary>
        public int? LandlordId { get; set; }
        public Landlord Landlord { get; set; }
        /// <summary>
        /// Each child list starts empty, so code adding to a new Flat needs no null check first.
        /// </summary>
        public List<Equipment> Equipments { get; set; } = new List<Equipment>();
        public List<Inspection> Inspections { get; set; } = new List<Inspection>();
        public List<RentalContract> RentalContracts { get; set; } = new List<RentalContract>();
        public List<Agreement> Agreements { get; set; } = new List<Agreement>();
        public List<Meter> Meters { get; set; } = new List<Meter>();
        public List<Expenses> Expenses { get; set; } = new List<Expenses>();
        public List<Invoice> Invoices{ get; set; } = new List<Invoice>();
        public List<Transaction> Transactions { get; set; } = new List<Transaction>();

    }
}
