/*
 * Equipment item owned by one flat through FlatId and Flat, with free-text title, description and
 * comment and a creation time.
 */
using Common.Interfaces;

namespace DAL.Entities
{
    public class Equipment : IEntity
    {
        public int Id { get; set; }
        public String Title { get; set; }
        public string Description { get; set; } // Brand
        public String Comment { get; set; }
        public DateTime CreateTime { get; set; }
        public int FlatId { get; set; }
        public Flat Flat { get; set; }
    }
}
