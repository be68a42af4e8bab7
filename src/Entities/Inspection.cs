/*
 * Links one employee to one flat at a given CreateTime. Both keys are non-nullable, so every
 * inspection needs both.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class Inspection : IEntity
    {
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        public int EmployeeId { get; set; }
        public Employee Employee { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
