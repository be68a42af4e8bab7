/*
 * Plain document record with title, description and comment text, linked to no flat or user.
 */
namespace DAL.Entities
{
    public class Document
    {
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
    }
}
